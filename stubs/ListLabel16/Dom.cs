// Stand-in for List & Label 16's project DOM (combit.ListLabel16.Dom): each object is an XML element whose
// attributes hold what the code sets (e.g. Frame.Top.Line.Visible); Save writes the project file as XML.
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace combit.ListLabel16.Dom {
	public enum LlDomFileMode { Create }

	public enum LlDomAccessMode { ReadWrite }

	/// <summary>A group of settings stored as attributes of its owner's element, each name behind a prefix such as "Frame.Top.".</summary>
	public abstract class DomPart {
		internal readonly XElement Element;
		internal readonly string Prefix;

		internal DomPart(XElement element, string prefix) {
			Element = element;
			Prefix = prefix;
		}

		protected string Get(string name) { return (string)Element.Attribute(Prefix + name); }

		protected void Set(string name, string value) { Element.SetAttributeValue(Prefix + name, value); }
	}

	/// <summary>The children of a project element (objects, paragraphs, sub-items, table lines, fields); a new DOM object adds itself to one.</summary>
	public class DomCollection {
		internal readonly XElement Owner;

		internal DomCollection(XElement owner) { Owner = owner; }
	}

	/// <summary>A project object, written as an element named after its class.</summary>
	public abstract class DomItem : DomPart {
		internal DomItem(DomCollection parent, string kind) : base(new XElement(kind), "") { parent.Owner.Add(Element); }
	}

	public class DomPosition : DomPart {
		internal DomPosition(XElement element) : base(element, "") { }

		/// <summary>Left, top, width and height in thousandths of a millimetre.</summary>
		public void Set(int left, int top, int width, int height) { Set("Position", string.Join(",", left, top, width, height)); }
	}

	public class DomFont : DomPart {
		internal DomFont(XElement element, string prefix) : base(element, prefix) { }

		public string Color { get { return Get("Color"); } set { Set("Color", value); } }

		public void SetFont(Font font) {
			Set("Name", font.Name);
			Set("Size", font.SizeInPoints.ToString(CultureInfo.InvariantCulture));
			Set("Style", font.Style.ToString());
		}
	}

	public class DomFilling : DomPart {
		internal DomFilling(XElement element) : base(element, "Filling.") { }

		public string Style { get { return Get("Style"); } set { Set("Style", value); } }
		public string Color { get { return Get("Color"); } set { Set("Color", value); } }
		public string Color2 { get { return Get("Color2"); } set { Set("Color2", value); } }
	}

	public class DomFrame : DomPart {
		internal DomFrame(XElement element) : base(element, "Frame.") { }

		public string Default { get { return Get("Default"); } set { Set("Default", value); } }
		public string Style { get { return Get("Style"); } set { Set("Style", value); } }
		public DomFrameSide Top { get { return new DomFrameSide(Element, Prefix + "Top."); } }
		public DomFrameSide Bottom { get { return new DomFrameSide(Element, Prefix + "Bottom."); } }
		public DomFrameSide Left { get { return new DomFrameSide(Element, Prefix + "Left."); } }
		public DomFrameSide Right { get { return new DomFrameSide(Element, Prefix + "Right."); } }
	}

	public class DomFrameSide : DomPart {
		internal DomFrameSide(XElement element, string prefix) : base(element, prefix) { }

		public string Space { get { return Get("Space"); } set { Set("Space", value); } }
		public DomFrameLine Line { get { return new DomFrameLine(Element, Prefix + "Line."); } }
	}

	public class DomFrameLine : DomPart {
		internal DomFrameLine(XElement element, string prefix) : base(element, prefix) { }

		public string Visible { get { return Get("Visible"); } set { Set("Visible", value); } }
		public string Color { get { return Get("Color"); } set { Set("Color", value); } }
	}

	public class DomWrapping : DomPart {
		internal DomWrapping(XElement element) : base(element, "Wrapping.") { }

		public string Force { get { return Get("Force"); } set { Set("Force", value); } }
		public string Line { get { return Get("Line"); } set { Set("Line", value); } }
	}

	public class DomAlignment : DomPart {
		internal DomAlignment(XElement element) : base(element, "AlignmentHorizontal.") { }

		/// <summary>"0" left, "1" centred, "2" right.</summary>
		public string Alignment { get { return Get("Alignment"); } set { Set("Alignment", value); } }
	}

	public class DomReservedSpace : DomPart {
		internal DomReservedSpace(XElement element) : base(element, "ReservedSpace.") { }

		public string Top { get { return Get("Top"); } set { Set("Top", value); } }
		public string Bottom { get { return Get("Bottom"); } set { Set("Bottom", value); } }
	}

	public class ProjectList {
		internal const int PaperWidth = 210000, PaperHeight = 297000, PaperMargin = 5000;
		string fileName;
		XElement project = new XElement("Project");

		/// <summary>The project takes nothing from the engine it is built for.</summary>
		public ProjectList(ListLabel listLabel) { }

		/// <summary>Reads the project the file holds; a missing or empty file gives an empty project.</summary>
		public void Open(string fileName, LlDomFileMode fileMode, LlDomAccessMode accessMode) {
			this.fileName = fileName;
			project = Load(fileName, false) ?? new XElement("Project");
		}

		/// <summary>The project element of a project file, or null (or a ListLabelException if required) when it holds none.</summary>
		internal static XElement Load(string fileName, bool required) {
			if (File.Exists(fileName) && new FileInfo(fileName).Length > 0) {
				try {
					XElement root = XElement.Load(fileName);
					if (root.Name == "Project") return root;
				} catch (System.Xml.XmlException) { }
			}
			if (required) throw new ListLabelException("No List & Label project in " + fileName);
			return null;
		}

		public DomCollection Objects { get { return new DomCollection(project); } }
		public ProjectParameterCollection ProjectParameters { get { return new ProjectParameterCollection(project); } }
		public RegionCollection Regions { get { return new RegionCollection(project); } }

		public void Save() { project.Save(fileName); }

		public void Close() {
			project = new XElement("Project");
			fileName = null;
		}
	}

	public class ProjectParameterCollection {
		readonly XElement project;

		internal ProjectParameterCollection(XElement project) { this.project = project; }

		/// <summary>The parameter of this name, added to the project on first use.</summary>
		public ProjectParameter this[string name] {
			get {
				XElement parameter = project.Elements("ProjectParameter").FirstOrDefault(e => (string)e.Attribute("Name") == name);
				if (parameter == null) project.AddFirst(parameter = new XElement("ProjectParameter", new XAttribute("Name", name)));
				return new ProjectParameter(parameter);
			}
		}
	}

	public class ProjectParameter : DomPart {
		internal ProjectParameter(XElement element) : base(element, "") { }

		public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }
	}

	public class RegionCollection {
		readonly XElement project;

		internal RegionCollection(XElement project) { this.project = project; }

		/// <summary>The index-th page region; the project's first region is added on first use.</summary>
		public Region this[int index] {
			get {
				if (index == 0 && !project.Elements("Region").Any()) project.AddFirst(new XElement("Region"));
				return new Region(project.Elements("Region").ElementAt(index));
			}
		}
	}

	public class Region : DomPart {
		internal Region(XElement element) : base(element, "") { }

		public RegionPaper Paper { get { return new RegionPaper(Element); } }
	}

	/// <summary>An A4 sheet in thousandths of a millimetre with a 5 mm unprintable margin, turned by Orientation "2" (landscape).</summary>
	public class RegionPaper : DomPart {
		internal RegionPaper(XElement element) : base(element, "Paper.") { }

		public string Orientation { get { return Get("Orientation"); } set { Set("Orientation", value); } }
		public PaperSize Extent { get { return new PaperSize(Turned(new Size(ProjectList.PaperWidth, ProjectList.PaperHeight))); } }
		public PrintableArea PrintableArea { get { return new PrintableArea(this); } }

		internal Size Turned(Size size) { return Orientation == "2" ? new Size(size.Height, size.Width) : size; }
	}

	public class PrintableArea {
		readonly RegionPaper paper;

		internal PrintableArea(RegionPaper paper) { this.paper = paper; }

		public PaperSize Extent {
			get { return new PaperSize(paper.Turned(new Size(ProjectList.PaperWidth - 2 * ProjectList.PaperMargin, ProjectList.PaperHeight - 2 * ProjectList.PaperMargin))); }
		}
		public PaperSize Offset { get { return new PaperSize(new Size(ProjectList.PaperMargin, ProjectList.PaperMargin)); } }
	}

	public class PaperSize {
		readonly Size size;

		internal PaperSize(Size size) { this.size = size; }

		public Size Get() { return size; }
	}

	public class ObjectRectangle : DomItem {
		public ObjectRectangle(DomCollection objects) : base(objects, "ObjectRectangle") { }

		public DomPosition Position { get { return new DomPosition(Element); } }
		public DomFilling Filling { get { return new DomFilling(Element); } }
		public DomFrame Frame { get { return new DomFrame(Element); } }
	}

	public class ObjectText : DomItem {
		public ObjectText(DomCollection objects) : base(objects, "ObjectText") { }

		public DomPosition Position { get { return new DomPosition(Element); } }
		public DomFrame Frame { get { return new DomFrame(Element); } }
		public DomCollection Paragraphs { get { return new DomCollection(Element); } }
	}

	public class Paragraph : DomItem {
		public Paragraph(DomCollection paragraphs) : base(paragraphs, "Paragraph") { }

		/// <summary>A formula: quoted strings and Table.Field references joined by +.</summary>
		public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }
		/// <summary>"0" left, "1" centred, "2" right.</summary>
		public string Alignment { get { return Get("Alignment"); } set { Set("Alignment", value); } }
		public DomFont Font { get { return new DomFont(Element, "Font."); } }
		public DomWrapping Wrapping { get { return new DomWrapping(Element); } }
	}

	public class ObjectReportContainer : DomItem {
		public ObjectReportContainer(DomCollection objects) : base(objects, "ObjectReportContainer") { }

		public DomPosition Position { get { return new DomPosition(Element); } }
		public DomCollection SubItems { get { return new DomCollection(Element); } }
	}

	public class SubItemTable : DomItem {
		public SubItemTable(DomCollection subItems) : base(subItems, "SubItemTable") { }

		/// <summary>The name of the bound table whose rows this table prints.</summary>
		public string TableId { get { return Get("TableId"); } set { Set("TableId", value); } }
		public TableLines Lines { get { return new TableLines(Element); } }
	}

	/// <summary>The lines of a table, kept in the order they are added; the element name tells header, group header and data lines apart.</summary>
	public class TableLines {
		readonly XElement table;

		internal TableLines(XElement table) { this.table = table; }

		public DomCollection Header { get { return new DomCollection(table); } }
		public DomCollection GroupHeader { get { return new DomCollection(table); } }
		public DomCollection Data { get { return new DomCollection(table); } }
	}

	/// <summary>Printed once before the table's rows.</summary>
	public class TableLineHeader : DomItem {
		public TableLineHeader(DomCollection header) : base(header, "TableLineHeader") { }

		public DomFont DefaultFont { get { return new DomFont(Element, "DefaultFont."); } }
		public DomCollection Fields { get { return new DomCollection(Element); } }
	}

	/// <summary>Printed before a row whose GroupBy value (or an outer group header's) differs from the previous row's, when its Condition holds; BreakBefore, a condition, starts a new page before it.</summary>
	public class TableLineGroupHeader : DomItem {
		public TableLineGroupHeader(DomCollection groupHeader) : base(groupHeader, "TableLineGroupHeader") { }

		public string GroupBy { get { return Get("GroupBy"); } set { Set("GroupBy", value); } }
		public string Condition { get { return Get("Condition"); } set { Set("Condition", value); } }
		public string BreakBefore { get { return Get("BreakBefore"); } set { Set("BreakBefore", value); } }
		public string RepeatAsHeader { get { return Get("RepeatAsHeader"); } set { Set("RepeatAsHeader", value); } }
		public DomReservedSpace ReservedSpace { get { return new DomReservedSpace(Element); } }
		public DomFont DefaultFont { get { return new DomFont(Element, "DefaultFont."); } }
		public DomCollection Fields { get { return new DomCollection(Element); } }
	}

	/// <summary>Printed for each row for which its Condition holds (always, without one).</summary>
	public class TableLineData : DomItem {
		public TableLineData(DomCollection data) : base(data, "TableLineData") { }

		public string Condition { get { return Get("Condition"); } set { Set("Condition", value); } }
		public string IgnoreEmpty { get { return Get("IgnoreEmpty"); } set { Set("IgnoreEmpty", value); } }
		public DomFont DefaultFont { get { return new DomFont(Element, "DefaultFont."); } }
		public DomCollection Fields { get { return new DomCollection(Element); } }
	}

	public class TableFieldText : DomItem {
		public TableFieldText(DomCollection fields) : base(fields, "TableFieldText") { }

		/// <summary>A formula: quoted strings and Table.Field references joined by +.</summary>
		public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }
		/// <summary>Thousandths of a millimetre.</summary>
		public string Width { get { return Get("Width"); } set { Set("Width", value); } }
		public string FixedHeight { get { return Get("FixedHeight"); } set { Set("FixedHeight", value); } }
		public string AlignmentVertical { get { return Get("AlignmentVertical"); } set { Set("AlignmentVertical", value); } }
		public DomAlignment AlignmentHorizontal { get { return new DomAlignment(Element); } }
		public string Direction { get { return Get("Direction"); } set { Set("Direction", value); } }
		public string ExportAsPicture { get { return Get("ExportAsPicture"); } set { Set("ExportAsPicture", value); } }
		public string LineSpacing { get { return Get("LineSpacing"); } set { Set("LineSpacing", value); } }
		public string OptimizeSpaces { get { return Get("OptimizeSpaces"); } set { Set("OptimizeSpaces", value); } }
		public DomFont Font { get { return new DomFont(Element, "Font."); } }
		public DomFilling Filling { get { return new DomFilling(Element); } }
		public DomFrame Frame { get { return new DomFrame(Element); } }
		public DomWrapping Wrapping { get { return new DomWrapping(Element); } }
	}

	/// <summary>A picture cell: its Contents names the field whose Image is drawn.</summary>
	public class TableFieldDrawing : DomItem {
		public TableFieldDrawing(DomCollection fields) : base(fields, "TableFieldDrawing") { }

		public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }
		/// <summary>Thousandths of a millimetre.</summary>
		public string Width { get { return Get("Width"); } set { Set("Width", value); } }
		public string Height { get { return Get("Height"); } set { Set("Height", value); } }
		public string DrawingAlignment { get { return Get("DrawingAlignment"); } set { Set("DrawingAlignment", value); } }
		public DomFilling Filling { get { return new DomFilling(Element); } }
		public DomFrame Frame { get { return new DomFrame(Element); } }
	}
}
