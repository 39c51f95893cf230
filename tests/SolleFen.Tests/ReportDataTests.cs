/*
 * Checks that each report family loads its rows through ReportConfig.ActualReportData.GetData. An
 * empty id list returns every element, and one or several ids narrow the result. Each test inserts
 * rows with TestData. It loads through Load, or through GetData with extra values for the
 * date-range report. It then compares the distinct, sorted ids of a key column. Because the
 * collection shares one database and runs without parallelism, the constructor's reset gives each
 * test empty tables and no loaded key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MEKM3;
using MekmAes;
using Xunit;

namespace SolleFen.Tests {
	/// <summary>Each report family's data loads from the database for all, one and several elements.</summary>
	[Collection("Database")]
	public class ReportDataTests {
		private readonly DatabaseFixture database;

		/// <summary>
		/// xUnit builds a new instance for every test. Rows are emptied and the key unloaded before
		/// Program.Setup runs, so no test sees another's data.
		/// </summary>
		public ReportDataTests(DatabaseFixture database) {
			this.database = database;
			TestData.Reset(database);
			Program.Setup(database.ConnectionString, null);
		}

		/// <summary>
		/// An empty params list becomes an empty id list. The tests expect that to mean every
		/// element.
		/// </summary>
		private DataTable Load(ReportTypes reportType, params Guid[] elements) {
			ReportConfig config = new ReportConfig(reportType, database.ConnectionString);
			return config.ActualReportData.GetData(SqlEx.NewSqlConnection(database.ConnectionString), elements.ToList());
		}

		/// <summary>
		/// Grouped reports repeat an element once per linked row, and row order is not asserted.
		/// The ids are therefore made distinct and sorted before comparing: Anna with two modules
		/// gives one id.
		/// </summary>
		private static List<Guid> Ids(DataTable table, string column) {
			return table.Rows.Cast<DataRow>().Select(row => (Guid)row[column]).Distinct().OrderBy(id => id).ToList();
		}

		private static List<Guid> Sorted(params Guid[] ids) {
			return ids.OrderBy(id => id).ToList();
		}

		[Fact]
		public void ListLoadsModules() {
			Guid north = TestData.AddModule(database, "Nord"), south = TestData.AddModule(database, "Süd"), east = TestData.AddModule(database, "Ost");
			// East is marked deleted. The assertions below expect it to be missing both from the
			// full list and when named explicitly.
			database.Execute("UPDATE Dr3ModulesList SET __Modul_IsDeleted = 1 WHERE __ModulID = @ID", ("@ID", east));

			Assert.Equal(Sorted(north, south), Ids(Load(ReportTypes.Modules), "__ModulID"));
			Assert.Equal("Süd", Load(ReportTypes.Modules, south).Rows.Cast<DataRow>().Single()["S_Modul_Name"]);
			Assert.Equal(Sorted(north, south), Ids(Load(ReportTypes.Modules, north, south, east), "__ModulID"));
			// Execute returns the affected row count. Loading several elements is expected to
			// leave no rows behind in DxNmSession.
			Assert.Equal(0, database.Execute("DELETE FROM DxNmSession"));

			Guid battery = TestData.AddBattery(database, "Akku 1"), link = Guid.NewGuid();
			database.Execute("INSERT INTO UserLinks (UserLinkID, UserID, Deleted, IsBattery) VALUES (@Link, @Battery, 0, 1)", ("@Link", link), ("@Battery", battery));
			Assert.Equal(Sorted(link), Ids(Load(ReportTypes.BatteryLinks), "__BatteryLinkID"));
		}

		[Fact]
		public void GroupedListLoadsUsersWithTheirModules() {
			Guid north = TestData.AddModule(database, "Nord"), south = TestData.AddModule(database, "Süd");
			Guid anna = TestData.AddUser(database, 1, "Anna", "Berg"), ben = TestData.AddUser(database, 2, "Ben", "Kurz");
			TestData.Link(database, north, anna);
			TestData.Link(database, south, anna);

			DataTable all = Load(ReportTypes.UsersWithModules);
			// Anna is linked to both modules, so she appears on two rows. Ben has no module and is
			// expected on a single row whose module id is Guid.Empty.
			Assert.Equal(Sorted(north, south), all.Select("__UserID = '" + anna + "'").Select(row => (Guid)row["__ModulID"]).OrderBy(id => id));
			Assert.Equal(Guid.Empty, all.Select("__UserID = '" + ben + "'").Single()["__ModulID"]);
			Assert.Equal(Sorted(anna), Ids(Load(ReportTypes.UsersWithModules, anna), "__UserID"));
			Assert.Equal(Sorted(anna, ben), Ids(Load(ReportTypes.UsersWithModules, anna, ben), "__UserID"));

			Guid battery = TestData.AddBattery(database, "Akku 1"), partner = Guid.NewGuid();
			Assert.Equal(Sorted(battery), Ids(Load(ReportTypes.BatteriesWithModules), "__BatteryID"));
			Assert.Equal(Sorted(battery), Ids(Load(ReportTypes.BatteriesWithModulesLastLogTime), "__BatteryID"));
			database.Execute("INSERT INTO DxServicePartners (ID, Name, Deleted) VALUES (@ID, N'Stapler-Service', 0)", ("@ID", partner));
			// Every module gets the same service partner, so every row of ModulesWithUsers should
			// carry its name.
			database.Execute("UPDATE Dr3ModulesList SET __Modul_ServicepartnerID = @ID", ("@ID", partner));
			Assert.All(Load(ReportTypes.ModulesWithUsers).Rows.Cast<DataRow>(), row => Assert.Equal("Stapler-Service", row["h_ServicePartner_Name"]));

			// The only invoice for Süd is marked deleted. The module still yields one row, but
			// with Guid.Empty as its invoice id.
			database.Execute("INSERT INTO Dr2FiInvoice (__InvoiceID, __ModulID, __IsDeleted, __IsSplitted) VALUES (@ID, @Modul, 1, 0)", ("@ID", Guid.NewGuid()), ("@Modul", south));
			Assert.Equal(Guid.Empty, Load(ReportTypes.ModulesWithInvoices, south).Rows.Cast<DataRow>().Single()["__InvoiceID"]);
		}

		[Fact]
		public void DetailedLoadsUsers() {
			Guid anna = TestData.AddUser(database, 1, "Anna", "Berg"), ben = TestData.AddUser(database, 2, "Ben", "Kurz"), carl = TestData.AddUser(database, 3, "Carl", "Lang");

			Assert.Equal(Sorted(anna, ben, carl), Ids(Load(ReportTypes.UsersDetailed), "__UserID"));
			Assert.Equal(Sorted(ben), Ids(Load(ReportTypes.UsersDetailed, ben), "__UserID"));
			Assert.Equal(Sorted(anna, carl), Ids(Load(ReportTypes.UsersDetailed, anna, carl), "__UserID"));
			DataRow masked = Load(ReportTypes.UsersDetailed, ben).Rows[0];
			// No key is loaded and Ben has no row key. The report's u_ and H_ name columns are
			// expected to hold the same value.
			Assert.Equal(masked["u_User_Firstname"], masked["H_User_Firstname"]);
			Assert.Equal(masked["u_User_Lastname"], masked["H_User_Lastname"]);
		}

		[Fact]
		public void PdfFormLoadsModules() {
			Guid north = TestData.AddModule(database, "Nord"), south = TestData.AddModule(database, "Süd"), east = TestData.AddModule(database, "Ost");

			Assert.Equal(Sorted(north, south, east), Ids(Load(ReportTypes.ModulesPdfForm), "__ModulID"));
			Assert.Equal(Sorted(east), Ids(Load(ReportTypes.ModulesPdfForm, east), "__ModulID"));
			Assert.Equal(Sorted(north, east), Ids(Load(ReportTypes.ModulesPdfForm, north, east), "__ModulID"));
		}

		[Fact]
		public void LetterLoadsUsersWithTheirVehicles() {
			Guid north = TestData.AddModule(database, "Nord", "Jungheinrich", "EFG 216");
			Guid anna = TestData.AddUser(database, 1, "Anna", "Berg"), ben = TestData.AddUser(database, 2, "Ben", "Kurz");
			TestData.Link(database, north, anna);

			DataTable one = Load(ReportTypes.WrittenAssignment, anna);
			Assert.Equal("Jungheinrich", one.Rows[0]["S_Manufacturer"]);
			Assert.Equal(Sorted(anna, ben), Ids(Load(ReportTypes.WrittenAssignment), "__UserID"));
			Assert.Equal(Sorted(anna, ben), Ids(Load(ReportTypes.WrittenAssignment, anna, ben), "__UserID"));
		}

		[Fact]
		public void DoubleLoginSearchMarksOverlapsAndDropsTheRest() {
			Guid north = TestData.AddModule(database, "Nord"), south = TestData.AddModule(database, "Süd");
			Guid anna = TestData.AddUser(database, 1, "Anna", "Berg");
			DateTime day = DateTime.Today.AddDays(-1);
			// Each call logs Anna into a module from hour `from` to hour `to` of `day`. Because
			// the local function captures the variable `day`, reassigning it later moves
			// subsequent logins to that date.
			void Login(Guid module, int from, int to) => database.Execute(
				"INSERT INTO DxLog (UserID, ModulID, LogTime, OffTime, LogAction) VALUES (@User, @Modul, @From, @To, @Action)",
				("@User", anna), ("@Modul", module), ("@From", day.AddHours(from)), ("@To", day.AddHours(to)), ("@Action", (int)DataBaseUtils.LogAction.Login));
			Login(north, 6, 7);      // alone
			Login(north, 8, 10);     // A, opens the overlap
			Login(south, 9, 11);     // B, overlaps A
			Login(north, 12, 13);    // alone, after the overlap

			ReportConfig config = new ReportConfig(ReportTypes.UsersDoubleLogin, database.ConnectionString);
			// The date range runs from yesterday to today and is passed as extra parameter values,
			// with no element filter.
			DataTable table = config.ActualReportData.GetData(SqlEx.NewSqlConnection(database.ConnectionString), new List<Guid>(), new List<object> { day, day.AddDays(1) });

			// Only the overlapping pair is expected: 8–10 on north, then 9–11 on south, marked ┌
			// and └ in that order. The 6–7 and 12–13 logins are dropped.
			Assert.Equal(new[] { "┌", "└" }, table.Rows.Cast<DataRow>().Select(row => (string)row["s_DoubleBlockA"]));
			Assert.Equal(new[] { north, south }, table.Rows.Cast<DataRow>().Select(row => (Guid)row["__ModulID"]));

			day = DateTime.Today;
			Login(north, 8, 10);
			Login(south, 9, 11);
			// This call passes no date list and is expected to return exactly two rows.
			Assert.Equal(2, config.ActualReportData.GetData(SqlEx.NewSqlConnection(database.ConnectionString), new List<Guid>()).Rows.Count);
		}

		[Fact]
		public void PersonalDataIsDecryptedWithKeysAndMaskedWithout() {
			// 32 bytes, so the user's values are sealed with AES-256 under this row key.
			byte[] rowKey = TestData.RandomBytes(32);
			Guid anna = TestData.AddUser(database, 7, "Anna", "Berg", "Lager", rowKey);
			Guid ben = TestData.AddUser(database, 8, "Ben", "Kurz");

			// With no key loaded, the name is shown as the translated "User" label plus the user
			// number, and the department as the Crypted text.
			DataRow masked = Load(ReportTypes.Users, anna).Rows[0];
			Assert.Equal("[" + MekmTranslator.CommonTranslations.User + " 7]", masked["S_User_LastnameFirstname"]);
			Assert.Equal(MekmTranslator.CommonTranslations.Crypted, masked["User_Department"]);

			// With K loaded, Anna's wrapped row key can be opened and her fields decrypted. Ben
			// has no row key, so his name stays masked, with the Deleted label appended, and his
			// department stays Crypted.
			MekmCrypt.K = TestData.K;
			DataTable table = Load(ReportTypes.Users, anna, ben);
			DataRow decrypted = table.Select("__UserID = '" + anna + "'").Single();
			Assert.Equal("Berg, Anna", decrypted["S_User_LastnameFirstname"]);
			Assert.Equal("Lager", decrypted["User_Department"]);
			DataRow keyless = table.Select("__UserID = '" + ben + "'").Single();
			Assert.Equal("[" + MekmTranslator.CommonTranslations.User + " 8] (" + MekmTranslator.CommonTranslations.Deleted + ")", keyless["S_User_LastnameFirstname"]);
			Assert.Equal(MekmTranslator.CommonTranslations.Crypted, keyless["User_Department"]);
		}
	}
}
