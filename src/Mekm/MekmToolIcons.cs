// Stand-in for the maker's icon library MekmToolIcons (also named LannezoToolIcons): every icon the report
// module reads, all one shared blank 16x16 placeholder built in code.
using System.Drawing;
using System.IO;

namespace MekmToolIcons {
	public static class ToolIcons {
		/// <summary>A fully transparent 16x16 icon (32 bits per pixel), written as an .ico file in memory.</summary>
		internal static readonly Icon Placeholder = CreateBlankIcon();

		private static Icon CreateBlankIcon() {
			const int size = 16, pixelBytes = size * size * 4, maskBytes = size * 4;
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				// icon directory with one entry: size, no palette, 1 plane, 32 bits, image length and offset
				writer.Write((short)0); writer.Write((short)1); writer.Write((short)1);
				writer.Write((byte)size); writer.Write((byte)size); writer.Write((short)0); writer.Write((short)1); writer.Write((short)32);
				writer.Write(40 + pixelBytes + maskBytes); writer.Write(22);
				// BITMAPINFOHEADER (height counts the pixels and the mask), then pixels and AND mask
				writer.Write(40); writer.Write(size); writer.Write(size * 2); writer.Write((short)1); writer.Write((short)32);
				writer.Write(new byte[24]);
				writer.Write(new byte[pixelBytes]);
				for (int i = 0; i < maskBytes; i++) writer.Write((byte)0xFF);
				writer.Flush();
				stream.Position = 0;
				return new Icon(stream);
			}
		}

		public static Icon AlarmProfil => Placeholder;
		public static Icon BatteriesWithModules => Placeholder;
		public static Icon Battery => Placeholder;
		public static Icon BatteryGroup => Placeholder;
		public static Icon BatteryLink => Placeholder;
		public static Icon ButtonEdit => Placeholder;
		public static Icon CrashProfile => Placeholder;
		public static Icon FiInvoice => Placeholder;
		public static Icon HolidayList => Placeholder;
		public static Icon KpiProfile => Placeholder;
		public static Icon Modul => Placeholder;
		public static Icon ModulClass => Placeholder;
		public static Icon ModulesAndInvoices => Placeholder;
		public static Icon ModulesWithInvoices => Placeholder;
		public static Icon ModulesWithUsers => Placeholder;
		public static Icon ModulGroup => Placeholder;
		public static Icon ModulLink => Placeholder;
		public static Icon NmGroup => Placeholder;
		public static Icon Profile => Placeholder;
		public static Icon ShiftModel => Placeholder;
		public static Icon TrainingEvent => Placeholder;
		public static Icon TrainingEventWithParticipants => Placeholder;
		public static Icon User => Placeholder;
		public static Icon UserGroup => Placeholder;
		public static Icon UserLink => Placeholder;
		public static Icon UsersWithModules => Placeholder;
	}
}
