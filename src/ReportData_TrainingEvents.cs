/*
 * Builds the training event table from SQL run through ReportAdapter: all undeleted events, one
 * event by ID, or the events stored under a session. DeCryp_TrainingEvents then runs on the table,
 * and a final pass renames t_Notes to __Notes, turns T_ into S_ and strips t_.
 */
using MekmSession;
using MekmToolIcons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SolleFen
{
    public class ReportData_TrainingEvents : ReportData
    {
        /// <summary>
        /// Unlike selectAll and selectBySession, this single-event query does not test __IsDeleted.
        /// </summary>
        string selectByElement = "SELECT * FROM Dr3TrainingEventsList WHERE (__TrainingEventID = @TrainingEventID)";

        string selectBySession = "SELECT Dr3TrainingEventsList.* FROM Dr3TrainingEventsList INNER JOIN DxNmSession ON " +
                                    "Dr3TrainingEventsList.__TrainingEventID = DxNmSession.ModulID WHERE (" +
                                    "Dr3TrainingEventsList.__IsDeleted = 'false') AND (DxNmSession.SessionID = @SessionID)";

        string selectAll = "SELECT * FROM Dr3TrainingEventsList WHERE (__IsDeleted = 'false')";

        public ReportData_TrainingEvents(frmRpt frmRpt, ReportConfig ActualReport)
        : base(frmRpt, ActualReport)
        { }


        public override System.Drawing.Icon ToolIcon => ToolIcons.TrainingEvent;
        public override string PrimaryIDColumn => "__TrainingEventID";
        /// <summary>
        /// Zero IDs loads all undeleted events, one ID uses selectByElement, and two or more are
        /// written into a session and read back through selectBySession.
        /// </summary>
        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            DataTable TableData = new DataTable() { TableName = "Dr3TrainingEventsList" };

            if (Elements.Count == 0)                                              // all dataset why ever
            {
                using (ReportAdapter Adapter = new ReportAdapter(selectAll, Connection))
                { Adapter.Fill(TableData); }
            }
            else if (Elements.Count == 1) // only one element
            {
                using (ReportAdapter Adapter = new ReportAdapter(selectByElement, Connection, "@TrainingEventID"))
                { Adapter.FillByElement(TableData, Elements.First()); }
            }
            else // multiple elements via a session
            {
                // The session stays undisposed until the fill has read its stored IDs.
                using (Session Session = new Session(Connection, Elements))
                {
                    using (ReportAdapter Adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
                    {
                        Adapter.FillByElement(TableData, Session.SessionID);
                    }
                }
            }

            // This runs before any renaming, so it sees the t_ and T_ column names the query
            // returned.
            DeCryp_TrainingEvents(TableData);
            foreach (DataColumn column in TableData.Columns)
            {
                // t_Notes is checked before the t_ branch, which would otherwise make it Notes. It
                // becomes __Notes, not __tNotes as in the module reports, while T_X becomes S_X
                // and t_X becomes X.
                if (column.ColumnName == "t_Notes")
                {
                    column.ColumnName = @"__Notes";
                }
                else if (column.ColumnName.StartsWith("T_"))
                {
                    column.ColumnName = @"S_" + column.ColumnName.Substring(2);
                }
                else if (column.ColumnName.StartsWith("t_"))
                {
                    column.ColumnName = column.ColumnName.Substring(2);
                }
            }

            return TableData;
        }
    }
}
