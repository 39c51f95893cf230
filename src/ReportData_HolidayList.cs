/*
 * Fills the typed holiday-list table, keyed by __ID, through MekmDr2. It loads everything when no
 * IDs are given, uses FillByID for a single ID, and uses FillBySession with a temporary Session's
 * SessionID when several are given. The Session and MekmDr2 are disposed before the method returns
 * the table.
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
public class ReportData_HolidayList : ReportData
  {
  public ReportData_HolidayList(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) {}

  public override System.Drawing.Icon ToolIcon {get {return ToolIcons.HolidayList;}}
  public override string PrimaryIDColumn {get {return "__ID";}}

  public override System.Data.DataTable GetData(SqlConnection Connection, List<Guid> Elements)
    {
    using (MekmDr2 taDr2 = new MekmDr2(Connection))
      {
      Dr2HolidayListDataTable table = new Dr2HolidayListDataTable();

      if (Elements.Count == 0)
        {
        taDr2.taDr2HolidayList.Fill(table);
        }
      else if (Elements.Count == 1)
        {
        taDr2.taDr2HolidayList.FillByID(table, Elements[0]);
        }
      else
        {
        using (Session session = new Session(Connection, Elements))
          {
          taDr2.taDr2HolidayList.FillBySession(table, session.SessionID);
          }
        }

      return (table);
      }
    }
  }
}
