/*
 * Drives the start of the program the way a user would, and round-trips saved report definitions.
 * One test clicks through the main window, the report type chooser and the settings window, and
 * ends with an exported text file. The others save a ReportConfig to XML, reopen it with
 * Program.OpenReportConfig, and compare the result. Message windows are collected and closed by
 * TestReports.Watch, so no dialog blocks a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MekmAes;
using Xunit;

namespace SolleFen.Tests {
	/// <summary>The start: choosing a new report in the main window, and saved report definitions.</summary>
	[Collection("Database")]
	public class StartTests {
		private readonly DatabaseFixture database;

		public StartTests(DatabaseFixture database) {
			this.database = database;
			TestData.Reset(database);
			Program.Setup(database.ConnectionString, null);
		}

		[Fact]
		public void ChosenReportTypeRunsToAnExportFile() {
			TestData.AddModule(database, "Nord");
			// A unique temporary path, so runs never reuse an earlier export.
			string file = Path.Combine(Path.GetTempPath(), "SolleFen-" + Guid.NewGuid().ToString("N") + ".txt");
			using (var main = new frmMain(database.ConnectionString)) {
				main.Show();
				TestReports.Find<Button>(main, button => button.Text == "Module").PerformClick();
				frmSelectNewReportType chooser = Application.OpenForms.OfType<frmSelectNewReportType>().Single();
				DataGridView grid = TestReports.Find<DataGridView>(chooser, control => true);
				// The chooser's grid holds the report type in its fourth cell (index 3). The row
				// for Modules is found by that value.
				int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (ReportTypes)r.Cells[3].Value == ReportTypes.Modules).Index;
				// OnCellMouseDown is protected, so it is invoked through reflection. This
				// simulates a left click on column 2 of that row, which is expected to open
				// frmReportSettings.
				typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(2, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });

				using (frmReportSettings settings = Application.OpenForms.OfType<frmReportSettings>().Single()) {
					// The export type is set to doc. The path box is found by its default text
					// ending in ".pdf" and redirected to the temporary file. An empty list from
					// Watch means the run showed no message.
					TestReports.Find<ComboBox>(settings, control => true).SelectedItem = PrintConfigType.RptExportType.doc;
					TestReports.Find<TextBox>(settings, control => control.Text.EndsWith(".pdf")).Text = file;
					Assert.Empty(TestReports.Watch(TestReports.Find<Button>(settings, button => button.Text == "Ausführen").PerformClick));
				}
			}
			Assert.Contains("Nord", File.ReadAllText(file));
			File.Delete(file);
		}

		[Fact]
		public void SavedDefinitionWithOldColumnNamesRunsTheSameReport() {
			MekmCrypt.K = TestData.K;
			TestData.AddUser(database, 1, "Anna", "Berg", "Lager", TestData.RandomBytes(32));
			TestData.AddUser(database, 2, "Ben", "Kurz", "Büro", TestData.RandomBytes(32));
			ReportConfig config = TestReports.New(database, ReportTypes.Users, PrintConfigType.RptExportType.doc, ".txt");
			// S_LastnameFirstname is given as the column name, and sorting on it uses the flag
			// true. The final assertion shows that sort as descending: "Kurz, Ben" comes before
			// "Berg, Anna".
			config.DataColumns = new List<DataColumnType> { new DataColumnType("Dr2UsersList", "S_LastnameFirstname", "", false) };
			config.SortColumns.Add(new SortColumnType("Dr2UsersList", "S_LastnameFirstname", "", true));
			string definition = Path.Combine(Path.GetTempPath(), "SolleFen-" + Guid.NewGuid().ToString("N") + ".xml");
			config.SaveToFile(definition);

			ReportConfig opened = Program.OpenReportConfig(definition, database.ConnectionString);
			File.Delete(definition);
			// The report is exported from the saved definition and from the reopened one. Their
			// texts must match exactly.
			string first = TestReports.Export(config), again = TestReports.Export(opened);

			Assert.Equal(first, again);
			Assert.True(again.IndexOf("Kurz, Ben") < again.IndexOf("Berg, Anna"), again);
		}

		[Fact]
		public void SavedDefinitionsKeepTheLicenceInForce() {
			string definition = Path.Combine(Path.GetTempPath(), "SolleFen-" + Guid.NewGuid().ToString("N") + ".xml");
			TestReports.New(database, ReportTypes.ModulesWithInvoices, PrintConfigType.RptExportType.doc, ".txt").SaveToFile(definition);
			ReportConfig refused = null;
			// Opening a saved ModulesWithInvoices definition is expected to show exactly one
			// message and return null.
			Assert.Single(TestReports.Watch(() => refused = Program.OpenReportConfig(definition, database.ConnectionString)));
			Assert.Null(refused);

			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.doc, ".txt");
			int columns = config.DataColumns.Count;
			// One finance column is added, along with an alarm sort and a finance filter. After
			// reopening, the column count is back to its original value and the sort and filter
			// lists are empty.
			config.DataColumns.Add(new DataColumnType("Dr2ModulesList", "m_Finance_MonthlyRate", "", false));
			config.SortColumns.Add(new SortColumnType("Dr2ModulesList", "m_Alarm_UvvNext", "", false));
			config.FilterColumns.Add(new FilterColumnType("Dr2ModulesList", "m_Finance_MonthlyRate", "1", false, ctrlFilter.FilterAndOr.and, ctrlFilter.FilterMode.Equal));
			config.SaveToFile(definition);
			ReportConfig opened = Program.OpenReportConfig(definition, database.ConnectionString);
			File.Delete(definition);

			Assert.Equal(columns, opened.DataColumns.Count);
			Assert.Empty(opened.SortColumns);
			Assert.Empty(opened.FilterColumns);
		}
	}
}
