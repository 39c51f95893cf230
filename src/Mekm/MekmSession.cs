// Stand-in for the maker's MekmSession library: a selection of IDs, held in DxNmSession while a
// report query joins it (one row per ID under a new SessionID, deleted again on Dispose).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MekmSession {
	public class Session : IDisposable {
		private SqlConnection connection;

		public Guid SessionID { get; } = Guid.NewGuid();

		public Session(SqlConnection connection, List<Guid> ids) {
			this.connection = connection;
			Execute(command => {
				command.CommandText = "INSERT INTO DxNmSession (SessionID, ModulID) VALUES (@SessionID, @ModulID)";
				command.Parameters.Add("@SessionID", SqlDbType.UniqueIdentifier).Value = SessionID;
				SqlParameter idParameter = command.Parameters.Add("@ModulID", SqlDbType.UniqueIdentifier);
				foreach (Guid id in ids.Distinct()) {
					idParameter.Value = id;
					command.ExecuteNonQuery();
				}
			});
		}

		public void Dispose() {
			if (connection == null) return;
			Execute(command => {
				command.CommandText = "DELETE FROM DxNmSession WHERE SessionID = @SessionID";
				command.Parameters.Add("@SessionID", SqlDbType.UniqueIdentifier).Value = SessionID;
				command.ExecuteNonQuery();
			});
			connection = null;
		}

		/// <summary>
		/// Runs on the caller's connection and leaves it as it was: a closed one is opened for the
		/// command and closed again.
		/// </summary>
		private void Execute(Action<SqlCommand> action) {
			bool wasClosed = connection.State == ConnectionState.Closed;
			if (wasClosed) connection.Open();
			try {
				using (SqlCommand command = connection.CreateCommand()) action(command);
			} finally {
				if (wasClosed) connection.Close();
			}
		}
	}
}
