using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MEKM3;

namespace SolleFen.Tests {
	/// <summary>Runs reports as the report settings window does, and the rows tests put in.</summary>
	public static class TestReports {
		/// <summary>
		/// A new report of the type, made as the start makes it, exporting to a new file of the extension.
		/// </summary>
		public static ReportConfig New(DatabaseFixture database, ReportTypes reportType, PrintConfigType.RptExportType exportType, string extension) {
			Program.Setup(database.ConnectionString, null);
			ReportConfig config = frmReportSettings.NewReportConfig(reportType, reportType.ToString(), database.ConnectionString);
			config.SortColumns = new List<SortColumnType>();
			config.FilterColumns = new List<FilterColumnType>();
			config.PrintConfig.ExportType = exportType;
			config.PrintConfig.ExportFileName = Path.Combine(Path.GetTempPath(), "SolleFen-" + Guid.NewGuid().ToString("N") + extension);
			return config;
		}

		/// <summary>Runs the report form as a task (no file is opened) and returns the texts of the message windows it showed.</summary>
		public static List<string> Run(ReportConfig config) {
			config.TaskID = Guid.NewGuid();
			return Watch(() => {
				using (frmRpt form = frmReportSettings.CreateReportForm(config, 0, 0))
					form.ShowDialog();
			});
		}

		/// <summary>
		/// Does what a user does, closing each message window it opens, and returns their texts. The report forms
		/// read their layout files next to the program (Application.StartupPath), which in a test run is the test
		/// host's folder: they are put there meanwhile.
		/// </summary>
		public static List<string> Watch(Action action) {
			var layouts = new List<string>();
			foreach (string layout in new[] { "dynamic.lst", Path.Combine("SpecialReports", "WrittenAssignment_EN.lst") }) {
				string target = Path.Combine(Application.StartupPath, layout);
				if (File.Exists(target))
					continue;
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, layout), target);
				layouts.Add(target);
			}
			var messages = new List<string>();
			try {
				using (var timer = new Timer { Interval = 100 }) {
					timer.Tick += (sender, e) => {
						foreach (frmInfoBox box in Application.OpenForms.OfType<frmInfoBox>().ToList()) {
							messages.Add(box.Controls[1].Text);
							box.Close();
						}
					};
					timer.Start();
					action();
				}
			} finally {
				layouts.ForEach(File.Delete);
			}
			return messages;
		}

		/// <summary>The first control of the type below root that matches.</summary>
		public static T Find<T>(Control root, Func<T, bool> match) where T : Control {
			foreach (Control control in root.Controls) {
				if (control is T found && match(found))
					return found;
				T inside = Find(control, match);
				if (inside != null)
					return inside;
			}
			return null;
		}

		/// <summary>Runs the report and returns the exported file's text.</summary>
		public static string Export(ReportConfig config) {
			List<string> messages = Run(config);
			Xunit.Assert.True(messages.Count == 0, string.Join("\n", messages));
			try {
				return File.ReadAllText(config.PrintConfig.ExportFileName);
			} finally {
				File.Delete(config.PrintConfig.ExportFileName);
			}
		}
	}
}
