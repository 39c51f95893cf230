// Stand-in for the report texts SolleFen.MekmReportCommonTranslations (also named LannezoReportCommonTranslations),
// in German as the code's own texts.

namespace SolleFen {
	/// <summary>
	/// The texts are plain writable static fields, neither readonly nor const, so code can replace
	/// them at run time and every later reader sees the new text. A reflection pass such as
	/// TransObject.TranslateTransObject, which rewrites only such fields, would reach them under
	/// keys like "MekmReportCommonTranslations.Alarm" if handed this type.
	/// </summary>
	public static class MekmReportCommonTranslations {
		public static string Alarm = "Alarm";
		public static string AlarmAndProfile = "Alarm und Alarmprofil";
		public static string AlarmDayTime = "Alarm-Tageszeit";
		public static string AlarmMaxTimeDiff = "Max. Zeitabweichung";
		public static string AlarmProfile = "Alarmprofil";
		public static string Continued = "Fortsetzung";
		/// <summary>
		/// The three microphone values and the three crash values are numbered 1 to 3, and the name
		/// and the text carry the same number.
		/// </summary>
		public static string CrashMicValue1 = "Crash-Mikrofonwert 1";
		public static string CrashMicValue2 = "Crash-Mikrofonwert 2";
		public static string CrashMicValue3 = "Crash-Mikrofonwert 3";
		public static string CrashProfile = "Crashprofil";
		public static string CrashValue1 = "Crashwert 1";
		public static string CrashValue2 = "Crashwert 2";
		public static string CrashValue3 = "Crashwert 3";
		public static string CrashValues = "Crashwerte";
		public static string ExportReport = "Bericht exportieren";
		public static string Hardware = "Hardware";
		public static string KpiProfile = "KPI-Profil";
		public static string LastTrainingEvent = "Letzte Schulung";
		public static string LastTrainingEventClass = "Schulungsklasse";
		public static string Limit = "Grenzwert";
		public static string NoHolidaysAssigned = "Keine Feiertage zugeordnet";
		public static string NoInvoicesAssigned = "Keine Rechnungen zugeordnet";
		public static string NoModulClassesAssigned = "Keine Modulklassen zugeordnet";
		public static string NoModulesAssigned = "Keine Module zugeordnet";
		public static string Notes = "Notizen";
		public static string NoUsersAssigned = "Keine Benutzer zugeordnet";
		public static string OverdueAfter = "Überfällig nach";
		public static string Profile = "Profil";
		public static string ReportTitle = "Berichte";
		/// <summary>
		/// The two external seat contacts differ only in the sign in brackets, (-) and (+).
		/// </summary>
		public static string SmartLockV2SeatExternMinus = "Sitzkontakt extern (-)";
		public static string SmartLockV2SeatExternPlus = "Sitzkontakt extern (+)";
		public static string SmartLockV2SeatIntern = "Sitzkontakt intern";
		public static string TrainingContents = "Schulungsinhalte";
		public static string UserdefinedBtr = "Benutzerdefinierte Betriebsstunden";
		public static string Values = "Werte";
		public static string WarningBefore = "Warnung vor";
		/// <summary>
		/// Unlike the other texts, this one is enclosed in angle brackets: it is a prompt asking
		/// for the company name, not a label.
		/// </summary>
		public static string WrittenAssignment_EnterCompanyHint = "<Bitte Firma eingeben>";
		/// <summary>
		/// These two paragraphs are whole sentences rather than labels, so changing one changes the
		/// printed wording of the assignment.
		/// </summary>
		public static string WrittenAssignment_Paragraph1 = "Hiermit werden Sie beauftragt, die unten aufgeführten Fahrzeuge zu führen.";
		public static string WrittenAssignment_Paragraph2 = "Die Beauftragung gilt bis auf Widerruf. Die Betriebsanweisungen sind zu beachten.";
	}
}
