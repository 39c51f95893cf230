/*
 * Loads the KPI profile list into a typed Dr2KpiProfilesListDataTable, choosing one of three table
 * adapter queries by how many profile IDs were requested. The table is returned as filled, with no
 * columns renamed, and __ProfileID is the declared primary ID column.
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
    public class ReportData_KpiProfiles : ReportData
    {
        public ReportData_KpiProfiles(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        { }
        public override System.Drawing.Icon ToolIcon => ToolIcons.Profile;

        public override string PrimaryIDColumn => "__ProfileID";

        /// <summary>
        /// Create the datatable for the report
        /// </summary>
        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            // Dr2 is disposed when the method returns, but the filled table it returns stays
            // usable.
            using (MekmDr2 Dr2 = new MekmDr2(Connection))
            {
                Dr2KpiProfilesListDataTable TableData = new Dr2KpiProfilesListDataTable();

                // No IDs loads every profile, one ID uses the direct lookup, and two or more are
                // passed through a Session whose ID the adapter query filters on.
                if (Elements.Count == 0)                                              // all dataset why ever
                {
                    Dr2.taDr2KpiProfilesList.Fill(TableData);
                }
                else if (Elements.Count == 1) // only one element
                {
                    Dr2.taDr2KpiProfilesList.FillByProfileID(TableData, Elements[0]);
                }
                else // multiple elements via a session
                {
                    // The fill runs inside this using block, so the session still exists while the
                    // query reads it, and it is disposed right after.
                    using (Session Session = new Session(Connection, Elements))
                    {
                        Dr2.taDr2KpiProfilesList.FillBySessionID(TableData, Session.SessionID);
                    }
                }

                return TableData;
            }
        }
    }
}
