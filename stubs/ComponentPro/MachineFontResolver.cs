// Stand-in font source for PDFsharp 6 (core build): serves the machine's TrueType files, mapping asked-for
// families (Arial, Helvetica, Times New Roman, Courier New, …) to an installed one when they are missing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Fonts;

namespace StandIn.Fonts {
	internal class MachineFontResolver : IFontResolver {
		static readonly string[] SansFamilies = { "Liberation Sans", "Arimo", "DejaVu Sans", "Noto Sans", "FreeSans" };
		static readonly string[] SerifFamilies = { "Liberation Serif", "Tinos", "DejaVu Serif", "Noto Serif", "FreeSerif" };
		static readonly string[] MonoFamilies = { "Liberation Mono", "Cousine", "DejaVu Sans Mono", "Noto Sans Mono", "Noto Mono", "FreeMono" };

		// Family key (lower case, no spaces) -> file per style: 0 regular, 1 bold, 2 italic, 3 bold italic.
		readonly Dictionary<string, string[]> families = new Dictionary<string, string[]>();

		MachineFontResolver() {
			var home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			var folders = new[] { "/usr/share/fonts", "/usr/local/share/fonts", Path.Combine(home, ".fonts"),
				Path.Combine(home, ".local/share/fonts"), Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };
			foreach (var folder in folders.Where(f => f != "" && Directory.Exists(f))) {
				foreach (var file in Directory.EnumerateFiles(folder, "*.*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)) {
					var extension = Path.GetExtension(file).ToLowerInvariant();
					if (extension != ".ttf" && extension != ".otf") continue;
					try { AddFile(file); } catch (Exception) { /* an unreadable or broken font file is left out */ }
				}
			}
		}

		/// <summary>Sets this resolver once, unless a resolver (perhaps another assembly's) is already set.</summary>
		public static void Register() {
			// Locks on a type that every assembly compiling this file shares.
			lock (typeof(GlobalFontSettings)) {
				try {
					if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new MachineFontResolver();
				} catch (InvalidOperationException) {
					// Another assembly set its resolver first: that one serves.
				}
			}
		}

		public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) {
			var faces = Find(familyName);
			if (faces == null) return null;
			var wanted = (bold ? 1 : 0) + (italic ? 2 : 0);
			// The nearest face that exists; the styles it lacks are simulated.
			foreach (var style in new[] { wanted, wanted & 1, wanted & 2, 0, 1, 2, 3 }) {
				if (faces[style] != null) {
					return new FontResolverInfo(faces[style], bold && (style & 1) == 0, italic && (style & 2) == 0);
				}
			}
			return null;
		}

		public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);

		string[] Find(string familyName) {
			var key = Key(familyName);
			if (families.TryGetValue(key, out var faces)) return faces;
			var name = familyName.ToLowerInvariant();
			var substitutes = name.Contains("sans") ? SansFamilies
				: new[] { "courier", "mono", "consol", "console", "fixed" }.Any(name.Contains) ? MonoFamilies
				: new[] { "times", "serif", "roman", "georgia", "garamond", "cambria", "palatino", "antiqua" }.Any(name.Contains) ? SerifFamilies
				: SansFamilies;
			foreach (var substitute in substitutes.Concat(SansFamilies)) {
				if (families.TryGetValue(Key(substitute), out faces)) return faces;
			}
			return families.Values.FirstOrDefault();
		}

		static string Key(string familyName) => familyName.Replace(" ", "").ToLowerInvariant();

		/// <summary>Reads the family name (name ID 1) and the bold/italic bits (head.macStyle) of a TrueType file.</summary>
		void AddFile(string file) {
			var data = File.ReadAllBytes(file);
			// Only TrueType outlines (not CFF "OTTO", not collections) can be embedded by PDFsharp.
			if (ReadUInt32(data, 0) != 0x00010000 && ReadUInt32(data, 0) != 0x74727565) return;
			int nameTable = -1, headTable = -1;
			for (int i = 0, count = ReadUInt16(data, 4); i < count; i++) {
				var record = 12 + 16 * i;
				var tag = Encoding.ASCII.GetString(data, record, 4);
				if (tag == "name") nameTable = (int)ReadUInt32(data, record + 8);
				if (tag == "head") headTable = (int)ReadUInt32(data, record + 8);
			}
			if (nameTable < 0 || headTable < 0) return;
			string family = null;
			var strings = nameTable + ReadUInt16(data, nameTable + 4);
			for (int i = 0, count = ReadUInt16(data, nameTable + 2); i < count && family == null; i++) {
				var record = nameTable + 6 + 12 * i;
				if (ReadUInt16(data, record + 6) != 1) continue;
				var platform = ReadUInt16(data, record);
				var start = strings + ReadUInt16(data, record + 10);
				var length = ReadUInt16(data, record + 8);
				if (platform == 0 || platform == 3) family = Encoding.BigEndianUnicode.GetString(data, start, length);
				else if (platform == 1) family = Encoding.ASCII.GetString(data, start, length);
			}
			if (string.IsNullOrWhiteSpace(family)) return;
			var style = ReadUInt16(data, headTable + 44) & 3;
			if (!families.TryGetValue(Key(family), out var faces)) families[Key(family)] = faces = new string[4];
			if (faces[style] == null) faces[style] = file;
		}

		static int ReadUInt16(byte[] data, int offset) => data[offset] << 8 | data[offset + 1];

		static uint ReadUInt32(byte[] data, int offset) => (uint)(ReadUInt16(data, offset) << 16 | ReadUInt16(data, offset + 2));
	}
}
