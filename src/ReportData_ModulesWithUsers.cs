/*
 * Builds a grouped report of modules with their assigned users, running one query per module. The
 * constructor sets the base grouping and no-data settings from this report's table name. GetData
 * collects rows for all modules, for one module or for each given ID, and then calls the two
 * decrypt helpers. It next moves the crash value columns to '__' names depending on a setting,
 * renames the other columns by prefix, and finally writes Guid.Empty into any null __UserID so
 * that modules without users meet noDataCondition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace SolleFen
{
    public class ReportData_ModulesWithUsers : ReportData
    {
        /// <summary>
        /// Must stay equal to result.TableName in GetData, since groupBy and noDataCondition are
        /// built from this name.
        /// </summary>
        private string tableName = "Dr2ModulesWithUsers";
        /// <summary>
        /// The RIGHT OUTER JOIN keeps every module even when it has no users. The WHERE then
        /// accepts either a non-deleted user or no user at all (__User_IsDeleted IS NULL), and in
        /// both branches the module itself must not be deleted.
        /// </summary>
        private string selectByElement = "SELECT Dr3ModulesList.*, Dr3UsersList.*\r\n" +
                        "FROM Dr3UsersList INNER JOIN nmModulUserView ON Dr3UsersList.__UserID = nmModulUserView.UserID RIGHT OUTER JOIN Dr3ModulesList ON nmModulUserView.ModulID = Dr3ModulesList.__ModulID\r\n" +
                        "WHERE (Dr3ModulesList.__Modul_IsDeleted = 'false') AND (Dr3UsersList.__User_IsDeleted = 'false') AND (Dr3ModulesList.__ModulID = @ModulID) OR\r\n" +
                        "      (Dr3ModulesList.__Modul_IsDeleted = 'false') AND (Dr3UsersList.__User_IsDeleted IS NULL) AND (Dr3ModulesList.__ModulID = @ModulID)";

        public override Icon ToolIcon
        {
            get
            {
                return MekmToolIcons.ToolIcons.Modul;
            }
        }

        public override string PrimaryIDColumn
        {
            get
            {
                return "__ModulID";
            }
        }

        public ReportData_ModulesWithUsers(SolleFen.frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
            // This gives 'Dr2ModulesWithUsers.__ModulID' and a test against the zero GUID, which
            // is the value GetData writes into rows that have no user.
            groupBy = tableName + ".__ModulID";
            noDataCondition = tableName + ".__UserID = '00000000-0000-0000-0000-000000000000'";
            noDataContent = MekmReportCommonTranslations.NoUsersAssigned;
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = tableName;
            int counter = 0;
            if (Elements.Count == 0)
            {
                // With no IDs, every module from GetModules is queried in turn through the same
                // adapter. Progress climbs from 25 to 50 by integer division; with 4 modules it
                // reads 31, 37, 43 and 50. The division sits inside the loop, so an empty module
                // table never divides by zero.
                DataSetReportDataTemp.ModulesDataTable table = GetModules(Connection);
                using(ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    foreach (DataSetReportDataTemp.ModulesRow row in table)
                    {
                        adapter.FillByElement(result, row.ModulID);
                        counter++;
                        ProgressbarValue = 25 + (counter * 25 / table.Count);
                    }
                }
            }
            else if (Elements.Count == 1)
            {
                using(ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    adapter.FillByElement(result, Elements[0]);
                }
            }
            else
            {
                // Several IDs are also queried one by one here, not through a session, and
                // progress rises from 25 to 50 in the same way.
                using(ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    foreach (Guid ID in Elements)
                    {
                        adapter.FillByElement(result, ID);
                        counter++;
                        ProgressbarValue = 25 + (counter * 25 / Elements.Count);
                    }
                }
            }

            DeCryp_ModulServicePartners(Connection, result);
            DeCryp_Users(Connection, result);
            // Must come before the prefix pass, which would strip the m_ that these cases match
            // on.
            if (!MekmTranslator.MekmLanguages.PreTranslateAll && !MekmDB.MekmDatabaseSettings.DatabaseSettins.Settings.IndividualCrashThreaholds)
            {
                foreach (System.Data.DataColumn col in result.Columns)
                {
                    switch (col.ColumnName)
                    {
                        case "m_CrashValues_CrashValue1": col.ColumnName = "__CrashValues_CrashValue1"; break;
                        case "m_CrashValues_CrashValue2": col.ColumnName = "__CrashValues_CrashValue2"; break;
                        case "m_CrashValues_CrashValue3": col.ColumnName = "__CrashValues_CrashValue3"; break;
                        case "m_CrashValues_CrashMicValue1": col.ColumnName = "__CrashValues_CrashMicValue1"; break;
                        case "m_CrashValues_CrashMicValue2": col.ColumnName = "__CrashValues_CrashMicValue2"; break;
                        case "m_CrashValues_CrashMicValue3": col.ColumnName = "__CrashValues_CrashMicValue3"; break;
                    }
                }
            }
            foreach (System.Data.DataColumn col in result.Columns)
            {
                switch (col.ColumnName)
                {
                    // The two notes columns get fixed '__' names, and continue skips the prefix
                    // rules for them.
                    case "m_Notes": col.ColumnName = "__mNotes"; continue;
                    case "u_Notes": col.ColumnName = "__uNotes"; continue;
                }
                // Module columns M_ and m_ become H_ and h_, user columns U_ become S_, and u_
                // columns lose their prefix; e.g. U_X becomes S_X and m_X becomes h_X. Names
                // starting with __ are left unchanged.
                if (col.ColumnName.StartsWith("M_")) { col.ColumnName = "H_" + col.ColumnName.Substring(2); }
                else if (col.ColumnName.StartsWith("m_")) { col.ColumnName = "h_" + col.ColumnName.Substring(2); }
                else if (col.ColumnName.StartsWith("U_")) { col.ColumnName = "S_" + col.ColumnName.Substring(2); }
                else if (col.ColumnName.StartsWith("u_")) { col.ColumnName = col.ColumnName.Substring(2); }
            }
            foreach (DataRow row in result.Rows)
            {
                // A module without users comes back with a null __UserID from the outer join;
                // Guid.Empty makes such rows match noDataCondition.
                if (row.IsNull("__UserID"))
                {
                    row["__UserID"] = Guid.Empty;
                }
            }
            return result;
        }
    }
}
