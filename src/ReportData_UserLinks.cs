/*
 * Builds a user link report table by joining each non-deleted link in UserLinks with its user from
 * Dr3UsersList and the group path from UserGroupsPathView. One of three queries is chosen by the
 * number of requested IDs. After filling, DeCryp_Users processes the rows, a row loop appends a
 * name field to each of the four path columns, and two name columns are renamed into S_ fields.
 * The row loop reads U_User_LastnameFirstname by that name, so it must run before the rename loop,
 * or the indexer throws because the column no longer exists.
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
    public class ReportData_UserLinks : ReportData
    {
        /// <summary>
        /// The returned table gets this name in every branch.
        /// </summary>
        private String tableName = "Dr2UserLinkList";

        /// <summary>
        /// Each path column starts as the group's TotalPath plus ' \ ', or as just ' \ ' when the
        /// link has no group, and GetData completes it with a name field. S_LinkCount counts the
        /// user's non-deleted links, so a user with three such links shows 3 on each of their link
        /// rows.
        /// </summary>
        private String selectByElement = @"SELECT UserLinks.UserLinkID AS __UserLinkID, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathLastnameFirstname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathFirstnameLastname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathFirstname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathLastname,
Dr3UsersList.*,
(SELECT COUNT(*) AS Expr1 FROM UserLinks AS Links WHERE (UserID = UserLinks.UserID) AND (Deleted = 'false')) AS S_LinkCount, 
ISNULL(UserGroupsPathView.TotalPath, N' \ ') AS S_Path
FROM Dr3UsersList INNER JOIN UserLinks ON Dr3UsersList.__UserID = UserLinks.UserID LEFT OUTER JOIN UserGroupsPathView ON UserLinks.UserGroup = UserGroupsPathView.GroupID
WHERE (Dr3UsersList.__User_IsDeleted = 'false') AND (UserLinks.Deleted = 'false') AND (UserLinks.UserLinkID = @UserLinkID)";

        /// <summary>
        /// Same columns as selectByElement, but the links come from DxNmSession entries whose
        /// ModulID equals UserLinkID under the given session.
        /// </summary>
        private String selectBySession = @"SELECT UserLinks.UserLinkID AS __UserLinkID, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathLastnameFirstname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathFirstnameLastname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathFirstname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathLastname,
Dr3UsersList.*,
(SELECT COUNT(*) AS Expr1 FROM UserLinks AS Links WHERE (UserID = UserLinks.UserID) AND (Deleted = 'false')) AS S_LinkCount, 
ISNULL(UserGroupsPathView.TotalPath, N' \ ') AS S_Path
FROM DxNmSession INNER JOIN UserLinks ON DxNmSession.ModulID = UserLinks.UserLinkID INNER JOIN Dr3UsersList ON UserLinks.UserID = Dr3UsersList.__UserID LEFT OUTER JOIN UserGroupsPathView ON UserLinks.UserGroup = UserGroupsPathView.GroupID
WHERE (Dr3UsersList.__User_IsDeleted = 'false') AND (UserLinks.Deleted = 'false') AND (DxNmSession.SessionID = @SessionID)";

        /// <summary>
        /// Unlike the other two queries, this one also keeps only links whose IsBattery is 'false'.
        /// </summary>
        private String selectAll = @"SELECT UserLinks.UserLinkID AS __UserLinkID, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathLastnameFirstname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathFirstnameLastname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathFirstname, 
ISNULL(UserGroupsPathView.TotalPath, '') + N' \ ' AS PathLastname,
Dr3UsersList.*,
(SELECT COUNT(*) AS Expr1 FROM UserLinks AS Links WHERE (UserID = UserLinks.UserID) AND (Deleted = 'false')) AS S_LinkCount, 
ISNULL(UserGroupsPathView.TotalPath, N' \ ') AS S_Path
FROM Dr3UsersList INNER JOIN UserLinks ON Dr3UsersList.__UserID = UserLinks.UserID LEFT OUTER JOIN UserGroupsPathView ON UserLinks.UserGroup = UserGroupsPathView.GroupID
WHERE (Dr3UsersList.__User_IsDeleted = 'false') AND (UserLinks.IsBattery = 'false') AND (UserLinks.Deleted = 'false')";

        public ReportData_UserLinks(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override Icon ToolIcon
        {
            get
            {
                return ToolIcons.UserLink;
            }
        }
        public override string PrimaryIDColumn
        {
            get
            {
                // Must stay equal to the __UserLinkID alias that all three queries give to
                // UserLinks.UserLinkID.
                return "__UserLinkID";
            }
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable _tableElement = new();
            _tableElement.TableName = tableName;
            // Elements must not be null. An empty list selects all links rather than none.
            if (Elements.Count == 0)
            {
                using (ReportAdapter _tableAdapter = new(selectAll, Connection))
                {
                    _tableAdapter.Fill(_tableElement);
                }
            }
            else if (Elements.Count == 1)
            {
                using (ReportAdapter _tableAdapterByElement = new(selectByElement, Connection, "@UserLinkID"))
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

            // This runs before the path loop, so the names appended there are the values as
            // DeCryp_Users leaves them.
            DeCryp_Users(Connection, _tableElement);

            foreach (DataRow row in _tableElement.Rows)
            {
                // For example, a link whose group TotalPath is Staff gets 'Staff \ ' from SQL, and
                // the last-name-first name is appended after it. A link without a group gets ' \ '
                // followed by the name.
                row["PathLastnameFirstname"] = row["PathLastnameFirstname"].ToString() + row["U_User_LastnameFirstname"].ToString();
                row["PathFirstnameLastname"] = row["PathFirstnameLastname"].ToString() + row["u_User_FirstnameLastname"].ToString();
                row["PathFirstname"] = row["PathFirstname"].ToString() + row["u_User_Firstname"].ToString();
                row["PathLastname"] = row["PathLastname"].ToString() + row["u_User_Lastname"].ToString();
            }

            // Entfernt den Prefix U_ und wandelt diese somit zu Systemfeldern
            foreach (DataColumn dataColumn in _tableElement.Columns)
            {
                // Only these two exact names are renamed, and every other prefixed column keeps
                // its prefix. U_User_Icon becomes S_Icon, dropping the User_ part, while
                // U_User_LastnameFirstname keeps it as S_User_LastnameFirstname.
                switch (dataColumn.ColumnName)
                {
                    case "U_User_Icon":
                        dataColumn.ColumnName = "S_Icon";
                        break;
                    case "U_User_LastnameFirstname":
                        dataColumn.ColumnName = "S_User_LastnameFirstname";
                        break;
                }
            }
            return _tableElement;
        }
    }
}
