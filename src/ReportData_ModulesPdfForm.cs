/*
 * Fills the module table for the PDF form variant from the shared module queries, chosen by how
 * many module IDs were passed. Its column handling matches the plain module list. Crash-value
 * columns move to a __ prefix when neither PreTranslateAll nor IndividualCrashThreaholds is set,
 * then DeCryp_ModulServicePartners runs. The last pass gives m_Notes the name __mNotes, turns M_
 * into S_ and strips m_.
 */
using DataSetReportDataTemp;
using MekmSession;
using MekmToolIcons;
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static DataSetReportDataTemp.ModulServiceDataTable;
using static MekmDB.MekmDatabaseSettings;

namespace SolleFen
{
    public class ReportData_ModulesPdfForm : ReportData
    {
        /// <summary>
        /// This is the only one of the three queries without a __Modul_IsDeleted condition.
        /// </summary>
        string selectByElement = "SELECT * FROM Dr3ModulesList WHERE (__ModulID = @ModulID)";

        string selectBySession = "SELECT Dr3ModulesList.* FROM Dr3ModulesList" +
                                 " INNER JOIN DxNmSession ON Dr3ModulesList.__ModulID = DxNmSession.ModulID " +
                                 "WHERE (Dr3ModulesList.__Modul_IsDeleted = 'false') AND " +
                                 "(DxNmSession.SessionID = @SessionID)";

        string selectAll = "SELECT * FROM Dr3ModulesList WHERE (__Modul_IsDeleted = 'false')";

        public ReportData_ModulesPdfForm(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        { }

        public override System.Drawing.Icon ToolIcon => ToolIcons.Modul;

        public override string PrimaryIDColumn => "__ModulID";

        /// <summary>
        /// Create the data table for the report
        /// </summary>
        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            // The table is untyped, so it takes its columns from the query result.
            DataTable TableData = new DataTable() { TableName = "Dr2ModulesList" };

            // An empty ID list means all undeleted modules, and a single ID bypasses the session.
            if (Elements.Count == 0)                                              // all dataset why ever
            {
                using (ReportAdapter Adapter = new ReportAdapter(selectAll, Connection))
                { Adapter.Fill(TableData); }
            }
            else if (Elements.Count == 1) // only one element
            {
                using (ReportAdapter Adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                { Adapter.FillByElement(TableData, Elements.First()); }
            }
            else // multiple elements via a session
            {
                // The session is kept alive across the fill and released afterwards.
                using (Session Session = new Session(Connection, Elements))
                {
                    using (ReportAdapter Adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
                    {
                        Adapter.FillByElement(TableData, Session.SessionID);
                    }
                }
            }

            // Example: with both flags false, m_CrashValues_CrashValue2 becomes
            // __CrashValues_CrashValue2, so the final loop leaves it alone.
            if (!MekmLanguages.PreTranslateAll && !DatabaseSettins.Settings.IndividualCrashThreaholds)
            {
                foreach (DataColumn column in TableData.Columns)
                {
                    switch (column.ColumnName)
                    {
                        case "m_CrashValues_CrashValue1": column.ColumnName = "__CrashValues_CrashValue1"; break;
                        case "m_CrashValues_CrashValue2": column.ColumnName = "__CrashValues_CrashValue2"; break;
                        case "m_CrashValues_CrashValue3": column.ColumnName = "__CrashValues_CrashValue3"; break;

                        case "m_CrashValues_CrashMicValue1": column.ColumnName = "__CrashValues_CrashMicValue1"; break;
                        case "m_CrashValues_CrashMicValue2": column.ColumnName = "__CrashValues_CrashMicValue2"; break;
                        case "m_CrashValues_CrashMicValue3": column.ColumnName = "__CrashValues_CrashMicValue3"; break;
                    }
                }
            }

            // The prefix loop below runs after this call, so the call works with the names as
            // queried, except for any crash columns already renamed.
            DeCryp_ModulServicePartners(Connection, TableData);

            foreach (DataColumn column in TableData.Columns)
            {
                // The exact match must stay ahead of the m_ test, which would otherwise rename
                // m_Notes to Notes.
                if (column.ColumnName == "m_Notes")
                {
                    column.ColumnName = @"__mNotes";
                }
                else if (column.ColumnName.StartsWith("M_"))
                {
                    column.ColumnName = @"S_" + column.ColumnName.Substring(2);
                }
                else if (column.ColumnName.StartsWith("m_"))
                {
                    column.ColumnName = column.ColumnName.Substring(2);
                }
            }

            return TableData;
        }
    }
}
