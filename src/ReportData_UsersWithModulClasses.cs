/*
 * Builds the data table for a report of users and their module classes, with one row per user and
 * class. A user without any class is kept as a single row. GetData chooses one of three queries by
 * the number of requested IDs, decrypts user data with DeCryp_Users and then renames user columns
 * to the prefixes the layout expects. All three queries turn a missing class into the empty GUID
 * in __ModulClassID, which is the value the constructor's noDataCondition tests.
 */
namespace SolleFen
{
    using MekmToolIcons;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    public class ReportData_UsersWithModulClasses : ReportData
    {
        private string tableName = "Dr2UsersWithModulClasses";
        private string selectByElement = @"SELECT CASE WHEN nmUserClass.ModulClassID IS NULL THEN '00000000-0000-0000-0000-000000000000' ELSE nmUserClass.ModulClassID END AS __ModulClassID, Dr3UsersList.*, 
ModulClasses.Icon AS S_ModulClass_Icon, 
ModulClasses.Name AS S_ModulClass_Name, 
ModulClasses.Description AS ModulClass_Description, 
nmUserClass.ValidUntil AS S_ModulClass_Expiration, 
nmUserClass.AlarmTime AS ModulClassAlarm_AlarmTime, 
nmUserClass.AlarmState AS ModulClassAlarm_AlarmStateIcon, 
nmUserClass.AlarmState AS ModulClassAlarm_AlarmState
FROM nmUserClass INNER JOIN
     ModulClasses ON nmUserClass.ModulClassID = ModulClasses.ID RIGHT OUTER JOIN
     Dr3UsersList ON nmUserClass.UserID = Dr3UsersList.__UserID
WHERE (Dr3UsersList.__UserID = @UserID)";
        /// <summary>
        /// Returns the same columns, but the users come from the DxNmSession rows of one session,
        /// so many IDs are served by a single query. The nested join still keeps users without a
        /// class.
        /// </summary>
        private string selectBySession = @"SELECT CASE WHEN nmUserClass.ModulClassID IS NULL THEN '00000000-0000-0000-0000-000000000000' ELSE nmUserClass.ModulClassID END AS __ModulClassID, Dr3UsersList.*, 
ModulClasses.Icon AS S_ModulClass_Icon, 
ModulClasses.Name AS S_ModulClass_Name, 
ModulClasses.Description AS ModulClass_Description, 
nmUserClass.ValidUntil AS S_ModulClass_Expiration, 
nmUserClass.AlarmTime AS ModulClassAlarm_AlarmTime, 
nmUserClass.AlarmState AS ModulClassAlarm_AlarmStateIcon, 
nmUserClass.AlarmState AS ModulClassAlarm_AlarmState
FROM DxNmSession INNER JOIN
     Dr3UsersList ON DxNmSession.ModulID = Dr3UsersList.__UserID LEFT OUTER JOIN
     nmUserClass INNER JOIN
     ModulClasses ON nmUserClass.ModulClassID = ModulClasses.ID ON Dr3UsersList.__UserID = nmUserClass.UserID
WHERE (DxNmSession.SessionID = @SessionID)";
        /// <summary>
        /// Used when no IDs are given; it returns every user whose deleted flag is 'false'.
        /// </summary>
        private string selectAll = @"SELECT CASE WHEN nmUserClass.ModulClassID IS NULL THEN '00000000-0000-0000-0000-000000000000' ELSE nmUserClass.ModulClassID END AS __ModulClassID, Dr3UsersList.*, 
ModulClasses.Icon AS S_ModulClass_Icon, 
ModulClasses.Name AS S_ModulClass_Name, 
ModulClasses.Description AS ModulClass_Description, 
nmUserClass.ValidUntil AS S_ModulClass_Expiration, 
nmUserClass.AlarmTime AS ModulClassAlarm_AlarmTime, 
nmUserClass.AlarmState AS ModulClassAlarm_AlarmStateIcon, 
nmUserClass.AlarmState AS ModulClassAlarm_AlarmState
FROM nmUserClass INNER JOIN
     ModulClasses ON nmUserClass.ModulClassID = ModulClasses.ID RIGHT OUTER JOIN
     Dr3UsersList ON nmUserClass.UserID = Dr3UsersList.__UserID
WHERE (Dr3UsersList.__User_IsDeleted = 'false')";

        public ReportData_UsersWithModulClasses(frmRpt frmRpt, ReportConfig ActualReport) :
        base(frmRpt, ActualReport)
        {
            groupBy = tableName + ".__UserID";
            // Compares against the empty GUID as text, which is the value the queries' CASE writes
            // for users without a class.
            noDataCondition = tableName + ".__ModulClassID = '" + Guid.Empty.ToString() + "'";
            noDataContent = MekmReportCommonTranslations.NoModulClassesAssigned;
        }
        public override System.Drawing.Icon ToolIcon { get { return ToolIcons.User; } }

        public override string PrimaryIDColumn { get { return "__UserID"; } }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = tableName;

            if (Elements.Count == 0)
            {
                using (ReportAdapter reportAdapter = new ReportAdapter(selectAll, Connection))
                {
                    reportAdapter.Fill(result);
                }
            }
            else if (Elements.Count == 1)
            {
                using (ReportAdapter reportAdapter =
                    new ReportAdapter(selectByElement, Connection, "@UserID"))
                {
                    reportAdapter.FillByElement(result, Elements[0]);
                }
            }
            else
            {
                #region Daten selektieren
                // Initialisieren
                using (MekmSession.Session session = new MekmSession.Session(Connection, Elements))
                {
                    // Abfragen
                    using (ReportAdapter reportAdapter =
                        new ReportAdapter(selectBySession, Connection, "@SessionID"))
                    {
                        // The query runs inside the session's using block, while the session built
                        // from Elements is still open, and its SessionID is the only parameter
                        // passed.
                        reportAdapter.FillByElement(result, session.SessionID);
                    }
                }

                #endregion
            }

            // Decryption runs before the renaming, on the columns as the query named them.
            DeCryp_Users(Connection, result);
            
            //Locate her columns
            foreach (DataColumn c in result.Columns)
            {
                // Five user columns are mapped by name to H_ names; note that u_User_Firstname
                // becomes H_, not h_. Any other u_ column becomes h_, and other U_ columns keep
                // their names.
                switch (c.ColumnName)
                {
                    case "U_User_Icon":
                        c.ColumnName = "H_User_Icon";
                        break;
                    case "U_User_LastnameFirstname":
                        c.ColumnName = "H_User_LastnameFirstname";
                        break;
                    case "u_User_FirstnameLastname":
                        c.ColumnName = "H_User_FirstnameLastname";
                        break;
                    case "u_User_Firstname":
                        c.ColumnName = "H_User_Firstname";
                        break;
                    case "u_User_Lastname":
                        c.ColumnName = "H_User_Lastname";
                        break;
                    default:
                        if (c.ColumnName.StartsWith("u_"))
                        {
                            c.ColumnName = "h_" + c.ColumnName.Substring(2);
                        }
                        break;
                }
            }

            return result;
        }
    }
}
