/*
 * Produces a list of overlapping login sessions per user. For each selected user, GetData queries
 * that user's finished logins inside a date window, ordered by start time, into its own table.
 * SearchDoubles keeps only the rows that overlap a neighbour and draws box-character brackets in
 * s_DoubleBlockA and s_DoubleBlockB. The per-user tables are merged, user data is decrypted, and
 * user and module columns are renamed by prefix.
 */
namespace SolleFen
{
    using MEKM3;
    using MekmDB;
    using MekmDg;
    using MekmToolIcons;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;

    public class ReportData_UsersWithDoubleLogin_List : ReportData
    {
        private string selectByElement, selectByDummy;
        private string tableName = "Dr2UsersWithDoubleLogin";

        public ReportData_UsersWithDoubleLogin_List(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
            // Only login entries with a non-NULL OffTime inside [@StartTime, @EndTime) are read.
            // The sort on LogTime, then OffTime, is what lets SearchDoubles look only at the row
            // before.
            selectByElement = string.Format(@"SELECT Dr3UsersList.*, 'x' AS s_DoubleBlockA, Dr3ModulesList.*, DxLog.LogTime AS S_LogTime, DxLog.OffTime AS S_OffTime, 'y' AS s_DoubleBlockB
FROM Dr3ModulesList INNER JOIN DxLog ON Dr3ModulesList.__ModulID = DxLog.ModulID INNER JOIN Dr3UsersList ON DxLog.UserID = Dr3UsersList.__UserID
WHERE (DxLog.LogAction = {0}) AND (DxLog.UserID = @UserID) AND (DxLog.LogTime >= @StartTime) AND (DxLog.LogTime < @EndTime) AND (DxLog.OffTime IS NOT NULL)
ORDER BY DxLog.LogTime ASC, DxLog.OffTime ASC", ((int)DataBaseUtils.LogAction.Login).ToString());

            // Selects by module ID alone, without date window, action filter or ordering.
            selectByDummy = @"SELECT Dr3UsersList.*, 'x' AS s_DoubleBlockA, Dr3ModulesList.*, DxLog.LogTime AS S_LogTime, DxLog.OffTime AS S_OffTime, 'y' AS s_DoubleBlockB
FROM Dr3ModulesList INNER JOIN DxLog ON Dr3ModulesList.__ModulID = DxLog.ModulID INNER JOIN Dr3UsersList ON DxLog.UserID = Dr3UsersList.__UserID
WHERE (DxLog.ModulID = @DummyID)";
        }

        /// <summary>
        /// Das Symbol, welches bei der Auswahl der Basis-Tabelle im Explorer angezeigt werden soll
        /// </summary>
        public override Icon ToolIcon
        {
            get
            {
                return ToolIcons.User;
            }
        }

        /// <summary>
        /// Die Spalte, welche eindeutig den Datensatz zurückgibt.
        /// </summary>
        public override string PrimaryIDColumn
        {
            get
            {
                return "__UserID";
            }
        }

        /// <summary>
        /// Works on one user's rows in start order. lastEntry holds the largest OffTime seen so
        /// far, beginning at Globals.NullDate. Example: rows 10-12, 11-13, 12:30-14 and 15-16. The
        /// second row starts before 12, so the first gets ┌┐ and the second └┘. The third starts
        /// before 13, so the second turns into │ and the third gets └┘. The fourth starts after 14,
        /// stays 'x' and is deleted.
        /// </summary>
        private void SearchDoubles(DataTable temp)
        {
            DateTime lastEntry = Globals.NullDate;
            DataRow lastRow = null;
            foreach (DataRow row in temp.Rows)
            {
                if (lastRow != null)
                {
                    // A row overlaps when it starts strictly before the latest end seen so far. An
                    // equal start time is not an overlap.
                    if ((DateTime)row["S_LogTime"] < lastEntry)
                    {   // Überschneidung!
                        if ((string)lastRow["s_DoubleBlockA"] == "x")
                        {   // Erste Zeile dieser Sequenz
                            lastRow["s_DoubleBlockA"] = "┌";
                            lastRow["s_DoubleBlockB"] = "┐";
                        }
                        else
                        {
                            lastRow["s_DoubleBlockA"] = "│";
                            lastRow["s_DoubleBlockB"] = "│";
                        }
                        row["s_DoubleBlockA"] = "└";
                        row["s_DoubleBlockB"] = "┘";
                    }

                    // Deletion of the previous row waits until the current row had the chance to
                    // mark it. Otherwise the top of every block would be lost.
                    if ((string)lastRow["s_DoubleBlockA"] == "x")
                    {       // löschen
                        lastRow.Delete();
                    }
                }

                // Only a later OffTime replaces lastEntry. A short session nested inside a long
                // one does not shorten the window.
                if ((DateTime)row["S_OffTime"] > lastEntry)
                {   // Aktualisieren
                    lastEntry = (DateTime)row["S_OffTime"];
                }
                lastRow = row;
            }

            // The last row is checked here because no following row can mark it.
            if (lastRow != null)
            {
                if ((string)lastRow["s_DoubleBlockA"] == "x")
                {       // löschen
                    lastRow.Delete();
                }
            }

            // Finalises the deletions before the table is merged.
            temp.AcceptChanges();
        }

        /// <summary>
        /// With no window given, the report covers today's date from midnight to the next midnight.
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            List<object> Parameters = new List<object>();
            Parameters.Add(DateTime.Today);
            Parameters.Add(DateTime.Today.AddDays(1));
            return GetData(Connection, Elements, Parameters);
        }

        /// <summary>
        /// Parameters[0] is the start and Parameters[1] the exclusive end, and both are cast to
        /// DateTime. An empty Elements list means every user from GetUsers. DummyGuid switches to
        /// the module-ID query.
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements, List<object> Parameters)
        {
            DataTable _data = new DataTable();
            _data.TableName = tableName;

            // Width of the progress range. Each loop advances the bar from 25 towards 25 +
            // ProgressCount.
            int ProgressCount = 25;
            int ProgressInt = 0;

            if (Elements.Count == 0)
            {
                DataSetReportDataTemp.UsersDataTable ElementsTemp = GetUsers(Connection);
                using (ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@UserID", "@StartTime", "@EndTime"))
                {
                    foreach (DataSetReportDataTemp.UsersRow element in ElementsTemp)
                    {
                        DataTable _temp = new DataTable();
                        adapter.FillByElement(_temp, element.UserID, (DateTime)Parameters[0], (DateTime)Parameters[1]);
                        SearchDoubles(_temp);
                        _data.Merge(_temp);
                        ProgressInt++;
                        // Integer arithmetic: with three users the bar shows 33, 41 and 50.
                        ProgressbarValue = 25 + ProgressCount * ProgressInt / ElementsTemp.Count;
                    }
                }
            }
            else
            {
                if (Elements.Count == 1)
                {
                    if (Elements[0] == DummyGuid)
                    {
                        using (ReportAdapter adapter = new ReportAdapter(selectByDummy, Connection, "@DummyID"))
                        {
                            DataTable _temp = new DataTable();
                            adapter.FillByElement(_temp, Elements[0]);
                            SearchDoubles(_temp);
                            _data.Merge(_temp);
                        }
                    }
                    else
                    {
                        using (ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@UserID", "@StartTime", "@EndTime"))
                        {
                            DataTable _temp = new DataTable();
                            adapter.FillByElement(_temp, Elements[0], (DateTime)Parameters[0], (DateTime)Parameters[1]);
                            SearchDoubles(_temp);
                            _data.Merge(_temp);
                        }
                    }
                }
                else
                {
                    using (ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@UserID", "@StartTime", "@EndTime"))
                    {
                        foreach (Guid element in Elements)
                        {
                            DataTable _temp = new DataTable();
                            adapter.FillByElement(_temp, element, (DateTime)Parameters[0], (DateTime)Parameters[1]);
                            SearchDoubles(_temp);
                            _data.Merge(_temp);
                            ProgressInt++;
                            ProgressbarValue = 25 + ProgressCount * ProgressInt / Elements.Count;
                        }
                    }
                }
            }

            // Runs before the renaming, while the columns still carry the names from the query.
            DeCryp_Users(Connection, _data);

            // U_ becomes S_, u_ and m_ are dropped, M_ becomes s_, and the two Notes columns move
            // under __. If a stripped name matched an existing column, the rename would throw.
            foreach (DataColumn column in _data.Columns)
            {
                switch (column.ColumnName)
                {
                    case "m_Notes":
                        column.ColumnName = "__mNotes";
                        break;
                    case "u_Notes":
                        column.ColumnName = "__uNotes";
                        break;
                    default:
                        if (column.ColumnName.StartsWith("U_"))
                        {
                            column.ColumnName = "S_" + column.ColumnName.Substring(2);
                        }
                        else if (column.ColumnName.StartsWith("u_"))
                        {
                            column.ColumnName = column.ColumnName.Substring(2);
                        }
                        else if (column.ColumnName.StartsWith("M_"))
                        {
                            column.ColumnName = "s_" + column.ColumnName.Substring(2);
                        }
                        else if (column.ColumnName.StartsWith("m_"))
                        {
                            column.ColumnName = column.ColumnName.Substring(2);
                        }
                        break;
                }
            }

            // Guarantees a Guid in __ModulID instead of DBNull in every returned row.
            foreach (DataRow row in _data.Rows)
            {
                if (row.IsNull("__ModulID"))                // Eigentlich sollte hier nichts ankommen!
                {
                    row["__ModulID"] = Guid.Empty;
                }
            }
            return _data;
        }
    }
}
