/*
 * Returns one row per module class and user assignment, listing the class, its assigned user and
 * the assignment's expiry and alarm fields. GetData selects among four SQL statements by whether
 * class IDs and user IDs were supplied. User IDs are handed to SQL through a Session, and the
 * statement filters DxNmSession by its SessionID. Each statement fills one shared table, then
 * DeCryp_Users runs and user columns are renamed.
 */
namespace SolleFen
{
    using MekmDB;
    using MekmSession;
    using MekmToolIcons;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;

    public class ReportData_Users_ModulClassesWithUsers_List : ReportData
    {
        // Zum Einlesen von ModulKlassen der Usern

        private string tableName = "Dr2ModulClassesWithUsers_List";
        /// <summary>
        /// Class columns are aliased here as S_ModulClass_Icon, S_ModulClass_Name and
        /// ModulClass_Description. The RIGHT OUTER JOIN on ModulClasses keeps classes without
        /// assignments, and the CASE replaces their NULL UserID with a GUID literal. Because AND
        /// binds tighter than OR, the filter keeps this class with either a non-deleted user or no
        /// user row.
        /// </summary>
        private string selectByElement = "SELECT        ModulClasses.ID AS __ModulClassID, ModulClasses.Icon AS S_ModulClass_Icon, ModulClasses.Name AS S_ModulClass_Name, ModulClasses.Description AS ModulClass_Description, \r\n" +
            "                          CASE WHEN nmUserClass.UserID IS NULL THEN '00000000-0000-0000-0000-000000000000' ELSE nmUserClass.UserID END AS __nmUserID,\r\n\t\t\t\t\t\t Dr3UsersList.*, nmUserClass.ValidUntil AS S_ModulClass_Expiration, nmUserClass.AlarmTime AS ModulClassAlarm_AlarmTime, nmUserClass.AlarmState AS ModulClassAlarm_AlarmStateIcon, \r\n                         nmUserClass.AlarmState AS ModulClassAlarm_AlarmState\r\n" +
            "FROM            nmUserClass LEFT OUTER JOIN\r\n                         Dr3UsersList ON nmUserClass.UserID = Dr3UsersList.__UserID RIGHT OUTER JOIN\r\n                         ModulClasses ON nmUserClass.ModulClassID = ModulClasses.ID\r\n" +
            "WHERE   (ModulClasses.ID = @ModulClassID) AND (Dr3UsersList.__User_IsDeleted = 'false') OR\r\n(ModulClasses.ID = @ModulClassID) AND (Dr3UsersList.__User_IsDeleted IS NULL)";

        /// <summary>
        /// Every class with its assignments, excluding rows whose user is marked deleted.
        /// </summary>
        private string selectAll = "SELECT        ModulClasses.ID AS __ModulClassID, ModulClasses.Icon AS S_ModulClass_Icon, ModulClasses.Name AS S_ModulClass_Name, ModulClasses.Description AS ModulClass_Description, \r\n" +
            "                          CASE WHEN nmUserClass.UserID IS NULL THEN '00000000-0000-0000-0000-000000000000' ELSE nmUserClass.UserID END AS __nmUserID,\r\n\t\t\t\t\t\t Dr3UsersList.*, nmUserClass.ValidUntil AS S_ModulClass_Expiration, nmUserClass.AlarmTime AS ModulClassAlarm_AlarmTime, nmUserClass.AlarmState AS ModulClassAlarm_AlarmStateIcon, \r\n                         nmUserClass.AlarmState AS ModulClassAlarm_AlarmState\r\n" +
            "FROM            nmUserClass LEFT OUTER JOIN\r\n                         Dr3UsersList ON nmUserClass.UserID = Dr3UsersList.__UserID RIGHT OUTER JOIN\r\n                         ModulClasses ON nmUserClass.ModulClassID = ModulClasses.ID\r\n" +
            "WHERE        (Dr3UsersList.__User_IsDeleted = 'false') OR (Dr3UsersList.__User_IsDeleted IS NULL)";

        private string selectByElementAndUserSession = "SELECT        ModulClasses.ID AS __ModulClassID, ModulClasses.Icon AS S_ModulClass_Icon, ModulClasses.Name AS S_ModulClass_Name, ModulClasses.Description AS ModulClass_Description, \r\n" +
            "                          CASE WHEN nmUserClass.UserID IS NULL THEN '00000000-0000-0000-0000-000000000000' ELSE nmUserClass.UserID END AS __nmUserID,\r\n\t\t\t\t\t\t Dr3UsersList.*, nmUserClass.ValidUntil AS S_ModulClass_Expiration, nmUserClass.AlarmTime AS ModulClassAlarm_AlarmTime, nmUserClass.AlarmState AS ModulClassAlarm_AlarmStateIcon, \r\n                         nmUserClass.AlarmState AS ModulClassAlarm_AlarmState\r\n" +
            "FROM            DxNmSession INNER JOIN\r\n                         Dr3UsersList ON DxNmSession.ModulID = Dr3UsersList.__UserID RIGHT OUTER JOIN\r\n                         nmUserClass ON Dr3UsersList.__UserID = nmUserClass.UserID RIGHT OUTER JOIN\r\n                         ModulClasses ON nmUserClass.ModulClassID = ModulClasses.ID\r\n" +
            "WHERE        (ModulClasses.ID = @ModulClassID) AND (DxNmSession.SessionID = @UserSessionID)";

        /// <summary>
        /// Same session join without a class filter.
        /// </summary>
        private string selectAllAndUserSession = "SELECT        ModulClasses.ID AS __ModulClassID, ModulClasses.Icon AS S_ModulClass_Icon, ModulClasses.Name AS S_ModulClass_Name, ModulClasses.Description AS ModulClass_Description, \r\n" +
            "                          CASE WHEN nmUserClass.UserID IS NULL THEN '00000000-0000-0000-0000-000000000000' ELSE nmUserClass.UserID END AS __nmUserID,\r\n\t\t\t\t\t\t Dr3UsersList.*, nmUserClass.ValidUntil AS S_ModulClass_Expiration, nmUserClass.AlarmTime AS ModulClassAlarm_AlarmTime, nmUserClass.AlarmState AS ModulClassAlarm_AlarmStateIcon, \r\n                         nmUserClass.AlarmState AS ModulClassAlarm_AlarmState\r\n" +
            "FROM            DxNmSession INNER JOIN\r\n                         Dr3UsersList ON DxNmSession.ModulID = Dr3UsersList.__UserID RIGHT OUTER JOIN\r\n                         nmUserClass ON Dr3UsersList.__UserID = nmUserClass.UserID RIGHT OUTER JOIN\r\n                         ModulClasses ON nmUserClass.ModulClassID = ModulClasses.ID\r\n" +
            "WHERE        (DxNmSession.SessionID = @UserSessionID)";

        /// <summary>
        /// Sets no groupBy, noDataCondition or noDataContent, leaving them as the base constructor
        /// left them.
        /// </summary>
        public ReportData_Users_ModulClassesWithUsers_List(frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport) { }

        /// <summary>
        /// Das Symbol, welches bei der Auswahl der Basis-Tabelle im Explorer angezeigt werden soll
        /// </summary>
        public override Icon ToolIcon
        {
            get
            {
                return ToolIcons.ModulClass;
            }
        }

        /// <summary>
        /// Die Spalte, welche eindeutig den Datensatz zurückgibt.
        /// </summary>
        public override string PrimaryIDColumn
        {
            get
            {
                return "__ModulClassID";
            }
        }

        /// <summary>
        /// Calls the three-argument overload with no users, so no Session is created.
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> ModulClassElements)
        {
            return GetData(Connection, ModulClassElements, new List<Guid>());
        }

        /// <summary>
        /// Neither list runs selectAll once. Class IDs only run selectByElement per ID. User IDs
        /// only run selectAllAndUserSession through one Session. Both loop over class IDs with one
        /// shared Session. Rows of every query accumulate in _data.
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> ModulClassElements, List<Guid> UserElements)
        {
            DataTable _data = new DataTable();
            _data.TableName = tableName;

            if (UserElements.Count == 0)
            {
                if (ModulClassElements.Count == 0)
                {
                    using (ReportAdapter adapter = new ReportAdapter(selectAll, Connection))
                    {
                        adapter.Fill(_data);
                    }

                }
                else
                {
                    using (ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@ModulClassID"))
                    {
                        foreach (Guid element in ModulClassElements)
                        {
                            adapter.FillByElement(_data, element);
                        }
                    }
                }
            }
            else
            {
                if (ModulClassElements.Count == 0)
                {
                    // The Session is built from UserElements and encloses the adapter, so the
                    // query runs while the Session is still alive.
                    using (Session Session = new Session(Connection, UserElements))
                    {
                        using (ReportAdapter adapter = new ReportAdapter(selectAllAndUserSession, Connection, "@UserSessionID"))
                        {
                            adapter.FillByElement(_data, Session.SessionID);
                        }
                    }
                }
                else
                {
                    using (Session Session = new Session(Connection, UserElements))
                    {
                        using (ReportAdapter adapter = new ReportAdapter(selectByElementAndUserSession, Connection, "@ModulClassID", "@UserSessionID"))
                        {
                            // Each class query reuses the same SessionID instead of a new Session
                            // per class.
                            foreach (Guid element in ModulClassElements)
                            {
                                adapter.FillByElement(_data, element, Session.SessionID);
                            }
                        }
                    }
                }
            }

            // Called before renaming, so it sees the user columns under their original names.
            DeCryp_Users(Connection, _data);

            // u_Notes moves under __, U_User_Icon and U_User_LastnameFirstname become S_ columns,
            // other u_ prefixes are removed and other U_ names stay. A rename onto an existing
            // column name would throw.
            foreach (DataColumn column in _data.Columns)
            {
                switch (column.ColumnName)
                {
                    case "u_Notes":
                        column.ColumnName = "__uNotes";
                        break;
                    case "U_User_Icon":
                        column.ColumnName = "S_User_Icon";
                        break;
                    case "U_User_LastnameFirstname":
                        column.ColumnName = "S_User_LastnameFirstname";
                        break;
                    default:
                        if (column.ColumnName.StartsWith("u_"))
                        {
                            column.ColumnName = column.ColumnName.Substring(2);
                        }
                        break;
                }
            }

            return _data;
        }
    }
}
