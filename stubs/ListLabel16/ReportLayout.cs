// Stand-in for List & Label 16's printing: lays out a project's texts and table cells for the bound rows as
// plain lines (quoted strings and Table.Field references evaluated, anything else as written); writes PDF via PDFsharp.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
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
	}

	internal class ReportLine {
		public readonly List<ReportCell> Cells = new List<ReportCell>();

		/// <summary>In points.</summary>
		public float Height { get { return Cells.Max(cell => cell.FontSize) * 1.4f; } }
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
		/// for each row the group headers whose GroupBy value changed and the data lines whose Condition holds.
		/// </summary>
		internal ReportLayout(XElement project, DataTable data, Func<string, object, object> defineField, Action<int> progress) {
			Paper = new RegionCollection(project)[0].Paper.Extent.Get();
			if (data != null) {
				string[] formulas = project.Descendants().SelectMany(e => new[] { "Contents", "Condition", "GroupBy" }.Select(name => (string)e.Attribute(name))).Where(text => text != null).ToArray();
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
				Dictionary<string, object> previous = r > 0 ? rows[r - 1] : null;
				foreach (XElement groupHeader in table.Elements("TableLineGroupHeader")) {
					string groupBy = (string)groupHeader.Attribute("GroupBy");
					if (previous != null && Text(groupBy, rows[r]) == Text(groupBy, previous)) continue;
					if (Holds(groupHeader, rows[r], previous)) AddLine(groupHeader, left, rows[r]);
				}
				foreach (XElement dataLine in table.Elements("TableLineData")) {
					if (Holds(dataLine, rows[r], previous)) AddLine(dataLine, left, rows[r]);
				}
			}
		}

		/// <summary>One line with a cell per field, each starting where the one before it ends.</summary>
		void AddLine(XElement tableLine, int left, Dictionary<string, object> values) {
			ReportLine line = new ReportLine();
			foreach (XElement field in tableLine.Elements()) {
				ReportCell cell = new ReportCell { Left = left, Width = int.TryParse((string)field.Attribute("Width"), out int width) ? width : 0 };
				cell.Alignment = (string)field.Attribute("AlignmentHorizontal.Alignment");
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
				if (y + line.Height > pageBottom && pages[pages.Count - 1].Count > 0) {
					pages.Add(new List<(float, ReportLine)>());
					y = pageTop;
				}
				pages[pages.Count - 1].Add((y, line));
				y += line.Height;
			}
			return pages;
		}

		/// <summary>The cell's width in thousandths of a millimetre; a cell without one reaches the paper's right edge.</summary>
		internal int CellWidth(ReportCell cell) { return cell.Width > 0 ? cell.Width : Math.Max(Paper.Width - cell.Left, 0); }

		/// <summary>Each line's cell texts, separated by tabs.</summary>
		internal IEnumerable<string> TextLines() {
			return Lines.Select(line => string.Join("\t", line.Cells.Select(cell => cell.Text)).TrimEnd());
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
								XRect box = new XRect(cell.Left * PointsPerUnit, lineTop, CellWidth(cell) * PointsPerUnit, line.Height);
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
