/*
 * Builds List & Label list reports from the form's data table and either previews, exports or
 * opens them in the designer, depending on the report's export type. The constructor creates the
 * ListLabel engine, except for list forms exporting to xls. Check strips configured header, data,
 * part, sort and filter columns that the data table lacks. Start then binds the data, gets a
 * project file from GenerateLLProject, prints or designs it, and deletes that file afterwards.
 * While printing, LL_AutoDefineField supplies each field value and turns icon fields into images
 * painted on a background colour chosen by the column prefix, caching the results.
 */
using combit.ListLabel16;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MekmTranslator;

namespace SolleFen
{
    public partial class frmRptLL : frmRpt
    {
        #region Private Fields

        /// <summary>
        /// Stays null when a frmRptList exports to xls; otherwise the constructor creates it and
        /// sets its licensing info.
        /// </summary>
        protected ListLabel LL;
        /// <summary>
        /// Holds composed icon bitmaps for the form's lifetime, keyed by a background prefix plus
        /// the value text, as built in LL_AutoDefineField.
        /// </summary>
        private Dictionary<string, Image> IconCache = new Dictionary<string, Image>();
        private int lastpercent = -1;

        #endregion Private Fields

        #region Public Constructors

        public frmRptLL()
        { }

        public frmRptLL(ReportConfig ActualReport, int centerX, int centerY)
            : base(ActualReport, centerX, centerY)
        {
            // The is-check on this means only instances of frmRptList take this branch; other
            // derived forms always get an engine.
            if (this is frmRptList && ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.xls)
            {
                LL = null;
                return;
            }
            LL = new ListLabel();
            LL.LicensingInfo = "YOUR_LL_LICENSE_KEY";
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Shows nothing when the report runs with a task ID. Otherwise it hides this form and
        /// displays the text, marshalling to the UI thread with BeginInvoke when called from
        /// another thread.
        /// </summary>
        private void Warning(string text)
        {
            if (ActualReport.TaskID != Guid.Empty)
                return;

            Visible = false;
            if (InvokeRequired)
                BeginInvoke(new ShowInfoDelegate(ShowWarning), new object[] { text });
            else
                ShowWarning(text);
        }

        /// <summary>
        /// Drops every configured column whose ColumnName is missing from dt, so that later steps
        /// never refer to absent columns.
        /// </summary>
        protected override void Check()
        {
            List<DataColumnType> delCols = new List<DataColumnType>();
            foreach (DataColumnType col in ActualReport.HeaderColumns)
            {
                if (!dt.Columns.Contains(col.ColumnName))
                {
                    Warning("HeaderColumn " + col.ColumnName + " is obsolete");
                    Warning(string.Format(CommonTranslations.ReportModulColumnObsoleteWarning, col.ColumnHead));
                    delCols.Add(col);
                }
            }
            // Header columns are removed only if at least one would remain: with 3 header columns
            // of which 3 are missing, 3 > 3 fails and all stay in place.
            if (ActualReport.HeaderColumns.Count > delCols.Count)
            {
                foreach (DataColumnType col in delCols)
                {
                    ActualReport.HeaderColumns.Remove(col);
                }
            }
            delCols.Clear();
            foreach (DataColumnType col in ActualReport.DataColumns)
            {
                if (!dt.Columns.Contains(col.ColumnName))
                {
                    Warning(string.Format(CommonTranslations.ReportModulColumnObsoleteWarning, col.ColumnHead));
                    delCols.Add(col);
                }
            }
            foreach (DataColumnType col in delCols)
            {
                ActualReport.DataColumns.Remove(col);
            }
            List<DataPartType> delData = new List<DataPartType>();
            foreach (DataPartType row in ActualReport.DataParts)
            {
                // Headline parts carry no data column, so only non-headline parts are checked
                // against dt.
                if (!row.IsHeadline && !dt.Columns.Contains(row.ColumnName))
                {
                    Warning(string.Format(CommonTranslations.ReportModulColumnObsoleteWarning, row.ColumnHead));
                    delData.Add(row);
                }
            }
            foreach (DataPartType row in delData)
            {
                ActualReport.DataParts.Remove(row);
            }
            List<SortColumnType> delSort = new List<SortColumnType>();
            // Missing sort columns are dropped without a warning.
            foreach (SortColumnType sort in ActualReport.SortColumns)
            {
                if (!dt.Columns.Contains(sort.ColumnName))
                {
                    delSort.Add(sort);
                }
            }
            // Same rule as for header columns: if every sort column is missing, none is removed.
            if (ActualReport.SortColumns.Count > delSort.Count)
            {
                foreach (SortColumnType sort in delSort)
                {
                    ActualReport.SortColumns.Remove(sort);
                }
            }
            List<FilterColumnType> delFilter = new List<FilterColumnType>();
            foreach (FilterColumnType filter in ActualReport.FilterColumns)
            {
                if (!dt.Columns.Contains(filter.ColumnName))
                {
                    Warning(string.Format(CommonTranslations.ReportModulColumnObsoleteFilter, filter.ColumnName));
                    delFilter.Add(filter);
                }
            }
            foreach (FilterColumnType filter in delFilter)
            {
                ActualReport.FilterColumns.Remove(filter);
            }
        }

        /// <summary>
        /// Binds the data and builds the project before setting the Auto* properties and handlers,
        /// so that Design and the preview use the same project file. The export type then picks
        /// exactly one action.
        /// </summary>
        protected override void Start()
        {
            string projectFile = "";

            try
            {
                // The table from GetDataTable is what List & Label reads, while the project file
                // is generated from dt.
                LL.SetDataBinding(GetDataTable());
                projectFile = GenerateLLProject(dt);
                // PrintSettings konfigurieren
                LL.AutoProjectFile = projectFile;
                LL.AutoDesignerPreview = true;
                LL.AutoDestination = LlPrintMode.LL_PRINTMODE_FILE_DEST_SHOW_PREVIEW;
                LL.AutoFileAlsoNew = false;
                LL.AutoShowSelectFile = false;
                LL.AutoProjectType = LlProject.LL_PROJECT_LIST;
                // Benötigte Events zuweisen
                LL.AutoDefineField += LL_AutoDefineField;
                // The handlers are added on each call to Start.
                LL.NotifyProgress += LL_NotifyProgress;

                switch (ActualReport.PrintConfig.ExportType)
                {
                    case PrintConfigType.RptExportType.pdf:
                        {
                            LL.ExportOptions.Clear();
                            // The export is split into a bare file name and a directory, e.g.
                            // C:\out\rep.pdf gives rep.pdf and C:\out.
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_FILENAME, Path.GetFileName(ActualReport.PrintConfig.ExportFileName));
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "PDF");
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_PDF_PRODUCER, "Mobile EasyKey");
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_PDF_TITLE, ActualReport.PrintConfig.PdfTitle);
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_DIRECTORY, Path.GetDirectoryName(ActualReport.PrintConfig.ExportFileName));
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_OVERWRITE, "1");
                            // The exported file is opened for viewing only when the report is not
                            // running in the background.
                            if (!background)
                            {
                                LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_SHOW_EXPORT_FILE, "1");
                            }
                            LL.Print(LlProject.LL_PROJECT_LIST, projectFile, false,
                                LlPrintMode.LL_PRINTMODE_FILE_DEST_EXPORT, LlBoxType.LL_BOX_TYPE_CALC, ActualReport.ReportName, false, "");
                            break;
                        }
                    case PrintConfigType.RptExportType.doc:
                        {
                            LL.ExportOptions.Clear();
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_FILENAME, Path.GetFileName(ActualReport.PrintConfig.ExportFileName));
                            // The target is chosen by the lower-cased extension, so Report.HTML
                            // gives .html and HTML. Both .doc and .rtf produce RTF. An extension
                            // missing from the list, such as .htm, adds no target option at all.
                            switch (Path.GetExtension(ActualReport.PrintConfig.ExportFileName).ToLowerInvariant())
                            {
                                case ".doc":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "RTF");
                                    break;

                                case ".rtf":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "RTF");
                                    break;

                                case ".html":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "HTML");
                                    break;

                                case ".mhtml":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "MHTML");
                                    break;

                                case ".xhtml":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "XHTML");
                                    break;

                                case ".bmp":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "PICTURE_BMP");
                                    break;

                                case ".png":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "PICTURE_PNG");
                                    break;

                                case ".emf":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "PICTURE_EMF");
                                    break;

                                case ".tiff":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "PICTURE_MULTITIFF");
                                    break;

                                case ".xls":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "XLS");
                                    break;

                                case ".xps":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "XPS");
                                    break;

                                case ".xml":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "XML");
                                    break;

                                case ".txt":
                                    LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "TXT");
                                    break;
                            }
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_DIRECTORY, Path.GetDirectoryName(ActualReport.PrintConfig.ExportFileName));
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_OVERWRITE, "1");
                            if (!background)
                            {
                                LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_SHOW_EXPORT_FILE, "1");
                            }
                            LL.Print(LlProject.LL_PROJECT_LIST, projectFile, false,
                                LlPrintMode.LL_PRINTMODE_FILE_DEST_EXPORT, LlBoxType.LL_BOX_TYPE_CALC, ActualReport.ReportName, false, "");
                            break;
                        }
                    case PrintConfigType.RptExportType.xls:
                        {
                            LL.ExportOptions.Clear();
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_FILENAME, Path.GetFileName(ActualReport.PrintConfig.ExportFileName));
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_TARGET, "XLS");
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_DIRECTORY, Path.GetDirectoryName(ActualReport.PrintConfig.ExportFileName));
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_OVERWRITE, "1");
                            if (!background)
                            {
                                LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_SHOW_EXPORT_FILE, "1");
                            }
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_PASSWORD, "1");
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_XLS_COLTRANSLATE, "0");
                            LL.ExportOptions.Add(LlExportOption.LL_EXPRTOPTION_FORMULACONVERSION, "2");
                            LL.Print(LlProject.LL_PROJECT_LIST, projectFile, false,
                                LlPrintMode.LL_PRINTMODE_FILE_DEST_EXPORT, LlBoxType.LL_BOX_TYPE_CALC, ActualReport.ReportName, false, "");
                            break;
                        }
                    // Opens the designer on the generated project; the form is hidden first so it
                    // does not stay in view behind the designer.
                    case PrintConfigType.RptExportType.design:
                        {
                            Visible = false;
                            LL.Design();
                            break;
                        }
                    default:
                        // The preview control of the new preview form is attached to LL before
                        // printing, so the modal preview output appears inside that form, which is
                        // shown after this form is hidden.
                        frmReportPreview rpt = new frmReportPreview(LL, projectFile, ActualReport, CenterX, CenterY);
                        LL.PreviewControl = rpt.listLabelPreviewControl1;
                        LL.Print(LlProject.LL_PROJECT_LIST, projectFile, false,
                                LlPrintMode.LL_PRINTMODE_DEFAULT | LlPrintMode.LL_PRINTMODE_PREVIEW_MODAL, LlBoxType.LL_BOX_TYPE_NONE, ActualReport.ReportName, false, "");
                        Visible = false;
                        rpt.ShowDialog();
                        break;
                }
            }
            catch (ListLabelException gex)
            {
                if (InvokeRequired)
                    BeginInvoke(new ShowErrorDelegate(ShowError), new object[] { gex });
                else
                    ShowError(gex);
            }
            catch (Exception ex)
            {
                if (InvokeRequired)
                    BeginInvoke(new ShowErrorDelegate(ShowError), new object[] { ex });
                else
                    ShowError(ex);
            }
            finally
            {
                // Cleanup runs even after a failure and swallows its own errors. It deletes the
                // project file and then its sibling with the .lsp extension, e.g. rep.lst and
                // rep.lsp. A null path from GenerateLLProject makes File.Exists return false, so
                // nothing is deleted.
                try
                {
                    if (projectFile != "" && File.Exists(projectFile))
                        File.Delete(projectFile);
                    projectFile = Path.ChangeExtension(projectFile, ".lsp");
                    if (projectFile != "" && File.Exists(projectFile))
                        File.Delete(projectFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// Called for each field List &amp; Label defines. Only names ending in Icon or Iconx are
        /// treated as images, and all other fields get their value through GetValue.
        /// </summary>
        private void LL_AutoDefineField(object sender, AutoDefineElementEventArgs e)
        {
            // In the designer, icon fields get an empty image-map value and no rendering is done.
            if (e.IsDesignMode)
            {
                if (e.Name.EndsWith("Icon") || e.Name.EndsWith("Iconx"))
                {
                    e.Value = "";
                    e.FieldType = LlFieldType.LL_FOS_IMAGE_MAP;
                    return;
                }
            }
            if (!e.Name.EndsWith("Icon") && !e.Name.EndsWith("Iconx"))
            {
                e.Value = GetValue(e.Name, e.Value, false);
                return;
            }

            // Null or DBNull icon values become an empty image map rather than an error.
            if (e.Value == null || e.Value.GetType() == typeof(DBNull))
            {
                e.Value = "";
                e.FieldType = LlFieldType.LL_FOS_IMAGE_MAP;
                return;
            }
            // The column name is the segment after the first dot, e.g. Table.H_StateIcon gives
            // H_StateIcon.
            string colName = e.Name.Split('.')[1];

            // For reports that are not detailed, icons are built only for columns configured as
            // header or data columns; every other icon is left empty.
            if (!ActualReport.IsDetailedReport && !ActualReport.HeaderColumnsContains(colName) && !ActualReport.DataColumnsContains(colName))
            {
                e.Value = "";
                e.FieldType = LlFieldType.LL_FOS_IMAGE_MAP;
                return;
            }

            // Only Guid and string values are cached, keyed by their background kind and text.
            // Icons with other value types are rebuilt on every call.
            string iconKey = (colName.StartsWith("H_") ? "H|" : colName.StartsWith("h_") ? "h|" : "-|") + e.Value.ToString();
            if (e.Value.GetType() == typeof(Guid) || e.Value.GetType() == typeof(string))
            {
                // The lookup and the later Add use the same type test, so Add is only reached when
                // the key is absent and never meets a duplicate.
                if (IconCache.ContainsKey(iconKey))
                {
                    e.Value = IconCache[iconKey];
                    return;
                }
            }

            // GetValue is asked for the icon; any result that is not an Image gives an empty image
            // map.
            Image img = GetValue(e.Name, e.Value, false) as Image;
            if (img == null)
            {
                e.Value = "";
                e.FieldType = LlFieldType.LL_FOS_IMAGE_MAP;
                return;
            }
            // Drawing happens on a clone, so the image returned by GetValue is left unchanged. The
            // background is filled first and the original is then drawn over it, so transparent
            // pixels show the group colour: GroupHeadBackColor for H_, GroupHead2BackColor for h_,
            // white otherwise.
            Image bmp = (Image)img.Clone();

            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (colName.StartsWith("H_"))
                {
                    using (Brush b = new SolidBrush(ActualReport.GroupHeadBackColor.ToColor()))
                    {
                        g.FillRectangle(b, 0, 0, bmp.Width, bmp.Height);
                    }
                }
                else
                {
                    if (colName.StartsWith("h_"))
                    {
                        using (Brush b = new SolidBrush(ActualReport.GroupHead2BackColor.ToColor()))
                        {
                            g.FillRectangle(b, 0, 0, bmp.Width, bmp.Height);
                        }
                    }
                    else
                    {
                        g.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);
                    }
                }
                g.DrawImage(img, 0, 0);
            }

            if (e.Value.GetType() == typeof(Guid) || e.Value.GetType() == typeof(string))
            {
                // The cached bitmap is the same instance handed to List & Label below, and later
                // hits return that instance again.
                IconCache.Add(iconKey, bmp);
            }

            e.Value = bmp;
        }

        /// <summary>
        /// Returns the path of the project file that Start prints from and later deletes. This
        /// version returns null, which leaves AutoProjectFile null and skips the file deletes in
        /// Start.
        /// </summary>
        protected virtual string GenerateLLProject(DataTable dt)
        { return null; }

        #endregion Private Methods
    }
}
