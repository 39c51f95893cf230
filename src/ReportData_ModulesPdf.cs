/*
 * Fills the module table for the PDF variant using the shared module queries: all undeleted
 * modules, one by ID, or a session-selected set. After the conditional crash-value rename and
 * DeCryp_ModulServicePartners, it applies a shorter prefix pass than the PdfForm and list
 * variants. M_ becomes S_, m_ is stripped, and m_Notes is treated like any other m_ column.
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
    public class ReportData_ModulesPdf : ReportData
    {
        /// <summary>
        /// Single-module lookup with no deleted-flag filter, unlike the two queries below.
        /// </summary>
        string selectByElement = "SELECT * FROM Dr3ModulesList WHERE (__ModulID = @ModulID)";

        string selectBySession = "SELECT Dr3ModulesList.* FROM Dr3ModulesList" +
                                 " INNER JOIN DxNmSession ON Dr3ModulesList.__ModulID = DxNmSession.ModulID " +
                                 "WHERE (Dr3ModulesList.__Modul_IsDeleted = 'false') AND " +
                                 "(DxNmSession.SessionID = @SessionID)";

        string selectAll = "SELECT * FROM Dr3ModulesList WHERE (__Modul_IsDeleted = 'false')";

        public ReportData_ModulesPdf(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        { }

        public override System.Drawing.Icon ToolIcon => ToolIcons.Modul;


        public override string PrimaryIDColumn => "__ModulID";

        /// <summary>
        /// Create the data table for the report
        /// </summary>
        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            // The table shares the name Dr2ModulesList with the plain module report.
            DataTable TableData = new DataTable()
            {
                TableName = "Dr2ModulesList"
            };

            // Zero IDs takes every undeleted module, one takes that module directly, and two or
            // more use a session.
            if (Elements.Count == 0)                                                      // all dataset why ever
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
                // The fill happens inside the session's using block, so the stored IDs exist when
                // the join runs.
                using (Session Session = new Session(Connection, Elements))
                {
                    using (ReportAdapter Adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
                    {
                        Adapter.FillByElement(TableData, Session.SessionID);
                    }
                }
            }

            // Runs only with both flags off. Example: m_CrashValues_CrashValue3 becomes
            // __CrashValues_CrashValue3 and escapes the m_ stripping below, while with either flag
            // on it ends as CrashValues_CrashValue3.
            if (!MekmLanguages.PreTranslateAll && !DatabaseSettins.Settings.IndividualCrashThreaholds)
            {
                foreach (DataColumn columnn in TableData.Columns)
                {
                    switch (columnn.ColumnName)
                    {
                        case "m_CrashValues_CrashValue1": columnn.ColumnName = "__CrashValues_CrashValue1"; break;
                        case "m_CrashValues_CrashValue2": columnn.ColumnName = "__CrashValues_CrashValue2"; break;
                        case "m_CrashValues_CrashValue3": columnn.ColumnName = "__CrashValues_CrashValue3"; break;

                        case "m_CrashValues_CrashMicValue1": columnn.ColumnName = "__CrashValues_CrashMicValue1"; break;
                        case "m_CrashValues_CrashMicValue2": columnn.ColumnName = "__CrashValues_CrashMicValue2"; break;
                        case "m_CrashValues_CrashMicValue3": columnn.ColumnName = "__CrashValues_CrashMicValue3"; break;
                    }
                }
            }

            // Runs between the two renaming passes, before any m_ or M_ prefix is rewritten.
            DeCryp_ModulServicePartners(Connection, TableData);

            foreach (DataColumn columnn in TableData.Columns)
            {
                // Example: M_X becomes S_X and m_Notes becomes Notes, since there is no __mNotes
                // case in this variant.
                if (columnn.ColumnName.StartsWith("M_"))
                {
                    columnn.ColumnName = @"S_" + columnn.ColumnName.Substring(2);
                }
                else if (columnn.ColumnName.StartsWith("m_"))
                {
                    columnn.ColumnName = columnn.ColumnName.Substring(2);
                }
            }

            return TableData;
        }
    }
}
