/*
 * Builds the module link report table from raw SQL instead of a typed table. The three query texts
 * share one column list and differ only in their FROM and WHERE parts: all links, one link by
 * @ModulLinkID, or the links tied to a session through DxNmSession. GetData picks a query by how
 * many IDs it gets and runs it through ReportAdapter. It then optionally moves the crash value
 * columns to '__' names, calls DeCryp_ModulServicePartners, and finally renames columns by their
 * prefix.
 */
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace SolleFen
{
    public class ReportData_ModulLinks : ReportData
    {
        /// <summary>
        /// S_LinkCount counts every non-deleted link of the same module, including the current one,
        /// so a module linked twice shows 2 on both rows. PathModulName joins the group path and
        /// the module name with ' \ ', e.g. path 'A \ B' and name 'X' give 'A \ B \ X'; without a
        /// group it becomes ' \ X', while S_Path falls back to ' \ '.
        /// </summary>
        private static string select = "\r\n" +
                        "SELECT ModulLinks.ModulLinkID AS __ModulLinkID, \r\n" +
                        "Dr3ModulesList.M_Modul_Icon AS S_Icon, \r\n" +
                        "Dr3ModulesList.M_Modul_Name AS S_Name,\r\n" +
                        "(SELECT COUNT(*) AS Expr1 FROM ModulLinks AS Links WHERE (ModulID = ModulLinks.ModulID) AND (Deleted = 'false')) AS S_LinkCount, \r\n" +
                        "ISNULL(ModulGroupsPathView.TotalPath, N' \\ ') AS S_Path,\r\n" +
                        "ISNULL(ModulGroupsPathView.TotalPath, '') + N' \\ ' + Dr3ModulesList.M_Modul_Name AS PathModulName, \r\n" +
                        "Dr3ModulesList.* ";
        private string selectByElement = select +
                        "\r\n" +
                        "FROM Dr3ModulesList INNER JOIN ModulLinks ON Dr3ModulesList.__ModulID = ModulLinks.ModulID LEFT OUTER JOIN ModulGroupsPathView ON ModulLinks.ModulGroup = ModulGroupsPathView.GroupID\r\n" +
                        "WHERE (Dr3ModulesList.__Modul_IsDeleted = 'false') AND (ModulLinks.Deleted = 'false') AND (ModulLinks.ModulLinkID = @ModulLinkID)";
        /// <summary>
        /// DxNmSession.ModulID is matched against ModulLinkID, so for this report the session rows
        /// hold link IDs rather than module IDs.
        /// </summary>
        private string selectBySession = select +
                        "\r\n" +
                        "FROM Dr3ModulesList INNER JOIN ModulLinks ON Dr3ModulesList.__ModulID = ModulLinks.ModulID INNER JOIN DxNmSession ON ModulLinks.ModulLinkID = DxNmSession.ModulID LEFT OUTER JOIN ModulGroupsPathView ON ModulLinks.ModulGroup = ModulGroupsPathView.GroupID\r\n" +
                        "WHERE (Dr3ModulesList.__Modul_IsDeleted = 'false') AND (ModulLinks.Deleted = 'false') AND (DxNmSession.SessionID = @SessionID)";
        private string selectAll = select +
                        "\r\n" +
                        "FROM Dr3ModulesList INNER JOIN ModulLinks ON Dr3ModulesList.__ModulID = ModulLinks.ModulID LEFT OUTER JOIN ModulGroupsPathView ON ModulLinks.ModulGroup = ModulGroupsPathView.GroupID\r\n" +
                        "WHERE (Dr3ModulesList.__Modul_IsDeleted = 'false') AND (ModulLinks.Deleted = 'false')";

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
                return "__ModulLinkID";
            }
        }

        public ReportData_ModulLinks(SolleFen.frmRpt frmRpt, ReportConfig ActualReport) : base(frmRpt, ActualReport)
        {
        }

        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable result = new DataTable();
            result.TableName = "Dr2ModulLinkList";
            if (Elements.Count == 0)
            {
                using(ReportAdapter adapter = new ReportAdapter(selectAll, Connection))
                {
                    adapter.Fill(result);
                }
            }
            else if (Elements.Count == 1)
            {
                // The single-ID query binds Elements[0] to @ModulLinkID, so the IDs passed in are
                // link IDs, which matches PrimaryIDColumn.
                using(ReportAdapter adapter = new ReportAdapter(selectByElement, Connection, "@ModulLinkID"))
                {
                    adapter.FillByElement(result, Elements[0]);
                }
            }
            else
            {
                using (MekmSession.Session session = new MekmSession.Session(Connection, Elements))
                {
                    using(ReportAdapter adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
                    {
                        adapter.FillByElement(result, session.SessionID);
                    }
                }
            }
            // Runs before the prefix pass, because stripping m_ would stop these cases from
            // matching. With IndividualCrashThreaholds off, the six m_CrashValues columns move to
            // '__' names, e.g. m_CrashValues_CrashMicValue2 becomes __CrashValues_CrashMicValue2.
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
            // Called while the columns still carry their query names with the M_ and m_ prefixes.
            DeCryp_ModulServicePartners(Connection, result);
            foreach (System.Data.DataColumn col in result.Columns)
            {
                switch(col.ColumnName)
                {
                    // These two hold the same values as S_Icon and S_Name from the select, so they
                    // get '__' names, and continue skips the prefix switch for them.
                    case "M_Modul_Icon": col.ColumnName = "__Modul_Icon"; continue;
                    case "M_Modul_Name": col.ColumnName = "__Modul_Name"; continue;
                }
                // Any other M_ or m_ column loses its two-letter prefix, so M_X becomes X. Names
                // that start with S_ or __ match no case and stay as they are.
                switch(col.ColumnName.Substring(0,2))
                {
                    case "M_": col.ColumnName = col.ColumnName.Substring(2); break;
                    case "m_": col.ColumnName = col.ColumnName.Substring(2); break;
                }
            }
            return result;
        }
    }
}
