// Stand-in for ComponentPro.Pdf.Forms: the fields of an imported form (read, fill, move, remove, flatten),
// over PDFsharp's AcroForm dictionaries.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ComponentPro.Pdf.Graphics;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.AcroForms;

namespace ComponentPro.Pdf.Forms {
	public class PdfImportedForm {
		readonly PdfImportedDocument document;

		internal PdfImportedForm(PdfImportedDocument document) {
			this.document = document;
			Fields = new PdfImportedFieldCollection();
			if (document.Document.Internals.Catalog.Elements.ContainsKey("/AcroForm")) {
				var fields = document.Document.AcroForm.Fields;
				for (int i = 0; i < fields.Count; i++) Collect(fields[i]);
			}
		}

		/// <summary>The terminal fields (those that hold a value), with their full names.</summary>
		public PdfImportedFieldCollection Fields { get; }

		/// <summary>When set, Save draws every field into its page and removes the form.</summary>
		public bool Flatten { get; set; }

		void Collect(PdfAcroField field) {
			// Kids with a name of their own are fields; kids without one are the field's widgets.
			var kids = field.Elements.GetArray("/Kids");
			if (kids != null && Enumerable.Range(0, kids.Elements.Count).Any(i => kids.Elements.GetDictionary(i)?.Elements.ContainsKey("/T") == true)) {
				for (int i = 0; i < field.Fields.Count; i++) Collect(field.Fields[i]);
				return;
			}
			Fields.Add(field is PdfTextField ? new PdfImportedTextBoxField(document, field)
				: field is PdfCheckBoxField ? new PdfImportedCheckBoxField(document, field)
				: field is PdfPushButtonField ? new PdfImportedButtonField(document, field)
				: new PdfImportedStyledField(document, field));
		}

		internal void ApplyBeforeSave() {
			foreach (var field in Fields) field.ApplyBeforeSave(Flatten);
			if (Flatten) document.Document.Internals.Catalog.Elements.Remove("/AcroForm");
		}
	}

	public class PdfImportedFieldCollection : IEnumerable<PdfImportedField> {
		readonly List<PdfImportedField> fields = new List<PdfImportedField>();

		public int Count => fields.Count;

		/// <summary>Takes the field off the form and its widgets off their pages.</summary>
		public void Remove(PdfImportedField field) {
			if (fields.Remove(field)) field.RemoveFromDocument();
		}

		internal void Add(PdfImportedField field) {
			fields.Add(field);
		}

		public IEnumerator<PdfImportedField> GetEnumerator() => fields.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => fields.GetEnumerator();
	}

	public class PdfImportedField {
		internal PdfImportedField(PdfImportedDocument document, PdfAcroField field) {
			Document = document;
			AcroField = field;
		}

		/// <summary>The full name, parents' names first, joined by dots.</summary>
		public string Name {
			get {
				var name = AcroField.Elements.GetString("/T");
				for (var parent = AcroField.Elements.GetDictionary("/Parent"); parent != null; parent = parent.Elements.GetDictionary("/Parent")) {
					if (parent.Elements.ContainsKey("/T")) name = parent.Elements.GetString("/T") + "." + name;
				}
				return name;
			}
		}

		internal PdfImportedDocument Document { get; }

		internal PdfAcroField AcroField { get; }

		/// <summary>The annotations that show the field: the field itself, or its kids.</summary>
		internal IEnumerable<PdfDictionary> Widgets() {
			if (AcroField.Elements.ContainsKey("/Rect")) return new PdfDictionary[] { AcroField };
			var kids = AcroField.Elements.GetArray("/Kids");
			return kids == null ? new PdfDictionary[0] : Enumerable.Range(0, kids.Elements.Count).Select(i => kids.Elements.GetDictionary(i));
		}

		internal virtual void ApplyBeforeSave(bool flattenForm) {
		}

		internal void RemoveFromDocument() {
			foreach (var widget in Widgets().ToList()) {
				var page = Document.PageOf(widget);
				if (page != null) Remove(page.Page.Elements.GetArray("/Annots"), widget);
			}
			var parent = AcroField.Elements.GetDictionary("/Parent");
			Remove(parent != null ? parent.Elements.GetArray("/Kids") : Document.Document.AcroForm.Elements.GetArray("/Fields"), AcroField);
		}

		static void Remove(PdfArray array, PdfDictionary dictionary) {
			var index = PdfImportedDocument.IndexOf(array, dictionary);
			if (index >= 0) array.Elements.RemoveAt(index);
		}
	}

	/// <summary>A field shown by a widget: its box is given from the page's top left corner, in points.</summary>
	public class PdfImportedStyledField : PdfImportedField {
		PdfImportedPage page;

		internal PdfImportedStyledField(PdfImportedDocument document, PdfAcroField field) : base(document, field) {
		}

		public PdfImportedPage Page => page ?? (page = Document.PageOf(Widget));

		public PointF Location {
			get {
				var rect = Rect;
				return new PointF((float)rect.X1, (float)(PageHeight - rect.Y2));
			}
			set { SetRect(value, Size); }
		}

		public SizeF Size {
			get {
				var rect = Rect;
				return new SizeF((float)rect.Width, (float)rect.Height);
			}
			set { SetRect(Location, value); }
		}

		/// <summary>When set, Save draws this field into its page and removes it from the form.</summary>
		public bool Flatten { get; set; }

		PdfDictionary Widget => Widgets().First();

		double PageHeight => Page.Page.Height.Point;

		/// <summary>The widget's rectangle in PDF coordinates (origin bottom left).</summary>
		PdfRectangle Rect => Normalized(Widget.Elements.GetRectangle("/Rect"));

		void SetRect(PointF location, SizeF size) {
			Widget.Elements.SetRectangle("/Rect", new PdfRectangle(new XPoint(location.X, PageHeight - location.Y - size.Height),
				new XPoint(location.X + size.Width, PageHeight - location.Y)));
		}

		static PdfRectangle Normalized(PdfRectangle rect) => new PdfRectangle(new XPoint(System.Math.Min(rect.X1, rect.X2), System.Math.Min(rect.Y1, rect.Y2)),
			new XPoint(System.Math.Max(rect.X1, rect.X2), System.Math.Max(rect.Y1, rect.Y2)));

		/// <summary>Flattening places each visible widget's normal appearance (for its state) on the page.</summary>
		internal override void ApplyBeforeSave(bool flattenForm) {
			if (!flattenForm && !Flatten) return;
			foreach (var widget in Widgets()) {
				var appearance = widget.Elements.GetDictionary("/AP")?.Elements.GetDictionary("/N");
				if (appearance != null && appearance.Stream == null) appearance = appearance.Elements.GetDictionary(widget.Elements.GetName("/AS"));
				var hidden = (widget.Elements.GetInteger("/F") & 2) != 0;
				if (appearance != null && !hidden) Document.PageOf(widget)?.Graphics.DrawAppearance(appearance, Normalized(widget.Elements.GetRectangle("/Rect")));
			}
			RemoveFromDocument();
		}

		/// <summary>The field's value, drawn in the field's box (used by text fields).</summary>
		internal void DrawValue(string text, PdfFont font, XColor color) {
			var alignment = AcroField.Elements.GetInteger("/Q");
			var multiLine = (AcroField.Flags & PdfAcroFieldFlags.Multiline) != 0;
			Page.Graphics.DrawText(text, font, color, new RectangleF(Location, Size), alignment, multiLine);
			RemoveFromDocument();
		}

		/// <summary>An entry of the field or of its parents, else of the form (for /DA, /DR).</summary>
		internal PdfItem Inherited(string key) {
			var owner = (PdfDictionary)Document.Document.AcroForm;
			for (PdfDictionary field = AcroField; field != null; field = field.Elements.GetDictionary("/Parent")) {
				if (field.Elements.ContainsKey(key)) {
					owner = field;
					break;
				}
			}
			var item = owner.Elements[key];
			return item is PdfSharp.Pdf.Advanced.PdfReference reference ? reference.Value : item;
		}
	}

	public class PdfImportedTextBoxField : PdfImportedStyledField {
		readonly XColor color;
		bool textSet;

		internal PdfImportedTextBoxField(PdfImportedDocument document, PdfAcroField field) : base(document, field) {
			Font = PdfFont.FromAppearance((Inherited("/DA") as PdfString)?.Value, Inherited("/DR") as PdfDictionary, out color);
		}

		/// <summary>The font of the default appearance (/DA); a font size of 0 (auto) reads as 12.</summary>
		public PdfFont Font { get; set; }

		public string Text {
			get => AcroField.Elements.GetString("/V");
			set {
				AcroField.Elements["/V"] = new PdfString(value ?? "", PdfStringEncoding.Unicode);
				textSet = true;
			}
		}

		/// <summary>Flattened, the text is drawn into the page; otherwise a changed text gets a new appearance.</summary>
		internal override void ApplyBeforeSave(bool flattenForm) {
			if (flattenForm || Flatten) {
				DrawValue(Text, Font, color);
			} else if (textSet) {
				var field = (PdfTextField)AcroField;
				var text = Text;
				field.Font = Font.XFont;
				field.ForeColor = color;
				field.Text = text;
				AcroField.Elements["/V"] = new PdfString(text, PdfStringEncoding.Unicode);
			}
		}
	}

	public class PdfImportedCheckBoxField : PdfImportedStyledField {
		internal PdfImportedCheckBoxField(PdfImportedDocument document, PdfAcroField field) : base(document, field) {
		}

		/// <summary>Sets the value and each widget's appearance state to the widget's "on" state or /Off.</summary>
		public bool Checked {
			get => AcroField.Elements.GetName("/V") is string value && value != "" && value != "/Off";
			set {
				string on = null;
				foreach (var widget in Widgets()) {
					var state = widget.Elements.GetDictionary("/AP")?.Elements.GetDictionary("/N")?.Elements.KeyNames.Select(name => name.Value).FirstOrDefault(name => name != "/Off");
					widget.Elements.SetName("/AS", value && state != null ? state : "/Off");
					on = on ?? state;
				}
				AcroField.Elements.SetName("/V", value ? on ?? "/Yes" : "/Off");
			}
		}
	}

	public class PdfImportedButtonField : PdfImportedStyledField {
		internal PdfImportedButtonField(PdfImportedDocument document, PdfAcroField field) : base(document, field) {
		}
	}
}
