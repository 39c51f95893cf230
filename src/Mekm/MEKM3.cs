// Stand-in for the maker's core library MEKM3 (also named LANNEZO3): service mode, branding, global constants,
// the shared enums, the standard DB icons and the operating-hours format, as the report module uses them.
using System;
using System.Drawing;

namespace MEKM3 {
	/// <summary>Service mode shows service placeholders instead of decrypted personal data.</summary>
	public static class ServiceMode {
		public static bool Active { get; set; }
	}

	/// <summary>Brand keys, used as the names of the program's temp folders.</summary>
	public static class Branding {
		public const string MEKM_Key = "MEKM";
		public const string LANNEZO_Key = "LANNEZO";
	}

	public static class Globals {
		/// <summary>Stands for "no date"; any date up to it is shown as empty. Month counters count from it.</summary>
		public static readonly DateTime NullDate = new DateTime(2000, 1, 1);
		/// <summary>Stands for "no end"; any date from it on is shown as the caller's max text.</summary>
		public static readonly DateTime MaxDate = new DateTime(9999, 12, 31);
		/// <summary>Load sensor threshold values that mean the named settings instead of millimetres.</summary>
		public const int LoadSensorThreshold_Default = 0;
		public const int LoadSensorThreshold_Long = 1;
	}

	public static class DataBaseUtils {
		/// <summary>Codes of DxLog.LogAction (126, "battery valid", is written as a number in the SQL).</summary>
		public enum LogAction {
			Login = 1
		}
	}

	/// <summary>Error numbers shown in frmErrorBox.</summary>
	public enum ErrorNums {
		report = 280,
		_281 = 281,
		ReportConfigError = 282,
		ReportLoadError = 283
	}

	/// <summary>Alarm states as stored in the database (same numbers as MekmDB.DbAlarmLevel: Due is its Alarm).</summary>
	public enum AlarmStates {
		OK = 0,
		Warning = 1,
		Due = 2,
		Overdue = 3,
		AlarmLimitChange = 4
	}

	/// <summary>Alarm profile kinds; byte because the code unboxes the tinyint column AlarmSort to it.</summary>
	public enum AlarmProfileSort : byte {
		Undefined, SensorMatrix, CS_ConfigStandardConn, CS_ConfigDeltaDetection, Ef, Std, Crash, Eff, BtrBat, BtrJk,
		HwTimeLoffset, HwTimediff, HwTimediffSeconds, Btr, Btrh0, Btrh1, Btrh2, HwTimeDrift, GpsInstall, ActiveMonitorMe,
		ErrorCounter, MonitorMeLoggedTime, FinanceAmount, TableSensor, Type, MaxCar, MinCar, AvgCar, MonitorME,
		CrashGroup, CrashCountGroup, RelCrashCountGroup, EventGroup, RelBtrGroup, BtrGroup, UvvGroup, HwClockAccuracyGroup,
		GarageMode, BatLoad, BatChange, WorkloadGroup, Kpi, ExpirationGroup, BatExpirationGroup, ClassGroup,
		AlarmCommunicationQuality, AlarmTempography, AlarmCrash, AlarmBayResistance, AlarmTempMinMax, AlarmTempMinMaxX,
		AlarmTemperatureAverage, AlarmTemperatureAverageX, AlarmTemperatureChangeIrDrop, AlarmCurrentToleranceAverage,
		AlarmCurrentToleranceAverageX, AlarmCallSMS, AlarmTemperatureStart, AlarmTemperatureChangeStart, AlarmModuleVoltage,
		AlarmIrDropAverage, AlarmIrDropAverageX, AlarmHW, AlarmCalculationBattery, AlarmCalculationModule,
		AlarmModuleEstimatedLifeTime, AlarmChargeFactor, AlarmMaxTimeDiff
	}

	/// <summary>Module kinds and key (transponder) kinds; the filter compares (int) values with the database.</summary>
	public enum ModulTypes {
		HW_Key = 0,
		Transponder = 1,
		KeyNew = 2,
		KeyStd = 3,
		CardNew = 4,
		CardStd = 5,
		Wallreader = 6,
		VariousButtons = 7,
		PhonebookButtons = 8,
		CallButtons = 9,
		KeyCabinet = 10,
		CardDualTech = 11,
		KeyDualTech = 12,
		Basic = 20,
		Crash = 21,
		CrashC3 = 22,
		ModularX_Basic = 23,
		ModularX_Crash = 24,
		ModularX_Electronic = 25,
		FleetCrash = 26,
		Fleet = 27,
		EasyKeyOffline = 28,
		NoEasyKey = 29,
		SmartLock = 30,
		SmartLockV2 = 31,
		SmartLockV3 = 32,
		BasicSmart3 = 33
	}

	public enum DriveTypes {
		ListLoad = 0,
		BatChange = 1,
		Fuel = 2,
		Hydrogen = 3,
		Other = 4
	}

	/// <summary>Profile types as stored in Dr2Profiles.ProfileType (int).</summary>
	public enum HybridProfileTypes {
		BasicSmart3 = 20,
		SmartLock = 21,
		BasicUniversal = 22,
		ModularX = 23,
		Crash = 24,
		CrashC3 = 25,
		KpiProfile = 26
	}

	public enum OptionalConnectorTypes {
		Bluetooth = 1,
		WLAN = 2
	}

	public static class DbIcons {
		/// <summary>Alarm state icons; blank placeholders.</summary>
		public static class LannezoStdIcons {
			public static Icon CrashReset => MekmToolIcons.ToolIcons.Placeholder;
			public static Icon AlarmCrashActive => MekmToolIcons.ToolIcons.Placeholder;
			public static Icon AlarmLevelOK => MekmToolIcons.ToolIcons.Placeholder;
			public static Icon AlarmLevelWarning => MekmToolIcons.ToolIcons.Placeholder;
			public static Icon AlarmLevelAlarm => MekmToolIcons.ToolIcons.Placeholder;
			public static Icon AlarmLevelOverdue => MekmToolIcons.ToolIcons.Placeholder;
			public static Icon AlarmLevelGray => MekmToolIcons.ToolIcons.Placeholder;
		}
	}

	public static class LannezoUserSettings {
		public enum BtrFormats {
			/// <summary>Hours, minutes and seconds: "1234:05:09".</summary>
			Full
		}

		public static class UserSettings {
			/// <summary>Formats an operating-hours counter given in seconds (not negative) in the given format.</summary>
			public static string FormatBtr(long seconds, BtrFormats format) {
				return (seconds / 3600).ToString() + ":" + (seconds / 60 % 60).ToString("00") + ":" + (seconds % 60).ToString("00");
			}
		}
	}
}
