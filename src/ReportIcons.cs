/*
 * Serves report icons from embedded resources named "SolleFen.ReportIcons.<name>.ico", loading
 * each one as a square of IconHeight and caching it by name. The named properties go through
 * GetIcon, which fills the cache lazily. Changing IconHeight disposes everything cached and
 * reloads every matching resource at the new size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SolleFen {
	public static class ReportIcons {
		/// <summary>
		/// Keyed by icon name without prefix or extension; each entry is one Icon shared by every
		/// caller.
		/// </summary>
		private static Dictionary<string, Icon> iconCash = new Dictionary<string, Icon>();
		private static string iconPath = "SolleFen.ReportIcons.";
		private static int iconHeight = 24;

		/// <summary>
		/// On a cache miss the icon is built and stored, so later calls return the same instance;
		/// GetManifestResourceStream gives null when no resource has the built name.
		/// </summary>
		private static Icon GetIcon(string name) {
			if (iconCash.ContainsKey(name)) return iconCash[name];
			Icon ret = new Icon(typeof(ReportIcons).Assembly.GetManifestResourceStream(iconPath + name + ".ico"), iconHeight, iconHeight);
			iconCash.Add(name, ret);
			return ret;
		}

		private static void PreloadIcons() {
			iconCash.Clear();
			// Prefix length plus the four characters of ".ico". For
			// "SolleFen.ReportIcons.Exit.ico", s is 25 and the key is "Exit". Requiring Length > s
			// keeps the key non-empty.
			int s = (iconPath.Length + 4);
			foreach (string n in typeof(ReportIcons).Assembly.GetManifestResourceNames()) {
				// The prefix match is case-sensitive but the extension matches in any case, so
				// "SolleFen.ReportIcons.Exit.ICO" also loads, under the key "Exit".
				if ((n.Length > s) && (n.StartsWith(iconPath)) && n.EndsWith(".ICO", StringComparison.OrdinalIgnoreCase)) {
					Icon icon = new Icon(typeof(ReportIcons).Assembly.GetManifestResourceStream(n), iconHeight, iconHeight);
					iconCash.Add(n.Substring(iconPath.Length, n.Length - s), icon);
				}
			}
		}

		public static int IconHeight {
			get { return iconHeight; }
			// Nothing happens when the value is unchanged. Otherwise every icon handed out earlier
			// is disposed, so holders must fetch it again through the properties.
			set {
				if (iconHeight != value) {
					iconHeight = value;
					foreach (Icon icon in iconCash.Values) icon.Dispose();
					iconCash.Clear();
					PreloadIcons();
				}
			}
		}

		/// <summary>
		/// Each property returns the cached shared instance, so disposing it breaks it for every
		/// other user until the cache is rebuilt.
		/// </summary>
		public static Icon Exit { get { return GetIcon("Exit"); } }
		public static Icon RefreshAuto { get { return GetIcon("RefreshAuto"); } }
		public static Icon RefreshMan { get { return GetIcon("RefreshMan"); } }
		public static Icon Next { get { return GetIcon("Next"); } }
		public static Icon Prev { get { return GetIcon("Prev"); } }
		public static Icon SwLogin { get { return GetIcon("SwLogin"); } }
		public static Icon Delete { get { return GetIcon("Delete"); } }
		public static Icon ReportOK { get { return GetIcon("ReportOK"); } }
		public static Icon ReportNew { get { return GetIcon("ReportNew"); } }
		public static Icon ReportTable { get { return GetIcon("ReportTable"); } }
		public static Icon ReportDetail { get { return GetIcon("ReportDetail"); } }
		public static Icon ReportDetailedTable { get { return GetIcon("ReportDetailedTable"); } }
		public static Icon ReportSpecial { get { return GetIcon("ReportSpecial"); } }
		public static Icon ReportPdf { get { return GetIcon("ReportPdf"); } }
		public static Icon ReportEdit { get { return GetIcon("ReportEdit"); } }
		public static Icon ReportRename { get { return GetIcon("ReportRename"); } }
		public static Icon ReportLandscape { get { return GetIcon("ReportLandscape"); } }
		public static Icon ReportPortrait { get { return GetIcon("ReportPortrait"); } }
	}
}
