/*
 * Shows a report in a List & Label preview control, places the window around a given screen point,
 * and handles one toolbar button by exporting the report to a file the user picks. The constructor
 * stores the ListLabel object, the project file path and the report config in fields. The button
 * handler later reuses them to set export options and print in export mode. InitializeComponent
 * has to run first, because the placement code reads the Width and Height it sets.
 */
using MEKM3;
using combit.ListLabel16;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolleFen
{
    public class frmReportPreview : Form
    {
        private ListLabel LL;
        private string lstFile;

        private ReportConfig ActualReport;

        private IContainer components;
        public ListLabelPreviewControl listLabelPreviewControl1;

        //-------------------------------------------------------------------------------------------------------------------
        public frmReportPreview(ListLabel LL, string lstFile, ReportConfig ActualReport, int centerX, int centerY)
        {
            InitializeComponent();
            this.LL = LL;
            this.lstFile = lstFile;
            this.ActualReport = ActualReport;

            Icon = ActualReport.ReportIcon;
            Text = ActualReport.ReportName;

            // The working area comes from the monitor that contains the requested point, so
            // clamping keeps the window on that monitor.
            Rectangle workingArea = Screen.FromPoint(new Point(centerX, centerY)).WorkingArea;

            // A point of (0, 0) is taken to mean "no point given", and the form is centred in the
            // working area instead.
            if (centerX == 0 && centerY == 0)
            {
                Left = (workingArea.Width - Width) / 2;
                Top = (workingArea.Height - Height) / 2;
            }
            else
            {
                // The form's centre goes on the point. For example, centerX 1000 with Width 884
                // gives Left = 1000 - 442 = 558.
                Left = centerX - Width / 2;
                Top = centerY - Height / 2;
            }
            // Bottom and right edges are clamped before top and left. If the form is larger than
            // the working area, the top-left corner stays visible and the far edges overflow.
            if (Bottom > workingArea.Bottom)
            {
                Top = workingArea.Bottom - Height;
            }
            if (Right > workingArea.Right)
            {
                Left = workingArea.Right - Width;
            }
            if (Top < workingArea.Top)
            {
                Top = workingArea.Top;
            }
            if (Left < workingArea.Left)
            {
                Left = workingArea.Left;
            }
        }

        //-------------------------------------------------------------------------------------------------------------------
        private void listLabelPreviewControl1_ButtonPress(object sender, ListLabelPreviewControl.ButtonPressEventArgs e)
        {
            // Only button ID 116 is intercepted. Every other press is left untouched.
            if (e.ButtonID == 116)
            {
                // Ignore is set before the dialog opens, so it is already set on every way out,
                // including cancel.
                e.Ignore = true;
                using (var saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Title = MekmReportCommonTranslations.ExportReport;
                    saveFileDialog.DefaultExt = ".pdf";
                    saveFileDialog.Filter = "PDF (*.pdf)|*.pdf|WORD (*.doc)|*.doc";
                    saveFileDialog.FilterIndex = 0;
                    saveFileDialog.FileName = ActualReport.ReportName + ".pdf";
                    saveFileDialog.OverwritePrompt = true;
                    // The remembered export folder is used only if it is non-blank and still
                    // exists on disk.
                    if (string.IsNullOrWhiteSpace(MekmReportUserSettings.ReportUserSettings.LastExportDir) == false)
                    {
                        if (Directory.Exists(MekmReportUserSettings.ReportUserSettings.LastExportDir))
                        {
                            saveFileDialog.InitialDirectory = MekmReportUserSettings.ReportUserSettings.LastExportDir;
                        }
                    }

                    using (new CenterWinDialog(saveFileDialog.Title, new Point(Left + Width / 2, Top + Height / 2)))
                    {
                        if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        // The folder is saved as soon as the user confirms, before any export
                        // runs, so it is kept even for an unknown extension.
                        MekmReportUserSettings.ReportUserSettings.LastExportDir = Path.GetDirectoryName(saveFileDialog.FileName);

                        // The extension check is done on a lowercased name, and both .doc and .rtf
                        // use the RTF target. For example, C:\Out\Sales.PDF reaches the PDF branch
                        // with ExportFile "Sales.PDF" and ExportPath "C:\Out".
                        if (saveFileDialog.FileName.ToLowerInvariant().EndsWith(".doc") || saveFileDialog.FileName.ToLowerInvariant().EndsWith(".rtf"))
                        {
                            // Each branch clears the options first, so settings from an earlier
                            // export do not carry over into this one.
                            LL.ExportOptions.Clear();
                            LL.ExportOptions.Add(LlExportOption.ExportFile, Path.GetFileName(saveFileDialog.FileName));
                            LL.ExportOptions.Add(LlExportOption.ExportTarget, "RTF");
                            LL.ExportOptions.Add(LlExportOption.ExportPath, Path.GetDirectoryName(saveFileDialog.FileName));
                            LL.ExportOptions.Add(LlExportOption.ExportQuiet, "1");
                            LL.ExportOptions.Add(LlExportOption.ExportShowResult, "1");
                            // The stored project file is printed in export mode, with the report
                            // name passed as the title.
                            LL.Print(LlProject.List, lstFile, false, LlPrintMode.Export, LlBoxType.StandardWait, ActualReport.ReportName, false, "");
                        }
                        else if (saveFileDialog.FileName.ToLowerInvariant().EndsWith(".xls"))
                        {
                            LL.ExportOptions.Clear();
                            LL.ExportOptions.Add(LlExportOption.ExportFile, Path.GetFileName(saveFileDialog.FileName));
                            LL.ExportOptions.Add(LlExportOption.ExportTarget, "XLS");
                            LL.ExportOptions.Add(LlExportOption.ExportPath, Path.GetDirectoryName(saveFileDialog.FileName));
                            LL.ExportOptions.Add(LlExportOption.ExportQuiet, "1");
                            LL.ExportOptions.Add(LlExportOption.ExportShowResult, "1");
                            LL.Print(LlProject.List, lstFile, false, LlPrintMode.Export, LlBoxType.StandardWait, ActualReport.ReportName, false, "");
                        }
                        else if (saveFileDialog.FileName.ToLowerInvariant().EndsWith(".pdf"))
                        {
                            LL.ExportOptions.Clear();
                            LL.ExportOptions.Add(LlExportOption.ExportFile, Path.GetFileName(saveFileDialog.FileName));
                            LL.ExportOptions.Add(LlExportOption.ExportTarget, "PDF");
                            LL.ExportOptions.Add(LlExportOption.ExportPath, Path.GetDirectoryName(saveFileDialog.FileName));
                            LL.ExportOptions.Add(LlExportOption.ExportQuiet, "1");
                            LL.ExportOptions.Add(LlExportOption.ExportShowResult, "1");
                            LL.Print(LlProject.List, lstFile, false, LlPrintMode.Export, LlBoxType.StandardWait, ActualReport.ReportName, false, "");
                        }
                        else
                        {
                            // Any other extension shows an error and exports nothing.
                            frmErrorBox.ShowDialog(this, ErrorNums.report, ActualReport.ReportName, MekmTranslator.CommonTranslations.Report2UnknownFileExt);
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StartPosition is Manual, which lets the Left and Top set in the constructor take effect.
        /// The ButtonPress handler is also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            listLabelPreviewControl1 = new ListLabelPreviewControl(components);
            SuspendLayout();
            // 
            // listLabelPreviewControl1
            // 
            listLabelPreviewControl1.BackColor = SystemColors.Control;
            listLabelPreviewControl1.CloseMode = LlPreviewControlCloseMode.Default;
            listLabelPreviewControl1.CurrentPage = 0;
            listLabelPreviewControl1.Dock = DockStyle.Fill;
            listLabelPreviewControl1.ForceReadOnly = false;
            listLabelPreviewControl1.Location = new Point(0, 0);
            listLabelPreviewControl1.Name = "listLabelPreviewControl1";
            listLabelPreviewControl1.Size = new Size(884, 964);
            listLabelPreviewControl1.SlideshowMode = false;
            listLabelPreviewControl1.TabIndex = 0;
            listLabelPreviewControl1.Text = "listLabelPreviewControl1";
            listLabelPreviewControl1.ToolbarButtons.Exit = LlButtonState.Default;
            listLabelPreviewControl1.ToolbarButtons.GotoFirst = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.GotoLast = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.GotoNext = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.GotoPrev = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.NextFile = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.PageRange = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.PreviousFile = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.PrintAllPages = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.PrintCurrentPage = LlButtonState.Default;
            listLabelPreviewControl1.ToolbarButtons.PrintToFax = LlButtonState.Default;
            listLabelPreviewControl1.ToolbarButtons.SaveAs = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.SearchNext = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.SearchOptions = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.SearchStart = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.SearchText = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.SendTo = LlButtonState.Default;
            listLabelPreviewControl1.ToolbarButtons.SlideshowMode = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.ZoomCombo = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.ZoomReset = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.ZoomRevert = LlButtonState.Enabled;
            listLabelPreviewControl1.ToolbarButtons.ZoomTimes2 = LlButtonState.Enabled;
            listLabelPreviewControl1.ButtonPress += new ListLabelPreviewControl.ButtonPressHandler(listLabelPreviewControl1_ButtonPress);
            // 
            // frmReportPreview
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(884, 964);
            Controls.Add(listLabelPreviewControl1);
            Name = "frmReportPreview";
            StartPosition = FormStartPosition.Manual;
            Text = "frmReportPreview";
            ResumeLayout(false);
        }
    }
}
