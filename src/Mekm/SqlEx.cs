// Stand-in for SqlEx of the maker's core library MEKM3: makes the SqlConnection the reports use.
using System.Data.SqlClient;

namespace MEKM3 {
	public static class SqlEx {
		/// <summary>
		/// A new, closed connection. SqlDataAdapter.Fill, Session and the table adapters open and
		/// close it as they need it.
		/// </summary>
		public static SqlConnection NewSqlConnection(string connectionString) {
			return new SqlConnection(connectionString);
		}
	}
}
