/*
 * Fills the detailed FiProfiles table, Dr2FiProfilesDetailsDataTable, through the
 * taDr2FiProfilesDetailed adapter. It loads all profiles for an empty list, one profile by
 * __FiProfileID, or a session-staged set for two or more IDs. Only the filled table outlives the
 * call; MekmDr2 and any Session are disposed on the way out.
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
public class ReportData_FiProfilesDetailed : ReportData
  {
  public ReportData_FiProfilesDetailed(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) {}

  public override System.Drawing.Icon ToolIcon { get { return ToolIcons.FiInvoice; } }
  public override string PrimaryIDColumn { get { return "__FiProfileID"; } }

  public override System.Data.DataTable GetData(SqlConnection Connection, List<Guid> Elements)
    {
    using (MekmDr2 taDr2 = new MekmDr2(Connection))
      {
      Dr2FiProfilesDetailsDataTable table = new Dr2FiProfilesDetailsDataTable();

      if (Elements.Count == 0)
        {
        taDr2.taDr2FiProfilesDetailed.Fill(table);
        }
      else if (Elements.Count == 1)
        {
        taDr2.taDr2FiProfilesDetailed.FillByFiProfileID(table, Elements[0]);
        }
      else
        {
        using (Session session = new Session(Connection, Elements))
          {
          taDr2.taDr2FiProfilesDetailed.FillBySessionID(table, session.SessionID);
          }
        }

      return (table);
      }
    }
  }
}
