/*
 * Loads user rows for a PDF-oriented report from Dr3UsersList with one of three queries picked by
 * the number of requested IDs. It runs DeCryp_Users on the result and then renames the prefixed
 * columns. No IDs selects every user not flagged deleted, one ID selects by __UserID, and several
 * IDs are matched through DxNmSession rows for the SessionID of a Session built from the list.
 */
using MekmSession;
using MekmToolIcons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SolleFen
{
    public class ReportData_UsersPdf : ReportData
    {
        private String selectByElement = "SELECT * FROM Dr3UsersList WHERE (__UserID = @UserID)";

        /// <summary>
        /// Keeps non-deleted users whose __UserID appears as ModulID in DxNmSession under the given
        /// session.
        /// </summary>
        private String selectBySession = @"SELECT Dr3UsersList.* FROM Dr3UsersList INNER JOIN DxNmSession ON Dr3UsersList.__UserID = DxNmSession.ModulID WHERE (Dr3UsersList.__User_IsDeleted = 'false') AND (DxNmSession.SessionID = @SessionID)";

        private String selectAll = "SELECT * FROM Dr3UsersList WHERE (__User_IsDeleted = 'false')";

        public ReportData_UsersPdf(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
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
                return "__UserID";
            }
        }
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable _Dr3UsersList_ListTable = new();
            // The returned table is named Dr2UsersList, the same name ReportData_Users gives its
            // table.
            _Dr3UsersList_ListTable.TableName = "Dr2UsersList";
            // Elements must not be null. Exactly one of the three fills runs per call.
            if (Elements.Count == 0)
            {
                using (ReportAdapter _tableAdapter = new(selectAll, Connection))
                {
                    _tableAdapter.Fill(_Dr3UsersList_ListTable);
                }
            }
            else if (Elements.Count == 1)
            {
                using (ReportAdapter _tableAdapterByElement = new(selectByElement, Connection, "@UserID"))
                {
                    _tableAdapterByElement.FillByElement(_Dr3UsersList_ListTable, Elements[0]);
                }
            }
            else
            {
                // The session fill runs before the Session built from the IDs is disposed.
                using (Session SessionClass = new(Connection, Elements))
                {
                    using (ReportAdapter _tableAdapterBySession = new(selectBySession, Connection, "@SessionID"))
                    {
                        _tableAdapterBySession.FillByElement(_Dr3UsersList_ListTable, SessionClass.SessionID);
                    }
                }
            }
            // This runs before the rename loop, so it receives the original prefixed names.
            DeCryp_Users(Connection, _Dr3UsersList_ListTable);
            foreach (DataColumn dataColumn in _Dr3UsersList_ListTable.Columns)
            {
                // Prefix checks are case-sensitive: U_User_Icon becomes S_User_Icon and
                // u_User_Firstname becomes User_Firstname. There is no special case here, so a
                // u_Notes column becomes Notes.
                if (dataColumn.ColumnName.StartsWith("U_"))
                {
                    dataColumn.ColumnName = "S_" + dataColumn.ColumnName.Substring(2);
                }
                else if (dataColumn.ColumnName.StartsWith("u_"))
                {
                    dataColumn.ColumnName = dataColumn.ColumnName.Substring(2);
                }
            }
            return _Dr3UsersList_ListTable;
        }
    }
}
