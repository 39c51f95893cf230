using System;
using System.Collections.Generic;
using Xunit;

namespace SolleFen.Tests {
	[Collection("Database")]
	public class ReportRunTests {
		private readonly DatabaseFixture database;

		public ReportRunTests(DatabaseFixture database) {
			this.database = database;
		}

		[Fact]
		public void ListReportExportsTheRows() {
			database.Execute("INSERT INTO Dr3ModulesList (__ModulID, __Modul_IsDeleted, M_Modul_Name) VALUES (@ID, 0, @Name)", ("@ID", Guid.NewGuid()), ("@Name", "Stapler Nord"));
			ReportConfig config = TestReports.New(database, ReportTypes.Modules, PrintConfigType.RptExportType.doc, ".txt");
			string text = TestReports.Export(config);
			Assert.Contains("Stapler Nord", text);
		}
	}
}
