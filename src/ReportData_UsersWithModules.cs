/*
 * Builds the data table for a report of users and the modules linked to them through
 * nmModulUserView. GetData runs the single-user query once per user: for all users from GetUsers
 * when no IDs are given, or for each given ID. Every result is appended to one DataTable, and the
 * progress value advances as it goes. Afterwards GetData decrypts service-partner and user data
 * and renames crash and prefixed columns for the layout. It also gives rows without a module the
 * empty GUID as __ModulID, so the constructor's noDataCondition can match them.
 */
namespace SolleFen
{
    using MekmDB;
    using MekmToolIcons;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using MekmTranslator; 


    public class ReportData_UsersWithModules : ReportData
    { 
        private string tableName = "Dr2UsersWithModules";
        /// <summary>
        /// Modules are joined to users through nmModulUserView, and the right outer join keeps
        /// users without any module. Because AND binds tighter than OR, a row survives when the
        /// user is not deleted and the module is either not deleted or absent. A user whose only
        /// modules are deleted yields no row.
        /// </summary>
        private string selectByElement = @"SELECT Dr3UsersList.*, Dr3ModulesList.*
FROM Dr3ModulesList INNER JOIN nmModulUserView ON Dr3ModulesList.__ModulID = nmModulUserView.ModulID RIGHT OUTER JOIN Dr3UsersList ON nmModulUserView.UserID = Dr3UsersList.__UserID
WHERE (Dr3UsersList.__User_IsDeleted = 'false') AND (Dr3ModulesList.__Modul_IsDeleted = 'false') AND (Dr3UsersList.__UserID = @UserID) OR
      (Dr3UsersList.__User_IsDeleted = 'false') AND (Dr3ModulesList.__Modul_IsDeleted IS NULL) AND (Dr3UsersList.__UserID = @UserID)";

        public ReportData_UsersWithModules(frmRpt frmRpt, ReportConfig ActualReport) :
        base(frmRpt, ActualReport)
        {
            // Groups the report by user, naming the result table through tableName, which GetData
            // also sets as the table's name.
            groupBy = tableName + ".__UserID";
            noDataCondition = tableName + ".__ModulID = '" + Guid.Empty.ToString() + "'";
            noDataContent = MekmReportCommonTranslations.NoModulesAssigned;
        }

        public override System.Drawing.Icon ToolIcon { get { return ToolIcons.User; } }

        public override string PrimaryIDColumn { get { return "__UserID"; } }


        public override DataTable GetData(SqlConnection Connection, List<System.Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = tableName;
            // Shared by both loops. With 3 IDs, ProgressbarValue reads 33, 41 and 50, so it climbs
            // from 25 to 50.
            int counter = 0;
            DataSetReportDataTemp.UsersDataTable users;
            if (Elements.Count == 0)
            {
                
                // GetUsers supplies every user to report on, and each one is queried separately.
                users = GetUsers(Connection);

                using (ReportAdapter reportAdapter = 
                    new ReportAdapter(selectByElement, Connection, "@UserID"))
                {
                    foreach (DataSetReportDataTemp.UsersRow user in users)
                    {
                        reportAdapter.FillByElement(result, user.UserID);
                        counter++;
                        ProgressbarValue = 25 + counter * 25 / users.Count;
                    }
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
                // Several IDs are queried one at a time through the same adapter, and each call
                // appends its rows to result.
                using (ReportAdapter reportAdapter = 
                       new ReportAdapter(selectByElement, Connection, "@UserID"))
                {
                    foreach (System.Guid guid in Elements)
                    {
                        reportAdapter.FillByElement(result, guid);
                        counter++;
                        ProgressbarValue = 25 + counter * 25 / Elements.Count;
                    }
                }
            } 

            // Both decryption steps run before any renaming, on the columns under their query
            // names.
            DeCryp_ModulServicePartners(Connection, result);
            DeCryp_Users(Connection, result);

            // The double-underscore names keep the crash columns away from the prefix loop below,
            // which would otherwise drop their m_.
            if (!MekmLanguages.PreTranslateAll && !MekmDB.MekmDatabaseSettings.DatabaseSettins.Settings.IndividualCrashThreaholds)
            {
                foreach (DataColumn dc in result.Columns)
                {
                    //Label abkapseln, falls keine individuellen Crashschwellen verwendet werden
                    //Notwendig, damit Crashwerte 2,3 und MIC-Werte im layout versteckt werden können
                    switch (dc.ColumnName)
                    {
                        case "m_CrashValues_CrashValue1":
                            dc.ColumnName = "__CrashValues_CrashValue1";
                            break;
                        case "m_CrashValues_CrashValue2":
                            dc.ColumnName = "__CrashValues_CrashValue2";
                            break;
                        case "m_CrashValues_CrashValue3":
                            dc.ColumnName = "__CrashValues_CrashValue3";
                            break;
                        case "m_CrashValues_CrashMicValue1":
                            dc.ColumnName = "__CrashValues_CrashMicValue1";
                            break;
                        case "m_CrashValues_CrashMicValue2":
                            dc.ColumnName = "__CrashValues_CrashMicValue2";
                            break;
                        case "m_CrashValues_CrashMicValue3":
                            dc.ColumnName = "__CrashValues_CrashMicValue3";
                            break;
                        default:
                            //tue nichts
                            break;
                    }
                }
            }


            foreach (DataColumn dc in result.Columns)
            {
                // The name cases come first: three u_User name columns become H_ (capital), and
                // both notes columns get the double-underscore prefix. Otherwise U_ becomes H_, u_
                // becomes h_, M_ becomes S_ and m_ is dropped, so m_X becomes X.
                switch(dc.ColumnName)
                { 
                    case "u_User_FirstnameLastname":
                        dc.ColumnName = "H_User_FirstnameLastname";
                        break;
                    case "u_User_Firstname":
                        dc.ColumnName = "H_User_Firstname";
                        break;
                    case "u_User_Lastname":
                        dc.ColumnName = "H_User_Lastname";
                        break;
                    case "m_Notes":
                        dc.ColumnName = "__mNotes";
                        break;
                    case "u_Notes":
                        dc.ColumnName = "__uNotes";
                        break;
                    default:
                        if (dc.ColumnName.StartsWith("U_"))
                        {
                            dc.ColumnName = "H_" + dc.ColumnName.Substring(2);
                            break;
                        }
                        else if (dc.ColumnName.StartsWith("u_"))
                        {
                            dc.ColumnName = "h_" + dc.ColumnName.Substring(2);
                            break;
                        }
                        else if (dc.ColumnName.StartsWith("M_"))
                        {
                            dc.ColumnName = "S_" + dc.ColumnName.Substring(2);
                            break;
                        }
                        else if (dc.ColumnName.StartsWith("m_"))
                        {
                            dc.ColumnName = dc.ColumnName.Substring(2);
                            break;
                        }
                        break;
                }
            }

           

            foreach (DataRow row in result.Rows)
            {
                // Users without a module come back with a null __ModulID, and the empty GUID lets
                // noDataCondition recognise them.
                if (row.IsNull("__ModulID"))
                {
                    row["__ModulID"] = System.Guid.Empty;
                }
            }

            return result;
        }
    }
}
