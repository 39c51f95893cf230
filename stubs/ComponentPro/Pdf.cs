// Stand-in for ComponentPro.Pdf: a form template opened for filling (PdfImportedDocument) and the merged
// output (PdfDocument), over PDFsharp 6.
using System;
using System.Collections.Generic;
using System.IO;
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

	/// <summary>A new document that collects the pages of saved files.</summary>
	public class PdfDocument {
		readonly PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();

		/// <summary>Appends all pages of the PDF file to the target. The file may be deleted right after.</summary>
		public static void Merge(PdfDocument target, string fileName) {
			using (var source = PdfReader.Open(new MemoryStream(File.ReadAllBytes(fileName)), PdfDocumentOpenMode.Import)) {
				foreach (var page in source.Pages) target.document.AddPage(page);
			}
		}

		public void Save(string fileName) {
			document.Save(fileName);
		}

		public void Close() {
			document.Dispose();
		}
	}
}
