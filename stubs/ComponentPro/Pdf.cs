// Stand-in for ComponentPro.Pdf: a form template opened for filling (PdfImportedDocument) and the merged
// output (PdfDocument), over PDFsharp 6.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ComponentPro.Pdf.Forms;
using ComponentPro.Pdf.Graphics;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using StandIn.Fonts;

namespace ComponentPro.Pdf {
	/// <summary>
	/// A PDF opened from bytes to fill its form. Save first flattens what was asked for and finishes the
	/// drawing on its pages.
	/// </summary>
	public class PdfImportedDocument : IDisposable {
		readonly Dictionary<PdfPage, PdfImportedPage> pages = new Dictionary<PdfPage, PdfImportedPage>();

		public PdfImportedDocument(byte[] data) {
			// PDFsharp builds fonts as soon as the form's text fields are read.
			MachineFontResolver.Register();
			Document = PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Modify);
			Form = new PdfImportedForm(this);
		}

		internal PdfSharp.Pdf.PdfDocument Document { get; }

		public PdfImportedForm Form { get; }

		public void Save(string fileName) {
			Form.ApplyBeforeSave();
			foreach (var page in pages.Values) page.Graphics.Finish();
			Document.Save(fileName);
		}

		public void Close() {
			Document.Dispose();
		}

		public void Dispose() {
			Close();
		}

		/// <summary>The page whose annotations hold the widget, or null.</summary>
		internal PdfImportedPage PageOf(PdfDictionary widget) {
			foreach (var page in Document.Pages) {
				var annotations = page.Elements.GetArray("/Annots");
				if (annotations == null || IndexOf(annotations, widget) < 0) continue;
				if (!pages.TryGetValue(page, out var imported)) pages[page] = imported = new PdfImportedPage(page);
				return imported;
			}
			return null;
		}

		/// <summary>Finds a dictionary in an array, held directly or by reference.</summary>
		internal static int IndexOf(PdfArray array, PdfDictionary dictionary) {
			for (int i = 0; i < array.Elements.Count; i++) {
				var item = array.Elements[i];
				if (item == dictionary) return i;
				if (item is PdfReference reference && (reference.Value == dictionary
						|| dictionary.Reference != null && reference.ObjectID == dictionary.Reference.ObjectID)) return i;
			}
			return -1;
		}
	}

	/// <summary>A page of an imported document, to draw on.</summary>
	public class PdfImportedPage {
		internal PdfImportedPage(PdfPage page) {
			Page = page;
			Graphics = new PdfGraphics(page);
		}

		internal PdfPage Page { get; }

		public PdfGraphics Graphics { get; }
	}

	/// <summary>A new document that collects the pages of saved files, with their form fields.</summary>
	public class PdfDocument {
		readonly PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
		int merged;

		/// <summary>
		/// Appends all pages of the PDF file to the target, and the fields of their widgets to the target's form (made
		/// with the file's /DA and /DR); a field named as one already there gets "_N" appended, N the file's number in
		/// the merge. The file may be deleted right after.
		/// </summary>
		public static void Merge(PdfDocument target, string fileName) {
			using (var source = PdfReader.Open(new MemoryStream(File.ReadAllBytes(fileName)), PdfDocumentOpenMode.Import)) {
				target.merged++;
				var sourceForm = source.Internals.Catalog.Elements.GetDictionary("/AcroForm");
				// Until the target has a form, /DR goes over on the first widget, so that importing its page imports the fonts it names.
				var carrier = source.Pages.Cast<PdfPage>().SelectMany(Widgets).FirstOrDefault();
				if (carrier != null && sourceForm?.Elements["/DR"] != null && target.document.Internals.Catalog.Elements["/AcroForm"] == null)
					carrier.Elements["/DR"] = sourceForm.Elements["/DR"];
				foreach (var page in source.Pages) {
					foreach (var widget in Widgets(target.document.AddPage(page)).ToList()) {
						var form = target.Form(sourceForm);
						var fields = form.Elements.GetArray("/Fields");
						if (widget.Elements["/DR"] != null) {
							form.Elements["/DR"] = widget.Elements["/DR"];
							widget.Elements.Remove("/DR");
						}
						var field = widget;
						while (field.Elements.GetDictionary("/Parent") is PdfDictionary parent) field = parent;
						if (PdfImportedDocument.IndexOf(fields, field) >= 0) continue;
						var name = field.Elements.GetString("/T");
						if (Enumerable.Range(0, fields.Elements.Count).Any(i => fields.Elements.GetDictionary(i).Elements.GetString("/T") == name))
							field.Elements.SetString("/T", name + "_" + target.merged);
						fields.Elements.Add(field.Reference);
					}
				}
			}
		}

		/// <summary>The document's form, made on first use with the source form's /DA.</summary>
		PdfDictionary Form(PdfDictionary sourceForm) {
			var form = document.Internals.Catalog.Elements.GetDictionary("/AcroForm");
			if (form == null) {
				document.Internals.Catalog.Elements["/AcroForm"] = form = new PdfDictionary(document);
				form.Elements["/Fields"] = new PdfArray(document);
				if (sourceForm?.Elements["/DA"] is PdfString appearance) form.Elements["/DA"] = new PdfString(appearance.Value);
			}
			return form;
		}

		static IEnumerable<PdfDictionary> Widgets(PdfPage page) {
			var annotations = page.Elements.GetArray("/Annots");
			return annotations == null ? Enumerable.Empty<PdfDictionary>()
				: Enumerable.Range(0, annotations.Elements.Count).Select(i => annotations.Elements.GetDictionary(i)).Where(annotation => annotation?.Elements.GetName("/Subtype") == "/Widget");
		}

		public void Save(string fileName) {
			document.Save(fileName);
		}

		public void Close() {
			document.Dispose();
		}
	}
}
