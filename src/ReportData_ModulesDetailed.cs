/*
 * Builds the detailed module table from the same three module queries as the plain module list,
 * stored under the name Dr2ModulesDetailed. After the conditional crash-value rename and
 * DeCryp_ModulServicePartners, its prefix pass differs from the list variants. M_ columns take H_
 * instead of S_, and m_Notes gets no special case.
 */
using DataSetReportDataTemp;
using MekmSession;
using MekmToolIcons;
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static DataSetReportDataTemp.CrashValuesDataTable;
using static DataSetReportDataTemp.ModulServiceDataTable;
using static MekmDB.MekmDatabaseSettings;

namespace SolleFen
{
    public class ReportData_ModulesDetailed : ReportData
    {
        /// <summary>
        /// There is no __Modul_IsDeleted condition here, so one requested module is returned
        /// whether or not it is flagged deleted.
        /// </summary>
        string selectByElement = "SELECT * FROM Dr3ModulesList WHERE (__ModulID = @ModulID)";

        string selectBySession = "SELECT Dr3ModulesList.* FROM Dr3ModulesList" +
                                 " INNER JOIN DxNmSession ON Dr3ModulesList.__ModulID = DxNmSession.ModulID " +
                                 "WHERE (Dr3ModulesList.__Modul_IsDeleted = 'false') AND " +
                                 "(DxNmSession.SessionID = @SessionID)";

        string selectAll = "SELECT * FROM Dr3ModulesList WHERE (__Modul_IsDeleted = 'false')";

        public ReportData_ModulesDetailed(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        { }
        public override System.Drawing.Icon ToolIcon => ToolIcons.Modul;


        public override string PrimaryIDColumn => "__ModulID";

        /// <summary>
        /// Create the data table for the report
        /// </summary>
        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            // The table name set here is the one the returned table carries.
            DataTable TableData = new DataTable()
            {
                TableName = "Dr2ModulesDetailed"
            };

            // No IDs selects all undeleted modules, one ID is looked up directly, and more go
            // through a temporary session.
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
                // The session is disposed only after the fill, since the query depends on its
                // stored IDs.
                using (Session Session = new Session(Connection, Elements))
                {
                    using (ReportAdapter Adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
                    {
                        Adapter.FillByElement(TableData, Session.SessionID);
                    }
                }
            }
            // Runs only when both flags are false. Example: m_CrashValues_CrashMicValue2 becomes
            // __CrashValues_CrashMicValue2, which the prefix switch below then leaves untouched.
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

            // Called before the prefix switch, so it still sees the m_ and M_ column names.
            DeCryp_ModulServicePartners(Connection, TableData);

            foreach (DataColumn columnn in TableData.Columns)
            {
                // Example: M_X becomes H_X and m_Notes becomes Notes, while names whose first two
                // characters are neither M_ nor m_ stay as they are.
                switch (columnn.ColumnName.Substring(0, 2))
                {
                    case "M_":
                        columnn.ColumnName = @"H_" + columnn.ColumnName.Substring(2);
                        break;
                    case "m_":
                        columnn.ColumnName = columnn.ColumnName.Substring(2);
                        break;

                    default: break;
                }
            }

            return TableData;
        }
    }
}
