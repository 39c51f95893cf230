// Stand-in for the maker's message windows MEKM3.frmInfoBox, frmInfoBoxRtf and frmErrorBox: plain windows with
// an icon, the text and an OK button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MEKM3 {
	public class frmInfoBox : Form {
		public enum InfoIcons { Information, Warning, Error }

		internal frmInfoBox(string title, Icon icon, Control body) {
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			ClientSize = new Size(460, 200);
			var picture = new PictureBox { Image = icon.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) };
			body.Location = new Point(56, 12);
			body.Size = new Size(392, 142);
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(373, 165), Size = new Size(75, 23) };
			ok.Click += (sender, e) => Close();
			Controls.AddRange(new Control[] { picture, body, ok });
			AcceptButton = CancelButton = ok;
		}

		/// <summary>A read-only text field for plain texts, so the text can be copied.</summary>
		internal static Control PlainText(string text) {
			return new TextBox { Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n"), Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = SystemColors.Control, ScrollBars = ScrollBars.Vertical };
		}

		public static void ShowDialog(IWin32Window owner, string title, string text, InfoIcons icon) {
			Icon shown = icon == InfoIcons.Error ? SystemIcons.Error : icon == InfoIcons.Warning ? SystemIcons.Warning : SystemIcons.Information;
			using (var box = new frmInfoBox(title, shown, PlainText(text))) box.ShowDialog(owner);
		}
	}

	/// <summary>Like frmInfoBox, for texts that may be RTF.</summary>
	public static class frmInfoBoxRtf {
		/// <summary>Kinds of message; Warning is the only one the code shows.</summary>
		public enum InfoIcons { Warning }

		public static void ShowDialog(IWin32Window owner, string title, string text, InfoIcons icon) {
			var body = new RichTextBox { ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = SystemColors.Control };
			if (text.StartsWith(@"{\rtf")) body.Rtf = text;
			else body.Text = text;
			using (var box = new frmInfoBox(title, SystemIcons.Warning, body)) box.ShowDialog(owner);
		}
	}

	/// <summary>Shows an error with its number and, if given, the exception's type and message.</summary>
	public static class frmErrorBox {
		public static void ShowDialog(IWin32Window owner, ErrorNums error, string title, string text) {
			ShowDialog(owner, error, title, text, null);
		}

		public static void ShowDialog(IWin32Window owner, ErrorNums error, string title, Exception exception) {
			ShowDialog(owner, error, title, null, exception);
		}

		public static void ShowDialog(IWin32Window owner, ErrorNums error, string title, string text, Exception exception) {
			using (var box = Create(error, title, text, exception)) box.ShowDialog(owner);
		}

		/// <summary>Shows the error without waiting for it to be closed.</summary>
		public static void Show(IWin32Window owner, ErrorNums error, string title, Exception exception) {
			Create(error, title, null, exception).Show(owner);
		}

		private static frmInfoBox Create(ErrorNums error, string title, string text, Exception exception) {
			string message = (text == null ? "" : text + "\n\n") + "Fehler " + (int)error + " (" + error + ")";
			if (exception != null) message += "\n" + exception.GetType().Name + ": " + exception.Message;
			return new frmInfoBox(title, SystemIcons.Error, frmInfoBox.PlainText(message));
		}
	}
}
