/*
 * Drives the report settings window (frmReportSettings) the way a user would, through its named
 * grids, trees and buttons, and then checks that the report built from the changed config shows
 * the effect. Each test builds a config with TestReports.New, opens the window on it, changes
 * controls, and calls ApplySettings before the window is disposed. It then exports or runs the
 * report, or inspects the config itself. Double-clicks and drag events are raised through
 * reflection on the protected WinForms handlers, since the tests have no real mouse. Every test
 * starts from the reset database holding three modules.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MEKM3;
using PdfSharp.Pdf.IO;
using Xunit;

namespace SolleFen.Tests {
	/// <summary>The settings controls, used as the report settings window hosts them, change the report that runs.</summary>
	[Collection("Database")]
	public class ControlTests {
		private readonly DatabaseFixture database;

		/// <summary>
		/// xUnit builds a new instance for each test, so the data is reset and the three modules
		/// are added again before every test.
		/// </summary>
		public ControlTests(DatabaseFixture database) {
			this.database = database;
			TestData.Reset(database);
			foreach (string name in new[] { "Nord", "Ost", "Süd" })
				TestData.AddModule(database, name);
		}

		/// <summary>
		/// Looks up a control anywhere under root by its designer Name, through TestReports.Find.
		/// </summary>
		private static T Control<T>(Control root, string name) where T : Control {
			return TestReports.Find<T>(root, control => control.Name == name);
		}

		/// <summary>A double-click on the tree node of the column, as the user adds it.</summary>
		private static void DoubleClick(TreeView tree, string column) {
			// Nodes.Find searches the whole tree by node key, and Single fails the test unless
			// exactly one node has that column key.
			TreeNode node = tree.Nodes.Find(column, true).Single();
			// Calls the protected handler so the tree's NodeMouseDoubleClick subscribers run as
			// for a real two-click left-button event on that node.
			typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
		}

		/// <summary>
		/// Returns the zero-based index of the first line containing value, or -1 if no line
		/// contains it.
		/// </summary>
		private static int Line(string text, string value) {
			return text.Split('\n').ToList().FindIndex(line => line.Contains(value));
		}

		[Fact]
		public void SortSetInCtrlSortOrdersTheReport() {
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.doc, ".txt");
			// With no sort columns set, the window is expected to offer exactly one default sort
			// row, S_Modul_Name, which the next assertion checks.
			config.SortColumns = null;
			using (var settings = new frmReportSettings(config)) {
				DataGridView sorted = Control<DataGridView>(settings, "dgvSorted");
				Assert.Equal("S_Modul_Name", sorted.Rows.Cast<DataGridViewRow>().Single().Cells["colSortedColumnName"].Value);
				sorted.Rows[0].Cells["colDescending"].Value = true;
				// Writes the grid state back into config; the export below reads only config.
				settings.ApplySettings();
			}

			string text = TestReports.Export(config);
			// Descending by name puts Süd before Ost before Nord (S > O > N); the export text is
			// passed as the message for a failing run.
			Assert.True(Line(text, "Süd") < Line(text, "Ost") && Line(text, "Ost") < Line(text, "Nord"), text);
		}

		[Fact]
		public void FilterSetInCtrlFilterLeavesOnlyMatchingRows() {
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.doc, ".txt");
			using (var settings = new frmReportSettings(config)) {
				// Double-clicking the column adds it to the filter grid as row 0, whose value is
				// set next.
				DoubleClick(Control<TreeView>(settings, "tvNotFiltered"), "S_Modul_Name");
				Control<DataGridView>(settings, "dgvFiltered").Rows[0].Cells["colFilterValue"].Value = "Ost";
				settings.ApplySettings();
			}

			string text = TestReports.Export(config);
			Assert.Contains("Ost", text);
			Assert.DoesNotContain("Nord", text);
			Assert.DoesNotContain("Süd", text);
		}

		[Fact]
		public void NumberFilterSetInCtrlFilterLeavesOnlyMatchingRows() {
			// This setting is inserted before the config is built; all modules get crash value 3
			// and only Ost gets 5, so filtering on 5 should keep Ost alone.
			database.Execute("INSERT INTO DxDatabaseSettings (Name, Value) VALUES ('IndividualCrashThreaholds', '1')");
			database.Execute("UPDATE Dr3ModulesList SET m_CrashValues_CrashValue1 = 3");
			database.Execute("UPDATE Dr3ModulesList SET m_CrashValues_CrashValue1 = 5 WHERE M_Modul_Name = N'Ost'");
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.doc, ".txt");
			using (var settings = new frmReportSettings(config)) {
				DoubleClick(Control<TreeView>(settings, "tvNotFiltered"), "CrashValues_CrashValue1");
				// A decimal is given so the filter compares a number, not text.
				Control<DataGridView>(settings, "dgvFiltered").Rows[0].Cells["colFilterValue"].Value = 5m;
				settings.ApplySettings();
			}

			string text = TestReports.Export(config);
			Assert.Contains("Ost", text);
			Assert.DoesNotContain("Nord", text);
		}

		[Fact]
		public void UpButtonClickedMovesTheSelectedSortColumn() {
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.doc, ".txt");
			config.SortColumns.Add(new SortColumnType("Dr2ModulesList", "S_Modul_Name", "", false));
			config.SortColumns.Add(new SortColumnType("Dr2ModulesList", "ServicePartner_Name", "", false));
			using (var settings = new frmReportSettings(config)) {
				// The window is shown and the sort tab selected so the grid and button can take
				// focus; DoEvents lets the focus and selection changes be handled before the
				// click.
				settings.Show();
				// The predicate matches any control, so this takes the first TabControl found.
				TestReports.Find<TabControl>(settings, control => true).SelectedIndex = 1;
				DataGridView sorted = Control<DataGridView>(settings, "dgvSorted");
				Button up = Control<Button>(settings, "btnUp");
				sorted.Focus();
				sorted.ClearSelection();
				// Row 1 is ServicePartner_Name; after moving it up, the expected order is
				// ServicePartner_Name, S_Modul_Name.
				sorted.Rows[1].Selected = true;
				Application.DoEvents();
				up.Focus();
				Application.DoEvents();
				up.PerformClick();
				settings.ApplySettings();
			}

			Assert.Equal(new[] { "ServicePartner_Name", "S_Modul_Name" }, config.SortColumns.Select(column => column.ColumnName));
		}

		[Fact]
		public void LayoutChangeReachesThePrintedProject() {
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.pdf, ".pdf");
			// Only the radio button is set and ApplySettings is not called, so the test shows that
			// the layout change reaches config directly.
			using (var settings = new frmReportSettings(config))
				Control<ctrlPictureRadioButton>(settings, "optOrderLandscape").Checked = true;

			// Run must return an empty result; a landscape first page then has width greater than
			// height.
			Assert.Empty(TestReports.Run(config));
			using (var pdf = PdfReader.Open(config.PrintConfig.ExportFileName, PdfDocumentOpenMode.Import))
				Assert.True(pdf.Pages[0].Width > pdf.Pages[0].Height);
			File.Delete(config.PrintConfig.ExportFileName);
		}

		[Fact]
		public void PdfFieldMappedInCtrlSelectPdfColumnsIsFilled() {
			ReportConfig config = TestReports.New(database, ReportTypes.ModulesPdfForm, PrintConfigType.RptExportType.pdf, ".pdf");
			config.PdfFormTemplate = TestData.PdfForm("Fahrzeug");
			using (var settings = new frmReportSettings(config)) {
				// Row 0 is the template's only field, Fahrzeug; the double-click maps S_Modul_Name
				// onto it.
				Control<DataGridView>(settings, "dgvSelected").Rows[0].Selected = true;
				DoubleClick(Control<TreeView>(settings, "tvNotSelected"), "S_Modul_Name");
				settings.ApplySettings();
			}

			Assert.Empty(TestReports.Run(config));
			string text = TestData.PdfText(config.PrintConfig.ExportFileName);
			File.Delete(config.PrintConfig.ExportFileName);
			// Pages are split on form feeds, trimmed, blank ones dropped and sorted, so each
			// module's name must fill exactly one page, in any order.
			Assert.Equal(new[] { "Nord", "Ost", "Süd" }, text.Split('\f').Select(page => page.Trim()).Where(page => page != "").OrderBy(page => page));
		}

		[Fact]
		public void FirstFieldDraggedOntoTheEmptyFilterGridIsMarkedWithoutError() {
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.doc, ".txt");
			using (var settings = new frmReportSettings(config)) {
				DataGridView filtered = Control<DataGridView>(settings, "dgvFiltered");
				Assert.Equal(0, filtered.Rows.Count);
				// Raises a drag-over with empty data on an empty grid; the test passes as long as
				// the handler throws nothing.
				typeof(Control).GetMethod("OnDragOver", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(filtered, new object[] { new DragEventArgs(new DataObject(), 0, 10, 10, DragDropEffects.Move, DragDropEffects.None) });
			}
		}

		[Fact]
		public void OldColumnNamesOfSortAndFilterAreSavedRenamedAndAClearedValueAsEmptyText() {
			TestData.AddUser(database, 1, "Anna", "Berg");
			ReportConfig config = TestReports.New(database, ReportTypes.Users, PrintConfigType.RptExportType.doc, ".txt");
			config.SortColumns.Add(new SortColumnType("Dr2UsersList", "S_LastnameFirstname", "", false));
			// Uses the old column name S_LastnameFirstname in both sort and filter; ApplySettings
			// is expected to rename both and turn the cleared DBNull value into "".
			config.FilterColumns.Add(new FilterColumnType("Dr2UsersList", "S_LastnameFirstname", "Berg, Anna", false, ctrlFilter.FilterAndOr.and, ctrlFilter.FilterMode.Equal));
			using (var settings = new frmReportSettings(config)) {
				Control<DataGridView>(settings, "dgvFiltered").Rows[0].Cells["colFilterValue"].Value = DBNull.Value;
				settings.ApplySettings();
			}

			Assert.Equal("S_User_LastnameFirstname", config.SortColumns.Single().ColumnName);
			Assert.Equal("S_User_LastnameFirstname", config.FilterColumns.Single().ColumnName);
			Assert.Equal("", config.FilterColumns.Single().Value);
			string definition = Path.Combine(Path.GetTempPath(), "SolleFen-" + Guid.NewGuid().ToString("N") + ".xml");
			// Saving must succeed with the renamed columns and the empty value; the file is only
			// written and removed.
			config.SaveToFile(definition);
			File.Delete(definition);
		}

		[Fact]
		public void AssigningTheLastButOneOfTheFullyMappedPdfFieldsMovesOnToTheLast() {
			ReportConfig config = TestReports.New(database, ReportTypes.ModulesPdfForm, PrintConfigType.RptExportType.pdf, ".pdf");
			config.PdfFormTemplate = TestData.PdfForm("A", "B", "C");
			// Maps every template field A, B, C to a data column, so no field is left unassigned.
			config.DataColumns = new[] { "A", "B", "C" }.Select(field => new DataColumnType("Dr2ModulesList", "#" + field, field, false)).ToList();
			using (var settings = new frmReportSettings(config)) {
				DataGridView selected = Control<DataGridView>(settings, "dgvSelected");
				selected.ClearSelection();
				selected.Rows[1].Selected = true;
				DoubleClick(Control<TreeView>(settings, "tvNotSelected"), "S_Modul_Name");
				// Assigning to row 1 (B) moves the selection to row 2 (C), the last field.
				Assert.Equal(2, selected.SelectedRows.Cast<DataGridViewRow>().Single().Index);
			}
		}
	}
}
