/*
 * Checks the caption and cell-format helpers the reports print through. TransReport.Translate
 * turns a table and column key into a caption from the shared translations, from configured
 * extra-field names, or from the key itself. CommonStaticFunctions formats UTC times, counters as
 * h:mm:ss durations, and alarm levels as icon GUIDs, with caller-given texts for special values.
 * The constructor resets the shared database before each test, and one test reloads the program
 * setup after changing the extra-field lists.
 */
using System;
using MEKM3;
using MekmDB;
using MekmTranslator;
using Xunit;

namespace SolleFen.Tests {
	/// <summary>The rules the reports print through: column captions and cell formats.</summary>
	[Collection("Database")]
	public class FormattingTests {
		private readonly DatabaseFixture database;

		public FormattingTests(DatabaseFixture database) {
			this.database = database;
			TestData.Reset(database);
		}

		[Fact]
		public void CaptionsComeFromTheCataloguesWithoutGroupingParts() {
			Assert.Equal(CommonTranslations.ModulName, TransReport.Translate("Dr2ModulesList", "S_Modul_Name"));
			Assert.Equal(CommonTranslations.Department, TransReport.Translate("Dr2UsersList", "User_Department"));
			Assert.Equal(CommonTranslations.Transponder, TransReport.Translate("Dr2UsersList", "User_Transponder"));
			// A battery's transponder column takes the MAC address caption, not the transponder
			// one.
			Assert.Equal(CommonTranslations.MacAddress, TransReport.Translate("Dr2BatteriesList", "Battery_Transponder"));
		}

		[Fact]
		public void UnknownPartsFallBackToTheirLanguageKey() {
			Assert.Equal("Hallenkran", TransReport.Translate("Dr2ModulesList", "Hallenkran"));
			// The known part translates and the unknown trailing part stays as its key, joined by
			// a space; the leading h_ part does not appear.
			Assert.Equal(CommonTranslations.Department + " Hallenkran", TransReport.Translate("Dr2UsersList", "h_User_Department_Hallenkran"));
		}

		[Fact]
		public void UserFieldsTakeTheConfiguredNamesAndVanishWithoutOne() {
			database.Execute("INSERT INTO DxDatabaseSettingLists (ListName, Idx, Name) VALUES ('UserExtraFields', 2, N'Führerschein')");
			database.Execute("INSERT INTO DxDatabaseSettingLists (ListName, Idx, Name) VALUES ('BatteryExtraFields', 2, N'Zellen')");
			// Setup is run again so the newly inserted list names are read; entry index 2 becomes
			// the U2 field.
			Program.Setup(database.ConnectionString, null);

			Assert.Equal("Führerschein", TransReport.Translate("Dr2UsersList", "Userdata_U2"));
			Assert.Equal("Zellen", TransReport.Translate("Dr2BatteriesList", "Batterydata_U2"));
			// U3 has no configured name, so its caption is empty.
			Assert.Equal("", TransReport.Translate("Dr2UsersList", "Userdata_U3"));
		}

		[Fact]
		public void UtcTimesShowLocallyWithTextsForTheNullAndMaxDates() {
			DateTime utc = new DateTime(2026, 3, 1, 13, 45, 10, DateTimeKind.Utc);
			DateTime local = utc.ToLocalTime();

			// A UTC time is shown converted to local time, as short date, then a space, then the
			// long time.
			Assert.Equal(local.ToShortDateString() + " " + local.ToLongTimeString(), CommonStaticFunctions.FormatUtcDateTime(utc, "-", "∞"));
			Assert.Equal("-", CommonStaticFunctions.FormatUtcDateTime(Globals.NullDate, "-", "∞"));
			Assert.Equal("∞", CommonStaticFunctions.FormatUtcDateTime(Globals.MaxDate, "-", "∞"));
			// With false, a DBNull value gives empty text; with true, the next line gets the local
			// DateTime itself instead of text.
			Assert.Equal("", CommonStaticFunctions.FormatUtcDateTime(DBNull.Value, false));
			Assert.Equal(local, CommonStaticFunctions.FormatUtcDateTime(utc, true));
			Assert.Equal("-", CommonStaticFunctions.FormatDate(Globals.NullDate, "-"));
		}

		[Fact]
		public void CountersShowAsDurationsWithTextsForZeroAndNegative() {
			// 3725 s is 3600 + 120 + 5, so one hour, two minutes and five seconds.
			Assert.Equal("1:02:05", CommonStaticFunctions.FormatCounterTime(3725L, null, null));
			Assert.Equal("-1:02:05", CommonStaticFunctions.FormatCounterTime(-3725, null, null));
			Assert.Equal("nie", CommonStaticFunctions.FormatCounterTime(0, "nie", null));
			// With a third-argument text, -1 shows that text; with null, -3725 above keeps its
			// minus sign.
			Assert.Equal("?", CommonStaticFunctions.FormatCounterTime(-1, null, "?"));
			// A value that is not a number is shown in square brackets.
			Assert.Equal("[x]", CommonStaticFunctions.FormatCounterTime("x", null, null));
		}

		[Fact]
		public void AlarmStateIconsFollowTheLevelAndTheCrashColumn() {
			// On the crash column, OK gives the crash-reset icon and Alarm the crash-active icon;
			// on other columns, the level picks the warning or gray icon.
			Assert.Equal(MekmGuids.GuidCrashResetIcon, CommonStaticFunctions.FormatAlarmStateIconGuid("Alarm_Crash_AlarmStateIcon", (byte)DbAlarmLevel.OK));
			Assert.Equal(MekmGuids.GuidCrashActiveIcon, CommonStaticFunctions.FormatAlarmStateIconGuid("Alarm_Crash_AlarmStateIcon", (byte)DbAlarmLevel.Alarm));
			Assert.Equal(MekmGuids.GuidAlarmLevel2WarningIcon, CommonStaticFunctions.FormatAlarmStateIconGuid("ModulClassAlarm_AlarmStateIcon", (byte)DbAlarmLevel.Warning));
			Assert.Equal(MekmGuids.GuidAlarmLevelGrayIcon, CommonStaticFunctions.FormatAlarmStateIconGuid("ModulClassAlarm_AlarmStateIcon", (byte)DbAlarmLevel.Inaktiv));
		}
	}
}
