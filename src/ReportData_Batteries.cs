/*
 * Loads battery rows for reports by running plain SQL through ReportAdapter, then renames the
 * battery columns. The element count picks the query as in the other report data classes: none
 * loads all, one looks up that ID, and several are passed through a temporary session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using MekmSession;
using MekmToolIcons;

namespace SolleFen
{
    public class ReportData_Batteries : ReportData
    {
        public override Icon ToolIcon { get { return MekmToolIcons.ToolIcons.Battery; } }
        public override string PrimaryIDColumn { get { return "__BatteryID"; } }


        /// <summary>
        /// Looks up one battery even if it is flagged as deleted; the all and session queries
        /// exclude deleted batteries.
        /// </summary>
        private string selectByElement = "SELECT * FROM Dr3BatteriesList WHERE (__BatteryID = @BatteryID)";
        /// <summary>
        /// Session entries are matched through their ModulID column, which is joined to the battery
        /// ID here.
        /// </summary>
        private string selectBySession = "SELECT Dr3BatteriesList.* FROM Dr3BatteriesList INNER JOIN DxNmSession ON Dr3BatteriesList.__BatteryID = DxNmSession.ModulID WHERE (Dr3BatteriesList.__Battery_IsDeleted = 'false') AND (DxNmSession.SessionID = @SessionID)";
        private string selectAll = "SELECT * FROM Dr3BatteriesList WHERE (__Battery_IsDeleted = 'false')";

        public ReportData_Batteries(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) { }

        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            DataTable data = new DataTable();
            // The table is named Dr2BatteriesList, although the queries read Dr3BatteriesList.
            data.TableName = "Dr2BatteriesList";
            if (Elements.Count == 0)
            {
                using (var adapter = new ReportAdapter(selectAll, Connection))
                {
                    adapter.Fill(data);
                }
            }
            else
            {
                if (Elements.Count == 1)
                {
                    using (var adapter = new ReportAdapter(selectByElement, Connection, "@BatteryID"))
                    {
                        adapter.FillByElement(data, Elements[0]);
                    }
                }
                else
                {
                    // The session is disposed after the fill, so its ID is only valid within this
                    // block.
                    using (var Session = new MekmSession.Session(Connection, Elements))
                    {
                        using (var adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
                        {
                            adapter.FillByElement(data, Session.SessionID);
                        }
                    }
                }
            }

            // b_Notes becomes __uNotes, B_Name becomes S_Name, and b_Name becomes Name. b_Notes is
            // tested first so it does not fall into the plain b_ rule, and the case-sensitive
            // checks keep B_ and b_ apart. A new name must not already exist in the table, or
            // DataColumn throws DuplicateNameException.
            foreach (DataColumn col in data.Columns)
            {
                if (col.ColumnName == "b_Notes")
                {
                    col.ColumnName = "__uNotes";

                }
                else if (col.ColumnName.StartsWith("B_"))
                {
                    col.ColumnName = "S_" + col.ColumnName.Substring(2);
                }
                else if (col.ColumnName.StartsWith("b_"))
                {
                    col.ColumnName = col.ColumnName.Substring(2);
                }
            }
            return data;
        }
    }
}
