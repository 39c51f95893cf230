// Stand-in for List & Label 16's printing: lays out a project's texts and table cells for the bound rows as
// plain lines (quoted strings and Table.Field references evaluated, anything else as written); writes PDF via PDFsharp,
// RTF, HTML, XLSX via ClosedXML.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ClosedXML.Excel;
using combit.ListLabel16.Dom;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using StandIn.Fonts;

namespace combit.ListLabel16 {
	/// <summary>One cell of a printed line; Left and Width in thousandths of a millimetre from the paper's left edge.</summary>
	internal class ReportCell {
		public int Left, Width;
		public string Text = "";
		public Image Image;
		/// <summary>"1" centred, "2" right, anything else left.</summary>
		public string Alignment;
		public string FontName = "Arial";
		public float FontSize = 10;
		public FontStyle FontStyle;
		/// <summary>The frame's space above and below the contents, in thousandths of a millimetre.</summary>
		public int SpaceTop, SpaceBottom;
	}

	internal class ReportLine {
		public readonly List<ReportCell> Cells = new List<ReportCell>();
		/// <summary>Starts a new page, unless the page holds nothing yet.</summary>
		public bool BreakBefore;

		/// <summary>In points.</summary>
		public float Height { get { return Cells.Max(cell => cell.FontSize * 1.4f + (cell.SpaceTop + cell.SpaceBottom) * ReportLayout.PointsPerUnit); } }
	}

	internal class ReportLayout {
		/// <summary>Thousandths of a millimetre to points.</summary>
		internal const float PointsPerUnit = 72f / 25400f;
		/// <summary>The paper in thousandths of a millimetre.</summary>
		internal readonly Size Paper;
		internal readonly List<ReportLine> Lines = new List<ReportLine>();
		readonly int top;
		readonly HashSet<string> fields = new HashSet<string>();
		readonly List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();

		/// <summary>
		/// Defines the used fields of every row of data's DefaultView through defineField (name "Table.Column" and the
		/// row's value in, the value to print out), then lays out the project's text objects (ordered by their top,
		/// those at one height on one line, fields taken from the first row) and tables: the header lines once, then
		/// for each row the group headers whose group starts, the data lines and the group footers whose group ends,
		/// each if its Condition holds. A group starts or ends where its GroupBy value or an outer group's changes.
		/// </summary>
		internal ReportLayout(XElement project, DataTable data, Func<string, object, object> defineField, Action<int> progress) {
			Paper = new RegionCollection(project)[0].Paper.Extent.Get();
			if (data != null) {
				string[] formulas = project.Descendants().SelectMany(e => new[] { "Contents", "Condition", "GroupBy", "BreakBefore" }.Select(name => (string)e.Attribute(name))).Where(text => text != null).ToArray();
				foreach (DataColumn column in data.Columns) {
					Regex reference = new Regex(@"(?<![\w.])" + Regex.Escape(data.TableName + "." + column.ColumnName) + @"(?![\w.])");
					if (formulas.Any(reference.IsMatch)) fields.Add(data.TableName + "." + column.ColumnName);
				}
				DataView view = data.DefaultView;
				for (int i = 0; i < view.Count; i++) {
					Dictionary<string, object> values = new Dictionary<string, object>();
					foreach (string field in fields) values[field] = defineField(field, view[i][field.Substring(data.TableName.Length + 1)]);
					rows.Add(values);
					progress((i + 1) * 100 / view.Count);
				}
			}
			List<XElement> objects = project.Elements().Where(e => e.Name == "ObjectText" || e.Name == "ObjectReportContainer").OrderBy(e => Position(e)[1]).ToList();
			top = objects.Count > 0 ? Position(objects[0])[1] : 10000;
			Dictionary<string, object> firstRow = rows.Count > 0 ? rows[0] : new Dictionary<string, object>();
			ReportLine textLine = null;
			int textTop = -1;
			foreach (XElement item in objects) {
				int[] position = Position(item);
				if (item.Name == "ObjectReportContainer") {
					foreach (XElement table in item.Elements("SubItemTable")) AddTable(table, position[0]);
					textLine = null;
					continue;
				}
				XElement[] paragraphs = item.Elements("Paragraph").ToArray();
				if (paragraphs.Length == 0) continue;
				ReportCell cell = new ReportCell { Left = position[0], Width = position[2], Alignment = (string)paragraphs[0].Attribute("Alignment") };
				cell.Text = string.Join(" ", paragraphs.Select(paragraph => Text((string)paragraph.Attribute("Contents"), firstRow)));
				SetFont(cell, paragraphs[0], "Font.");
				if (textLine == null || textTop != position[1]) Lines.Add(textLine = new ReportLine());
				textLine.Cells.Add(cell);
				textTop = position[1];
			}
		}

		void AddTable(XElement table, int left) {
			foreach (XElement header in table.Elements("TableLineHeader")) AddLine(header, left, new Dictionary<string, object>());
			for (int r = 0; r < rows.Count; r++) {
				Dictionary<string, object> previous = r > 0 ? rows[r - 1] : null, following = r + 1 < rows.Count ? rows[r + 1] : null;
				bool starts = previous == null;
				foreach (XElement groupHeader in table.Elements("TableLineGroupHeader")) {
					string groupBy = (string)groupHeader.Attribute("GroupBy"), breakBefore = (string)groupHeader.Attribute("BreakBefore");
					starts |= Text(groupBy, rows[r]) != Text(groupBy, previous);
					if (!starts || !Holds(groupHeader, rows[r], previous)) continue;
					// BreakBefore (a condition) breaks the page, but not before the table's first row.
					AddLine(groupHeader, left, rows[r]).BreakBefore = previous != null && breakBefore != null && new ConditionReader(breakBefore, this, rows[r], previous).Holds();
				}
				foreach (XElement dataLine in table.Elements("TableLineData")) {
					if (Holds(dataLine, rows[r], previous)) AddLine(dataLine, left, rows[r]);
				}
				bool ends = following == null;
				foreach (XElement groupFooter in table.Elements("TableLineGroupFooter")) {
					string groupBy = (string)groupFooter.Attribute("GroupBy");
					ends |= Text(groupBy, rows[r]) != Text(groupBy, following);
					if (ends && Holds(groupFooter, rows[r], previous)) AddLine(groupFooter, left, rows[r]);
				}
			}
		}

		/// <summary>One line with a cell per field, each starting where the one before it ends; added when it has a cell.</summary>
		ReportLine AddLine(XElement tableLine, int left, Dictionary<string, object> values) {
			ReportLine line = new ReportLine();
			foreach (XElement field in tableLine.Elements()) {
				ReportCell cell = new ReportCell { Left = left, Width = int.TryParse((string)field.Attribute("Width"), out int width) ? width : 0 };
				cell.Alignment = (string)field.Attribute("AlignmentHorizontal.Alignment");
				int.TryParse((string)field.Attribute("Frame.Top.Space"), out cell.SpaceTop);
				int.TryParse((string)field.Attribute("Frame.Bottom.Space"), out cell.SpaceBottom);
				SetFont(cell, tableLine, "DefaultFont.");
				SetFont(cell, field, "Font.");
				string contents = ((string)field.Attribute("Contents") ?? "").Trim();
				if (field.Name == "TableFieldDrawing") {
					cell.Image = values.TryGetValue(contents, out object value) ? value as Image : null;
				} else {
					cell.Text = Text(contents, values);
				}
				line.Cells.Add(cell);
				left += cell.Width;
			}
			if (line.Cells.Count > 0) Lines.Add(line);
			return line;
		}

		static int[] Position(XElement item) {
			string position = (string)item.Attribute("Position") ?? "0,0,0,0";
			return position.Split(',').Select(number => int.Parse(number, CultureInfo.InvariantCulture)).ToArray();
		}

		static void SetFont(ReportCell cell, XElement element, string prefix) {
			string name = (string)element.Attribute(prefix + "Name");
			if (name == null) return;
			cell.FontName = name;
			cell.FontSize = float.Parse((string)element.Attribute(prefix + "Size"), CultureInfo.InvariantCulture);
			cell.FontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), (string)element.Attribute(prefix + "Style"));
		}

		/// <summary>A formula's text: quoted strings and used fields evaluated, other terms as written, joined.</summary>
		string Text(string formula, Dictionary<string, object> values) {
			StringBuilder text = new StringBuilder();
			foreach (string term in Terms(formula ?? "")) {
				if (term.Length >= 2 && (term[0] == '"' || term[0] == '\'') && term[term.Length - 1] == term[0]) {
					text.Append(term, 1, term.Length - 2);
				} else {
					text.Append(fields.Contains(term) ? ValueText(values, term) : term);
				}
			}
			return text.ToString().Replace('¶', ' ').Replace('\n', ' ').Replace("\r", "");
		}

		/// <summary>A formula's terms: its text split at each + outside quotes and parentheses.</summary>
		static IEnumerable<string> Terms(string formula) {
			int depth = 0, start = 0;
			char quote = '\0';
			for (int i = 0; i < formula.Length; i++) {
				char c = formula[i];
				if (quote != '\0') {
					if (c == quote) quote = '\0';
				} else if (c == '"' || c == '\'') {
					quote = c;
				} else if (c == '(') {
					depth++;
				} else if (c == ')') {
					depth--;
				} else if (c == '+' && depth == 0) {
					yield return formula.Substring(start, i - start).Trim();
					start = i + 1;
				}
			}
			yield return formula.Substring(start).Trim();
		}

		static string ValueText(Dictionary<string, object> values, string field) {
			object value = values != null && values.TryGetValue(field, out object found) ? found : null;
			return value == null || value is DBNull || value is Image ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		bool Holds(XElement tableLine, Dictionary<string, object> row, Dictionary<string, object> previous) {
			string condition = (string)tableLine.Attribute("Condition");
			return string.IsNullOrWhiteSpace(condition) || new ConditionReader(condition, this, row, previous).Holds();
		}

		/// <summary>
		/// Evaluates a line's Condition: or, and, not, parentheses, = &lt;&gt; &lt; &gt; &lt;= &gt;=, quoted strings, numbers,
		/// True/False, Table.Field, Previous(…) (the previous row's values, empty on the first row) and Page(), which is 1:
		/// conditions see the report as one page.
		/// </summary>
		class ConditionReader {
			static readonly Regex Token = new Regex(@"""[^""]*""|'[^']*'|<>|<=|>=|[=<>()]|[^\s=<>()""']+");
			static readonly string[] Operators = { "=", "<>", "<=", ">=", "<", ">" };
			readonly List<string> tokens;
			readonly ReportLayout layout;
			readonly Dictionary<string, object> previous;
			Dictionary<string, object> row;
			int next;

			internal ConditionReader(string condition, ReportLayout layout, Dictionary<string, object> row, Dictionary<string, object> previous) {
				tokens = Token.Matches(condition).Cast<Match>().Select(match => match.Value).ToList();
				this.layout = layout;
				this.row = row;
				this.previous = previous ?? new Dictionary<string, object>();
			}

			internal bool Holds() { return Truth(Or()); }

			object Or() {
				object value = And();
				while (Accept("or")) value = Truth(And()) | Truth(value);
				return value;
			}

			object And() {
				object value = Not();
				while (Accept("and")) value = Truth(Not()) & Truth(value);
				return value;
			}

			object Not() { return Accept("not") ? !Truth(Not()) : Compare(); }

			object Compare() {
				object left = Primary();
				string op = Operators.FirstOrDefault(Accept);
				if (op == null) return left;
				int order = Order(left, Primary());
				switch (op) {
					case "=": return order == 0;
					case "<>": return order != 0;
					case "<=": return order <= 0;
					case ">=": return order >= 0;
					case "<": return order < 0;
					default: return order > 0;
				}
			}

			object Primary() {
				string token = next < tokens.Count ? tokens[next++] : "";
				if (token == "(") {
					object value = Or();
					Accept(")");
					return value;
				}
				if (token.Equals("Page", StringComparison.OrdinalIgnoreCase) && Accept("(")) {
					Accept(")");
					return 1.0;
				}
				if (token.Equals("Previous", StringComparison.OrdinalIgnoreCase) && Accept("(")) {
					Dictionary<string, object> current = row;
					row = previous;
					object value = Or();
					row = current;
					Accept(")");
					return value;
				}
				if (token.Equals("True", StringComparison.OrdinalIgnoreCase)) return true;
				if (token.Equals("False", StringComparison.OrdinalIgnoreCase)) return false;
				if (token.StartsWith("\"") || token.StartsWith("'")) return token.Substring(1, token.Length - 2);
				return layout.fields.Contains(token) ? ValueText(row, token) : token;
			}

			bool Accept(string token) {
				if (next >= tokens.Count || !tokens[next].Equals(token, StringComparison.OrdinalIgnoreCase)) return false;
				next++;
				return true;
			}

			static bool Truth(object value) {
				if (value is bool truth) return truth;
				return Number(value, out double number) ? number != 0 : "True".Equals(value as string, StringComparison.OrdinalIgnoreCase);
			}

			/// <summary>Compares as numbers when both sides are numbers, otherwise as text.</summary>
			static int Order(object left, object right) {
				if (Number(left, out double a) && Number(right, out double b)) return a.CompareTo(b);
				return string.CompareOrdinal(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture));
			}

			static bool Number(object value, out double number) {
				if (value is double given) {
					number = given;
					return true;
				}
				return double.TryParse(value as string, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
			}
		}

		/// <summary>The lines split into pages of the paper's height, each with its top in points; the first object's top is the margin above and below.</summary>
		internal List<List<(float Top, ReportLine Line)>> Pages() {
			float pageTop = top * PointsPerUnit, pageBottom = (Paper.Height - top) * PointsPerUnit, y = pageTop;
			List<List<(float, ReportLine)>> pages = new List<List<(float, ReportLine)>> { new List<(float, ReportLine)>() };
			foreach (ReportLine line in Lines) {
				if ((line.BreakBefore || y + line.Height > pageBottom) && pages[pages.Count - 1].Count > 0) {
					pages.Add(new List<(float, ReportLine)>());
					y = pageTop;
				}
				pages[pages.Count - 1].Add((y, line));
				y += line.Height;
			}
			return pages;
		}

		/// <summary>The cell's box in points on a line at lineTop, within the frame's spaces above and below; a cell without a width reaches the paper's right edge.</summary>
		internal RectangleF CellBox(ReportCell cell, float lineTop, ReportLine line) {
			int width = cell.Width > 0 ? cell.Width : Math.Max(Paper.Width - cell.Left, 0);
			return new RectangleF(cell.Left * PointsPerUnit, lineTop + cell.SpaceTop * PointsPerUnit, width * PointsPerUnit, line.Height - (cell.SpaceTop + cell.SpaceBottom) * PointsPerUnit);
		}

		/// <summary>Each line's cell texts, separated by tabs.</summary>
		internal IEnumerable<string> TextLines() {
			return Lines.Select(line => string.Join("\t", line.Cells.Select(cell => cell.Text)).TrimEnd());
		}

		/// <summary>The lines as an RTF document: a paragraph per line, its cells separated by tabs, a page break before a line that breaks the page.</summary>
		internal void WriteRtf(string path) {
			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}").AppendLine();
			foreach (ReportLine line in Lines) {
				if (line.BreakBefore) rtf.Append(@"\page ");
				rtf.Append(@"{\pard ").Append(string.Join(@"\tab ", line.Cells.Select(cell => RtfText(cell.Text)))).Append(@"\par}").AppendLine();
			}
			File.WriteAllText(path, rtf.Append('}').ToString(), Encoding.ASCII);
		}

		/// <summary>\, { and } escaped, characters beyond ASCII as \uN? (N the UTF-16 code unit, signed).</summary>
		static string RtfText(string text) {
			StringBuilder rtf = new StringBuilder();
			foreach (char c in text) {
				if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
				else if (c > 127) rtf.Append(@"\u").Append((short)c).Append('?');
				else rtf.Append(c);
			}
			return rtf.ToString();
		}

		/// <summary>The lines as an HTML document: a table row per line, a table cell per cell.</summary>
		internal void WriteHtml(string path, string title) {
			StringBuilder html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + SecurityElement.Escape(title ?? "") + "</title></head><body><table>\n");
			foreach (ReportLine line in Lines)
				html.Append("<tr>").Append(string.Concat(line.Cells.Select(cell => "<td>" + SecurityElement.Escape(cell.Text) + "</td>"))).Append("</tr>\n");
			File.WriteAllText(path, html.Append("</table></body></html>\n").ToString(), new UTF8Encoding(false));
		}

		/// <summary>The lines as an XLSX workbook (ClosedXML), whatever the file's extension: a row per line, a cell per cell.</summary>
		internal void WriteXlsx(string path) {
			using (XLWorkbook workbook = new XLWorkbook()) {
				IXLWorksheet sheet = workbook.Worksheets.Add("Report");
				for (int r = 0; r < Lines.Count; r++)
					for (int c = 0; c < Lines[r].Cells.Count; c++)
						if (Lines[r].Cells[c].Text != "") sheet.Cell(r + 1, c + 1).Value = Lines[r].Cells[c].Text;
				using (FileStream file = File.Create(path)) workbook.SaveAs(file);
			}
		}

		internal void WritePdf(string path, string title, string creator) {
			MachineFontResolver.Register();
			Dictionary<Image, XImage> images = new Dictionary<Image, XImage>();
			using (PdfDocument document = new PdfDocument()) {
				document.Info.Title = title ?? "";
				if (creator != null) document.Info.Creator = creator;
				foreach (List<(float Top, ReportLine Line)> page in Pages()) {
					PdfPage pdfPage = document.AddPage();
					pdfPage.Width = XUnit.FromPoint(Paper.Width * PointsPerUnit);
					pdfPage.Height = XUnit.FromPoint(Paper.Height * PointsPerUnit);
					using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage)) {
						foreach ((float lineTop, ReportLine line) in page) {
							foreach (ReportCell cell in line.Cells) {
								RectangleF cellBox = CellBox(cell, lineTop, line);
								XRect box = new XRect(cellBox.X, cellBox.Y, cellBox.Width, cellBox.Height);
								graphics.Save();
								graphics.IntersectClip(box);
								if (cell.Image != null) {
									if (!images.TryGetValue(cell.Image, out XImage image)) {
										MemoryStream png = new MemoryStream();
										cell.Image.Save(png, ImageFormat.Png);
										png.Position = 0;
										images[cell.Image] = image = XImage.FromStream(png);
									}
									graphics.DrawImage(image, box.X, box.Y, box.Height * image.PixelWidth / image.PixelHeight, box.Height);
								}
								if (cell.Text != "") {
									XFont font = new XFont(cell.FontName, cell.FontSize, (XFontStyleEx)(cell.FontStyle & (FontStyle.Bold | FontStyle.Italic)));
									// Text wider than its cell starts at the left, so that its beginning shows.
									string alignment = graphics.MeasureString(cell.Text, font).Width > box.Width ? "0" : cell.Alignment;
									XStringFormat format = alignment == "2" ? XStringFormats.CenterRight : alignment == "1" ? XStringFormats.Center : XStringFormats.CenterLeft;
									graphics.DrawString(cell.Text, font, XBrushes.Black, box, format);
								}
								graphics.Restore();
							}
						}
					}
				}
				document.Save(path);
			}
		}
	}
}
