// Stand-in for IxleRia.RwForms and ValbeVanSoftwareDesign.RwForms (Rw control library): the combo box that
// sizes itself to its items, and the group box with its own border and headline font.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleRia.RwForms {
	/// <summary>
	/// A ComboBox whose drop-down is always wide enough for its widest item; with AutoSizeing the box
	/// itself takes that width too.
	/// </summary>
	public class ctrlDropDownAutoSize : ComboBox {
		private bool autoSizeing;

		public bool AutoSizeing {
			get { return autoSizeing; }
			set { autoSizeing = value; FitToItems(); }
		}

		public void ItemsAdd(params string[] items) {
			Items.AddRange(items);
			FitToItems();
		}

		private void FitToItems() {
			if (Items.Count == 0) return;
			int widest = 0;
			foreach (object item in Items) widest = Math.Max(widest, TextRenderer.MeasureText(GetItemText(item), Font).Width);
			int width = widest + SystemInformation.VerticalScrollBarWidth + 8;
			if (autoSizeing) Width = width;
			DropDownWidth = Math.Max(width, Width);
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			FitToItems();
		}
	}
}

namespace ValbeVanSoftwareDesign.RwForms {
	/// <summary>
	/// A GroupBox that writes its caption in HeadlineFont and draws its frame only when BorderVisible, in
	/// BorderColor (ControlDark when empty) and BorderWidth.
	/// </summary>
	public class RwGroupBox : GroupBox {
		private Color borderColor = Color.Empty;
		private bool borderVisible = true;
		private float borderWidth = 1F;
		private Font headlineFont;

		public Color BorderColor {
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		public bool BorderVisible {
			get { return borderVisible; }
			set { borderVisible = value; Invalidate(); }
		}

		public float BorderWidth {
			get { return borderWidth; }
			set { borderWidth = value; Invalidate(); }
		}

		public Font HeadlineFont {
			get { return headlineFont ?? Font; }
			set { headlineFont = value; Invalidate(); }
		}

		/// <summary>
		/// What its children need plus the frame: Mono's GroupBox took the children's current size, so an
		/// AutoSize box with a docked child never shrank to its contents.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize) {
			Rectangle display = DisplayRectangle;
			Size frame = new Size(Width - display.Width, Height - display.Height);
			Size needed = Size.Empty;
			foreach (Control child in Controls) {
				Size size = child.GetPreferredSize(new Size(Math.Max(proposedSize.Width - frame.Width, 0), 0));
				needed = new Size(Math.Max(needed.Width, size.Width + child.Margin.Horizontal), needed.Height + size.Height + child.Margin.Vertical);
			}
			return needed + frame;
		}

		protected override void OnPaint(PaintEventArgs e) {
			Rectangle caption = new Rectangle(new Point(6, 0), TextRenderer.MeasureText(e.Graphics, Text, HeadlineFont));
			if (borderVisible && borderWidth > 0) {
				using (Pen pen = new Pen(borderColor.IsEmpty ? SystemColors.ControlDark : borderColor, borderWidth)) {
					float half = borderWidth / 2, top = HeadlineFont.Height / 2;
					if (Text.Length > 0) e.Graphics.ExcludeClip(caption);
					e.Graphics.DrawRectangle(pen, half, top + half, Width - borderWidth, Height - top - borderWidth);
					e.Graphics.ResetClip();
				}
			}
			if (Text.Length > 0)
				TextRenderer.DrawText(e.Graphics, Text, HeadlineFont, caption.Location, Enabled ? ForeColor : SystemColors.GrayText);
		}
	}
}
