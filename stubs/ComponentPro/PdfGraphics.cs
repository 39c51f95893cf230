// Stand-in for ComponentPro.Pdf.Graphics: fonts (measuring text), bitmaps and drawing on a page, over
// PDFsharp's XGraphics; the fonts come from the machine (StandIn.Fonts.MachineFontResolver).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using StandIn.Fonts;

namespace ComponentPro.Pdf.Graphics {
	public class PdfFont {
		static readonly string[] StandardFamilies = { "Helvetica", "Times", "Courier", "Symbol", "ZapfDingbats" };
		static readonly XGraphics Measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards, null);
		readonly XFontStyleEx style;
		readonly bool unicode;
		XFont font;

		internal PdfFont(string name, float size, bool bold, bool italic, bool unicode) {
			MachineFontResolver.Register();
			Name = name;
			Size = size;
			style = (bold ? XFontStyleEx.Bold : 0) | (italic ? XFontStyleEx.Italic : 0);
			this.unicode = unicode;
		}

		/// <summary>The family name.</summary>
		public string Name { get; }

		public float Size { get; }

		internal XFont XFont => font ?? (font = new XFont(Name, Size, style, new XPdfFontOptions(unicode ? PdfFontEncoding.Unicode : PdfFontEncoding.WinAnsi)));

		/// <summary>Width of the widest line and height of all lines ("\n" breaks lines), in points.</summary>
		public SizeF MeasureString(string text) {
			var lines = Lines(text);
			double width = 0;
			lock (Measure) {
				foreach (var line in lines.Where(line => line != "")) width = Math.Max(width, Measure.MeasureString(line, XFont).Width);
			}
			return new SizeF((float)width, (float)(lines.Length * XFont.GetHeight()));
		}

		internal static string[] Lines(string text) => (text ?? "").Replace("\r", "").Split('\n');

		/// <summary>
		/// The font and colour of a default appearance string such as "/Helv 10 Tf 0 g", its font looked up in
		/// the form's resources. The 14 standard fonts give a PdfStandardFont, any other a PdfTrueTypeFont.
		/// </summary>
		internal static PdfFont FromAppearance(string appearance, PdfDictionary resources, out XColor color) {
			var tokens = (appearance ?? "").Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			var resource = "/Helv";
			float size = 0;
			color = XColors.Black;
			for (int i = 0; i < tokens.Length; i++) {
				if (tokens[i] == "Tf" && i >= 2) {
					resource = tokens[i - 2];
					size = Number(tokens[i - 1]);
				} else if (tokens[i] == "g" && i >= 1) {
					color = XColor.FromGrayScale(Number(tokens[i - 1]));
				} else if (tokens[i] == "rg" && i >= 3) {
					color = XColor.FromArgb((int)(Number(tokens[i - 3]) * 255), (int)(Number(tokens[i - 2]) * 255), (int)(Number(tokens[i - 1]) * 255));
				}
			}
			// Size 0 means "fit to the field"; the callers shrink from 12 points until the text fits.
			if (size <= 0) size = 12;
			var baseFont = resources?.Elements.GetDictionary("/Font")?.Elements.GetDictionary(resource)?.Elements.GetName("/BaseFont");
			if (string.IsNullOrEmpty(baseFont)) {
				baseFont = resource == "/TiRo" ? "/Times-Roman" : resource == "/Cour" ? "/Courier" : resource == "/ZaDb" ? "/ZapfDingbats" : "/Helvetica";
			}
			// "/ABCDEF+Arial,Bold" or "/TimesNewRomanPS-BoldMT": subset tag, family, style.
			var name = Regex.Replace(baseFont.TrimStart('/'), "^[A-Z]{6}\\+", "");
			var parts = name.Split('-', ',');
			var styleName = parts.Length > 1 ? parts[1] : "";
			var bold = styleName.Contains("Bold");
			var italic = styleName.Contains("Italic") || styleName.Contains("Oblique");
			if (StandardFamilies.Contains(parts[0])) return new PdfStandardFont(parts[0], size, bold, italic);
			var family = Regex.Replace(Regex.Replace(parts[0], "(PS)?MT$", ""), "(?<=[a-z])(?=[A-Z])", " ");
			return new PdfTrueTypeFont(family, size, bold, italic);
		}

		static float Number(string text) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : 0;
	}

	/// <summary>One of the 14 standard PDF fonts (Helvetica, Times, Courier, …), drawn with a similar machine font.</summary>
	public class PdfStandardFont : PdfFont {
		internal PdfStandardFont(string name, float size, bool bold, bool italic) : base(name, size, bold, italic, true) {
		}
	}

	public class PdfTrueTypeFont : PdfFont {
		/// <summary>The family and style of the system font at the given size, embedded as Unicode or WinAnsi.</summary>
		public PdfTrueTypeFont(Font font, float size, bool unicode) : base(font.FontFamily.Name, size, font.Bold, font.Italic, unicode) {
		}

		internal PdfTrueTypeFont(string name, float size, bool bold, bool italic) : base(name, size, bold, italic, true) {
		}
	}

	public class PdfBitmap {
		public PdfBitmap(Bitmap bitmap) {
			var stream = new MemoryStream();
			bitmap.Save(stream, ImageFormat.Png);
			stream.Position = 0;
			Image = XImage.FromStream(stream);
		}

		internal XImage Image { get; }
	}

	/// <summary>Draws on a page, from its top left corner, in points. The drawing is written when the document is saved.</summary>
	public class PdfGraphics {
		readonly PdfPage page;
		XGraphics graphics;
		bool contentWrapped;

		internal PdfGraphics(PdfPage page) {
			this.page = page;
		}

		XGraphics Graphics => graphics ?? (graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append));

		public void DrawImage(PdfBitmap image, PointF location, SizeF size) {
			Graphics.DrawImage(image.Image, location.X, location.Y, size.Width, size.Height);
		}

		/// <summary>
		/// Draws lines of text into a field's box with 2 points of padding: at the top for multi-line fields,
		/// else centred vertically; alignment 0 left, 1 centre, 2 right.
		/// </summary>
		internal void DrawText(string text, PdfFont font, XColor color, RectangleF box, int alignment, bool multiLine) {
			var lines = PdfFont.Lines(text);
			var lineHeight = font.XFont.GetHeight();
			var top = multiLine ? box.Top + 2 : box.Top + (box.Height - lines.Length * lineHeight) / 2;
			var format = alignment == 1 ? XStringFormats.TopCenter : alignment == 2 ? XStringFormats.TopRight : XStringFormats.TopLeft;
			var brush = new XSolidBrush(color);
			for (int i = 0; i < lines.Length; i++) {
				if (lines[i] == "") continue;
				Graphics.DrawString(lines[i], font.XFont, brush, new XRect(box.Left + 2, top + i * lineHeight, box.Width - 4, lineHeight), format);
			}
		}

		/// <summary>Places an appearance stream (form XObject) so that its /BBox fills rect (PDF coordinates).</summary>
		internal void DrawAppearance(PdfDictionary appearance, PdfRectangle rect) {
			var box = appearance.Elements.GetRectangle("/BBox");
			if (box.Width == 0 || box.Height == 0 || appearance.Reference == null) return;
			var xObjects = page.Resources.Elements.GetDictionary("/XObject");
			if (xObjects == null) page.Resources.Elements["/XObject"] = xObjects = new PdfDictionary(page.Owner);
			var name = "/StandInFlat" + xObjects.Elements.Count;
			xObjects.Elements[name] = appearance.Reference;
			double scaleX = rect.Width / box.Width, scaleY = rect.Height / box.Height;
			// The page's own content is put in q … Q first, so that a transformation it leaves set does not apply.
			var content = (contentWrapped ? "" : "Q\n") + string.Format(CultureInfo.InvariantCulture, "q {0} 0 0 {1} {2} {3} cm {4} Do Q\n",
				scaleX, scaleY, rect.X1 - box.X1 * scaleX, rect.Y1 - box.Y1 * scaleY, name);
			if (!contentWrapped) page.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes("q\n"));
			contentWrapped = true;
			page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes(content));
		}

		internal void Finish() {
			graphics?.Dispose();
			graphics = null;
		}
	}
}
