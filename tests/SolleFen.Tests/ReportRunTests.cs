/*
 * Integration tests that build report configurations against a shared database, run or export
 * them, and check the text, PDF, RTF, HTML or workbook output. Each test starts from data reset in
 * the constructor and adds modules and users through TestData. It then adjusts columns, sorting,
 * filters or extra data on a config from TestReports.New and inspects the result. Files written by
 * TestReports.Run are read back and then deleted. Row order is checked by comparing line indexes
 * from the Line helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using MekmAes;
using MekmTranslator;
using Xunit;

namespace SolleFen.Tests {
	/// <summary>Each report form runs from a report definition to its result.</summary>
	[Collection("Database")]
	public class ReportRunTests {
		/// <summary>
		/// Shared through the xUnit "Database" collection, so tests using it do not run in parallel
		/// with each other.
		/// </summary>
		private readonly DatabaseFixture database;

		/// <summary>
		/// xUnit creates a new instance for each test, so Reset runs before every test and each one
		/// starts from the same data.
		/// </summary>
		public ReportRunTests(DatabaseFixture database) {
			this.database = database;
			TestData.Reset(database);
		}

		/// <summary>
		/// Returns the index of the first line containing value, or -1 when no line does; callers
		/// compare these indexes to check order.
		/// </summary>
		private static int Line(string text, string value) {
			return text.Split('\n').ToList().FindIndex(line => line.Contains(value));
		}

		[Fact]
		public void ListExportsTheChosenColumnsSortedAndFiltered() {
			foreach (string name in new[] { "Nord", "Ost", "Süd", "West" })
				TestData.AddModule(database, name);
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.doc, ".txt");
			// Keeps only the module name column, so the ServicePartner check below shows that the
			// other columns were dropped.
			config.DataColumns = config.DataColumns.Where(column => column.ColumnName == "S_Modul_Name").ToList();
			// The true flag is expected to sort descending: West, Süd, Ost, Nord, and the filter
			// below then removes Ost.
			config.SortColumns.Add(new SortColumnType("Dr2ModulesList", "S_Modul_Name", "", true));
			// NotEqual on "Ost" removes that row, leaving West, Süd, Nord in that order.
			config.FilterColumns.Add(new FilterColumnType("Dr2ModulesList", "S_Modul_Name", "Ost", false, ctrlFilter.FilterAndOr.and, ctrlFilter.FilterMode.NotEqual));

			string text = TestReports.Export(config);

			Assert.DoesNotContain("Ost", text);
			Assert.DoesNotContain("ServicePartner", text);
			Assert.True(Line(text, "West") < Line(text, "Süd") && Line(text, "Süd") < Line(text, "Nord"), text);
		}

		[Fact]
		public void CrashProfileListShowsFlashTimesAndPlainNumbersOfProfilesTheDatabaseTakes() {
			const string profile = "INSERT INTO Dr2Profiles (ProfileID, Icon, Name, ProfileType, Description, IsValid, CreationTime, LastChangeTime, " +
				"UseR2, R2ActiveFlash, R2ActiveRelais, DM_T2, DM_T3, UseR3, CrashCV1, DM_T7) VALUES (@ID, @ID, N'Crash', 24, N'', 1, @Now, @Now, 1, 1, 1, 42, @DM3, 1, 3, 5)";
			// The same insert with a null @DM3 must be rejected by the database, while 0 for DM_T3
			// is accepted on the next line.
			Assert.Throws<System.Data.SqlClient.SqlException>(() => database.Execute(profile, ("@ID", Guid.NewGuid()), ("@Now", DateTime.UtcNow), ("@DM3", null)));
			database.Execute(profile, ("@ID", Guid.NewGuid()), ("@Now", DateTime.UtcNow), ("@DM3", 0));
			ReportConfig config = TestReports.New(database, ReportTypes.CrashProfiles, PrintConfigType.RptExportType.doc, ".txt");
			config.DataColumns = new List<DataColumnType> {
				new DataColumnType("Dr2CrashProfilesList", "ProfileConfigR2_R2DM2OffAfterFlash_R", "DM2", false),
				new DataColumnType("Dr2CrashProfilesList", "ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2", "CV1", false) };

			string text = TestReports.Export(config);

			// 42 is the inserted DM_T2 value; it must appear as a bare number at the start of a
			// row, followed by a tab.
			Assert.Contains("\n42\t", text);
			// The CV1 column is expected as the translated flash text, formatted with 5 seconds,
			// one of the inserted values.
			Assert.Contains(string.Format(CommonTranslations.FlashForXSecondsShort, 5), text);
		}

		[Fact]
		public void GroupedListShowsEachGroupWithItsRowsAndTheNoDataText() {
			// Set before adding users, because AddUser is given random byte data here.
			MekmCrypt.K = TestData.K;
			Guid north = TestData.AddModule(database, "Nord"), south = TestData.AddModule(database, "Süd");
			Guid anna = TestData.AddUser(database, 1, "Anna", "Berg", "Lager", TestData.RandomBytes(32));
			TestData.AddUser(database, 2, "Ben", "Kurz", "Büro", TestData.RandomBytes(32));
			TestData.Link(database, north, anna);
			// Anna gets both modules and Ben gets none, so Ben's group must show the no-data text.
			TestData.Link(database, south, anna);
			ReportConfig config = TestReports.New(database, ReportTypes.UsersWithModules, PrintConfigType.RptExportType.doc, ".txt");
			config.SortColumns.Add(new SortColumnType("Dr2UsersWithModules", "H_User_FirstnameLastname", "", false));

			string text = TestReports.Export(config);

			int anna_ = Line(text, "Anna Berg"), ben = Line(text, "Ben Kurz");
			// The anna_ >= 0 check guards against Line returning -1. Anna's heading must come
			// before her module rows, and those rows before Ben's heading.
			Assert.True(anna_ >= 0 && anna_ < Line(text, "Nord") && anna_ < Line(text, "Süd") && Line(text, "Süd") < ben, text);
			// Ben has no linked modules, so the no-data text must follow his heading.
			Assert.True(Line(text, MekmReportCommonTranslations.NoModulesAssigned) > ben, text);
		}

		[Fact]
		public void DetailedReportShowsEachPartWithItsValues() {
			MekmCrypt.K = TestData.K;
			TestData.AddUser(database, 1, "Anna", "Berg", "Lager", TestData.RandomBytes(32));
			TestData.AddUser(database, 2, "Ben", "Kurz", "Büro", TestData.RandomBytes(32));
			ReportConfig config = TestReports.New(database, ReportTypes.UsersDetailed, PrintConfigType.RptExportType.doc, ".txt");

			string text = TestReports.Export(config);

			// Splits the export at Ben's record ("Kurz, Ben") into Anna's part and Ben's part.
			// Substring throws if that text is missing.
			string[] objects = { text.Substring(0, text.IndexOf("Kurz, Ben")), text.Substring(text.IndexOf("Kurz, Ben")) };
			// Each headline part must stand as its own line in both records.
			foreach (DataPartType part in config.DataParts.Where(part => part.IsHeadline))
				Assert.All(objects, sheet => Assert.Contains("\n" + part.PartHead + "\n", sheet));
			Assert.Contains(CommonTranslations.Department + ": \tLager", objects[0]);
			Assert.Contains("Anna Berg", objects[0]);
		}

		[Fact]
		public void PdfFormFillsTheTemplateOncePerRecordKeepingItsFields() {
			TestData.AddModule(database, "Nord");
			TestData.AddModule(database, "Süd");
			ReportConfig config = TestReports.New(database, ReportTypes.ModulesPdfForm, PrintConfigType.RptExportType.pdf, ".pdf");
			config.PdfFormTemplate = TestData.PdfForm("Fahrzeug", "Hinweis", "Datum", "US");
			config.PdfFormMode = 2;
			// The column beginning with "#" is expected to be written as literal text, checked
			// below as "Bitte prüfen" on every page.
			config.DataColumns = new List<DataColumnType> {
				new DataColumnType("Dr2ModulesList", "S_Modul_Name", "Fahrzeug", false),
				new DataColumnType("Dr2ModulesList", "#Bitte prüfen", "Hinweis", false),
				new DataColumnType("Dr2ModulesList", "ActualDate_DDMMYYYY", "Datum", false),
				new DataColumnType("Dr2ModulesList", "ActualDate_MMDDYYYY", "US", false) };

			// In de-DE the "/" date separator becomes ".". Running under that culture shows that
			// the MMDDYYYY field still gets slashes, matching the invariant format checked below.
			// The old culture is restored afterwards.
			var culture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try {
				// An empty result from Run is what every successful run here asserts.
				Assert.Empty(TestReports.Run(config));
			} finally {
				System.Globalization.CultureInfo.DefaultThreadCurrentCulture = culture;
			}
			// The text is read before the file is deleted.
			string text = TestData.PdfText(config.PrintConfig.ExportFileName);
			using (var pdf = PdfSharp.Pdf.IO.PdfReader.Open(config.PrintConfig.ExportFileName, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
				Assert.Equal(8, Enumerable.Range(0, pdf.AcroForm.Fields.Count).Select(i => pdf.AcroForm.Fields[i].Name).Distinct().Count());
			File.Delete(config.PrintConfig.ExportFileName);

			// Pages are separated by form feeds; blank pages are dropped before counting.
			string[] pages = text.Split('\f').Where(page => page.Trim() != "").ToArray();
			Assert.Equal(2, pages.Length);
			Assert.Contains("Nord", pages[0]);
			Assert.Contains("Süd", pages[1]);
			Assert.All(pages, page => Assert.Contains("Bitte prüfen", page));
			Assert.All(pages, page => Assert.Contains(DateTime.Now.ToString("dd.MM.yyyy"), page));
			Assert.All(pages, page => Assert.Contains(DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), page));

			// An Equal filter on "Süd" leaves one record, so the output must be a single page.
			config.FilterColumns.Add(new FilterColumnType("Dr2ModulesList", "S_Modul_Name", "Süd", false, ctrlFilter.FilterAndOr.and, ctrlFilter.FilterMode.Equal));
			Assert.Empty(TestReports.Run(config));
			pages = TestData.PdfText(config.PrintConfig.ExportFileName).Split('\f').Where(page => page.Trim() != "").ToArray();
			File.Delete(config.PrintConfig.ExportFileName);
			Assert.Contains("Süd", Assert.Single(pages));

			// A TrueType font that fits the text keeps room for the icon left of it.
			database.Execute("UPDATE Dr3ModulesList SET M_Modul_Icon = @Icon", ("@Icon", Guid.NewGuid()));
			// "/BaseFont /Tahoma   " has the same 20 characters as "/BaseFont /Helvetica", so the
			// byte length and offsets in the template stay unchanged.
			config.PdfFormTemplate = System.Text.Encoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(TestData.PdfForm("Fahrzeug")).Replace("/BaseFont /Helvetica", "/BaseFont /Tahoma   "));
			config.DataColumns = new List<DataColumnType> { new DataColumnType("Dr2ModulesList", "S_Modul_Icon", "Fahrzeug", false) };
			Assert.Empty(TestReports.Run(config));
			using (var pdf = PdfSharp.Pdf.IO.PdfReader.Open(config.PrintConfig.ExportFileName, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
				Assert.True(pdf.AcroForm.Fields[0].Elements.GetRectangle("/Rect").X1 > 50);
			File.Delete(config.PrintConfig.ExportFileName);
		}

		[Fact]
		public void LetterGivesEachUserAPageWithTheTextsOfItsExtraDataAroundTheVehicles() {
			// Modules carry maker and model, which the letter prints as "Jungheinrich EFG 216" and
			// "Linde E20".
			Guid north = TestData.AddModule(database, "Nord", "Jungheinrich", "EFG 216"), south = TestData.AddModule(database, "Süd", "Linde", "E20");
			Guid anna = TestData.AddUser(database, 1, "Anna", "Berg"), ben = TestData.AddUser(database, 2, "Ben", "Kurz");
			TestData.Link(database, north, anna);
			TestData.Link(database, south, anna);
			// Anna gets both vehicles and Ben only Süd, so pages differ in their vehicle lists.
			TestData.Link(database, south, ben);
			ReportConfig config = TestReports.New(database, ReportTypes.WrittenAssignment, PrintConfigType.RptExportType.pdf, ".pdf");
			config.ExtraData["Company"] = "Muster GmbH";
			config.ExtraData["Paragraph1"] = "Sie dürfen fahren:";
			config.ExtraData["Paragraph2"] = "Gezeichnet, die Leitung";

			Assert.Empty(TestReports.Run(config));
			string[] pages = TestData.PdfText(config.PrintConfig.ExportFileName).Split('\f').Where(page => page.Trim() != "").ToArray();
			File.Delete(config.PrintConfig.ExportFileName);

			// One page per user: two users give two pages.
			Assert.Equal(2, pages.Length);
			Assert.All(pages, page => Assert.Contains("Muster GmbH", page));
			// Each paragraph must appear exactly once per page, as a whole line.
			Assert.All(pages, page => Assert.Single(page.Split('\n'), line => line == "Sie dürfen fahren:"));
			Assert.All(pages, page => Assert.Single(page.Split('\n'), line => line == "Gezeichnet, die Leitung"));
			// Paragraph1 must come before the first vehicle, and the last vehicle before
			// Paragraph2.
			Assert.True(Line(pages[0], "Sie dürfen fahren:") < Line(pages[0], "Jungheinrich EFG 216") && Line(pages[0], "Linde E20") < Line(pages[0], "Gezeichnet, die Leitung"), pages[0]);
			// Ben is linked only to Süd, so the Nord vehicle must not appear on his page.
			Assert.DoesNotContain("Jungheinrich", pages[1]);
			// The letter is expected to carry no current date.
			Assert.All(pages, page => Assert.DoesNotContain(DateTime.Now.ToShortDateString(), page));
		}

		[Fact]
		public void ExportsOfTheRendererAreOfTheirFormatAndHoldTheRows() {
			MekmCrypt.K = TestData.K;
			Guid north = TestData.AddModule(database, "Nord"), south = TestData.AddModule(database, "Süd");
			Guid anna = TestData.AddUser(database, 1, "Anna", "Berg", "Lager", TestData.RandomBytes(32));
			TestData.Link(database, north, anna);
			TestData.Link(database, south, anna);
			var files = new Dictionary<string, string>();
			foreach (string extension in new[] { ".rtf", ".html", ".xlsx" }) {
				// The xlsx file uses the xls export type, while RTF and HTML both use the doc
				// type.
				ReportConfig config = TestReports.New(database, ReportTypes.UsersWithModules, extension == ".xlsx" ? PrintConfigType.RptExportType.xls : PrintConfigType.RptExportType.doc, extension);
				Assert.Empty(TestReports.Run(config));
				files[extension] = config.PrintConfig.ExportFileName;
			}

			string rtf = File.ReadAllText(files[".rtf"]), html = File.ReadAllText(files[".html"]);
			Assert.True(rtf.StartsWith(@"{\rtf1") && rtf.Contains(@"\tab S\u252?d\par}") && rtf.Contains("Anna Berg"), rtf);
			Assert.True(html.StartsWith("<!DOCTYPE html>") && html.Contains("<td>Süd</td>") && html.Contains("<td>Anna Berg</td>"), html);
			using (var workbook = new XLWorkbook(files[".xlsx"])) {
				string[] cells = workbook.Worksheet(1).CellsUsed().Select(cell => cell.GetString()).ToArray();
				// Only checks that each value is present somewhere among the used cells, not
				// where.
				Assert.True(new[] { "Anna Berg", "Nord", "Süd" }.All(cells.Contains), string.Join("|", cells));
			}
			foreach (string file in files.Values)
				File.Delete(file);
		}

		[Fact]
		public void XlsxExportHoldsTheRows() {
			TestData.AddModule(database, "Nord");
			TestData.AddModule(database, "Süd");
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.xls, ".xlsx");
			// false sorts ascending, so Nord must come before Süd.
			config.SortColumns.Add(new SortColumnType("Dr2ModulesList", "S_Modul_Name", "", false));

			Assert.Empty(TestReports.Run(config));
			using (var workbook = new XLWorkbook(config.PrintConfig.ExportFileName)) {
				IXLWorksheet sheet = workbook.Worksheet(1);
				// Finds the name column by its translated header in row 1 rather than by a fixed
				// position.
				IXLCell head = sheet.Row(1).CellsUsed().Single(cell => cell.GetString() == CommonTranslations.ModulName);
				Assert.Equal(new[] { "Nord", "Süd" }, new[] { sheet.Cell(2, head.Address.ColumnNumber).GetString(), sheet.Cell(3, head.Address.ColumnNumber).GetString() });
				// SplitRow 1 means the header row stays frozen above the data rows.
				Assert.Equal(1, sheet.SheetView.SplitRow);
			}
			File.Delete(config.PrintConfig.ExportFileName);
		}
	}
}
