/*
 * Produces one or more rows per module, listing its non-deleted, non-split invoices, with a single
 * row that has no invoice when the module has none. Modules are queried one at a time with the
 * same LEFT JOIN statement, and the progress value is updated as they finish. Columns go through
 * the conditional crash-value rename and DeCryp_ModulServicePartners, then a pass that maps
 * invoice fields to S_, M_ to H_ and m_ to h_. Finally, empty invoice IDs are filled in, which is
 * the state the constructor's no-data settings refer to.
 */
using DataSetReportDataTemp;
using MekmDB;
using MekmSession;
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
    public class ReportData_ModulesWithInvoices : ReportData
    {
        /// <summary>
        /// The constructor's qualified names and the table built in GetData both use this name, so
        /// they stay consistent.
        /// </summary>
        string tableName = "Dr2ModulesWithInvoices";

        /// <summary>
        /// The invoice filters sit in the join, so the module yields its valid invoices, or one
        /// row without invoice when none is valid (none at all, or all deleted or split).
        /// </summary>
        string selectByElement = "SELECT Dr3ModulesList.*, Dr2FiInvoice.* \r\n" +
                                 "FROM Dr3ModulesList LEFT OUTER JOIN Dr2FiInvoice" +
                                    " ON Dr3ModulesList.__ModulID = Dr2FiInvoice.__ModulID" +
                                    " AND (Dr2FiInvoice.__IsDeleted = 'false') AND " +
                                    "(Dr2FiInvoice.__IsSplitted = 'false')\r\n" +
                                 "WHERE (Dr3ModulesList.__ModulID = @ModulID)";

        public ReportData_ModulesWithInvoices(frmRpt frmRpt, ReportConfig ActualReport)
            : base(frmRpt, ActualReport)
        {
            // Parameter related to add stuf even there is no Data
            groupBy = tableName + @".__ModulID";
            // The groupBy and noDataCondition strings both use the __ModulID and __InvoiceID
            // columns of this table. noDataContent is the translated text for modules without
            // assigned invoices.
            noDataCondition = tableName + @".__InvoiceID = '00000000-0000-0000-0000-000000000000'";
            noDataContent = MekmReportCommonTranslations.NoInvoicesAssigned;
        }

        public override System.Drawing.Icon ToolIcon => ToolIcons.Modul;
        public override string PrimaryIDColumn => "__ModulID";

        /// <summary>
        /// Create the data table for the report
        /// </summary>
        public override DataTable GetData(SqlConnection Connection, List<Guid> Elements)
        {
            // The table is untyped, so it gets its columns from the joined module and invoice
            // columns.
            DataTable TableData = new DataTable() { TableName = tableName };

            int Counter = 0;
            // With no IDs, every module from GetModules is queried, and because of the LEFT JOIN
            // each one gives at least one row.
            if (Elements.Count == 0)  // all dataset
            {
                ModulesDataTable modules = GetModules(Connection);
                using (ReportAdapter Adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    foreach (ModulesRow module in modules)
                    {
                        Adapter.FillByElement(TableData, module.ModulID);
                        Counter++;
                        // Integer progress from 25 to 50: with 3 modules it goes 33, 41, 50 (25 +
                        // 25/3 = 33, 25 + 50/3 = 41). An empty module set skips the loop, so there
                        // is no division by zero.
                        ProgressbarValue = 25 + Counter * 25 / modules.Count;
                    }
                }
            }
            else if (Elements.Count == 1) // only one element
            {
                // A single ID is filled once without touching the progress value.
                using (ReportAdapter Adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    Adapter.FillByElement(TableData, Elements[0]);
                }
            }
            else // multiple elements, one by one
            {
                using (ReportAdapter Adapter = new ReportAdapter(selectByElement, Connection, "@ModulID"))
                {
                    // Several IDs are queried individually, reusing the one adapter, rather than
                    // through a session.
                    foreach (Guid ID in Elements)
                    {
                        Adapter.FillByElement(TableData, ID);
                        Counter++;
                        ProgressbarValue = 25 + Counter * 25 / Elements.Count;
                    }
                }
            }

            // This conditional rename runs before the generic pass, so these crash columns end
            // with a __ prefix instead of h_.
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

            // Runs before the final rename, while the module columns still carry their m_ and M_
            // prefixes.
            DeCryp_ModulServicePartners(Connection, TableData);

            foreach (DataColumn column in TableData.Columns)
            {
                // Exact names are checked first, so the listed invoice columns get S_ and m_Notes
                // becomes __mNotes instead of h_Notes.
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
                        // Example: M_X becomes H_X and m_X becomes h_X. Names starting with __,
                        // such as __InvoiceID and __ModulID, fall through to the default case and
                        // keep their names.
                        switch
                            (column.ColumnName.Substring(0, 2))
                        {
                            case "M_":
                                column.ColumnName = @"H_" + column.ColumnName.Substring(2);
                                break;
                            case "m_":
                                column.ColumnName = @"h_" + column.ColumnName.Substring(2);
                                break;


                            default: break;
                        }
                        break;
                }
            }

            // The LEFT JOIN leaves __InvoiceID null on a module's row without an invoice, and this
            // loop writes Guid.Empty there. It runs after renaming, which leaves __InvoiceID under
            // its own name.
            foreach (DataRow row in TableData.Rows)
            {
                if (row.IsNull("__InvoiceID"))
                {
                    row["__InvoiceID"] = Guid.Empty;
                }
            }

            return TableData;
        }    
    }
}
