/*
 * Produces the list form of the users-and-module-classes data. The three queries select each user
 * together with the assigned module classes, and a user without a class keeps one row with the
 * empty GUID as class ID. GetData picks the query by how many IDs are requested, decrypts user
 * columns and then renames them for the list layout. In that layout, user columns lose their u_
 * prefix instead of becoming h_ columns. The constructor sets no grouping or no-data values of its
 * own.
 */
namespace SolleFen
{
    using MekmToolIcons;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    public class ReportData_UsersWithModulClasses_List : ReportData
    {
        private string tableName = "Dr2UsersWithModulClasses_List";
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
        /// Reads the users of one session from DxNmSession, so several IDs need only one query.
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
        /// Used for an empty ID list; it covers every user whose deleted flag is 'false'.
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

        public ReportData_UsersWithModulClasses_List(frmRpt frmRpt, ReportConfig ActualReport) :
        base(frmRpt, ActualReport)
        {
           
        }
        public override System.Drawing.Icon ToolIcon { get { return ToolIcons.User; } }

        public override string PrimaryIDColumn { get { return "__UserID"; } }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = tableName;

            // An empty list means all users, a single ID uses the @UserID query, and more IDs go
            // through a session.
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
                        // The fill runs inside the using block of the session built from Elements,
                        // and SessionID is the only parameter passed.
                        reportAdapter.FillByElement(result, session.SessionID);
                    }
                }

                #endregion
            }

            // Decryption comes before the renaming, while the columns still carry the query's
            // names.
            DeCryp_Users(Connection, result);

            //Locate her columns
            foreach (DataColumn c in result.Columns)
            {
                // u_Notes becomes __uNotes, and the icon and Lastname-Firstname columns become S_
                // columns. Every other u_ column loses its prefix, so u_X becomes X.
                switch (c.ColumnName)
                {
                    case "u_Notes":
                        c.ColumnName = "__uNotes";
                        break;
                    case "U_User_Icon":
                        c.ColumnName = "S_User_Icon";
                        break;
                    case "U_User_LastnameFirstname":
                        c.ColumnName = "S_User_LastnameFirstname";
                        break;
                    default:
                        if (c.ColumnName.StartsWith("u_"))
                        {
                            c.ColumnName = c.ColumnName.Substring(2);
                        }
                        break;
                }
            }


            return result;
        }
    }
}
