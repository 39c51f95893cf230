/*
 * Runs one of three SQL queries against Dr3TrainingEventsList into an untyped table and passes the
 * result to the base class's DeCryp_TrainingEvents. It then renames the prefixed columns. No IDs
 * selects all rows not flagged deleted, one ID selects that event by __TrainingEventID, and
 * several IDs are matched through DxNmSession rows for the SessionID of a Session built from the
 * list.
 */
using MekmSession;
using MekmToolIcons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace SolleFen
{
    public class ReportData_TrainingEventsDetailed : ReportData
    {
        private String selectByElement = "SELECT * FROM Dr3TrainingEventsList WHERE (__TrainingEventID = @TrainingEventID)";

        /// <summary>
        /// Keeps only non-deleted events whose __TrainingEventID appears as ModulID in DxNmSession
        /// under the given session.
        /// </summary>
        private String selectBySession = @"SELECT Dr3TrainingEventsList.* FROM Dr3TrainingEventsList INNER JOIN DxNmSession ON Dr3TrainingEventsList.__TrainingEventID = DxNmSession.ModulID WHERE (Dr3TrainingEventsList.__IsDeleted = 'false') AND (DxNmSession.SessionID = @SessionID)";

        private String selectAll = "SELECT * FROM Dr3TrainingEventsList WHERE (__IsDeleted = 'false')";

        public ReportData_TrainingEventsDetailed(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override Icon ToolIcon
        {
            get
            {
                return ToolIcons.TrainingEvent;
            }
        }
        public override string PrimaryIDColumn
        {
            get
            {
                // Must match the __TrainingEventID column that the queries filter and join on.
                return "__TrainingEventID";
            }
        }
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable _Dr3TrainingEventsDetailed_ListTable = new();
            // The table is named before any fill, so it carries this name whichever branch runs.
            _Dr3TrainingEventsDetailed_ListTable.TableName = "Dr3TrainingEventsDetailed";
            if (Elements.Count == 0)
            {
                using (ReportAdapter _tableAdapter = new(selectAll, Connection))
                {
                    _tableAdapter.Fill(_Dr3TrainingEventsDetailed_ListTable);
                }
            }
            else if (Elements.Count == 1)
            {
                using (ReportAdapter _tableAdapterByElement = new(selectByElement, Connection, "@TrainingEventID"))
                {
                    _tableAdapterByElement.FillByElement(_Dr3TrainingEventsDetailed_ListTable, Elements[0]);
                }
            }
            else
            {
                // The session query joins DxNmSession, and it runs inside this block before the
                // Session is disposed.
                using (Session SessionClass = new(Connection, Elements))
                {
                    using (ReportAdapter _tableAdapterBySession = new(selectBySession, Connection, "@SessionID"))
                    {
                        _tableAdapterBySession.FillByElement(_Dr3TrainingEventsDetailed_ListTable, SessionClass.SessionID);
                    }
                }
            }
            // This runs before the renaming loop, so it sees the column names exactly as the query
            // returned them.
            DeCryp_TrainingEvents(_Dr3TrainingEventsDetailed_ListTable);

            // Entfernt den Prefix T_ und wandelt T_ zu H_ und für normale Felder den Prefix ganz weg
            foreach (DataColumn dataColumn in _Dr3TrainingEventsDetailed_ListTable.Columns)
            {
                String column = dataColumn.ColumnName;
                // The prefix checks are case-sensitive. For example, T_Title becomes H_Title,
                // t_Title becomes Title, and a column with neither prefix keeps its name.
                if (column.StartsWith("T_"))
                {
                    dataColumn.ColumnName = "H_" + column.Substring(2);
                }
                else if (column.StartsWith("t_"))
                {
                    dataColumn.ColumnName = column.Substring(2);
                }
            }
            return _Dr3TrainingEventsDetailed_ListTable;
        }
    }
}
