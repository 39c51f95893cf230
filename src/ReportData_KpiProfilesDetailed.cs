/*
 * Loads detailed KPI profile rows into a typed Dr2KpiProfilesDetailsDataTable through the
 * taDr2KpiProfilesDetailed adapter. Its branching on the number of requested profile IDs is the
 * same as in the KPI profile list, and no columns are renamed afterwards.
 */
using static SolleFen.DataSetReport;
using MekmDB;
using MekmSession;
using MekmToolIcons;
using System;
using System.Collections.Generic;
using System.Data;

namespace SolleFen
{
    public class ReportData_KpiProfilesDetailed : ReportData
    {
        public ReportData_KpiProfilesDetailed(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        { }
        public override System.Drawing.Icon ToolIcon => ToolIcons.Profile;

        public override string PrimaryIDColumn => "__ProfileID";

        /// <summary>
        /// Create the datatable for the report
        /// </summary>
        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            // Dr2 only lives for this call, while the filled table is handed back to the caller.
            using (MekmDr2 Dr2 = new MekmDr2(Connection))
            {
                Dr2KpiProfilesDetailsDataTable TableData = new Dr2KpiProfilesDetailsDataTable();

                // Zero IDs loads all profiles, a single ID uses FillByProfileID, and several IDs
                // go through a session.
                if (Elements.Count == 0)                                              // all dataset why ever
                {
                    Dr2.taDr2KpiProfilesDetailed.Fill(TableData);
                }
                else if (Elements.Count == 1) // only one element
                {
                    Dr2.taDr2KpiProfilesDetailed.FillByProfileID(TableData, Elements[0]);
                }
                else // multiple elements via a session
                {
                    // Disposal of the session is deferred until FillBySessionID has run, because
                    // the query filters on its SessionID.
                    using (Session Session = new Session(Connection, Elements))
                    {
                        Dr2.taDr2KpiProfilesDetailed.FillBySessionID(TableData, Session.SessionID);
                    }
                }

                return TableData;
            }
        }
    }
}
