/*
 * Loads battery rows for the PDF form report with the same three queries as the battery list, then
 * renames the columns. It differs from the list version only in the renaming, which has no special
 * case for the notes column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using MekmSession;
using MekmToolIcons;

namespace SolleFen
{
    public class ReportData_BatteriesPdf : ReportData
    {
        public override Icon ToolIcon { get { return MekmToolIcons.ToolIcons.Battery; } }
        public override string PrimaryIDColumn { get { return "__BatteryID"; } }


        /// <summary>
        /// The single-ID query does not filter out deleted batteries, while the session and all
        /// queries do.
        /// </summary>
        private string selectByElement = "SELECT * FROM Dr3BatteriesList WHERE (__BatteryID = @BatteryID)";
        private string selectBySession = "SELECT Dr3BatteriesList.* FROM Dr3BatteriesList INNER JOIN DxNmSession ON Dr3BatteriesList.__BatteryID = DxNmSession.ModulID WHERE (Dr3BatteriesList.__Battery_IsDeleted = 'false') AND (DxNmSession.SessionID = @SessionID)";
        private string selectAll = "SELECT * FROM Dr3BatteriesList WHERE (__Battery_IsDeleted = 'false')";

        public ReportData_BatteriesPdf(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) { }

        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            DataTable data = new DataTable();
            // Same table name as the list version, independent of the queried view.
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
                    // The session lives only around the fill, so its ID is valid just inside this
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
            // B_ columns get the S_ prefix and b_ columns lose theirs, so b_Notes becomes Notes
            // here rather than __uNotes. As in the list version, a renamed column must not clash
            // with an existing name.
            foreach (DataColumn col in data.Columns)
            {
                if (col.ColumnName.StartsWith("B_"))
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
