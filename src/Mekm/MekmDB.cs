// Stand-in for the maker's MekmDB library: the database settings, the system configuration
// (service partners, view parameters), the alarm levels and the licence check of the add-ons.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MekmDB {
	/// <summary>Alarm state as the database stores it (tinyint).</summary>
	public enum DbAlarmLevel : byte {
		OK = 0,
		Warning = 1,
		Alarm = 2,
		Overdue = 3,
		AlarmLimitChange = 4,
		Inaktiv = 5,
		Error = 6,
		GpsInstalled = 7
	}

	/// <summary>
	/// Settings of the database (tables DxDatabaseSettings and DxDatabaseSettingLists), null until
	/// Load has read them.
	/// </summary>
	public class MekmDatabaseSettings {
		public static MekmDatabaseSettings DatabaseSettins { get; private set; }
		public static string FinanceCurrencySign { get; private set; } = " €";

		public DatabaseSettingsGeneral Settings { get; } = new DatabaseSettingsGeneral();
		public DatabaseSettingsExtraFields UserExtraFields { get; private set; }
		public DatabaseSettingsExtraFields ModulExtraFields { get; private set; }
		public DatabaseSettingsExtraFields BatteryExtraFields { get; private set; }
		public DatabaseSettingsCounters UserCounters { get; private set; }
		public DatabaseSettingsAlarms UvvAlarm { get; private set; }
		public DatabaseSettingsAlarms BtrAlarm { get; private set; }
		public DatabaseSettingsAlarms ExpirationDate { get; private set; }
		public DatabaseSettingsAlarms BatteryExpirationDate { get; private set; }
		public DatabaseSettingsLanguages Language { get; private set; }

		public class DatabaseSettingsGeneral {
			public bool IndividualCrashThreaholds { get; internal set; }
		}

		/// <summary>Names and allowed values (one per line, "" = free text) of fields 0..29.</summary>
		public class DatabaseSettingsExtraFields {
			public string[] FieldNames { get; internal set; }
			public string[] FieldValues { get; internal set; }
		}

		public class DatabaseSettingsCounters {
			public string[] Name { get; internal set; }
		}

		public class DatabaseSettingsAlarms {
			public string[] AlarmName { get; internal set; }
		}

		public class DatabaseSettingsLanguages {
			public string[] LanguageNames { get; internal set; }
		}

		/// <summary>
		/// Reads the settings. A list is as long as its highest Idx + 1 (extra fields at least 30);
		/// missing entries are "".
		/// </summary>
		public static void Load(SqlConnection connection) {
			DataTable values = MekmDsysConfig.Query(connection, "SELECT Name, Value FROM DxDatabaseSettings");
			DataTable lists = MekmDsysConfig.Query(connection, "SELECT ListName, Idx, Name, FieldValues FROM DxDatabaseSettingLists");
			var result = new MekmDatabaseSettings();
			result.Settings.IndividualCrashThreaholds = MekmDsysConfig.ParseBool(Value(values, "IndividualCrashThreaholds"), false);
			result.UserExtraFields = ExtraFields(lists, "UserExtraFields");
			result.ModulExtraFields = ExtraFields(lists, "ModulExtraFields");
			result.BatteryExtraFields = ExtraFields(lists, "BatteryExtraFields");
			result.UserCounters = new DatabaseSettingsCounters { Name = List(lists, "UserCounters", "Name", 0) };
			result.UvvAlarm = new DatabaseSettingsAlarms { AlarmName = List(lists, "UvvAlarm", "Name", 0) };
			result.BtrAlarm = new DatabaseSettingsAlarms { AlarmName = List(lists, "BtrAlarm", "Name", 0) };
			result.ExpirationDate = new DatabaseSettingsAlarms { AlarmName = List(lists, "ExpirationDate", "Name", 0) };
			result.BatteryExpirationDate = new DatabaseSettingsAlarms { AlarmName = List(lists, "BatteryExpirationDate", "Name", 0) };
			result.Language = new DatabaseSettingsLanguages { LanguageNames = List(lists, "Language", "Name", 0) };
			FinanceCurrencySign = Value(values, "FinanceCurrencySign") ?? FinanceCurrencySign;
			DatabaseSettins = result;
		}

		private static string Value(DataTable values, string name) {
			foreach (DataRow row in values.Rows) {
				if (string.Equals(row["Name"] as string, name, StringComparison.OrdinalIgnoreCase)) return row["Value"] as string;
			}
			return null;
		}

		private static string[] List(DataTable lists, string listName, string column, int minLength) {
			var rows = lists.Rows.Cast<DataRow>().Where(row => string.Equals(row["ListName"] as string, listName, StringComparison.OrdinalIgnoreCase)).ToList();
			int length = rows.Select(row => Convert.ToInt32(row["Idx"]) + 1).Concat(new[] { minLength }).Max();
			string[] result = Enumerable.Repeat("", length).ToArray();
			foreach (DataRow row in rows) result[Convert.ToInt32(row["Idx"])] = row[column] as string ?? "";
			return result;
		}

		private static DatabaseSettingsExtraFields ExtraFields(DataTable lists, string listName) {
			return new DatabaseSettingsExtraFields { FieldNames = List(lists, listName, "Name", 30), FieldValues = List(lists, listName, "FieldValues", 30) };
		}
	}

	/// <summary>
	/// The system configuration: service partners (table DxServicePartners) and view parameters
	/// (table DxDsysConfig).
	/// </summary>
	public class MekmDsysConfig : IDisposable {
		private readonly SqlConnection connection;
		private readonly int timeoutMilliseconds;

		public MekmDsysConfig(int timeoutMilliseconds, SqlConnection connection) {
			this.connection = connection;
			this.timeoutMilliseconds = timeoutMilliseconds;
			ServicePartners_WithDeleted = new ServicePartnerList(this);
		}

		/// <summary>All service partners, deleted ones included.</summary>
		public ServicePartnerList ServicePartners_WithDeleted { get; }

		/// <summary>The parameter's value ("1"/"true" or "0"/"false"); defaultValue if unset.</summary>
		public bool GetParamValueBool(string name, bool defaultValue) {
			DataTable table = Query(connection, "SELECT ParamValue FROM DxDsysConfig WHERE ParamName = @ParamName", timeoutMilliseconds,
				new SqlParameter("@ParamName", SqlDbType.NVarChar, 100) { Value = name });
			return ParseBool(table.Rows.Count == 0 ? null : table.Rows[0]["ParamValue"] as string, defaultValue);
		}

		/// <summary>The connection is the caller's, so there is nothing to release.</summary>
		public void Dispose() {
		}

		public class ServicePartner {
			public bool Deleted { get; internal set; }
			public string XName { get; internal set; }
			public string XDescription { get; internal set; }
		}

		public class ServicePartnerList {
			private readonly MekmDsysConfig config;
			private readonly Dictionary<Guid, ServicePartner> found = new Dictionary<Guid, ServicePartner>();

			internal ServicePartnerList(MekmDsysConfig config) {
				this.config = config;
			}

			/// <summary>The partner with this ID, or null. Each ID is looked up once.</summary>
			public ServicePartner FindByID(Guid id) {
				ServicePartner partner;
				if (found.TryGetValue(id, out partner)) return partner;
				DataTable table = Query(config.connection, "SELECT Name, Description, Deleted FROM DxServicePartners WHERE ID = @ID", config.timeoutMilliseconds,
					new SqlParameter("@ID", SqlDbType.UniqueIdentifier) { Value = id });
				if (table.Rows.Count > 0) {
					DataRow row = table.Rows[0];
					partner = new ServicePartner {
						Deleted = !row.IsNull("Deleted") && (bool)row["Deleted"],
						XName = row["Name"] as string ?? "",
						XDescription = row["Description"] as string ?? ""
					};
				}
				found[id] = partner;
				return partner;
			}
		}

		internal static DataTable Query(SqlConnection connection, string sql, int timeoutMilliseconds = 30000, params SqlParameter[] parameters) {
			using (var command = new SqlCommand(sql, connection))
			using (var adapter = new SqlDataAdapter(command)) {
				command.CommandTimeout = Math.Max(1, timeoutMilliseconds / 1000);
				command.Parameters.AddRange(parameters);
				var table = new DataTable();
				adapter.Fill(table);
				return table;
			}
		}

		internal static bool ParseBool(string text, bool defaultValue) {
			switch ((text ?? "").Trim().ToLowerInvariant()) {
				case "1": case "true": return true;
				case "0": case "false": return false;
				default: return defaultValue;
			}
		}
	}

	/// <summary>
	/// Licence check of the add-on modules. This project has no licence keys, so none is valid:
	/// maintenance and finance columns and report types stay hidden.
	/// </summary>
	public class MekmAutoSums {
		public Licence Maintenance { get; } = new Licence();
		public Licence Finance { get; } = new Licence();

		public class Licence {
			public bool Valid { get { return false; } }
		}
	}
}
