// Stand-in for the maker's typed data set DataSetReportDataTemp and its table adapters: the IDs of
// all users, batteries, modules and training events that are not deleted (read from the Dr3 lists).
using System;
using System.Data;
using System.Data.SqlClient;
using DataSetReportDataTemp;

namespace DataSetReportDataTemp {
	public class UsersDataTable : TypedTableBase<UsersRow> {
		public UsersDataTable() {
			TableName = "Users";
			// The column name has to match the alias in the adapter's SQL (AS UserID), because
			// SqlDataAdapter.Fill maps result columns to table columns by name; with another name
			// Fill would add a new column, leave this one DBNull and make the UserID cast fail.
			Columns.Add("UserID", typeof(Guid));
		}

		/// <summary>
		/// The number of rows Fill loaded. It is 0 when the query finds no rows.
		/// </summary>
		public int Count { get { return Rows.Count; } }
		protected override Type GetRowType() { return typeof(UsersRow); }
		/// <summary>
		/// DataTable calls this for every new row, including each row Fill adds, so every row of
		/// this table is a UsersRow.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new UsersRow(builder); }
	}

	public class UsersRow : DataRow {
		internal UsersRow(DataRowBuilder builder) : base(builder) { }
		/// <summary>
		/// The cast throws InvalidCastException when the cell holds DBNull.
		/// </summary>
		public Guid UserID { get { return (Guid)this["UserID"]; } }
	}

	public class ModulesDataTable : TypedTableBase<ModulesRow> {
		public ModulesDataTable() {
			TableName = "Modules";
			// The name matches the alias __ModulID AS ModulID in ModulesTableAdapter.
			Columns.Add("ModulID", typeof(Guid));
		}

		public int Count { get { return Rows.Count; } }
		protected override Type GetRowType() { return typeof(ModulesRow); }
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ModulesRow(builder); }
	}

	public class ModulesRow : DataRow {
		internal ModulesRow(DataRowBuilder builder) : base(builder) { }
		public Guid ModulID { get { return (Guid)this["ModulID"]; } }
	}

	public class TrainingEventsDataTable : TypedTableBase<TrainingEventsRow> {
		public TrainingEventsDataTable() {
			TableName = "TrainingEvents";
			// The name matches the alias __TrainingEventID AS TrainingEventID in
			// TrainingEventsTableAdapter.
			Columns.Add("TrainingEventID", typeof(Guid));
		}

		public int Count { get { return Rows.Count; } }
		protected override Type GetRowType() { return typeof(TrainingEventsRow); }
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TrainingEventsRow(builder); }
	}

	public class TrainingEventsRow : DataRow {
		internal TrainingEventsRow(DataRowBuilder builder) : base(builder) { }
		public Guid TrainingEventID { get { return (Guid)this["TrainingEventID"]; } }
	}

	/// <summary>Only named by `using static` in the module reports.</summary>
	public class ModulServiceDataTable : DataTable { }

	/// <summary>Only named by `using static` in ReportData_ModulesDetailed.</summary>
	public class CrashValuesDataTable : DataTable { }
}

namespace DataSetReportDataTempTableAdapters {
	/// <summary>Users (GetData(0)) or batteries (GetData(1)).</summary>
	public class UsersTableAdapter : IDisposable {
		public SqlConnection Connection { get; set; }

		/// <summary>
		/// With userType 1, the battery IDs are read into the same Users table under the alias
		/// UserID. Any other value, 0 included, reads the user IDs.
		/// </summary>
		public UsersDataTable GetData(int userType) {
			if (userType == 1) return TempAdapter.Fill(Connection, new UsersDataTable(), "SELECT __BatteryID AS UserID FROM Dr3BatteriesList WHERE (__Battery_IsDeleted = @IsDeleted)");
			return TempAdapter.Fill(Connection, new UsersDataTable(), "SELECT __UserID AS UserID FROM Dr3UsersList WHERE (__User_IsDeleted = @IsDeleted)");
		}

		/// <summary>
		/// Nothing is released here. The caller owns Connection.
		/// </summary>
		public void Dispose() { }
	}

	public class ModulesTableAdapter : IDisposable {
		public SqlConnection Connection { get; set; }

		public ModulesDataTable GetData() {
			return TempAdapter.Fill(Connection, new ModulesDataTable(), "SELECT __ModulID AS ModulID FROM Dr3ModulesList WHERE (__Modul_IsDeleted = @IsDeleted)");
		}

		public void Dispose() { }
	}

	public class TrainingEventsTableAdapter : IDisposable {
		public SqlConnection Connection { get; set; }

		public TrainingEventsDataTable GetData() {
			return TempAdapter.Fill(Connection, new TrainingEventsDataTable(), "SELECT __TrainingEventID AS TrainingEventID FROM Dr3TrainingEventsList WHERE (__IsDeleted = @IsDeleted)");
		}

		public void Dispose() { }
	}

	/// <summary>
	/// Each adapter fills its own typed table through this one helper.
	/// </summary>
	internal static class TempAdapter {
		/// <summary>Fills table with the rows whose deleted flag is false.</summary>
		internal static T Fill<T>(SqlConnection connection, T table, string sql) where T : DataTable {
			// SqlDataAdapter.Fill opens a closed connection and closes it again afterwards. A
			// connection that is already open is left open.
			using (var command = new SqlCommand(sql, connection))
			using (var adapter = new SqlDataAdapter(command)) {
				// Every query names @IsDeleted, and bit false keeps only rows not flagged deleted.
				// A row whose flag is NULL also drops out, because NULL = 0 is not true in SQL.
				command.Parameters.Add("@IsDeleted", SqlDbType.Bit).Value = false;
				// Fill appends rows. The table is new on each call, so it holds only this query's
				// result.
				adapter.Fill(table);
			}
			return table;
		}
	}
}
