/*
 * Checks that ReportAdapter refuses to run a query whose declared parameter names do not match the
 * call: Fill on a command that declares one, and FillByElement given too few or too many values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace SolleFen.Tests
{
	// The guards every ReportData class rests on: a query never runs with unset or extra parameters.
	public class ReportAdapterTests
	{
		/// <summary>
		/// Built without a connection string, so these tests depend on no database.
		/// </summary>
		private static readonly SqlConnection connection = new SqlConnection();

		[Fact]
		public void FillRefusesAParameterisedCommand()
		{
			using (ReportAdapter adapter = new ReportAdapter("SELECT 1 WHERE 1 = @E", connection, "@E"))
				Assert.Throws<Exception>(() => adapter.Fill(new DataTable()));
		}

		/// <summary>
		/// Declared names against values passed: none against one, one against two, two against
		/// three, and three against one.
		/// </summary>
		[Fact]
		public void EachFillByElementRefusesTheWrongParameterCount()
		{
			using (ReportAdapter none = new ReportAdapter("SELECT 1", connection))
				Assert.Throws<Exception>(() => none.FillByElement(new DataTable(), Guid.NewGuid()));
			using (ReportAdapter one = new ReportAdapter("SELECT 1", connection, "@E"))
				Assert.Throws<Exception>(() => one.FillByElement(new DataTable(), Guid.NewGuid(), Guid.NewGuid()));
			using (ReportAdapter two = new ReportAdapter("SELECT 1", connection, "@E", "@E2"))
				Assert.Throws<Exception>(() => two.FillByElement(new DataTable(), Guid.NewGuid(), DateTime.Now, DateTime.Now));
			using (ReportAdapter three = new ReportAdapter("SELECT 1", connection, "@E", "@D1", "@D2"))
				Assert.Throws<Exception>(() => three.FillByElement(new DataTable(), Guid.NewGuid()));
		}
	}
}
