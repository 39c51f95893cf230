/*
 * Builds a table of overlapping logins, meaning sessions of one user that overlap an earlier
 * session of the same user. For each selected user, GetData reads that user's closed login
 * sessions in a time window into a scratch table. SearchDoubles marks the overlapping sessions
 * with bracket characters and drops the rest, and the scratch table is then merged into the
 * result. After all users are merged, user columns are decrypted by DeCryp_Users and columns are
 * renamed by prefix.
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

    public class ReportData_UsersWithDoubleLogin : ReportData
    {
        private string selectByElement, selectByDummy;
        /// <summary>
        /// Name of the returned table. The constructor builds groupBy and noDataCondition from it,
        /// so their column references carry this qualifier.
        /// </summary>
        private string tableName = "Dr2UsersWithDoubleLogin";

        public ReportData_UsersWithDoubleLogin(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) 
        {
            // The login LogAction is inserted as an integer literal, and rows without an OffTime
            // are left out. SearchDoubles depends on the ORDER BY on LogTime, then OffTime. The
            // constant 'x' in s_DoubleBlockA marks a row that is not yet part of an overlap.
            selectByElement = string.Format(@"SELECT Dr3UsersList.*, 'x' AS s_DoubleBlockA, Dr3ModulesList.*, DxLog.LogTime AS S_LogTime, DxLog.OffTime AS S_OffTime, 'y' AS s_DoubleBlockB
FROM Dr3ModulesList INNER JOIN DxLog ON Dr3ModulesList.__ModulID = DxLog.ModulID INNER JOIN Dr3UsersList ON DxLog.UserID = Dr3UsersList.__UserID
WHERE (DxLog.LogAction = {0}) AND (DxLog.UserID = @UserID) AND (DxLog.LogTime >= @StartTime) AND (DxLog.LogTime < @EndTime) AND (DxLog.OffTime IS NOT NULL)
ORDER BY DxLog.LogTime ASC, DxLog.OffTime ASC", ((int)DataBaseUtils.LogAction.Login).ToString());

            // Returns every log row of one module ID with no LogAction, date or OffTime condition
            // and no ORDER BY. GetData passes no dates to it.
            selectByDummy = @"SELECT Dr3UsersList.*, 'x' AS s_DoubleBlockA, Dr3ModulesList.*, DxLog.LogTime AS S_LogTime, DxLog.OffTime AS S_OffTime, 'y' AS s_DoubleBlockB
FROM Dr3ModulesList INNER JOIN DxLog ON Dr3ModulesList.__ModulID = DxLog.ModulID INNER JOIN Dr3UsersList ON DxLog.UserID = Dr3UsersList.__UserID
WHERE (DxLog.ModulID = @DummyID)";

            // Bei Gruppierungen wird diese leere Tabelle genutzt
            groupBy = tableName + ".__UserID"; 
            noDataCondition = tableName + ".__ModulID = '00000000-0000-0000-0000-000000000000'";
            noDataContent = MekmReportCommonTranslations.NoModulesAssigned;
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
        /// Keeps only overlapping sessions and draws brackets across them. lastEntry is the running
        /// maximum of OffTime, starting at Globals.NullDate, and a row overlaps when its LogTime is
        /// before it. The previous row then becomes a top (┌ ┐) or middle (│ │) and the current row
        /// a bottom (└ ┘). Example: A 08-10, B 09-11, C 12-13, with lastEntry at 10:00 after A. B
        /// starts before 10:00, so A gets ┌┐ and B gets └┘. C starts after 11:00, keeps 'x' and is
        /// deleted after the loop.
        /// </summary>
        private void SearchDoubles(DataTable temp)
        {
            DateTime lastEntry = Globals.NullDate;
            DataRow lastRow = null;
            foreach (DataRow row in temp.Rows)
            {
                if (lastRow != null)
                {
                    // The comparison is strict, so a session that starts exactly when the latest
                    // earlier one ended is not an overlap.
                    if ((DateTime)row["S_LogTime"] < lastEntry)
                    {   // Überschneidung!
                        // A previous row still at 'x' opens a block. A previous row already marked
                        // as a bottom becomes a middle, so three or more chained sessions form one
                        // bracket.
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

                    // This check runs after the marking above, so a row overlapped by the current
                    // row is kept. A row left at 'x' overlapped neither neighbour and is removed.
                    if ((string)lastRow["s_DoubleBlockA"] == "x")
                    {       // löschen
                        lastRow.Delete();
                    }
                }

                // Because lastEntry only grows, a long session counts against every later session
                // that starts before its end, not only the next row.
                if ((DateTime)row["S_OffTime"] > lastEntry)
                {   // Aktualisieren
                    lastEntry = (DateTime)row["S_OffTime"];
                }
                lastRow = row;
            }

            // The final row has no successor, so it survives only if it closed a block.
            if (lastRow != null)
            {
                if ((string)lastRow["s_DoubleBlockA"] == "x")
                {       // löschen
                    lastRow.Delete();
                }
            }

            // Commits the Delete calls so the deleted rows are gone before the merge.
            temp.AcceptChanges();
        }

        /// <summary>
        /// Covers today, from midnight today up to but not including midnight tomorrow, matching
        /// the &gt;= and &lt; tests in the query.
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            List<object> Parameters = new List<object>();
            Parameters.Add(DateTime.Today);
            Parameters.Add(DateTime.Today.AddDays(1));
            return GetData(Connection, Elements, Parameters);
        }

        /// <summary>
        /// Parameters[0] and Parameters[1] must be DateTime values for the window start and end.
        /// Each user gets a scratch table because SearchDoubles compares neighbouring rows, which
        /// only works on one user's time-ordered sessions.
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements, List<object> Parameters)
        {
            DataTable _data = new DataTable();
            _data.TableName = tableName;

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
                        // Moves the progress bar from 25 to 50 with integer division, so four
                        // users give 31, 37, 43 and 50. The loop does not run with zero users, so
                        // the division never sees zero.
                        ProgressbarValue = 25 + ProgressInt * 25 / ElementsTemp.Count;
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
                            ProgressbarValue = 25 + ProgressInt * 25 / Elements.Count;
                        }
                    }
                }
            }

            DeCryp_Users(Connection, _data);

            // Renames columns by prefix: U_ becomes H_, u_ becomes h_, M_ becomes s_ and m_ is
            // dropped. The three name columns are forced to H_, and both Notes columns move under
            // a __ prefix. A rename to a name another column already has would throw.
            foreach (DataColumn column in _data.Columns)
            {
                switch (column.ColumnName)
                {
                    case "u_User_FirstnameLastname":
                        column.ColumnName = "H_User_FirstnameLastname";
                        break;
                    case "u_User_Firstname":
                        column.ColumnName = "H_User_Firstname";
                        break;
                    case "u_User_Lastname":
                        column.ColumnName = "H_User_Lastname";
                        break;
                    case "m_Notes":
                        column.ColumnName = "__mNotes";
                        break;
                    case "u_Notes":
                        column.ColumnName = "__uNotes";
                        break;
                    default:
                        if (column.ColumnName.StartsWith("U_"))
                        {
                            column.ColumnName = "H_" + column.ColumnName.Substring(2);
                        }
                        else if (column.ColumnName.StartsWith("u_"))
                        {
                            column.ColumnName = "h_" + column.ColumnName.Substring(2);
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

            // Replaces DBNull in __ModulID with Guid.Empty so every result row holds a Guid there.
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
