/*
 * Builds the module list with SQL text run through ReportAdapter: all undeleted modules, one
 * module by ID, or the modules stored under a session. Column names are then rewritten in two
 * passes with DeCryp_ModulServicePartners between them. The first pass moves the six crash-value
 * columns to a __ prefix, but only when neither PreTranslateAll nor IndividualCrashThreaholds is
 * set. The second pass turns m_Notes into __mNotes, replaces a leading M_ with S_ and strips a
 * leading m_. The crash pass has to come first, or the m_ stripping would reach those columns.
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
    public class ReportData_Modules : ReportData
    {
        /// <summary>
        /// Unlike selectAll and selectBySession, this query has no __Modul_IsDeleted filter, so a
        /// single requested module is returned even when it is flagged deleted.
        /// </summary>
        string selectByElement = "SELECT * FROM Dr3ModulesList WHERE (__ModulID = @ModulID)";

        string selectBySession = "SELECT Dr3ModulesList.* FROM Dr3ModulesList" +
                                 " INNER JOIN DxNmSession ON Dr3ModulesList.__ModulID = DxNmSession.ModulID " +
                                 "WHERE (Dr3ModulesList.__Modul_IsDeleted = 'false') AND " +
                                 "(DxNmSession.SessionID = @SessionID)";

        string selectAll = "SELECT * FROM Dr3ModulesList WHERE (__Modul_IsDeleted = 'false')";

        public ReportData_Modules(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        { }

        public override System.Drawing.Icon ToolIcon => ToolIcons.Modul;

        public override string PrimaryIDColumn => "__ModulID";

        /// <summary>
        /// Create the data table for the report
        /// </summary>
        public override DataTable GetData(System.Data.SqlClient.SqlConnection Connection, List<Guid> Elements)
        {
            // The table is untyped, so its columns are exactly those returned by SELECT *.
            DataTable TableData = new DataTable() { TableName = "Dr2ModulesList" };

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
                // The session must stay open while the session query runs, because the query joins
                // on the IDs held under its SessionID.
                using (Session Session = new Session(Connection, Elements))
                {
                    using (ReportAdapter Adapter = new ReportAdapter(selectBySession, Connection, "@SessionID"))
                    { 
                        Adapter.FillByElement(TableData, Session.SessionID); 
                    }
                }
            }

            // Example: with both flags false, m_CrashValues_CrashValue1 becomes
            // __CrashValues_CrashValue1 here, and the later loop leaves it alone because it no
            // longer starts with m_. With either flag true, it ends up as CrashValues_CrashValue1.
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

            // This call sits between the two renaming passes, so it sees the names as queried,
            // apart from any crash columns already moved.
            DeCryp_ModulServicePartners(Connection, TableData);

            foreach (DataColumn column in TableData.Columns)
            {
                // m_Notes is tested first, because the m_ branch would otherwise turn it into
                // Notes.
                if (column.ColumnName == "m_Notes")
                {
                    column.ColumnName = @"__mNotes";
                }
                else if (column.ColumnName.StartsWith("M_"))
                {
                    // A column named M_X becomes S_X, while names starting with anything other
                    // than M_ or m_ are left unchanged.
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
