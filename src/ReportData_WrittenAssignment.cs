/*
 * Builds the data for a written-assignment report, with one or more rows per user. GetData reads
 * Company, Paragraph1, Paragraph2 and AddDate from ActualReport.ExtraData, escapes them and
 * formats them into the query text as string literals. It then runs the query once per selected
 * user, or once per user from GetUsers when no elements are given. The rows carry the user's
 * columns plus each distinct manufacturer and model pair of that user's modules. The table goes
 * through DeCryp_Users and a column rename, and empty manufacturer or model cells receive
 * translated placeholder text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using MekmToolIcons;
using MekmTranslator;

namespace SolleFen
{
    public class ReportData_WrittenAssignment : ReportData
    {
        #region zusätzliche SQL-Statements

        /// <summary>
        /// Serves both as the DataTable name and as the prefix of groupBy in the constructor.
        /// </summary>
        private string tableName = "Dr2UsersWrittenAssignment";

        private string selectByElement =
"SELECT '{0}' AS __Company, '{1}' AS __Paragraph1, '{2}' AS __Paragraph2, '{3}' AS __Date, ISNULL(derivedtbl_1.S_Manufacturer, N'') " +
"AS S_Manufacturer, ISNULL(derivedtbl_1.S_Model, N'') AS S_Model, Dr3UsersList.*\r\n" +
"FROM Dr3UsersList LEFT OUTER JOIN\r\n" +
"    (SELECT        nmModulUserView_1.UserID AS __UserID, Modules_1.Manufacturer AS S_Manufacturer, Modules_1.Model AS S_Model\r\n" +
"    FROM            nmModulUserView AS nmModulUserView_1 INNER JOIN\r\n" +
"                                Modules AS Modules_1 ON nmModulUserView_1.ModulID = Modules_1.ModulID\r\n" +
"    WHERE        (nmModulUserView_1.UserID = @UserID)\r\n" +
"    GROUP BY nmModulUserView_1.UserID, Modules_1.Manufacturer, Modules_1.Model) AS derivedtbl_1 ON Dr3UsersList.__UserID = derivedtbl_1.__UserID\r\n" +
"WHERE (Dr3UsersList.__UserID = @UserID)";

        #endregion
        #region Construktor

        public ReportData_WrittenAssignment(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        {
            // Gives "Dr2UsersWrittenAssignment.__UserID".
            groupBy = tableName + ".__UserID";
        }
        #endregion
        #region Properties

        public override Icon ToolIcon => ToolIcons.User;

        public override string PrimaryIDColumn => "__UserID";

        #endregion

        #region Methoden

        /// <summary>
        /// Doubling each quote keeps a value such as O'Neil inside the surrounding '...' literal,
        /// where it becomes O''Neil. A null value becomes an empty literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            #region Datenvorbereitung
            string Company = null;
            string Paragraph1 = null;
            string Paragraph2 = null;
            string Date = null;

            ActualReport.ExtraData.TryGetValue("Company", out Company);
            // Line breaks are normalized to "\n", then the text is padded to at least three lines.
            // For example, "A\nB" splits into 2 parts and gets one "\n" added, while "" splits
            // into 1 part and gets two. The loop bound is computed only once, from the unpadded
            // text.
            Company = (Company ?? "").Replace("\r\n", "\n");
            for (int i = Company.Split('\n').Length; i < 3; i++)
                Company += "\n";
            ActualReport.ExtraData.TryGetValue("Paragraph1", out Paragraph1);
            ActualReport.ExtraData.TryGetValue("Paragraph2", out Paragraph2);
            ActualReport.ExtraData.TryGetValue("AddDate", out Date);
            // "0" or no "AddDate" value leaves the date out. Any other value is replaced by today's
            // date in the current culture's short format.
            Date = Date == null || Date == "0" ? "" : DateTime.Now.ToShortDateString();

            // Paragraph1 and Paragraph2 may still be null here, and EscapeSqlLiteral turns null
            // into "".
            string selectBymfg = string.Format(selectByElement, EscapeSqlLiteral(Company), EscapeSqlLiteral(Paragraph1), EscapeSqlLiteral(Paragraph2), EscapeSqlLiteral(Date));
            DataTable dt = new DataTable();
            dt.TableName = tableName;
            int i1 = 0;

            #endregion

            // The same selection as the user list: empty means all users. Progress runs from 25
            // toward 50, and a single ID gets no progress update.
            if (Elements.Count == 0)
            {
                DataSetReportDataTemp.UsersDataTable users = GetUsers(Connection);
                using (ReportAdapter ad = new ReportAdapter(selectBymfg, Connection, "@UserID"))
                {
                    foreach (DataSetReportDataTemp.UsersRow row in users)
                    {
                        ad.FillByElement(dt, row.UserID);
                        i1++;
                        ProgressbarValue = 25 + i1 * 25 / users.Count;
                    }
                }
            }
            else
            {
                if (Elements.Count == 1)
                {
                    using (ReportAdapter ad = new ReportAdapter(selectBymfg, Connection, "@UserID"))
                        ad.FillByElement(dt, Elements[0]);
                }
                else
                {
                    using (ReportAdapter ad = new ReportAdapter(selectBymfg, Connection, "@UserID"))
                    {
                        foreach (Guid UserID in Elements)
                        {
                            ad.FillByElement(dt, UserID);
                            i1++;
                            ProgressbarValue = 25 + i1 * 25 / Elements.Count;
                        }
                    }
                }
            }

            // Runs before renaming, so the helper sees the query's column names.
            DeCryp_Users(Connection, dt);

            // Convert DB-Column-Names back to UnitName system
            foreach (DataColumn dc in dt.Columns)
            {
                // "u_User_FirstnameLastname" maps to "H_Name" with a capital H, and the other
                // listed user columns map to "h_" names. In the default branch, any remaining "u_"
                // column also gets "h_", so "u_Street" becomes "h_Street". Other "U_" columns keep
                // their names. Because there is no Substring(0, 2), short names do not throw here.
                switch (dc.ColumnName)
                {
                    case "u_Notes":
                        dc.ColumnName = "__uNotes";
                        break;
                    case "U_User_Icon":
                        dc.ColumnName = "__User_Icon";
                        break;
                    case "U_User_LastnameFirstname":
                        dc.ColumnName = "__User_LastnameFirstname";
                        break;
                    case "u_User_FirstnameLastname":
                        dc.ColumnName = "H_Name";
                        break;
                    case "u_User_Firstname":
                        dc.ColumnName = "h_Firstname";
                        break;
                    case "u_User_Lastname":
                        dc.ColumnName = "h_Lastname";
                        break;
                    case "u_User_IsUser":
                        dc.ColumnName = "h_IsUser";
                        break;
                    case "u_User_IsMaster":
                        dc.ColumnName = "h_IsMaster";
                        break;
                    case "u_User_IsGarage":
                        dc.ColumnName = "h_IsGarage";
                        break;
                    case "u_User_IsLowSpeed":
                        dc.ColumnName = "h_IsLowSpeed";
                        break;
                    case "u_User_Language":
                        dc.ColumnName = "h_Language";
                        break;
                    default:
                        if (dc.ColumnName.StartsWith("u_"))
                            dc.ColumnName = "h_" + dc.ColumnName.Substring(2);
                        break;
                }
            }

            // S_Manufacturer and S_Model keep their names through the loop above because they
            // start with "S_". An empty value, produced by ISNULL for a user without modules, is
            // replaced by the translated text formatted with the word for manufacturer or model.
            foreach (DataRow dr in dt.Rows)
            {
                // A NULL user ID is stored as Guid.Empty.
                if (dr.IsNull("__UserID"))
                    dr["__UserID"] = Guid.Empty;

                if (dr["S_Manufacturer"].ToString() == "")
                {
                    dr["S_Manufacturer"] = string.Format(CommonTranslations.ReportModulWrittenAssignmentNoManufacturerOrModel, CommonTranslations.Manufacturer);
                }
                if (dr["S_Model"].ToString() == "")
                {
                    dr["S_Model"] = string.Format(CommonTranslations.ReportModulWrittenAssignmentNoManufacturerOrModel, CommonTranslations.Model);
                }
            }
            return dt;

        }
        #endregion
    }
}
