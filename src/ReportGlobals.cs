/*
 * Static helpers for the report code. The class registers itself, and on request the ReportTypes
 * enum, with the MekmTranslator translation base. It maps report part names to shared IDs, tests
 * field names against fixed lists and prefixes, and picks the data types a report type needs.
 * Every member is static and keeps no state, except HideColumns, which is one instance shared by
 * all callers. All string checks are exact and case-sensitive, so a renamed field or part stops
 * matching without any error.
 */
using System;
using System.Windows.Forms;

namespace SolleFen {
	public class ReportGlobals: MekmTranslator.TransObject {
		/// <summary>
		/// Created with two null arguments when the class is first used; being a public static
		/// field, every user of ReportGlobals.HideColumns shares this one instance and can replace
		/// it.
		/// </summary>
		public static HideColumns HideColumns = new HideColumns(null, null);

		/// <summary>
		/// Runs once, before the first access to any static member, so the class's own translation
		/// is done even if PreTranslate is never called; the console line only traces when that
		/// happens.
		/// </summary>
		static ReportGlobals() {
			Console.WriteLine("ReportGlobals static Constructor");
			TranslateTransObject(typeof(ReportGlobals));
		}

		/// <summary>
		/// Calling this first also triggers the static constructor, so on that first call the class
		/// is passed to TranslateTransObject twice; the ReportTypes enum is handed to
		/// PreTranslateEnum only here.
		/// </summary>
		public static void PreTranslate() {
			TranslateTransObject(typeof(ReportGlobals));
			PreTranslateEnum(typeof(ReportTypes));
		}

		/// <summary>
		/// Folds the two alarm parts into one ID: "Alarm" and "AlarmProfile" both give
		/// "AlarmAndProfile", "UserBtr" gives "Last", and any other name, null included, is
		/// returned unchanged.
		/// </summary>
		public static string GetPartID(string part) {
			switch (part) {
				case "AlarmProfile": return "AlarmAndProfile";
				case "Alarm": return "AlarmAndProfile";
				case "UserBtr": return "Last";
				default: return part;
			}
		}

		/// <summary>
		/// Unlike GetPartID, "Alarm" and "AlarmProfile" come back as they are; only "UserBtr" is
		/// renamed to "Last".
		/// </summary>
		public static string GetDetailedPartID(string part) {
			switch (part) {
				case "UserBtr": return "Last";
				default: return part;
			}
		}

		/// <summary>
		/// Expects a "List.Field" path, optionally with a sub-field such as
		/// "Dr2BatteriesWithModules.Modul.Class"; only these exact strings return true, and
		/// anything else, including null or a different letter case, returns false. A new list or
		/// field needs its full path added here by hand.
		/// </summary>
		public static bool DontGroupInTreeView(string fieldname) {
			switch (fieldname) {
				case "Dr2AlarmProfilesList.AlarmProfile":
				case "Dr2BatteriesList.AlarmProfile":
				case "Dr2KpiProfilesList.KpiProfile":
				case "Dr2ProfilesList.Profile":
				case "Dr2BatteriesList.Battery":
				case "Dr2BatteryGroupsList.BatteryGroup":
				case "Dr2BatteriesWithModules.Modul":
				case "Dr2BatteriesWithModules.Modul.Class":
				case "Dr2BatteriesWithModules.Modul.ShiftModel":
				case "Dr2ModulesList.Modul":
				case "Dr2ModulLinkList.Modul":
				case "Dr2ModulesWithBatteries.Battery":
				case "Dr2ModulesWithUsers_List.Modul":
				case "Dr2ModulesWithUsers.User":
				case "Dr2ModulesWithUsers_List.User":
				case "Dr2ModulesWithUsers_List.Modul.Class":
				case "Dr2ModulesWithUsers_List.Modul.ShiftModel":
				case "Dr2ModulGroupsList.ModulGroup":
				case "Dr2UsersList.User":
				case "Dr2UsersList.AlarmProfile":
				case "Dr2UsersWithModules.Modul":
				case "Dr2UsersWithModules.Modul.Class":
				case "Dr2UserGroupsList.UserGroup":
				case "Dr2UsersWithModules.Modul.ShiftModel":
				case "Dr2BatteriesWithModulesLastLogTime.Modul":
				case "Dr2BatteriesWithModulesLastLogTime.Modul.Class":
				case "Dr2BatteriesWithModulesLastLogTime.Modul.ShiftModel":
				case "Dr2UsersWithModulesLastLogTime.Modul":
				case "Dr2UsersWithModulesLastLogTime.Modul.Class":
				case "Dr2UsersWithModulesLastLogTime.Modul.ShiftModel":
				case "Dr2BatteriesWithModulLinks.Modul":
				case "Dr2BatteriesWithModulLinks.Modul.Class":
				case "Dr2BatteriesWithModulLinks.Modul.ShiftModel":
				case "Dr2BatteryLinkList.Battery":
				case "Dr2BatteriesListLastLogTime.Battery":
				case "Dr2ModulesWithBatteryLinks.Battery":
				case "Dr2ModulesWithUserLinks.User":
				case "Dr2UsersWithModulClasses.ModulClass":
				case "Dr2UsersWithModulClasses.ModulClassAlarm":
				case "Dr2UsersWithModulLinks.Modul":
				case "Dr2UsersWithModulLinks.Modul.Class":
				case "Dr2UsersWithModulLinks.Modul.ShiftModel":
				case "Dr2UserLinkList.User":
				case "Dr2UsersListLastLogTime.User":
				case "Dr2FiProfilesList.FiProfile":
				case "Dr2ShiftsList.Shift":
				case "Dr2ShiftsList.ShiftModel":
				case "Dr2ShiftsList.ShiftModel.Scope":
				case "Dr2ShiftsList.HolidayList":
				case "Dr2HolidayList.Scope":
				case "Dr2UsersWithModules_List.User":
				case "Dr2UsersWithModules_List.Modul":
				case "Dr2UsersWithModules_List.Modul.Class":
				case "Dr2UsersWithModules_List.Modul.ShiftModel":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Prefix test on the short column name: "Finance_Cost" and "Alarm_FinanceLimit" return
		/// true, while "finance_cost" returns false because StartsWith is case-sensitive. Null,
		/// empty and whitespace-only names return false first, since StartsWith on a null string
		/// would throw.
		/// </summary>
		public static bool IsFinanceField(string ColumnNameShort) {
			if (string.IsNullOrWhiteSpace(ColumnNameShort)) return false;
			if (ColumnNameShort.StartsWith("Finance_")) return true;
			if (ColumnNameShort.StartsWith("FinanceProfile_")) return true;
			// No underscore follows Finance here, so any name that continues directly after
			// "AlarmProfile_Finance" also matches.
			if (ColumnNameShort.StartsWith("AlarmProfile_Finance")) return true;
			if (ColumnNameShort.StartsWith("Alarm_Finance")) return true;
			return false;
		}

		/// <summary>
		/// Same shape as IsFinanceField for the Uvv and Btr alarm groups: "Alarm_BtrTemp" gives
		/// true, while "Btr_Alarm" gives false because only prefixes are checked.
		/// </summary>
		public static bool IsBtrUvvAlarmField(string ColumnNameShort) {
			if (string.IsNullOrWhiteSpace(ColumnNameShort)) return false;
			if (ColumnNameShort.StartsWith("AlarmProfile_Uvv")) return true;
			if (ColumnNameShort.StartsWith("AlarmProfile_Btr")) return true;
			if (ColumnNameShort.StartsWith("Alarm_Uvv")) return true;
			if (ColumnNameShort.StartsWith("Alarm_Btr")) return true;
			return false;
		}

		/// <summary>
		/// Builds a new array on each call, so a caller may change it without affecting others.
		/// Where two entries appear, their order is fixed here, for example ModulClasses before
		/// Users. A report type with no case falls through to null rather than an empty array, so
		/// callers must test for null.
		/// </summary>
		public static ReportDataTypes[] GetReportDataTypes(ReportTypes ReportType) {
			switch (ReportType) {
				case ReportTypes.Modules:
				case ReportTypes.ModulesWithUsers:
				case ReportTypes.ModulesDetailed:
				case ReportTypes.ModulesWithInvoices:
				case ReportTypes.ModulesAndInvoicesList:
				case ReportTypes.ModulLinks:
				case ReportTypes.ModulesWithUsers_List:
				case ReportTypes.ModulesPdfForm:
					return new ReportDataTypes[] { ReportDataTypes.Modules };
				case ReportTypes.Users:
				case ReportTypes.UsersWithModules:
				case ReportTypes.UsersDetailed:
				case ReportTypes.UserLinks:
				case ReportTypes.UsersLastLogTime:
				case ReportTypes.UsersWithModulesLastLogTime:
				case ReportTypes.UsersWithModules_List:
				case ReportTypes.UsersPdfForm:
				case ReportTypes.WrittenAssignment:
					return new ReportDataTypes[] { ReportDataTypes.Users };
				// Kept apart from the cases above but gives the same single Users entry.
				case ReportTypes.UsersWithModulClasses:
				case ReportTypes.UsersWithModulClasses_List:
					return new ReportDataTypes[] { ReportDataTypes.Users };
				case ReportTypes.Users_ModulClassesWithUsers:
				case ReportTypes.Users_ModulClassesWithUsers_List:
					return new ReportDataTypes[] { ReportDataTypes.ModulClasses, ReportDataTypes.Users };
				case ReportTypes.UsersDoubleLogin:
				case ReportTypes.UsersDoubleLogin_List:
					return new ReportDataTypes[] { ReportDataTypes.TimePeriod, ReportDataTypes.Users };
				case ReportTypes.TrainingEvents:
				case ReportTypes.TrainingEventsWithParticipants:
				case ReportTypes.TrainingEventsDetailed:
					return new ReportDataTypes[] { ReportDataTypes.TrainingEvents };
				case ReportTypes.Batteries:
				case ReportTypes.BatteriesWithModules:
				case ReportTypes.BatteriesDetailed:
				case ReportTypes.BatteriesLastLogTime:
				case ReportTypes.BatteriesWithModulesLastLogTime:
				case ReportTypes.BatteryLinks:
				case ReportTypes.BatteriesPdfForm:
					return new ReportDataTypes[] { ReportDataTypes.Batteries };
				case ReportTypes.Profiles:
				case ReportTypes.ProfilesDetailed:
					return new ReportDataTypes[] { ReportDataTypes.Profiles };
				case ReportTypes.CrashProfiles:
				case ReportTypes.CrashProfilesDetailed:
					return new ReportDataTypes[] { ReportDataTypes.CrashProfiles };
				case ReportTypes.KpiProfiles:
				case ReportTypes.KpiProfilesDetailed:
					return new ReportDataTypes[] { ReportDataTypes.KpiProfiles };
				case ReportTypes.FiProfiles:
				case ReportTypes.FiProfilesDetailed:
					return new ReportDataTypes[] { ReportDataTypes.FinanceProfiles };
				case ReportTypes.AlarmProfiles:
				case ReportTypes.AlarmProfilesDetailed:
					return new ReportDataTypes[] { ReportDataTypes.AlarmProfiles };
				case ReportTypes.ModulGroups:
				case ReportTypes.NmGroupsByModulGroups:
					return new ReportDataTypes[] { ReportDataTypes.ModulGroups };
				case ReportTypes.UserGroups:
				case ReportTypes.NmGroupsByUserGroups:
					return new ReportDataTypes[] { ReportDataTypes.UserGroups };
				case ReportTypes.BatteryGroups:
					return new ReportDataTypes[] { ReportDataTypes.BatteryGroups };
				case ReportTypes.Shifts:
				case ReportTypes.ShiftDetails:
					return new ReportDataTypes[] { ReportDataTypes.Shifts };
				case ReportTypes.HolidayList:
				case ReportTypes.HolidayListWithHolidays:
					return new ReportDataTypes[] { ReportDataTypes.HolidayLists };
			}
			return null;
		}
	}
}
