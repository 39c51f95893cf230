/*
 * Produces one row for each non-deleted, non-split invoice, joined with its module, for all
 * modules, one module or a list of modules. Each module ID is queried separately with the same
 * parameterised statement, and the progress value is updated after each query. Columns then go
 * through the conditional crash-value rename and DeCryp_ModulServicePartners. A final pass maps
 * the listed invoice fields and M_ columns to S_, m_Notes to __mNotes, and strips any other m_
 * prefix.
 */
using DataSetReportDataTemp;
using MekmDB;
using MekmToolIcons;
using MekmTranslator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static DataSetReportDataTemp.ModulServiceDataTable;
using static MekmDB.MekmDatabaseSettings;

namespace SolleFen
{
    public class ReportData_ModulesAndInvoicesList : ReportData
    {
        /// <summary>
        /// The INNER JOIN with the invoice filters means a module without a valid invoice yields no
        /// rows at all, and the module's own deleted flag is not tested.
        /// </summary>
        string selectByElement = "SELECT Dr2FiInvoice.*, Dr3ModulesList.* " +
                                 "FROM Dr3ModulesList INNER JOIN Dr2FiInvoice" +
                                    " ON Dr3ModulesList.__ModulID = Dr2FiInvoice.__ModulID\r\n" +
                                 "WHERE (Dr2FiInvoice.__IsDeleted = 'false') AND " +
                                 "(Dr2FiInvoice.__IsSplitted = 'false') AND " +
                                 "(Dr3ModulesList.__ModulID = @ModulID)";

        public ReportData_ModulesAndInvoicesList(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        { }


        public override System.Drawing.Icon ToolIcon => ToolIcons.FiInvoice;
        /// <summary>
        /// Rows are keyed by invoice, even though the IDs passed in are module IDs.
        /// </summary>
        public override string PrimaryIDColumn => "__InvoiceID";

        /// <summary>
        /// Create the data table for the report
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            DataTable TableData = new DataTable() { TableName = "Dr2ModulesAndInvoices" };

            // Counter counts finished module queries and feeds the progress value.
            int Counter = 0;
            if (Elements.Count == 0)  // all dataset
            {
                // With no IDs given, GetModules supplies the set of modules to loop over, and one
                // adapter is reused for every query.
                ModulesDataTable modules = GetModules(Connection);
                using (ReportAdapter Adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    foreach (ModulesRow module in modules)
                    {
                        Adapter.FillByElement(TableData, module.ModulID);
                        Counter++;
                        // Integer progress from 25 to 50: with 4 modules the steps are 31, 37, 43
                        // and 50 (25 + 25/4 = 31, then 25 + 50/4 = 37). The loop body never runs
                        // on an empty set, so there is no division by zero.
                        this.ProgressbarValue = 25 + Counter * 25 / modules.Count;
                    }
                }
            }
            else if (Elements.Count == 1) // only one element
            {
                // A single ID is filled directly and does not update the progress value.
                using (ReportAdapter Adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    Adapter.FillByElement(TableData, Elements[0]);
                }
            }
            else // multiple elements, one by one
            {
                using (ReportAdapter Adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    // Two or more IDs are queried one by one, not through a session as in the
                    // plain module reports.
                    foreach (Guid ID in Elements)
                    {
                        Adapter.FillByElement(TableData, ID);
                        Counter++;
                        this.ProgressbarValue = 25 + Counter * 25 / Elements.Count;
                    }
                }
            }

            // Same crash-column rename as the other module reports, so these columns skip the m_
            // stripping below.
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

            // This runs before the final pass, so it sees m_ and M_ names and the unprefixed
            // invoice names.
            DeCryp_ModulServicePartners(Connection, TableData);

            foreach (DataColumn column in TableData.Columns)
            {
                // Exact names are matched before prefixes, so these invoice columns gain S_ and
                // m_Notes becomes __mNotes rather than Notes.
                switch (column.ColumnName)
                {
                    case "InvoiceDate": column.ColumnName = "S_InvoiceDate"; break;
                    case "InvoicingCompany": column.ColumnName = "S_InvoicingCompany"; break;
                    case "InvoiceNumber": column.ColumnName = "S_InvoiceNumber"; break;
                    case "SplittNr": column.ColumnName = "S_SplittNr"; break;
                    case "CostType": column.ColumnName = "S_CostType"; break;
                    case "Amount": column.ColumnName = "S_Amount"; break;
                    case "m_Notes": column.ColumnName = "__mNotes"; break;

                    default:
                        // Example: M_X becomes S_X and m_X becomes X, while names starting with
                        // __, such as __InvoiceID, fall to the default case and keep their name.
                        switch
                            (column.ColumnName.Substring(0, 2))
                        {
                            case "M_":
                                column.ColumnName = @"S_" + column.ColumnName.Substring(2);
                                break;
                            case "m_":
                                column.ColumnName = column.ColumnName.Substring(2);
                                break;

                            default: break;
                        }
                        break;
                }
            }        

            return TableData;
        }
    }
}
