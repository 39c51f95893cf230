// Stand-in for the missing part of the report base form frmRpt: formatting of one cell (GetValue), icon GUIDs,
// and the number formats and frozen rows of the XLSX export.
using System;
using System.Data;
using System.Windows.Forms;
using MEKM3;
using MekmDB;
using MekmTranslator;

namespace SolleFen {
	public partial class frmRpt {
		/// <summary>Excel format of the local date and time that GetValue gives UTC time columns in excel mode.</summary>
		private const string ExcelDateTimeFormat = "dd.mm.yyyy hh:mm:ss";
		/// <summary>Excel format of amounts, which GetValue gives in currency units in excel mode.</summary>
		private const string ExcelAmountFormat = "#,##0.00";

		/// <summary>The icon list, made on first use over an ImageList without images (the art is missing).</summary>
		private ListIcons Icons {
			get { return listIcons ?? (listIcons = new ListIcons(new ImageList())); }
		}

		/// <summary>
		/// One cell as the reports show it. field is "Column" or "Table.Column". Icon columns (names ending in
		/// Icon or Iconx) give an Image, or null for an empty value; all others give a non-null object, the
		/// display text ("¶" for a line break), or in excel mode the local DateTime of a time column and the
		/// number of a numeric one.
		/// </summary>
		protected object GetValue(string field, object value, bool excelMode) {
			string column = field.Substring(field.IndexOf('.') + 1);
			string name = MekmDr2.ShortName(column);
			bool empty = value == null || value is DBNull;
			if (name.EndsWith("Icon") || name.EndsWith("Iconx")) {
				if (empty) return null;
				if (name.EndsWith("AlarmStateIcon")) return CommonStaticFunctions.FormatAlarmStateIcon(name, value);
				Guid guid = Guid.Empty;
				if (name.EndsWith("Iconx")) guid = GetIconxGuid(column, value);
				else if (value is Guid) guid = (Guid)value;
				else Guid.TryParse(value.ToString(), out guid);
				return Icons.GetImage(guid) ?? Icons.DefaultImage;
			}
			if (empty) return "";
			if (value is bool) return CommonStaticFunctions.FormatBoolean(value, "", CommonTranslations.Yes, CommonTranslations.No);
			string last = name.Substring(name.LastIndexOf('_') + 1);
			if (value is DateTime) {
				if (name.Contains("HybridBat")) return CommonStaticFunctions.FormatHybridBatUtcDate(value);
				if (IsDateColumn(last)) return CommonStaticFunctions.FormatDate(value, "");
				// NullDate and MaxDate stand for "no date" and show empty, also in excel mode.
				string text = CommonStaticFunctions.FormatUtcDateTime(value, "", "");
				return excelMode && text.Length > 0 ? CommonStaticFunctions.FormatUtcDateTime(value, true) : text;
			}
			if (name.StartsWith("ProfileConfigCS_") || name == "ProfileConfigR2_Level") return FormatCSPara(last, value);
			switch (name) {
				case "LevelAlarm_Param": return CommonStaticFunctions.FormatAlarmParam(value, DbAlarmLevel.Alarm);
				case "LevelWarning_Param": return CommonStaticFunctions.FormatAlarmParam(value, DbAlarmLevel.Warning);
				case "LevelOverdue_Param": return CommonStaticFunctions.FormatAlarmParam(value, DbAlarmLevel.Overdue);
			}
			bool number = value is byte || value is short || value is int || value is long || value is double || value is float || value is decimal;
			switch (last) {
				case "AlarmState": return CommonStaticFunctions.FormatAlarmState(name, value);
				case "Language": return CommonStaticFunctions.FormatLanguage(value);
				case "ModulType": return MekmLanguages.TranslateEnum((ModulTypes)Convert.ToInt32(value));
				case "ProfileType": return MekmLanguages.TranslateEnum((HybridProfileTypes)Convert.ToInt32(value));
				case "DriveType": return MekmLanguages.TranslateEnum((DriveTypes)Convert.ToInt32(value));
				case "OptionalConnector": return MekmLanguages.TranslateEnum((OptionalConnectorTypes)Convert.ToInt32(value));
				case "AlarmSort": return MekmLanguages.TranslateEnum((AlarmProfileSort)Convert.ToByte(value));
				case "CostType": return CommonStaticFunctions.FormatCostType(value);
				case "InvoiceType":
				case "SplittNr": return CommonStaticFunctions.FormatInvoiceType(value);
				case "LoadType":
				case "LoadTypes": return CommonStaticFunctions.FormatLoadType(value);
				case "Period": return CommonStaticFunctions.FormatPeriod(value);
				case "Supply": return CommonStaticFunctions.FormatSupply(value);
				case "AmountSupply": return CommonStaticFunctions.FormatAmountSupply(value);
				case "StartTime":
				case "EndTime": return CommonStaticFunctions.FormatTimeQ(value);
				case "Weekdays": return CommonStaticFunctions.FormatShiftWeekdays(value);
				case "SmartLockV2Cfg": return CommonStaticFunctions.FormatSmartLockV2Cfg(value);
				case "LoadSensorThreshold": return CommonStaticFunctions.FormatLoadSensorThreshold(value);
				case "LogMode": return CommonStaticFunctions.FormatLogMode(value, "");
				case "Unit": return CommonStaticFunctions.FormatUnit(value);
				case "HwTimeDiff": return CommonStaticFunctions.FormatHwTimeDiff(value);
				case "HwTimeDiffLimit": return CommonStaticFunctions.FormatHwTimeDiffLimit(value);
				case "RelBtr":
				case "RelEff": return CommonStaticFunctions.FormatRelativeCounter(value);
				case "BtrCounter":
				case "EffCounter":
				case "BtrTime":
				case "BTime": return CommonStaticFunctions.FormatCounterTime(value, null, null);
				case "HybridID":
				case "SmartLockV2Snr":
				case "HardwareSnr": return CommonStaticFunctions.FormatHex(value, "X4");
			}
			// User counters B1..B9 (TransReport: "B" and one character) hold operating seconds like BTime.
			if (last.Length == 2 && last[0] == 'B' && char.IsDigit(last[1])) return CommonStaticFunctions.FormatCounterTime(value, null, null);
			if (last.EndsWith("Email") || last.EndsWith("Mail")) return CommonStaticFunctions.FormatMultiLineEmail(value);
			if (!number) return value.ToString();
			if (last == "Amount" || last.StartsWith("Finance")) {
				if (!excelMode) return CommonStaticFunctions.FormatAmount(value);
				return value is double ? value : Convert.ToInt32(value) / 100.0;
			}
			if (last == "Transponder") return CommonStaticFunctions.FormatHex(value, "X10");
			if (last.EndsWith("Mac")) return CommonStaticFunctions.FormatMAC(value);
			if (last.EndsWith("Flash") && !last.EndsWith("AfterFlash")) return CommonStaticFunctions.FormatFlashTime(value, ActualReport != null && ActualReport.IsDetailedReport);
			if (excelMode) return value;
			if (last.EndsWith("Count")) return CommonStaticFunctions.FormatInt0(value, "", "");
			if (last.EndsWith("Days")) return CommonStaticFunctions.FormatIntWithUnit(value, CommonTranslations.Days, true);
			if (last.EndsWith("Month")) return CommonStaticFunctions.FormatIntWithUnit(value, CommonTranslations.Months, true);
			return value.ToString();
		}

		/// <summary>
		/// A crash profile's CS-III column: each holds the whole CS_Para1 or CS_Para2 text (see the crash adapters'
		/// SQL) and shows one entry of it. The axis, Mic and Vib flags read Yes/No; thresholds and the trigger as stored.
		/// </summary>
		private static string FormatCSPara(string part, object value) {
			switch (part) {
				case "ThresholdAxis": return CommonStaticFunctions.FormatCSPara2(value, "TX");
				case "ThresholdMic": return CommonStaticFunctions.FormatCSPara2(value, "TM");
				case "MicGain": return CommonStaticFunctions.FormatCSPara2(value, "MG");
				case "XAxis":
				case "YAxis":
				case "ZAxis": return CommonStaticFunctions.FormatCSPara1(value, part.Substring(0, 1), true);
				case "Mic":
				case "Vib": return CommonStaticFunctions.FormatCSPara1(value, part, true);
				case "Level": return CommonStaticFunctions.FormatCSPara1(value, "CO", false);
				case "Trigger":
				case "C123":
				case "C1":
				case "C2":
				case "C3":
				case "C123Mic":
				case "C1Mic":
				case "C2Mic":
				case "C3Mic": return CommonStaticFunctions.FormatCSPara1(value, part, false);
				default: return value.ToString();
			}
		}

		/// <summary>Date columns (…Date, expirations) show the day only; other DateTime columns are UTC times.</summary>
		private static bool IsDateColumn(string lastPart) {
			return lastPart.EndsWith("Date") || lastPart.EndsWith("Expiration");
		}

		/// <summary>
		/// The icon GUID of an "…Iconx" value (a type number) or an "…AlarmStateIcon" value (an alarm level);
		/// Guid.Empty for an empty value or another column.
		/// </summary>
		protected Guid GetIconxGuid(string column, object value) {
			if (value == null || value is DBNull) return Guid.Empty;
			string name = MekmDr2.ShortName(column);
			// ListIcons unboxes to the enum: a boxed int for the int enums, a boxed byte for AlarmProfileSort.
			if (name.EndsWith("ModulTypeIconx")) return Icons.GetModulTypeIconGuid(Convert.ToInt32(value));
			if (name.EndsWith("DriveTypeIconx")) return Icons.GetDriveTypeIconGuid(value);
			if (name.EndsWith("ProfileTypeIconx")) return Icons.GetHybridProfileTypeIconGuid(Convert.ToInt32(value));
			if (name.EndsWith("OptionalConnectorIconx")) return Icons.GetOptionalConnectorIconGuid(Convert.ToInt32(value));
			if (name.EndsWith("AlarmSortIconx")) return Icons.GetAlarmSortIconGuid(Convert.ToByte(value));
			if (name.EndsWith("AlarmStateIcon")) return CommonStaticFunctions.FormatAlarmStateIconGuid(name, value);
			return Guid.Empty;
		}

		/// <summary>
		/// The XLSX number format of a column, for the columns whose excel-mode value GetValue gives typed:
		/// UTC times (a DateTime) and amounts (currency units); null for the others.
		/// </summary>
		protected string GetExcelFormat(string columnNameShort) {
			string last = columnNameShort.Substring(columnNameShort.LastIndexOf('_') + 1);
			if (last == "Amount" || last.StartsWith("Finance")) return ExcelAmountFormat;
			if (dt == null || IsDateColumn(last) || columnNameShort.Contains("HybridBat")) return null;
			foreach (DataColumn column in dt.Columns) {
				if (MekmDr2.ShortName(column.ColumnName) == columnNameShort) return column.DataType == typeof(DateTime) ? ExcelDateTimeFormat : null;
			}
			return null;
		}

		/// <summary>Rows frozen above the data in the XLSX: the one header row.</summary>
		protected int GetExcelFreeze(ReportTypes reportType) {
			return 1;
		}
	}
}
