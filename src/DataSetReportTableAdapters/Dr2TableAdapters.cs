// Stand-in for the generated table adapters of the Dr2 report tables, which the module does not include: each fills
// its DataSetReport table with one parameterised SELECT over the tables of db/schema.sql.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace SolleFen.DataSetReportTableAdapters {
	/// <summary>
	/// An adapter's SELECT … FROM …, and the ID column that its By…ID fill compares and its session fill joins
	/// with DxNmSession.ModulID.
	/// </summary>
	public abstract class Dr2TableAdapter : Component {
		/// <summary>
		/// The SELECT … FROM text, without WHERE, that every fill starts from; the helpers below
		/// append a WHERE clause or a join to it.
		/// </summary>
		private readonly string select;
		/// <summary>
		/// A column qualified with the alias used in select, such as "Profiles.ProfileID". It is
		/// written into the SQL text as it stands and is not passed as a parameter.
		/// </summary>
		private readonly string idColumn;

		/// <summary>
		/// ClearBeforeFill starts as true, so by default each fill replaces the table's rows.
		/// </summary>
		protected Dr2TableAdapter(string select, string idColumn) {
			this.select = select;
			this.idColumn = idColumn;
			ClearBeforeFill = true;
		}

		/// <summary>
		/// Has to be set before any fill; SqlDataAdapter.Fill throws InvalidOperationException when
		/// the command has no connection.
		/// </summary>
		internal SqlConnection Connection { get; set; }

		/// <summary>
		/// When false, each fill adds its rows to those already there. A table without a primary
		/// key then holds rows twice if the same fill runs twice.
		/// </summary>
		public bool ClearBeforeFill { get; set; }

		/// <summary>
		/// Runs select unchanged, returning every row it yields.
		/// </summary>
		protected int Select(DataTable table, params SqlParameter[] parameters) {
			return Run(table, select, parameters);
		}

		protected int SelectByID(DataTable table, Guid id, params SqlParameter[] parameters) {
			return Run(table, select + " WHERE " + idColumn + " = @ID", parameters, new SqlParameter("@ID", id));
		}

		/// <summary>
		/// The inner join keeps only IDs listed under ModulID for the session, and it gives one row
		/// per matching session row, so an ID listed twice comes back twice. The join is placed
		/// after the joins already in select.
		/// </summary>
		protected int SelectBySession(DataTable table, Guid sessionID, params SqlParameter[] parameters) {
			return Run(table, select + " INNER JOIN DxNmSession ON DxNmSession.ModulID = " + idColumn + " WHERE DxNmSession.SessionID = @SessionID", parameters, new SqlParameter("@SessionID", sessionID));
		}

		/// <summary>
		/// The condition follows select directly after WHERE, and must use only parameters passed
		/// in the same call.
		/// </summary>
		protected int SelectWhere(DataTable table, string condition, params SqlParameter[] parameters) {
			return Run(table, select + " WHERE " + condition, parameters);
		}

		/// <summary>SqlDataAdapter opens and closes the connection itself if it is closed.</summary>
		private int Run(DataTable table, string sql, SqlParameter[] parameters, SqlParameter idParameter = null) {
			// The command and adapter are disposed after the fill; the rows stay in the table.
			using (SqlCommand command = new SqlCommand(sql, Connection))
			using (SqlDataAdapter adapter = new SqlDataAdapter(command)) {
				// A SqlParameter can belong to only one command's collection, so callers pass new
				// parameter objects for every fill.
				command.Parameters.AddRange(parameters);
				// The ID or session parameter is added after the caller's parameters; only
				// SelectByID and SelectBySession pass one.
				if (idParameter != null) command.Parameters.Add(idParameter);
				// Clearing happens before the query runs, so if Fill throws, the table is left
				// empty.
				if (ClearBeforeFill) table.Clear();
				// Returns the number of rows Fill added to or refreshed in the table.
				return adapter.Fill(table);
			}
		}
	}

	/// <summary>Signal, engine, battery and service profiles: Dr2Profiles with their configuration.</summary>
	public class Dr2ProfilesListTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// With "S_", "_2", "_2" the aliases become, for example, S_Profile_Icon,
		/// ProfileConfigLogin_LoginWithoutSeat_2 and ProfileConfigLogin_SmartLockSleepMode_2,
		/// matching the list table's columns.
		/// </summary>
		public Dr2ProfilesListTableAdapter() : base(Dr2Sql.Profiles("S_", "_2", "_2"), "Profiles.ProfileID") { }

		/// <summary>The profiles whose icon is one of the four profile-type icons.</summary>
		public int Fill(DataSetReport.Dr2ProfilesListDataTable dataTable, Guid Icon1, Guid Icon2, Guid Icon3, Guid Icon4) {
			// Passing the same GUID in all four places narrows the result to profiles with that
			// one icon.
			return SelectWhere(dataTable, "Profiles.Icon IN (@Icon1, @Icon2, @Icon3, @Icon4)",
				new SqlParameter("@Icon1", Icon1), new SqlParameter("@Icon2", Icon2), new SqlParameter("@Icon3", Icon3), new SqlParameter("@Icon4", Icon4));
		}

		/// <summary>
		/// Keeps the result to the profile whose ProfileID equals the GUID; an unknown GUID gives 0
		/// rows.
		/// </summary>
		public int FillByProfileID(DataSetReport.Dr2ProfilesListDataTable dataTable, Guid ProfileID) { return SelectByID(dataTable, ProfileID); }
		/// <summary>
		/// Keeps the result to profiles recorded for the session in DxNmSession.
		/// </summary>
		public int FillBySessionID(DataSetReport.Dr2ProfilesListDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2ProfilesDetailsTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// With "H_", "_R", "" the aliases become H_Profile_Icon,
		/// ProfileConfigLogin_LoginWithoutSeat_R and ProfileConfigLogin_SmartLockSleepMode,
		/// matching the details table.
		/// </summary>
		public Dr2ProfilesDetailsTableAdapter() : base(Dr2Sql.Profiles("H_", "_R", ""), "Profiles.ProfileID") { }

		/// <summary>The profiles of the four profile types.</summary>
		public int Fill(DataSetReport.Dr2ProfilesDetailsDataTable dataTable, int ProfileType1, int ProfileType2, int ProfileType3, int ProfileType4) {
			// Unlike the list adapter, this filters on Profiles.ProfileType, not on the icon.
			return SelectWhere(dataTable, "Profiles.ProfileType IN (@ProfileType1, @ProfileType2, @ProfileType3, @ProfileType4)",
				new SqlParameter("@ProfileType1", ProfileType1), new SqlParameter("@ProfileType2", ProfileType2), new SqlParameter("@ProfileType3", ProfileType3), new SqlParameter("@ProfileType4", ProfileType4));
		}

		public int FillByProfileID(DataSetReport.Dr2ProfilesDetailsDataTable dataTable, Guid ProfileID) { return SelectByID(dataTable, ProfileID); }
		public int FillBySessionID(DataSetReport.Dr2ProfilesDetailsDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2ModulGroupsListTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// Group("ModulGroup") reads Dr2ModulGroups AS Groups, so the ID column is
		/// Groups.ModulGroupID.
		/// </summary>
		public Dr2ModulGroupsListTableAdapter() : base(Dr2Sql.Group("ModulGroup"), "Groups.ModulGroupID") { }

		public int Fill(DataSetReport.Dr2ModulGroupsListDataTable dataTable) { return Select(dataTable); }
		public int FillByModulGroupID(DataSetReport.Dr2ModulGroupsListDataTable dataTable, Guid ModulGroupID) { return SelectByID(dataTable, ModulGroupID); }
		public int FillBySessionID(DataSetReport.Dr2ModulGroupsListDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2UserGroupsListTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// Reads Dr2UserGroups; filters compare Groups.UserGroupID.
		/// </summary>
		public Dr2UserGroupsListTableAdapter() : base(Dr2Sql.Group("UserGroup"), "Groups.UserGroupID") { }

		public int Fill(DataSetReport.Dr2UserGroupsListDataTable dataTable) { return Select(dataTable); }
		public int FillByUserGroupID(DataSetReport.Dr2UserGroupsListDataTable dataTable, Guid UserGroupID) { return SelectByID(dataTable, UserGroupID); }
		public int FillBySessionID(DataSetReport.Dr2UserGroupsListDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2BatteryGroupsListTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// Reads Dr2BatteryGroups; filters compare Groups.BatteryGroupID.
		/// </summary>
		public Dr2BatteryGroupsListTableAdapter() : base(Dr2Sql.Group("BatteryGroup"), "Groups.BatteryGroupID") { }

		public int Fill(DataSetReport.Dr2BatteryGroupsListDataTable dataTable) { return Select(dataTable); }
		public int FillByBatteryGroupID(DataSetReport.Dr2BatteryGroupsListDataTable dataTable, Guid BatteryGroupID) { return SelectByID(dataTable, BatteryGroupID); }
		public int FillBySessionID(DataSetReport.Dr2BatteryGroupsListDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	/// <summary>
	/// Module groups with their user groups. The captions fill the Kind columns; the icon GUIDs (as text) stand
	/// in for a group without an icon of its own.
	/// </summary>
	public class Dr2NmGroupsListByModulGroupsTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// Module groups are the heads here, so By…ID and session fills compare Heads.ModulGroupID;
		/// the linked user groups are never filtered.
		/// </summary>
		public Dr2NmGroupsListByModulGroupsTableAdapter() : base(Dr2Sql.NmGroups("ModulGroup", "Modules", "UserGroup", "Users"), "Heads.ModulGroupID") { }

		public int Fill(DataSetReport.Dr2NmGroupsListByModulGroupsDataTable dataTable, string Users, string UserGroupIcon, string Modules, string ModulGroupIcon) {
			return Select(dataTable, Dr2Sql.Captions(Users, UserGroupIcon, Modules, ModulGroupIcon));
		}

		public int FillByModulGroupID(DataSetReport.Dr2NmGroupsListByModulGroupsDataTable dataTable, Guid ModulGroupID, string Users, string UserGroupIcon, string Modules, string ModulGroupIcon) {
			// Captions builds new parameters for each call, so they are never shared with an
			// earlier command.
			return SelectByID(dataTable, ModulGroupID, Dr2Sql.Captions(Users, UserGroupIcon, Modules, ModulGroupIcon));
		}

		public int FillBySessionID(DataSetReport.Dr2NmGroupsListByModulGroupsDataTable dataTable, Guid SessionID, string Users, string UserGroupIcon, string Modules, string ModulGroupIcon) {
			return SelectBySession(dataTable, SessionID, Dr2Sql.Captions(Users, UserGroupIcon, Modules, ModulGroupIcon));
		}
	}

	public class Dr2NmGroupsListByUserGroupsTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// The roles are swapped: user groups are the heads, and filters compare Heads.UserGroupID.
		/// </summary>
		public Dr2NmGroupsListByUserGroupsTableAdapter() : base(Dr2Sql.NmGroups("UserGroup", "Users", "ModulGroup", "Modules"), "Heads.UserGroupID") { }

		public int Fill(DataSetReport.Dr2NmGroupsListByUserGroupsDataTable dataTable, string Users, string UserGroupIcon, string Modules, string ModulGroupIcon) {
			return Select(dataTable, Dr2Sql.Captions(Users, UserGroupIcon, Modules, ModulGroupIcon));
		}

		public int FillByUserGroupID(DataSetReport.Dr2NmGroupsListByUserGroupsDataTable dataTable, Guid UserGroupID, string Users, string UserGroupIcon, string Modules, string ModulGroupIcon) {
			return SelectByID(dataTable, UserGroupID, Dr2Sql.Captions(Users, UserGroupIcon, Modules, ModulGroupIcon));
		}

		public int FillBySessionID(DataSetReport.Dr2NmGroupsListByUserGroupsDataTable dataTable, Guid SessionID, string Users, string UserGroupIcon, string Modules, string ModulGroupIcon) {
			return SelectBySession(dataTable, SessionID, Dr2Sql.Captions(Users, UserGroupIcon, Modules, ModulGroupIcon));
		}
	}

	public class Dr2ShiftsListTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// Shifts("S_") with Shifts.ShiftID as ID column, returned under the alias __ID.
		/// </summary>
		public Dr2ShiftsListTableAdapter() : base(Dr2Sql.Shifts("S_"), "Shifts.ShiftID") { }

		public int Fill(DataSetReport.Dr2ShiftsListDataTable dataTable) { return Select(dataTable); }
		public int FillByID(DataSetReport.Dr2ShiftsListDataTable dataTable, Guid ID) { return SelectByID(dataTable, ID); }
		public int FillBySession(DataSetReport.Dr2ShiftsListDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2ShiftsDetailsTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// Shifts("H_") with the same ID column; only icon and name aliases differ from the list
		/// adapter.
		/// </summary>
		public Dr2ShiftsDetailsTableAdapter() : base(Dr2Sql.Shifts("H_"), "Shifts.ShiftID") { }

		public int Fill(DataSetReport.Dr2ShiftsDetailsDataTable dataTable) { return Select(dataTable); }
		public int FillByID(DataSetReport.Dr2ShiftsDetailsDataTable dataTable, Guid ID) { return SelectByID(dataTable, ID); }
		public int FillBySession(DataSetReport.Dr2ShiftsDetailsDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2FiProfilesListTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// FiProfiles("S_"); filters compare FiProfiles.FiProfileID.
		/// </summary>
		public Dr2FiProfilesListTableAdapter() : base(Dr2Sql.FiProfiles("S_"), "FiProfiles.FiProfileID") { }

		public int Fill(DataSetReport.Dr2FiProfilesListDataTable dataTable) { return Select(dataTable); }
		public int FillByFiProfileID(DataSetReport.Dr2FiProfilesListDataTable dataTable, Guid FiProfileID) { return SelectByID(dataTable, FiProfileID); }
		public int FillBySessionID(DataSetReport.Dr2FiProfilesListDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2FiProfilesDetailsTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// FiProfiles("H_"); filters compare FiProfiles.FiProfileID.
		/// </summary>
		public Dr2FiProfilesDetailsTableAdapter() : base(Dr2Sql.FiProfiles("H_"), "FiProfiles.FiProfileID") { }

		public int Fill(DataSetReport.Dr2FiProfilesDetailsDataTable dataTable) { return Select(dataTable); }
		public int FillByFiProfileID(DataSetReport.Dr2FiProfilesDetailsDataTable dataTable, Guid FiProfileID) { return SelectByID(dataTable, FiProfileID); }
		public int FillBySessionID(DataSetReport.Dr2FiProfilesDetailsDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2KpiProfilesListTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// KpiProfiles("S_"); filters compare KpiProfiles.ProfileID, returned as __ProfileID.
		/// </summary>
		public Dr2KpiProfilesListTableAdapter() : base(Dr2Sql.KpiProfiles("S_"), "KpiProfiles.ProfileID") { }

		public int Fill(DataSetReport.Dr2KpiProfilesListDataTable dataTable) { return Select(dataTable); }
		public int FillByProfileID(DataSetReport.Dr2KpiProfilesListDataTable dataTable, Guid ProfileID) { return SelectByID(dataTable, ProfileID); }
		public int FillBySessionID(DataSetReport.Dr2KpiProfilesListDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2KpiProfilesDetailsTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// KpiProfiles("H_"); filters compare KpiProfiles.ProfileID.
		/// </summary>
		public Dr2KpiProfilesDetailsTableAdapter() : base(Dr2Sql.KpiProfiles("H_"), "KpiProfiles.ProfileID") { }

		public int Fill(DataSetReport.Dr2KpiProfilesDetailsDataTable dataTable) { return Select(dataTable); }
		public int FillByProfileID(DataSetReport.Dr2KpiProfilesDetailsDataTable dataTable, Guid ProfileID) { return SelectByID(dataTable, ProfileID); }
		public int FillBySessionID(DataSetReport.Dr2KpiProfilesDetailsDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	public class Dr2HolidayListTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// Lists every holiday list without its holidays; filters compare Lists.HolidayListID.
		/// </summary>
		public Dr2HolidayListTableAdapter() : base(
			"SELECT Lists.HolidayListID AS __ID, Lists.Icon AS S_HolidayList_Icon, Lists.Name AS S_HolidayList_Name, Lists.Description AS HolidayList_Description FROM Dr2HolidayLists AS Lists",
			"Lists.HolidayListID") { }

		public int Fill(DataSetReport.Dr2HolidayListDataTable dataTable) { return Select(dataTable); }
		public int FillByID(DataSetReport.Dr2HolidayListDataTable dataTable, Guid ID) { return SelectByID(dataTable, ID); }
		public int FillBySession(DataSetReport.Dr2HolidayListDataTable dataTable, Guid SessionID) { return SelectBySession(dataTable, SessionID); }
	}

	/// <summary>A holiday list with one row per holiday, or one row with __Empty = 1 if it has none.</summary>
	public class Dr2HolidayListWithHolidaysTableAdapter : Dr2TableAdapter {
		/// <summary>
		/// The LEFT JOIN repeats the list columns for each holiday. For example, a list with three
		/// holidays gives three rows with __Empty 0, and a list with none gives one row with
		/// __Empty 1 and null holiday columns.
		/// </summary>
		public Dr2HolidayListWithHolidaysTableAdapter() : base(
			"SELECT Lists.HolidayListID AS __ID, Lists.Icon AS H_HolidayList_Icon, Lists.Name AS H_HolidayList_Name, Lists.Description AS H_HolidayList_Description, " +
			"CASE WHEN Holidays.HolidayID IS NULL THEN 1 ELSE 0 END AS __Empty, Holidays.HolidayDate AS Holiday_Date, Holidays.Name AS Holiday_Name " +
			"FROM Dr2HolidayLists AS Lists LEFT JOIN Dr2Holidays AS Holidays ON Holidays.HolidayListID = Lists.HolidayListID",
			"Lists.HolidayListID") { }

		/// <summary>
		/// Filters on Lists.HolidayListID; an unknown ID gives 0 rows.
		/// </summary>
		public int FillByID(DataSetReport.Dr2HolidayListWithHolidaysDataTable dataTable, Guid ID) { return SelectByID(dataTable, ID); }
	}

	/// <summary>The SELECT … FROM … texts that several adapters share.</summary>
	internal static class Dr2Sql {
		/// <summary>A module, user or battery group table Dr2{kind}s with ID column {kind}ID.</summary>
		public static string Group(string kind) {
			// For example, Group("BatteryGroup") reads Dr2BatteryGroups and names the columns
			// __BatteryGroupID, S_BatteryGroup_Icon, S_BatteryGroup_Name and so on.
			return string.Format("SELECT Groups.{0}ID AS __{0}ID, Groups.Icon AS S_{0}_Icon, Groups.Name AS S_{0}_Name, Groups.Description AS {0}_Description, " +
				"Groups.CreationTime AS {0}_CreationTime, Groups.LastChangeTime AS {0}_LastChangeTime FROM Dr2{0}s AS Groups", kind);
		}

		/// <summary>Head groups of one kind with the groups of the other kind that Dr2NmGroups links to them.</summary>
		public static string NmGroups(string head, string headCaption, string member, string memberCaption) {
			// Both joins are inner joins, so a head group without links in Dr2NmGroups gives no
			// row at all. ISNULL uses the icon parameter of the matching kind when a group's own
			// Icon is NULL, and the caption parameters fill the Kind columns.
			return string.Format("SELECT Heads.{0}ID AS __{0}ID, ISNULL(Heads.Icon, @{0}Icon) AS H_{0}_Icon, Heads.Name AS H_{0}_Name, @{1} AS H_{0}_Kind, " +
				"Members.{2}ID AS __{2}ID, ISNULL(Members.Icon, @{2}Icon) AS S_{2}_Icon, Members.Name AS S_{2}_Name, @{3} AS {2}_Kind, Members.Description AS {2}_Description " +
				"FROM Dr2{0}s AS Heads INNER JOIN Dr2NmGroups AS Links ON Links.{0}ID = Heads.{0}ID INNER JOIN Dr2{2}s AS Members ON Members.{2}ID = Links.{2}ID",
				head, headCaption, member, memberCaption);
		}

		public static SqlParameter[] Captions(string Users, string UserGroupIcon, string Modules, string ModulGroupIcon) {
			// Creates new parameter objects on every call; reusing them in a second command would
			// throw because each belongs to one collection.
			return new[] { new SqlParameter("@Users", Users), new SqlParameter("@UserGroupIcon", UserGroupIcon), new SqlParameter("@Modules", Modules), new SqlParameter("@ModulGroupIcon", ModulGroupIcon) };
		}

		public static string Shifts(string prefix) {
			// The LEFT JOIN keeps shifts without a holiday list, whose HolidayList_Name is NULL;
			// only icon and name take the prefix.
			return string.Format("SELECT Shifts.ShiftID AS __ID, Shifts.Icon AS {0}Shift_Icon, Shifts.Name AS {0}Shift_Name, Shifts.Description AS Shift_Description, " +
				"Shifts.Weekdays AS Shift_Weekdays, Shifts.StartTime AS Shift_StartTime, Shifts.EndTime AS Shift_EndTime, HolidayLists.Name AS HolidayList_Name " +
				"FROM Dr2Shifts AS Shifts LEFT JOIN Dr2HolidayLists AS HolidayLists ON HolidayLists.HolidayListID = Shifts.HolidayListID", prefix);
		}

		public static string FiProfiles(string prefix) {
			// Only icon and name take the prefix; the amounts carry the right-align marker _R.
			return string.Format("SELECT FiProfiles.FiProfileID AS __FiProfileID, FiProfiles.Icon AS {0}FiProfile_Icon, FiProfiles.Name AS {0}FiProfile_Name, " +
				"FiProfiles.Description AS FiProfile_Description, FiProfiles.FinanceMonthBtr AS FiProfileBtr_FinanceMonthBtr_R, FiProfiles.FinanceMonthEff AS FiProfileEff_FinanceMonthEff_R, " +
				"FiProfiles.CreationTime AS FiProfile_CreationTime, FiProfiles.LastChangeTime AS FiProfile_LastChangeTime FROM Dr2FiProfiles AS FiProfiles", prefix);
		}

		public static string KpiProfiles(string prefix) {
			// Only icon and name take the prefix; the ID comes back as __ProfileID.
			return string.Format("SELECT KpiProfiles.ProfileID AS __ProfileID, KpiProfiles.Icon AS {0}KpiProfile_Icon, KpiProfiles.Name AS {0}KpiProfile_Name, " +
				"KpiProfiles.Description AS KpiProfile_Description, KpiProfiles.LoadTypes AS KpiProfile_LoadTypes, KpiProfiles.LoginTypes AS KpiProfile_LoginTypes, " +
				"KpiProfiles.DepartureControl AS KpiProfile_DepartureControl, KpiProfiles.CreationTime AS KpiProfile_CreationTime, KpiProfiles.LastChangeTime AS KpiProfile_LastChangeTime " +
				"FROM Dr2KpiProfiles AS KpiProfiles", prefix);
		}

		/// <summary>
		/// The 47 columns of Dr2ProfilesList/Details: prefix is the S_/H_ prefix of icon and name, seat the marker of
		/// LoginWithoutSeat, twoLines the marker of four more flags (the list shows them with two-line headings).
		/// </summary>
		public static string Profiles(string prefix, string seat, string twoLines) {
			// The inner join drops any profile without a Dr2ProfileConfig row. ProfileType is
			// selected twice, as Profile_ProfileTypeIconx and Profile_ProfileType. {0} goes on
			// icon and name, {1} only on LoginWithoutSeat, and {2} on SmartLockSleepMode,
			// UseBatteryLog, UseElectrolytLED and Event2_ActivateGarage.
			return string.Format("SELECT Profiles.ProfileID AS __ProfileID, Profiles.Icon AS {0}Profile_Icon, Profiles.Name AS {0}Profile_Name, " +
				"Profiles.ProfileType AS Profile_ProfileTypeIconx, Profiles.ProfileType AS Profile_ProfileType, Profiles.Description AS Profile_Description, " +
				"Profiles.IsValid AS Profile_IsValid, Profiles.CreationTime AS Profile_CreationTime, Profiles.LastChangeTime AS Profile_LastChangeTime, " +
				"Config.UserCount AS ProfileConfigMem_UserCount, Config.LogCount AS ProfileConfigMem_LogCount, Config.SmartLockV2Cfg AS ProfileConfigLogin_SmartLockV2Cfg, " +
				"Config.LoginWithoutSeat AS ProfileConfigLogin_LoginWithoutSeat{1}, Config.DM5 AS ProfileConfigLogin_DM5LogoffAfterSeat_R, Config.DM6 AS ProfileConfigLogin_DM6OnAfterPowerOn_R, " +
				"Config.SmartLockSleepMode AS ProfileConfigLogin_SmartLockSleepMode{2}, Config.UseBatteryLog AS ProfileConfigLogin_UseBatteryLog{2}, " +
				"Config.UseElectrolytLED AS ProfileConfigLogin_UseElectrolytLED{2}, Config.DM4 AS __ProfileConfig_DM4Loginverzoegerung_R, Config.UseClock AS __UseClock, " +
				"Config.Event1Name AS ProfileConfigEvents_Event1_Name, Config.Event1Description AS ProfileConfigEvents_Event1_Description, " +
				"Config.Event1OnIcon AS ProfileConfigEvents_Event1_OnIcon, Config.Event1OnText AS ProfileConfigEvents_Event1_OnText, " +
				"Config.Event1OffIcon AS ProfileConfigEvents_Event1_OffIcon, Config.Event1OffText AS ProfileConfigEvents_Event1_OffText, " +
				"Config.Event1LogMode AS ProfileConfigEvents_Event1_LogMode, Config.Event1OnHyst AS ProfileConfigEvents_Event1_OnHyst, Config.Event1OffHyst AS ProfileConfigEvents_Event1_OffHyst, " +
				"Config.Event2Name AS ProfileConfigEvents_Event2_Name, Config.Event2Description AS ProfileConfigEvents_Event2_Description, " +
				"Config.Event2ActivateGarage AS ProfileConfigEvents_Event2_ActivateGarage{2}, Config.Event2OnIcon AS ProfileConfigEvents_Event2_OnIcon, " +
				"Config.Event2OnText AS ProfileConfigEvents_Event2_OnText, Config.Event2OffIcon AS ProfileConfigEvents_Event2_OffIcon, " +
				"Config.Event2OffText AS ProfileConfigEvents_Event2_OffText, Config.Event2LogMode AS ProfileConfigEvents_Event2_LogMode, " +
				"Config.Event2OnHyst AS ProfileConfigEvents_Event2_OnHyst, Config.Event2OffHyst AS ProfileConfigEvents_Event2_OffHyst, " +
				"Config.EventUsedLogMode AS ProfileConfigEvents_EventUsed_LogMode, Config.VDISeat AS ProfileConfigVDI_VDISeat, " +
				"Config.GPSTick AS ProfileConfigGPS_GPSTick, Config.Heartbeat AS ProfileConfigGPS_Heartbeat, Config.UseGPSCompression AS ProfileConfigGPS_UseGPSCompression, " +
				"Config.CompressionDistance AS ProfileConfigGPS_CompressionDistance, Config.CompressionTime AS ProfileConfigGPS_CompressionTime, " +
				"Config.LoadSensorMode AS ProfileConfigEvents_LoadSensorEvent_LoadSensorMode " +
				"FROM Dr2Profiles AS Profiles INNER JOIN Dr2ProfileConfig AS Config ON Config.ProfileID = Profiles.ProfileID", prefix, seat, twoLines);
		}
	}
}
