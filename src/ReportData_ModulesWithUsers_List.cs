/*
 * Builds an ungrouped list of modules joined to their users. GetData runs one parameterised query
 * per module: every module from GetModules when no IDs are given, the single ID, or each of
 * several IDs in turn. It then calls the decrypt helpers, moves the crash value columns to '__'
 * names when individual thresholds are off, and renames the remaining columns so module and user
 * fields carry either S_ or no prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SolleFen
{
    public class ReportData_ModulesWithUsers_List : ReportData
    {
        /// <summary>
        /// The users-to-link join is nested inside the LEFT OUTER JOIN, so a module without links
        /// still yields one row whose user columns are null. The WHERE accepts either a non-deleted
        /// user or that null case.
        /// </summary>
        private string selectByElement = "SELECT Dr3ModulesList.*, Dr3UsersList.*\r\n" +
                        "FROM Dr3ModulesList LEFT OUTER JOIN Dr3UsersList INNER JOIN nmModulUserView ON Dr3UsersList.__UserID = nmModulUserView.UserID ON Dr3ModulesList.__ModulID = nmModulUserView.ModulID\r\n" +
                        "WHERE (Dr3ModulesList.__ModulID = @ModulID) AND (Dr3UsersList.__User_IsDeleted = 'false') OR (Dr3ModulesList.__ModulID = @ModulID) AND (Dr3UsersList.__User_IsDeleted IS NULL)";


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

        public ReportData_ModulesWithUsers_List(SolleFen.frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = "Dr2ModulesWithUsers_List";
            int counter = 0;
            DataSetReportDataTemp.ModulesDataTable table;
            if (Elements.Count == 0)
            {
                table = GetModules(Connection);
                using (ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    foreach (DataSetReportDataTemp.ModulesRow row in table)
                    {
                        adapter.FillByElement(result, row.ModulID);
                        counter++;
                        // Progress runs from 25 to 50 by integer division, e.g. 3 modules give 33,
                        // 41 and 50. An empty module list skips the loop, and its division with
                        // it.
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
                // More than one ID is handled by looping rather than by a session, so each ID
                // costs one query on the shared adapter.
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

            // Decryption runs before any renaming, while the columns still have their query names.
            DeCryp_ModulServicePartners(Connection, result);
            DeCryp_Users(Connection, result);
            // Placed before the prefix pass, which would strip the m_ these names are matched on;
            // m_CrashValues_CrashValue3 becomes __CrashValues_CrashValue3 only when
            // IndividualCrashThreaholds is off.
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
                switch(col.ColumnName)
                {
                    // The notes columns get their own '__' names, and continue keeps the prefix
                    // switch from touching them.
                    case "m_Notes": col.ColumnName = "__mNotes"; continue;
                    case "u_Notes": col.ColumnName = "__uNotes"; continue;
                }
                // The upper-case prefixes M_ and U_ both turn into S_, and the lower-case m_ and
                // u_ are dropped; e.g. U_X becomes S_X and m_X becomes X. Names starting with __
                // or S_ fall through unchanged.
                switch(col.ColumnName.Substring(0,2))
                {
                    case "M_": col.ColumnName = "S_" + col.ColumnName.Substring(2); break;
                    case "m_": col.ColumnName = col.ColumnName.Substring(2); break;
                    case "U_": col.ColumnName = "S_" + col.ColumnName.Substring(2); break;
                    case "u_": col.ColumnName = col.ColumnName.Substring(2); break;
                }
            }
            return result;
        }
    }
}
