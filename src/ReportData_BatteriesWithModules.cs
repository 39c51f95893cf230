/*
 * Builds the data table for a report of batteries and their modules by running one query per
 * battery and then reshaping the columns for the layout. GetData picks the IDs: every row from
 * GetBatteries when none are given, otherwise the given IDs. It fills one shared DataTable through
 * a single ReportAdapter, decrypts service-partner data, renames columns by prefix and finally
 * writes the empty GUID into missing module IDs. The constructor's groupBy and noDataCondition
 * name the table through the same tableName, so rows of a battery without modules can be matched
 * by their empty module ID.
 */
namespace SolleFen
{
    using MekmDB; 
    using MekmToolIcons;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using MekmTranslator;


    public class ReportData_BatteriesWithModules : ReportData
    { 
        /// <summary>
        /// Serves as the result table's name and as the prefix inside groupBy and noDataCondition,
        /// so all three agree only while this one value is used.
        /// </summary>
        private string tableName = "Dr2BatteriesWithModules";
        /// <summary>
        /// The right outer join keeps a battery that has no module, and a module counts when any of
        /// its three battery slots points at the battery. AND binds tighter than OR, so the WHERE
        /// keeps a non-deleted battery whose joined module is either not deleted or absent (NULL).
        /// A battery whose only modules are deleted yields no row.
        /// </summary>
        private string selectByElement = @"SELECT Dr3BatteriesList.*, Dr3ModulesList.*
FROM Dr3ModulesList RIGHT OUTER JOIN Dr3BatteriesList ON Dr3ModulesList.__Battery1_ID = Dr3BatteriesList.__BatteryID OR Dr3ModulesList.__Battery2_ID = Dr3BatteriesList.__BatteryID OR Dr3ModulesList.__Battery3_ID = Dr3BatteriesList.__BatteryID
WHERE (Dr3BatteriesList.__Battery_IsDeleted = 'false') AND (Dr3ModulesList.__Modul_IsDeleted = 'false') AND (Dr3BatteriesList.__BatteryID = @BatteryID) OR (Dr3BatteriesList.__Battery_IsDeleted = 'false') AND (Dr3ModulesList.__Modul_IsDeleted IS NULL) AND (Dr3BatteriesList.__BatteryID = @BatteryID)";

        public ReportData_BatteriesWithModules(frmRpt frmRpt, ReportConfig ActualReport) :
        base(frmRpt, ActualReport)
        {
            groupBy = tableName + ".__BatteryID";
            // Matches rows whose __ModulID is the empty GUID, which GetData writes into rows that
            // came back without a module.
            noDataCondition = tableName + ".__ModulID = '" + System.Guid.Empty.ToString() + "'";
            noDataContent = MekmReportCommonTranslations.NoModulesAssigned;
        }

        public override System.Drawing.Icon ToolIcon { get { return ToolIcons.User; } }

        public override string PrimaryIDColumn { get { return "__BatteryID"; } }


        public override DataTable GetData(SqlConnection Connection, List<System.Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = tableName;
            // Counts filled elements, and each step moves ProgressbarValue from 25 toward 50. For
            // example, with 4 IDs it reads 31, 37, 43 and 50 because of integer division.
            int counter = 0;
            DataSetReportDataTemp.UsersDataTable users;

            if (Elements.Count == 0)
            {

                // With no IDs given, every row from GetBatteries is queried with one FillByElement
                // call each, and all of them append to result.
                users = GetBatteries(Connection);

                using (ReportAdapter reportAdapter =
                    new ReportAdapter(selectByElement, Connection, "@BatteryID"))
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
                    new ReportAdapter(selectByElement, Connection, "@BatteryID"))
                {
                    reportAdapter.FillByElement(result, Elements[0]);
                }
            }
            else
            {
                using (ReportAdapter reportAdapter =
                       new ReportAdapter(selectByElement, Connection, "@BatteryID"))
                {
                    foreach (System.Guid guid in Elements)
                    {
                        reportAdapter.FillByElement(result, guid);
                        counter++;
                        ProgressbarValue = 25 + counter * 25 / Elements.Count;
                    }
                }
            }

            // Runs before any column is renamed, so the columns it works on still carry the names
            // the query returned.
            DeCryp_ModulServicePartners(Connection, result);
            // This loop must run before the prefix loop below; otherwise that loop would strip m_
            // and turn these columns into plain CrashValues_ columns.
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


            // Besides the two notes columns, B_ becomes H_, b_ becomes h_, M_ becomes S_ and m_ is
            // dropped, so m_X becomes X. Only the first two characters are tested, and the tests
            // are case-sensitive.
            foreach (DataColumn dc in result.Columns)
            {
                switch (dc.ColumnName)
                {
                    case "m_Notes":
                        dc.ColumnName = "__mNotes";
                        break;
                    case "u_Notes":
                        dc.ColumnName = "__uNotes";
                        break;
                    default:
                        if (dc.ColumnName.StartsWith("B_"))
                        {
                            dc.ColumnName = "H_" + dc.ColumnName.Substring(2);
                            break;
                        }
                        else if (dc.ColumnName.StartsWith("b_"))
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
                // Battery rows without a module come back from the outer join with a null
                // __ModulID; setting the empty GUID lets noDataCondition match them.
                if (row.IsNull("__ModulID"))
                {
                    row["__ModulID"] = System.Guid.Empty;
                }
            } 

            return result;
        }
    }
}
