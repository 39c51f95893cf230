/*
 * Fills the typed battery-group list table through the table adapter on MekmDr2. It loads the
 * whole list when no IDs are given, looks up by __BatteryGroupID for one, and uses a session
 * lookup for two or more, run while the Session is still undisposed. MekmDr2 is disposed on
 * return, and the filled table goes back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using MekmSession;
using MekmToolIcons;
using MekmDB;
using static SolleFen.DataSetReport;


namespace SolleFen
  {
public class ReportData_BatteryGroups : ReportData
  {
  public ReportData_BatteryGroups(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) {}

  public override System.Drawing.Icon ToolIcon {get {return ToolIcons.BatteryGroup;}}
  public override string PrimaryIDColumn {get {return "__BatteryGroupID";}}

  public override System.Data.DataTable GetData(SqlConnection Connection, List<Guid> Elements)
    {
    using (MekmDr2 taDr2 = new MekmDr2(Connection))
      {
      Dr2BatteryGroupsListDataTable table = new Dr2BatteryGroupsListDataTable();

      if (Elements.Count == 0)
        {
        taDr2.taDr2BatteryGroupsList.Fill(table);
        }
      else if (Elements.Count == 1)
        {
        taDr2.taDr2BatteryGroupsList.FillByBatteryGroupID(table, Elements[0]);
        }
      else
        {
        using (Session session = new Session(Connection, Elements))
          {
          taDr2.taDr2BatteryGroupsList.FillBySessionID(table, session.SessionID);
          }
        }

      return (table);
      }
    }
  }
}
