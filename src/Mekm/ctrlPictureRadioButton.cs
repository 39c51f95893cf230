// Stand-in for the maker's control MEKM3.ctrlPictureRadioButton: a radio button with a picture beside it. Radio
// buttons of this kind with the same parent form one group.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MEKM3 {
	/// <summary>
	/// Each inner RadioButton sits alone in its own panel, so Windows Forms' built-in unchecking
	/// among sibling radio buttons never reaches the other controls of this kind.
	/// radio_CheckedChanged does that step by hand.
	/// </summary>
	public class ctrlPictureRadioButton : UserControl {
		private readonly RadioButton radio = new RadioButton { AutoSize = true };
		private readonly PictureBox picture = new PictureBox { Size = Size.Empty };
		private readonly ToolTip toolTip = new ToolTip();

		public event EventHandler CheckedChanged;

		public ctrlPictureRadioButton() {
			var row = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
			row.Controls.Add(radio);
			row.Controls.Add(picture);
			Controls.Add(row);
			radio.CheckedChanged += radio_CheckedChanged;
			// Clicking the picture checks the button, which runs the same unchecking as a click on
			// the radio.
			picture.Click += (sender, e) => Checked = true;
		}

		public bool Checked {
			get { return radio.Checked; }
			set { radio.Checked = value; }
		}

		/// <summary>
		/// UserControl hides Text from the designer; these attributes show it again and save it,
		/// and the value passes through to the radio's caption.
		/// </summary>
		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text {
			get { return radio.Text; }
			set { radio.Text = value; }
		}

		public Image Image {
			get { return picture.Image; }
			set {
				picture.Image = value;
				// A null image shrinks the picture box to nothing, so no empty gap follows the
				// caption.
				picture.Size = value == null ? Size.Empty : value.Size;
			}
		}

		public string HelpText { get; set; }

		public string ToolTipText {
			get { return toolTip.GetToolTip(radio); }
			set {
				toolTip.SetToolTip(radio, value);
				toolTip.SetToolTip(picture, value);
			}
		}

		public bool UseVisualStyleBackColor {
			get { return radio.UseVisualStyleBackColor; }
			set { radio.UseVisualStyleBackColor = value; }
		}

		/// <summary>Checking this button unchecks the other picture radio buttons of the same parent.</summary>
		private void radio_CheckedChanged(object sender, EventArgs e) {
			if (radio.Checked && Parent != null) {
				foreach (Control control in Parent.Controls) {
					// Setting another button to false runs its handler with Checked false, so that
					// handler skips this loop and only raises its own CheckedChanged.
					if (control != this && control is ctrlPictureRadioButton other) other.Checked = false;
				}
			}
			CheckedChanged?.Invoke(this, e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
