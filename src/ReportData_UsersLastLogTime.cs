/*
 * Loads users from Dr3UsersList together with their latest log time from DxLog and their latest
 * transponder attach time from DuTransponderHist. It adds day and month distances from the current
 * UTC time and a flag for a transponder attached after the last log. One of three queries is
 * chosen by the number of requested IDs, DeCryp_Users then processes the table, and columns
 * prefixed U_ are renamed to S_.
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
    public class ReportData_UsersLastLogTime : ReportData
    {
        /// <summary>
        /// The returned table gets this name in every branch.
        /// </summary>
        private String tableName = "Dr2UsersListLastLogTime";

        /// <summary>
        /// Each subquery reduces its history table to one row per UserID holding the maximum time,
        /// and the LEFT OUTER JOINs keep users with no log or transponder row, giving NULL there.
        /// The flag is 1 only when both dates exist and the attach time is later than the last log.
        /// A NULL on either side makes the comparison unknown, so the flag is 0 and
        /// S_TransponderChangedMeanwhileAt is NULL.
        /// </summary>
        private String selectByElement = @"SELECT Dr3UsersList.*,
UserMaxLogTimeTable.MaxLogTime AS S_MaxLogTime, 
DATEDIFF(day, UserMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxLogTimeDays, 
DATEDIFF(month, UserMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxLogTimeMonth, 
LastTransponderAttachedtable.LastTransponderAttachedDate, 
DATEDIFF(day, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastTransponderAttachedDateDays, 
DATEDIFF(month, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastTransponderAttachedDateMonth, 
CAST(CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > UserMaxLogTimeTable.MaxLogTime THEN 1 ELSE 0 END AS bit) AS S_TransponderChangedMeanwhile_2, 
CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > UserMaxLogTimeTable.MaxLogTime THEN LastTransponderAttachedtable.LastTransponderAttachedDate ELSE NULL END AS S_TransponderChangedMeanwhileAt
FROM Dr3UsersList LEFT OUTER JOIN
     (SELECT UserID, MAX(LogTime) AS MaxLogTime FROM DxLog GROUP BY UserID) AS UserMaxLogTimeTable ON Dr3UsersList.__UserID = UserMaxLogTimeTable.UserID LEFT OUTER JOIN
     (SELECT UserID, MAX(Attached) AS LastTransponderAttachedDate FROM DuTransponderHist GROUP BY UserID) AS LastTransponderAttachedtable ON Dr3UsersList.__UserID = LastTransponderAttachedtable.UserID
WHERE (Dr3UsersList.__UserID = @UserID)";

        /// <summary>
        /// The RIGHT OUTER JOIN keeps every session user even when there is no log entry. The
        /// transponder subquery is joined on DxNmSession.ModulID, which equals __UserID through the
        /// inner join, and this query also drops users flagged deleted.
        /// </summary>
        private String selectBySession = @"SELECT Dr3UsersList.*,
UserMaxLogTimeTable.MaxLogTime AS S_MaxLogTime, 
DATEDIFF(day, UserMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxLogTimeDays, 
DATEDIFF(month, UserMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxLogTimeMonth, 
LastTransponderAttachedtable.LastTransponderAttachedDate, 
DATEDIFF(day, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastTransponderAttachedDateDays, 
DATEDIFF(month, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastTransponderAttachedDateMonth, 
CAST(CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > UserMaxLogTimeTable.MaxLogTime THEN 1 ELSE 0 END AS bit) AS S_TransponderChangedMeanwhile_2, 
CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > UserMaxLogTimeTable.MaxLogTime THEN LastTransponderAttachedtable.LastTransponderAttachedDate ELSE NULL END AS S_TransponderChangedMeanwhileAt
FROM (SELECT UserID, MAX(LogTime) AS MaxLogTime FROM DxLog GROUP BY UserID) AS UserMaxLogTimeTable RIGHT OUTER JOIN
      Dr3UsersList INNER JOIN DxNmSession ON Dr3UsersList.__UserID = DxNmSession.ModulID LEFT OUTER JOIN
      (SELECT UserID, MAX(Attached) AS LastTransponderAttachedDate FROM DuTransponderHist GROUP BY UserID) AS LastTransponderAttachedtable ON DxNmSession.ModulID = LastTransponderAttachedtable.UserID ON UserMaxLogTimeTable.UserID = DxNmSession.ModulID
WHERE (DxNmSession.SessionID = @SessionID) AND (Dr3UsersList.__User_IsDeleted = 'false')";

        /// <summary>
        /// DATEDIFF counts crossed day or month boundaries rather than full spans. A last log on
        /// the final day of a month, read on the first day of the next, gives MaxLogTimeDays 1 and
        /// MaxLogTimeMonth 1, and a NULL date gives NULL distances.
        /// </summary>
        private String selectAll = @"SELECT Dr3UsersList.*,
UserMaxLogTimeTable.MaxLogTime AS S_MaxLogTime, 
DATEDIFF(day, UserMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxLogTimeDays, 
DATEDIFF(month, UserMaxLogTimeTable.MaxLogTime, GETUTCDATE()) AS MaxLogTimeMonth, 
LastTransponderAttachedtable.LastTransponderAttachedDate, 
DATEDIFF(day, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastTransponderAttachedDateDays, 
DATEDIFF(month, LastTransponderAttachedtable.LastTransponderAttachedDate, GETUTCDATE()) AS LastTransponderAttachedDateMonth, 
CAST(CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > UserMaxLogTimeTable.MaxLogTime THEN 1 ELSE 0 END AS bit) AS S_TransponderChangedMeanwhile_2, 
CASE WHEN LastTransponderAttachedtable.LastTransponderAttachedDate > UserMaxLogTimeTable.MaxLogTime THEN LastTransponderAttachedtable.LastTransponderAttachedDate ELSE NULL END AS S_TransponderChangedMeanwhileAt
FROM Dr3UsersList LEFT OUTER JOIN
     (SELECT UserID, MAX(LogTime) AS MaxLogTime FROM DxLog GROUP BY UserID) AS UserMaxLogTimeTable ON Dr3UsersList.__UserID = UserMaxLogTimeTable.UserID LEFT OUTER JOIN
     (SELECT UserID, MAX(Attached) AS LastTransponderAttachedDate FROM DuTransponderHist GROUP BY UserID) AS LastTransponderAttachedtable ON Dr3UsersList.__UserID = LastTransponderAttachedtable.UserID
WHERE (Dr3UsersList.__User_IsDeleted = 'false')";

        public ReportData_UsersLastLogTime(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override Icon ToolIcon
        {
            get
            {
                return ToolIcons.User;
            }
        }

        public override String PrimaryIDColumn
        {
            get
            {
                // Must match the __UserID column of Dr3UsersList that the joins and the single-ID
                // filter use.
                return "__UserID";
            }
        }
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable _tableElement = new();
            _tableElement.TableName = tableName;
            // Elements must not be null. An empty list selects every non-deleted user.
            if (Elements.Count == 0)
            {
                using (ReportAdapter _tableAdapter = new(selectAll, Connection))
                {
                    _tableAdapter.Fill(_tableElement);
                }
            }
            else if (Elements.Count == 1)
            {
                using (ReportAdapter _tableAdapterByElement = new(selectByElement, Connection, "@UserID"))
                {
                    _tableAdapterByElement.FillByElement(_tableElement, Elements[0]);
                }
            }
            else
            {
                // The session query joins DxNmSession and runs inside this block, before the
                // Session is disposed.
                using (Session SessionClass = new(Connection, Elements))
                {
                    using (ReportAdapter _tableAdapterBySession = new(selectBySession, Connection, "@SessionID"))
                    {
                        _tableAdapterBySession.FillByElement(_tableElement, SessionClass.SessionID);
                    }
                }
            }
            // This runs before the renaming loop, so it sees the U_ names as the queries return
            // them.
            DeCryp_Users(Connection, _tableElement);

            // Entfernt den Prefix U_ und wandelt diese somit zu Systemfeldern
            foreach (DataColumn dataColumn in _tableElement.Columns)
            {
                // Only the capital U_ prefix is changed, for example U_User_Icon to S_User_Icon.
                // u_ columns and the computed columns the SQL already named S_ keep their names.
                if (dataColumn.ColumnName.StartsWith("U_"))
                {
                    dataColumn.ColumnName = "S_" + dataColumn.ColumnName.Substring(2);
                }
            }
            return _tableElement;
        }
    }
}
