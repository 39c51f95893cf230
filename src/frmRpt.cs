using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using MEKM3;
using MekmTranslator;

namespace SolleFen
{
    /// <summary>
    /// Basis aller Report-Formulare und das Fortschrittsfenster des Reports. Beim Anzeigen lädt es die Daten,
    /// prüft, sortiert und filtert sie, ruft Start() und schließt sich danach.
    /// progressBar1 läuft von 0 bis 200, der Titel zeigt die Hälfte: 0..50 Daten laden, 50..100 Projekt
    /// erzeugen (CreateProgressStep), 100..200 drucken.
    /// </summary>
    public partial class frmRpt : TransForm
    {
        public delegate void ShowInfoDelegate(string text);
        public delegate void ShowErrorDelegate(Exception ex);

        protected ReportConfig ActualReport;
        protected DataTable dt;
        /// <summary>Anzahl der CreateProgressStep-Aufrufe beim Erzeugen des Projekts</summary>
        protected int maxStep;
        /// <summary>Unbeaufsichtigter Lauf (Task): exportierte Dateien werden nicht geöffnet</summary>
        protected bool background;
        protected int CenterX;
        protected int CenterY;

        public ProgressBar progressBar1;
        protected ProgressBar progressBar2;

        private int actualStep;
        private ListIcons listIcons;

        public frmRpt()
        {
            InitializeComponent();
        }

        public frmRpt(ReportConfig ActualReport, int centerX, int centerY)
            : this()
        {
            this.ActualReport = ActualReport;
            CenterX = centerX;
            CenterY = centerY;
            background = ActualReport.TaskID != Guid.Empty;
            Text = ActualReport.ReportName;
            Icon = ActualReport.ReportIcon;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(centerX - Width / 2, centerY - Height / 2);
        }

        private void InitializeComponent()
        {
            progressBar1 = new ProgressBar { Maximum = 200, Location = new Point(12, 12), Size = new Size(360, 20) };
            progressBar2 = new ProgressBar { Location = new Point(12, 40), Size = new Size(360, 12) };
            ClientSize = new Size(384, 64);
            Controls.Add(progressBar1);
            Controls.Add(progressBar2);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Der Report läuft, sobald das Fenster angezeigt ist (und ein modales Fenster seine Nachrichtenschleife hat).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            BeginInvoke(new MethodInvoker(() =>
            {
                Run();
                Close();
            }));
        }

        /// <summary>
        /// Daten laden, Spalten prüfen, sortieren und filtern, dann den Report erzeugen
        /// </summary>
        private void Run()
        {
            try
            {
                ReportData reportData = ActualReport.ActualReportData;
                reportData.frmRpt = this;
                PrintConfigType printConfig = ActualReport.PrintConfig;
                using (SqlConnection connection = SqlEx.NewSqlConnection(ActualReport.SqlConnectionString))
                {
                    if (printConfig.HasElements2)
                        dt = reportData.GetData(connection, printConfig.Elements, printConfig.Elements2);
                    else if (printConfig.HasParams)
                        dt = reportData.GetData(connection, printConfig.Elements, printConfig.Parameters);
                    else
                        dt = reportData.GetData(connection, printConfig.Elements);
                }
                ActualReport.SetCompatibleColumnNames(dt);
                Check();
                dt.DefaultView.Sort = ActualReport.GetSortString(this, dt);
                dt.DefaultView.RowFilter = ActualReport.GetRowFilterString();
                progressBar1.Value = Math.Max(progressBar1.Value, 50);
                Start();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        protected virtual void Check() { }

        protected virtual void Start() { }

        /// <summary>
        /// Die Daten des Reports; dt.DefaultView hält Sortierung und Filter
        /// </summary>
        protected virtual DataTable GetDataTable()
        {
            return dt;
        }

        /// <summary>
        /// Ein Schritt beim Erzeugen des Projekts: progressBar1 von 50 bis 100, nie darüber hinaus
        /// </summary>
        protected void CreateProgressStep()
        {
            actualStep++;
            int value = 50 + 50 * Math.Min(actualStep, maxStep) / Math.Max(maxStep, 1);
            if (value <= progressBar1.Value)
                return;
            progressBar1.Value = value;
            Text = (value / 2).ToString("0") + "% " + ActualReport.ReportName;
            Refresh();
            Application.DoEvents();
        }

        protected void ShowWarning(string text)
        {
            frmInfoBox.ShowDialog(this, ActualReport.ReportName, text, frmInfoBox.InfoIcons.Warning);
        }

        protected void ShowInfo(string text)
        {
            frmInfoBox.ShowDialog(this, ActualReport.ReportName, text, frmInfoBox.InfoIcons.Information);
        }

        protected void ShowError(Exception ex)
        {
            Visible = false;
            frmErrorBox.ShowDialog(this, ErrorNums.report, ActualReport.ReportName, ex);
        }
    }
}
