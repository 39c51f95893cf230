// Stand-in for the maker's report settings MekmReportCommonSettings (program-wide) and MekmReportUserSettings
// (per user): plain values held in memory for the running program.

namespace MekmReportCommonSettings {
	/// <summary>Head and foot line that new reports start with, and whether a report may change them.</summary>
	public static class ReportCommonSettings {
		public static string HeadLine { get; set; } = "";
		public static bool HeadLineAllowChange { get; set; } = true;
		public static string FootLine { get; set; } = "";
		public static bool FootLineAllowChange { get; set; } = true;
	}
}

namespace MekmReportUserSettings {
	public static class ReportUserSettings {
		/// <summary>Folder of the last export, offered again by the next export dialog.</summary>
		public static string LastExportDir { get; set; } = "";
	}
}
