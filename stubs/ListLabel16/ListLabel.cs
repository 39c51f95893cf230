// Stand-in for combit List & Label 16 (combit.ListLabel16): prints a project file's texts and table cells for
// the bound rows as plain lines, into a preview control, a PDF (PDFsharp), RTF, HTML, XLSX (ClosedXML) or text file. Not a report engine.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using combit.ListLabel16.Dom;

namespace combit.ListLabel16 {
	// Both spellings the code uses (constant style and friendly names) are members of the same enums.
	public enum LlProject { LL_PROJECT_LIST = 1, List = LL_PROJECT_LIST }

	[Flags]
	public enum LlPrintMode {
		LL_PRINTMODE_DEFAULT = 0,
		LL_PRINTMODE_PREVIEW_MODAL = 1,
		LL_PRINTMODE_FILE_DEST_EXPORT = 2,
		Export = LL_PRINTMODE_FILE_DEST_EXPORT,
		LL_PRINTMODE_FILE_DEST_SHOW_PREVIEW = 4
	}

	/// <summary>The progress box to show while printing; the stand-in shows none.</summary>
	public enum LlBoxType { LL_BOX_TYPE_NONE, LL_BOX_TYPE_CALC, StandardWait }

	public enum LlExportOption {
		LL_EXPRTOPTION_FILENAME = 1,
		ExportFile = LL_EXPRTOPTION_FILENAME,
		LL_EXPRTOPTION_DIRECTORY = 2,
		ExportPath = LL_EXPRTOPTION_DIRECTORY,
		LL_EXPRTOPTION_TARGET = 3,
		ExportTarget = LL_EXPRTOPTION_TARGET,
		LL_EXPRTOPTION_SHOW_EXPORT_FILE = 4,
		ExportShowResult = LL_EXPRTOPTION_SHOW_EXPORT_FILE,
		ExportQuiet = 5,
		LL_EXPRTOPTION_OVERWRITE = 6,
		LL_EXPRTOPTION_PDF_PRODUCER = 7,
		LL_EXPRTOPTION_PDF_TITLE = 8,
		LL_EXPRTOPTION_PASSWORD = 9,
		LL_EXPRTOPTION_XLS_COLTRANSLATE = 10,
		LL_EXPRTOPTION_FORMULACONVERSION = 11
	}

	/// <summary>LL_FOS_TEXT is the type a field has until the AutoDefineField handler changes it.</summary>
	public enum LlFieldType { LL_FOS_TEXT, LL_FOS_IMAGE_MAP }

	public class ListLabelException : Exception {
		public ListLabelException(string message) : base(message) { }
	}

	public class AutoDefineElementEventArgs : EventArgs {
		internal AutoDefineElementEventArgs(string name, object value, bool isDesignMode) {
			Name = name;
			Value = value;
			IsDesignMode = isDesignMode;
		}

		/// <summary>"Table.Column".</summary>
		public string Name { get; }
		/// <summary>The row's value; the handler may replace it (a string, an Image, …).</summary>
		public object Value { get; set; }
		public LlFieldType FieldType { get; set; }
		/// <summary>True when the field is defined for Design (its value is the first row's).</summary>
		public bool IsDesignMode { get; }
	}

	public delegate void AutoDefineElementHandler(object sender, AutoDefineElementEventArgs e);

	public class NotifyProgressEventArgs : EventArgs {
		internal NotifyProgressEventArgs(int percentage) { Percentage = percentage; }

		/// <summary>The share of the bound rows printed so far, 0 to 100.</summary>
		public int Percentage { get; }
	}

	public delegate void NotifyProgressHandler(object sender, NotifyProgressEventArgs e);

	/// <summary>The options of the next export; the stand-in reads the file name, directory, target, PDF title and producer, and whether to show the result.</summary>
	public class ExportOptionCollection {
		readonly Dictionary<LlExportOption, string> options = new Dictionary<LlExportOption, string>();

		public void Add(LlExportOption option, string value) { options[option] = value; }

		public void Clear() { options.Clear(); }

		internal string this[LlExportOption option] { get { return options.TryGetValue(option, out string value) ? value : null; } }
	}

	public class ListLabel {
		DataTable data;

		/// <summary>Kept as set; it checks and unlocks nothing.</summary>
		public string LicensingInfo { get; set; }
		/// <summary>The project Design shows.</summary>
		public string AutoProjectFile { get; set; }
		/// <summary>When false, Design needs AutoProjectFile to hold a project.</summary>
		public bool AutoFileAlsoNew { get; set; }
		public bool AutoDesignerPreview { get; set; }
		public LlPrintMode AutoDestination { get; set; }
		public bool AutoShowSelectFile { get; set; }
		public LlProject AutoProjectType { get; set; }
		public ExportOptionCollection ExportOptions { get; } = new ExportOptionCollection();
		/// <summary>Where a print that is not an export shows its lines.</summary>
		public ListLabelPreviewControl PreviewControl { get; set; }

		/// <summary>Raised for each field the project uses, for each bound row, before the row is printed.</summary>
		public event AutoDefineElementHandler AutoDefineField;
		public event NotifyProgressHandler NotifyProgress;

		/// <summary>The rows to print, in the order and with the filter of the table's DefaultView.</summary>
		public void SetDataBinding(DataTable table) { data = table; }

		/// <summary>
		/// Prints the project for the bound rows: with LL_PRINTMODE_FILE_DEST_EXPORT (Export) to the file the
		/// export options name, as PDF, RTF, HTML or XLSX (target "XLS") by the target and as plain text for any other; otherwise
		/// into PreviewControl. The box type, dialog and print options are not shown.
		/// </summary>
		public void Print(LlProject projectType, string projectFile, bool showFileSelect, LlPrintMode printMode, LlBoxType boxType,
				string dialogTitle, bool showPrintOptions, string tempPath) {
			ReportLayout report = new ReportLayout(ProjectList.Load(projectFile, true), data, DefineField,
				percentage => NotifyProgress?.Invoke(this, new NotifyProgressEventArgs(percentage)));
			if ((printMode & LlPrintMode.LL_PRINTMODE_FILE_DEST_EXPORT) == 0) {
				if (PreviewControl == null) throw new ListLabelException("No preview control is set");
				PreviewControl.ShowReport(report);
				return;
			}
			string fileName = ExportOptions[LlExportOption.LL_EXPRTOPTION_FILENAME];
			if (string.IsNullOrEmpty(fileName)) throw new ListLabelException("No export file name is set");
			string path = Path.Combine(ExportOptions[LlExportOption.LL_EXPRTOPTION_DIRECTORY] ?? "", fileName);
			switch ((ExportOptions[LlExportOption.LL_EXPRTOPTION_TARGET] ?? "").ToUpperInvariant()) {
				case "PDF": report.WritePdf(path, ExportOptions[LlExportOption.LL_EXPRTOPTION_PDF_TITLE] ?? dialogTitle, ExportOptions[LlExportOption.LL_EXPRTOPTION_PDF_PRODUCER]); break;
				case "RTF": report.WriteRtf(path); break;
				case "HTML": report.WriteHtml(path, dialogTitle); break;
				case "XLS": report.WriteXlsx(path); break;
				default: File.WriteAllLines(path, report.TextLines()); break;
			}
			if (ExportOptions[LlExportOption.LL_EXPRTOPTION_SHOW_EXPORT_FILE] == "1") {
				// Opened with the program the desktop associates with it; without one the file stays unopened.
				try { Process.Start(path); } catch (System.ComponentModel.Win32Exception) { }
			}
		}

		/// <summary>Shows AutoProjectFile's project and the bound fields as AutoDefineField defines them in design mode, in a plain window.</summary>
		public void Design() {
			XElement project = ProjectList.Load(AutoProjectFile, !AutoFileAlsoNew) ?? new XElement("Project");
			List<string> lines = project.ToString().Split('\n').Select(line => line.TrimEnd('\r')).ToList();
			lines.Add("");
			lines.Add("Fields:");
			if (data != null) {
				foreach (DataColumn column in data.Columns) {
					AutoDefineElementEventArgs field = new AutoDefineElementEventArgs(data.TableName + "." + column.ColumnName,
						data.Rows.Count > 0 ? data.Rows[0][column] : DBNull.Value, true);
					AutoDefineField?.Invoke(this, field);
					lines.Add(field.Name + " (" + field.FieldType + "): " + field.Value);
				}
			}
			using (Form form = new Form { Text = "Design - " + Path.GetFileName(AutoProjectFile), Width = 900, Height = 700 }) {
				TextBox text = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Lines = lines.ToArray() };
				form.Controls.Add(text);
				form.Shown += (sender, e) => text.Select(0, 0);
				form.ShowDialog();
			}
		}

		object DefineField(string name, object value) {
			AutoDefineElementEventArgs field = new AutoDefineElementEventArgs(name, value, false);
			AutoDefineField?.Invoke(this, field);
			return field.Value;
		}
	}
}
