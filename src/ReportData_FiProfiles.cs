/*
 * Fills the typed FiProfiles list table through the adapter on MekmDr2, choosing Fill,
 * FillByFiProfileID or FillBySessionID for zero, one or more IDs. With more than one ID, the
 * Session is created first and its SessionID is handed to the adapter before the Session is
 * disposed. The filled table is returned after MekmDr2 is disposed.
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
public class ReportData_FiProfiles : ReportData
  {
  public ReportData_FiProfiles(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) {}

  public override System.Drawing.Icon ToolIcon {get {return ToolIcons.FiInvoice;}}
  public override string PrimaryIDColumn {get {return "__FiProfileID";}}

  public override System.Data.DataTable GetData(SqlConnection Connection, List<Guid> Elements)
    {
    using (MekmDr2 taDr2 = new MekmDr2(Connection))
      {
      Dr2FiProfilesListDataTable table = new Dr2FiProfilesListDataTable();

      if (Elements.Count == 0)
        {
        taDr2.taDr2FiProfilesList.Fill(table);
        }
      else if (Elements.Count == 1)
        {
        taDr2.taDr2FiProfilesList.FillByFiProfileID(table, Elements[0]);
        }
      else
        {
        using (Session session = new Session(Connection, Elements))
          {
          taDr2.taDr2FiProfilesList.FillBySessionID(table, session.SessionID);
          }
        }

      return (table);
      }
    }
  }
}
