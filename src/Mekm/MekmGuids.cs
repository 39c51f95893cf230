// Stand-in for MEKM3.MekmGuids (also named LANNEZO3.LannezoGuids): the fixed GUIDs of the program's icons
// (image-list keys and DB icon columns).
using System;

namespace MEKM3 {
	/// <summary>
	/// Icon GUIDs are made up: 4d454b4d ("MEKM")-group-0000-0000-0000000000nn, one group per kind of icon.
	/// </summary>
	public class MekmGuids {
		/// <summary>
		/// Builds each icon GUID from two numbers: group fills the second field, number fills the
		/// last byte, and every other field stays fixed, so G(6, 25) gives
		/// …-0006-0000-0000-000000000019. A Guid compares by value, so a GUID rebuilt from the same
		/// pair equals the stored one, and image-list keys and DB values still match. Each (group,
		/// number) pair has to stay unique across the class. Number is a byte, so a group holds at
		/// most 255 icons.
		/// </summary>
		private static Guid G(short group, byte number) => new Guid(0x4d454b4d, group, 0, 0, 0, 0, 0, 0, 0, 0, number);

		// module types
		public static readonly Guid GuidModulTypeBasic = G(1, 1);
		/// <summary>
		/// Numbers count up from 1 inside a group. A new module type takes the next free number,
		/// 15, because changing an existing pair would stop it matching values already stored.
		/// </summary>
		public static readonly Guid GuidModulTypeBasicSmart3 = G(1, 2);
		public static readonly Guid GuidModulTypeCrash2R = G(1, 3);
		public static readonly Guid GuidModulTypeCrash2RC3 = G(1, 4);
		public static readonly Guid GuidModulTypeEasyKeyOffline = G(1, 5);
		public static readonly Guid GuidModulTypeFleet = G(1, 6);
		public static readonly Guid GuidModulTypeFleetCrash = G(1, 7);
		public static readonly Guid GuidModulTypeModularPlusBasic = G(1, 8);
		public static readonly Guid GuidModulTypeModularPlusCrash = G(1, 9);
		public static readonly Guid GuidModulTypeModularX = G(1, 10);
		public static readonly Guid GuidModulTypeNoEasyKey = G(1, 11);
		public static readonly Guid GuidModulTypeSmartLock = G(1, 12);
		public static readonly Guid GuidModulTypeSmartLockV2 = G(1, 13);
		public static readonly Guid GuidModulTypeSmartLockV3 = G(1, 14);

		// drive types and optional connectors
		public static readonly Guid GuidDriveTypeBatLoad = G(2, 1);
		/// <summary>
		/// Drive types count from 1 in group 2, and the connectors below restart at 1 in group 3.
		/// So GuidDriveTypeBatLoad, G(2, 1), and GuidOptionalConnectorBluetooth, G(3, 1), differ
		/// only in the group field.
		/// </summary>
		public static readonly Guid GuidDriveTypeBatChange = G(2, 2);
		public static readonly Guid GuidDriveTypeFuel = G(2, 3);
		public static readonly Guid GuidDriveTypeHydrogen = G(2, 4);
		public static readonly Guid GuidDriveTypeOther = G(2, 5);
		public static readonly Guid GuidOptionalConnectorBluetooth = G(3, 1);
		public static readonly Guid GuidOptionalConnectorWLAN = G(3, 2);

		// alarm profile kinds
		public static readonly Guid GuidAlarmProfileCrashGroupIcon = G(4, 1);
		/// <summary>
		/// G is a static method rather than a field, so these initializers give the same values
		/// whatever order the fields are declared in.
		/// </summary>
		public static readonly Guid GuidAlarmProfileCrashCountGroupIcon = G(4, 2);
		public static readonly Guid GuidAlarmProfileRelCrashCountGroupIcon = G(4, 3);
		public static readonly Guid GuidAlarmProfileEventGroupIcon = G(4, 4);
		public static readonly Guid GuidAlarmProfileRelBtrGroupIcon = G(4, 5);
		public static readonly Guid GuidAlarmProfileBtrGroupIcon = G(4, 6);
		public static readonly Guid GuidAlarmProfileUvvGroupIcon = G(4, 7);
		public static readonly Guid GuidAlarmProfileHwClockAccuracyGroupIcon = G(4, 8);
		public static readonly Guid GuidAlarmProfileGarageIcon = G(4, 9);
		public static readonly Guid GuidAlarmProfileBatLoadIcon = G(4, 10);
		public static readonly Guid GuidAlarmProfileBatChangeIcon = G(4, 11);
		public static readonly Guid GuidAlarmProfileWorkloadIcon = G(4, 12);
		public static readonly Guid GuidAlarmProfileKpiIcon = G(4, 13);
		public static readonly Guid GuidAlarmProfileExpirationGroupIcon = G(4, 14);
		public static readonly Guid GuidAlarmProfileBatExpirationGroupIcon = G(4, 15);
		public static readonly Guid GuidAlarmProfileClassGroupIcon = G(4, 16);

		// alarm states
		public static readonly Guid GuidAlarmLevel2OKIcon = G(5, 1);
		/// <summary>
		/// Group 5 holds the alarm levels, numbered 1 to 5, followed by the two crash states,
		/// numbered 6 and 7.
		/// </summary>
		public static readonly Guid GuidAlarmLevel2WarningIcon = G(5, 2);
		public static readonly Guid GuidAlarmLevelAlarmIcon = G(5, 3);
		public static readonly Guid GuidAlarmLevelOverdueIcon = G(5, 4);
		public static readonly Guid GuidAlarmLevelGrayIcon = G(5, 5);
		public static readonly Guid GuidCrashActiveIcon = G(5, 6);
		public static readonly Guid GuidCrashResetIcon = G(5, 7);

		// reports (existing, new, changed)
		public static readonly Guid GuidReportTableIcon = G(6, 1);
		/// <summary>
		/// The existing report icons take 1 to 5, the new ones add 10 and the changed ones add 20.
		/// The last digit therefore names the same kind in all three rows: 1 table, 2 detailed
		/// table, 3 detail, 4 special, 5 PDF. For example, GuidReportChangedPdfIcon is G(6, 25).
		/// </summary>
		public static readonly Guid GuidReportDetailedTableIcon = G(6, 2);
		public static readonly Guid GuidReportDetailIcon = G(6, 3);
		public static readonly Guid GuidReportSpecialIcon = G(6, 4);
		public static readonly Guid GuidReportPdfIcon = G(6, 5);
		public static readonly Guid GuidReportNewTableIcon = G(6, 11);
		public static readonly Guid GuidReportNewDetailedTableIcon = G(6, 12);
		public static readonly Guid GuidReportNewDetailIcon = G(6, 13);
		public static readonly Guid GuidReportNewSpecialIcon = G(6, 14);
		public static readonly Guid GuidReportNewPdfIcon = G(6, 15);
		public static readonly Guid GuidReportChangedTableIcon = G(6, 21);
		public static readonly Guid GuidReportChangedDetailedTableIcon = G(6, 22);
		public static readonly Guid GuidReportChangedDetailIcon = G(6, 23);
		public static readonly Guid GuidReportChangedSpecialIcon = G(6, 24);
		public static readonly Guid GuidReportChangedPdfIcon = G(6, 25);

		// groups and profiles
		public static readonly Guid GuidModulGroupIcon = G(7, 1);
		/// <summary>
		/// Group 7 holds the group and profile icons, numbered 1 to 7, so the next one here would
		/// be G(7, 8).
		/// </summary>
		public static readonly Guid GuidUserGroupIcon = G(7, 2);
		public static readonly Guid GuidKpiProfileIcon = G(7, 3);
		public static readonly Guid GuidSignalProfileIcon = G(7, 4);
		public static readonly Guid GuidEngineProfileIcon = G(7, 5);
		public static readonly Guid GuidBatteryProfileIcon = G(7, 6);
		public static readonly Guid GuidServiceProfileIcon = G(7, 7);
	}
}

namespace SolleFen {
	/// <summary>Lets SolleFen files that do not import MEKM3 write MekmGuids.X.</summary>
	public class MekmGuids : MEKM3.MekmGuids {
	}
}
