// Stand-in for the maker's "Dr2" report-data helper: hands out the DataSetReport table adapters on one
// connection, and reads the role prefix and format markers that report column names carry.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using SolleFen.DataSetReportTableAdapters;

namespace SolleFen {
	/// <summary>
	/// A report column name is [prefix_]Part_Part…[_marker…]. The prefix is one character and an
	/// underscore ("__" hidden, "H_"/"h_" group head, "S_" default sort, …). The markers at the end are
	/// "_R" (right-aligned), "_2" (heading on two lines) and "_V"; "ProfileConfigR3_CrashCV1_CV1PassiveFlash_V_2"
	/// carries two of them. The short name, which captions, sort and filter lists go by, has neither.
	/// </summary>
	public class MekmDr2 : IDisposable {
		private const string Markers = "R2V";

		private readonly SqlConnection connection;
		private readonly Dictionary<Type, Component> adapters = new Dictionary<Type, Component>();

		public MekmDr2(SqlConnection connection) {
			this.connection = connection;
		}

		/// <summary>The name without its prefix and markers: "H_Profile_Name" gives "Profile_Name", "LevelAlarm_Param_R" gives "LevelAlarm_Param".</summary>
		public static string ShortName(string name) {
			string shortName = name.Length >= 2 && name[1] == '_' ? name.Substring(2) : name;
			GetMarkers(shortName, out shortName);
			return shortName;
		}

		/// <summary>True for a right-aligned column: marker "_R", or the older prefix "R_".</summary>
		public static bool _R(string name) {
			return GetMarkers(name, out _).Contains("R") || name.StartsWith("R_");
		}

		/// <summary>True for a column whose heading takes two lines: marker "_2".</summary>
		public static bool _2(string name) {
			return GetMarkers(name, out _).Contains("2");
		}

		/// <summary>The marker letters at the end of name, last first; rest is name without them.</summary>
		private static string GetMarkers(string name, out string rest) {
			string markers = "";
			rest = name;
			while (rest.Length > 2 && rest[rest.Length - 2] == '_' && Markers.IndexOf(rest[rest.Length - 1]) >= 0) {
				markers += rest[rest.Length - 1];
				rest = rest.Substring(0, rest.Length - 2);
			}
			return markers;
		}

		public Dr2AlarmProfilesListTableAdapter taDr2AlarmProfilesList { get { return Adapter(() => new Dr2AlarmProfilesListTableAdapter { Connection = connection }); } }
		public Dr2AlarmProfilesDetailsTableAdapter taDr2AlarmProfilesDetailed { get { return Adapter(() => new Dr2AlarmProfilesDetailsTableAdapter { Connection = connection }); } }
		public Dr2CrashProfilesListTableAdapter taDr2CrashProfilesList { get { return Adapter(() => new Dr2CrashProfilesListTableAdapter { Connection = connection }); } }
		public Dr2CrashProfilesDetailsTableAdapter taDr2CrashProfilesDetailed { get { return Adapter(() => new Dr2CrashProfilesDetailsTableAdapter { Connection = connection }); } }
		public Dr2ProfilesListTableAdapter taDr2ProfilesList { get { return Adapter(() => new Dr2ProfilesListTableAdapter { Connection = connection }); } }
		public Dr2ProfilesDetailsTableAdapter taDr2ProfilesDetailed { get { return Adapter(() => new Dr2ProfilesDetailsTableAdapter { Connection = connection }); } }
		public Dr2ModulGroupsListTableAdapter taDr2ModulGroupsList { get { return Adapter(() => new Dr2ModulGroupsListTableAdapter { Connection = connection }); } }
		public Dr2UserGroupsListTableAdapter taDr2UserGroupsList { get { return Adapter(() => new Dr2UserGroupsListTableAdapter { Connection = connection }); } }
		public Dr2BatteryGroupsListTableAdapter taDr2BatteryGroupsList { get { return Adapter(() => new Dr2BatteryGroupsListTableAdapter { Connection = connection }); } }
		public Dr2NmGroupsListByModulGroupsTableAdapter taDr2NmGroupsByModulGroups { get { return Adapter(() => new Dr2NmGroupsListByModulGroupsTableAdapter { Connection = connection }); } }
		public Dr2NmGroupsListByUserGroupsTableAdapter taDr2NmGroupsByUserGroups { get { return Adapter(() => new Dr2NmGroupsListByUserGroupsTableAdapter { Connection = connection }); } }
		public Dr2ShiftsListTableAdapter taDr2ShiftsList { get { return Adapter(() => new Dr2ShiftsListTableAdapter { Connection = connection }); } }
		public Dr2ShiftsDetailsTableAdapter taDr2ShiftsDetailed { get { return Adapter(() => new Dr2ShiftsDetailsTableAdapter { Connection = connection }); } }
		public Dr2FiProfilesListTableAdapter taDr2FiProfilesList { get { return Adapter(() => new Dr2FiProfilesListTableAdapter { Connection = connection }); } }
		public Dr2FiProfilesDetailsTableAdapter taDr2FiProfilesDetailed { get { return Adapter(() => new Dr2FiProfilesDetailsTableAdapter { Connection = connection }); } }
		public Dr2KpiProfilesListTableAdapter taDr2KpiProfilesList { get { return Adapter(() => new Dr2KpiProfilesListTableAdapter { Connection = connection }); } }
		public Dr2KpiProfilesDetailsTableAdapter taDr2KpiProfilesDetailed { get { return Adapter(() => new Dr2KpiProfilesDetailsTableAdapter { Connection = connection }); } }
		public Dr2HolidayListTableAdapter taDr2HolidayList { get { return Adapter(() => new Dr2HolidayListTableAdapter { Connection = connection }); } }
		public Dr2HolidayListWithHolidaysTableAdapter taDr2HolidayListWithHolidays { get { return Adapter(() => new Dr2HolidayListWithHolidaysTableAdapter { Connection = connection }); } }

		/// <summary>One adapter of each kind per helper, so a setting such as ClearBeforeFill holds for the later fills.</summary>
		private T Adapter<T>(Func<T> create) where T : Component {
			Component adapter;
			if (!adapters.TryGetValue(typeof(T), out adapter)) {
				adapter = create();
				adapters.Add(typeof(T), adapter);
			}
			return (T)adapter;
		}

		/// <summary>Disposes the adapters; the connection belongs to the caller.</summary>
		public void Dispose() {
			foreach (Component adapter in adapters.Values) {
				adapter.Dispose();
			}
			adapters.Clear();
		}
	}
}
