/*
 * Loads detailed user rows from Dr3UsersList with two extra name columns added by each query,
 * using one of three queries chosen by the number of requested IDs. After DeCryp_Users processes
 * the table, a row loop copies the first and last name cells into the H_ columns. A rename loop
 * then changes three exact name columns to H_ names, and every other column keeps its name.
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
    public class ReportData_UsersDetailed : ReportData
    {
        /// <summary>
        /// The returned table gets this name in every branch.
        /// </summary>
        private String tableName = "Dr2UsersDetailed";

        /// <summary>
        /// The H_User_Firstname and H_User_Lastname columns are made in SQL and filled with the
        /// names once DeCryp_Users has decrypted or masked them.
        /// </summary>
        private String selectByElement = "SELECT *, u_User_Firstname AS H_User_Firstname, u_User_Lastname AS H_User_Lastname FROM Dr3UsersList WHERE (__UserID = @UserID)";
        
        /// <summary>
        /// Keeps non-deleted users found as ModulID in DxNmSession for the session, with the same
        /// two H_ aliases as the other queries.
        /// </summary>
        private String selectBySession = @"SELECT Dr3UsersList.*, u_User_Firstname AS H_User_Firstname, u_User_Lastname AS H_User_Lastname FROM Dr3UsersList INNER JOIN DxNmSession ON Dr3UsersList.__UserID = DxNmSession.ModulID WHERE (Dr3UsersList.__User_IsDeleted = 'false') AND (DxNmSession.SessionID = @SessionID)";

        /// <summary>
        /// Selects every user not flagged deleted, with the two H_ alias columns the row loop
        /// writes into.
        /// </summary>
        private String selectAll = "SELECT *, u_User_Firstname AS H_User_Firstname, u_User_Lastname AS H_User_Lastname FROM Dr3UsersList WHERE (__User_IsDeleted = 'false')";

        public ReportData_UsersDetailed(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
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
                // Must match the __UserID column that the single-ID query filters by.
                return "__UserID";
            }
        }
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable _tableElement = new();
            _tableElement.TableName = tableName;
            // Elements must not be null. An empty list selects all non-deleted users.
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
                // The session query runs before the Session built from the IDs is disposed.
                using (Session SessionClass = new(Connection, Elements))
                {
                    using (ReportAdapter _tableAdapterBySession = new(selectBySession, Connection, "@SessionID"))
                    {
                        _tableAdapterBySession.FillByElement(_tableElement, SessionClass.SessionID);
                    }
                }
            }
            // The row loop comes after this call, so the H_ columns receive the values
            // DeCryp_Users left in the u_ columns.
            DeCryp_Users(Connection, _tableElement);
            // All three queries define H_User_Firstname and H_User_Lastname, so the indexers find
            // them. A DBNull name is copied as DBNull.
            foreach (DataRow row in _tableElement.Rows)
            {
                row["H_User_Firstname"] = row["u_User_Firstname"];
                row["H_User_Lastname"] = row["u_User_Lastname"];
            }

            // ...entfernt den Prefix U_ und wandelt diese somit zu Social-Feldern
            foreach (DataColumn dataColumn in _tableElement.Columns)
            {
                // ...wandelt U_ zu H_ wenn es die Social-Feld-Namen sind
                // ...es muss so gemacht werden, da sonst die H_ nicht mehr am Anfang stehen würden
                switch (dataColumn.ColumnName)
                {
                    // Case labels are exact: the first two match a capital U and the third a
                    // lowercase u. For example, U_User_Icon becomes H_User_Icon, while
                    // u_User_Firstname, which matches no label, stays as it is.
                    case "U_User_Icon":
                        dataColumn.ColumnName = "H_User_Icon";
                        break;
                    case "U_User_LastnameFirstname":
                        dataColumn.ColumnName = "H_User_LastnameFirstname";
                        break;
                    case "u_User_FirstnameLastname":
                        dataColumn.ColumnName = "H_User_FirstnameLastname";
                        break;
                }
            }
            return _tableElement;
        }
    }
}
