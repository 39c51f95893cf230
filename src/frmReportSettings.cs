using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using MekmTranslator;

namespace SolleFen
{
	/// <summary>
	/// Die Einstellungen eines Reports: Layout, Sortierung, Filter und bei PDF-Formularen die Felder,
	/// dazu Ausgabeart und Datei, bei Reports über einen Zeitraum dessen Anfang und Ende (ausschließlich);
	/// "Speichern…" schreibt die Reportdefinition, "Ausführen" erstellt den Report.
	/// </summary>
	public class frmReportSettings : TransForm
	{
		private readonly ReportConfig ActualReport;
		private readonly ctrlSelectLayout layout = new ctrlSelectLayout();
		private readonly ctrlSort sort = new ctrlSort();
		private readonly ctrlFilter filter = new ctrlFilter();
		private readonly ctrlSelectPdfColumns pdfColumns;
		private readonly ComboBox cmbExportType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
		private readonly TextBox txtExportFileName = new TextBox { Width = 420 };
		private readonly DateTimePicker dtpFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
		private readonly DateTimePicker dtpTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };

		public frmReportSettings(ReportConfig ActualReport)
		{
			this.ActualReport = ActualReport;
			Text = ActualReport.ReportName;
			Icon = ActualReport.ReportIcon;
			ClientSize = new Size(1000, 640);

			SizeNumberFields(layout);
			TabControl tabs = new TabControl { Dock = DockStyle.Fill };
			AddTab(tabs, Translate("Layout", "Layout"), layout);
			AddTab(tabs, Translate("Sort", "Sortierung"), sort);
			AddTab(tabs, Translate("Filter", "Filter"), filter);
			if (ActualReport.IsPdfReport)
			{
				pdfColumns = new ctrlSelectPdfColumns();
				AddTab(tabs, Translate("PdfFields", "PDF-Formular"), pdfColumns);
			}

			FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(4) };
			foreach (PrintConfigType.RptExportType exportType in Enum.GetValues(typeof(PrintConfigType.RptExportType)))
				cmbExportType.Items.Add(exportType);
			cmbExportType.SelectedItem = ActualReport.PrintConfig.ExportType;
			txtExportFileName.Text = ActualReport.PrintConfig.ExportFileName;
			if (ActualReport.PrintConfig.HasParams)
			{
				dtpFrom.Value = (DateTime)ActualReport.PrintConfig.Parameters[0];
				dtpTo.Value = (DateTime)ActualReport.PrintConfig.Parameters[1];
				bottom.Controls.Add(new Label { Text = Translate("Period", "Zeitraum"), AutoSize = true, Margin = new Padding(3, 8, 3, 0) });
				bottom.Controls.Add(dtpFrom);
				bottom.Controls.Add(dtpTo);
			}
			bottom.Controls.Add(new Label { Text = Translate("Output", "Ausgabe"), AutoSize = true, Margin = new Padding(3, 8, 3, 0) });
			bottom.Controls.Add(cmbExportType);
			bottom.Controls.Add(txtExportFileName);
			AddButton(bottom, "…", ChooseFile_Click);
			AddButton(bottom, Translate("Save", "Speichern…"), Save_Click);
			AddButton(bottom, Translate("Run", "Ausführen"), Run_Click);
			Controls.Add(tabs);
			Controls.Add(bottom);

			layout.ActualReport = ActualReport;
			sort.ActualReport = ActualReport;
			filter.ActualReport = ActualReport;
			if (pdfColumns != null)
				pdfColumns.ActualReport = ActualReport;
			ApplySettings();
		}

		/// <summary>
		/// Mono gives a NumericUpDown with AutoSize no room: the number fields get the size of their largest value.
		/// </summary>
		private static void SizeNumberFields(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is NumericUpDown number)
				{
					number.AutoSize = false;
					number.Size = new Size(TextRenderer.MeasureText(number.Maximum.ToString("F" + number.DecimalPlaces), number.Font).Width
						+ SystemInformation.VerticalScrollBarWidth + 8, number.PreferredHeight);
				}
				SizeNumberFields(control);
			}
		}

		private static void AddTab(TabControl tabs, string text, Control control)
		{
			TabPage page = new TabPage(text);
			control.Dock = DockStyle.Fill;
			page.Controls.Add(control);
			tabs.TabPages.Add(page);
		}

		private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
		{
			Button button = new Button { Text = text, AutoSize = true };
			button.Click += click;
			panel.Controls.Add(button);
		}

		/// <summary>
		/// Übernimmt Sortierung, Filter, PDF-Felder, Ausgabeart, Datei und Zeitraum in den Report
		/// (das Layout schreibt ctrlSelectLayout selbst hinein).
		/// </summary>
		public void ApplySettings()
		{
			ActualReport.SortColumns = sort.SortColumns;
			ActualReport.FilterColumns = filter.FilterColumns;
			if (pdfColumns != null)
				ActualReport.DataColumns = pdfColumns.DataColumns;
			ActualReport.PrintConfig.ExportType = (PrintConfigType.RptExportType)cmbExportType.SelectedItem;
			ActualReport.PrintConfig.ExportFileName = txtExportFileName.Text;
			if (ActualReport.PrintConfig.HasParams)
				ActualReport.PrintConfig.Parameters = new List<object> { dtpFrom.Value.Date, dtpTo.Value.Date };
		}

		private void ChooseFile_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog { FileName = txtExportFileName.Text })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					txtExportFileName.Text = dialog.FileName;
			}
		}

		private void Save_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Report (*.xml)|*.xml", FileName = ActualReport.ReportName + ".xml" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				ApplySettings();
				ActualReport.SaveToFile(dialog.FileName);
			}
		}

		private void Run_Click(object sender, EventArgs e)
		{
			ApplySettings();
			Point center = PointToScreen(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
			using (frmRpt report = CreateReportForm(ActualReport, center.X, center.Y))
				report.ShowDialog(this);
		}

		/// <summary>
		/// Das Formular, das den Report erstellt: es lädt beim Anzeigen die Daten und schließt sich danach.
		/// </summary>
		public static frmRpt CreateReportForm(ReportConfig config, int centerX, int centerY)
		{
			switch (ReportData.GetReportForm(config.ReportType))
			{
				case ReportFormTypes.List: return new frmRptList(config, centerX, centerY);
				case ReportFormTypes.ListWith: return new frmRptListWith(config, centerX, centerY);
				case ReportFormTypes.Detailed: return new frmRptDetails(config, centerX, centerY);
				case ReportFormTypes.Pdf: return new frmRptPdfForm(config, centerX, centerY);
				default: return new frmRptSpecial(config, centerX, centerY);
			}
		}

		/// <summary>So viele Datenspalten hat ein neuer Report höchstens: mehr passen nicht auf eine Seite.</summary>
		private const int NewReportDataColumns = 4;

		/// <summary>
		/// Ein neuer Report der gewählten Art mit den Spalten, die seine Daten anbieten, so wie die Steuerelemente sie
		/// zeigen (ohne "__"-, Symbol-, unbenannte und verborgene Spalten):
		/// Listen und PDF-Formulare die ersten als Datenspalten, gruppierte Listen die Gruppenkopf-Spalten (H_/h_) als
		/// Kopfspalten, Detail-Reports zwei Kopfspalten (Symbol und Name) und je Spalte einen Teil,
		/// jeder Abschnitt mit seiner Überschrift. Alle Elemente, Ausgabe in die Vorschau.
		/// </summary>
		public static ReportConfig NewReportConfig(ReportTypes reportType, string reportName, string connectionString)
		{
			ReportConfig config = new ReportConfig(reportType, connectionString) { ReportName = reportName };
			config.HeaderColumns = new List<DataColumnType>();
			config.DataColumns = new List<DataColumnType>();
			config.DataParts = new List<DataPartType>();
			DataTable table = config.ActualReportData.DummyTable;
			foreach (DataColumn column in table.Columns)
			{
				string name = column.ColumnName;
				string shortName = MekmDr2.ShortName(name);
				bool icon = name.EndsWith("Icon") || name.EndsWith("Iconx");
				DataColumnType dataColumn = new DataColumnType(table.TableName, name, "", false);
				if (config.IsDetailedReport && name.StartsWith("H_") && config.HeaderColumns.Count < 2 && icon == (config.HeaderColumns.Count == 0))
				{
					config.HeaderColumns.Add(dataColumn);
					continue;
				}
				if (name.StartsWith("__") || icon || TransReport.Translate(table.TableName, shortName) == "" || ReportGlobals.HideColumns.HideField(table.TableName, shortName))
					continue;
				bool groupHead = name.StartsWith("H_") || name.StartsWith("h_");
				if (config.IsDetailedReport)
				{
					string partID = shortName.Split('_')[0];
					if (config.DataParts.Count == 0 || config.DataParts[config.DataParts.Count - 1].PartID != partID)
						config.DataParts.Add(new DataPartType { ColumnName = "=" + partID, PartID = partID, PartHead = TransReport.Translate(table.TableName, partID) });
					config.DataParts.Add(new DataPartType { ColumnName = name, ColumnHead = TransReport.Translate(table.TableName, shortName), PartID = partID });
				}
				else if (groupHead && config.HasGroupHeader)
					config.HeaderColumns.Add(dataColumn);
				else if (config.DataColumns.Count < NewReportDataColumns)
					config.DataColumns.Add(dataColumn);
			}
			string exportDir = MekmReportUserSettings.ReportUserSettings.LastExportDir;
			if (exportDir == "")
				exportDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			config.PrintConfig = new PrintConfigType
			{
				ConnectionString = connectionString,
				HeadLine = config.Headline,
				FootLine = config.Footline,
				ExportType = PrintConfigType.RptExportType.preview,
				ExportFileName = Path.Combine(exportDir, reportName + ".pdf"),
				PdfTitle = reportName,
				Elements = new List<Guid>()
			};
			// Reports over a time period (the double logins) get the last seven days up to today.
			if (ReportGlobals.GetReportDataTypes(reportType).Contains(ReportDataTypes.TimePeriod))
			{
				config.PrintConfig.HasParams = true;
				config.PrintConfig.Parameters = new List<object> { DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1) };
			}
			return config;
		}
	}
}
