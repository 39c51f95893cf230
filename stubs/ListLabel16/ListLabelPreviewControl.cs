// Stand-in for List & Label 16's preview control: shows the printed lines on white pages under a toolbar whose
// "Save as" (button 116) and "Exit" buttons raise ButtonPress. The other toolbar button states are only kept.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace combit.ListLabel16 {
	/// <summary>
	/// ShowReport keeps the report and its pages, then sizes the scroll area from the paper at
	/// 96/72 pixels per point with a 12-pixel gap. PaintPages draws each page that is in view,
	/// stacked downward, as a white sheet with every cell's image and text. Press raises
	/// ButtonPress first, so a handler that sets Ignore on Exit keeps the form open.
	/// </summary>
	public enum LlPreviewControlCloseMode { Default }

	public enum LlButtonState { Default, Enabled }

	public class ToolbarButtonStates {
		public LlButtonState Exit { get; set; }
		public LlButtonState GotoFirst { get; set; }
		public LlButtonState GotoLast { get; set; }
		public LlButtonState GotoNext { get; set; }
		public LlButtonState GotoPrev { get; set; }
		public LlButtonState NextFile { get; set; }
		public LlButtonState PageRange { get; set; }
		public LlButtonState PreviousFile { get; set; }
		public LlButtonState PrintAllPages { get; set; }
		public LlButtonState PrintCurrentPage { get; set; }
		public LlButtonState PrintToFax { get; set; }
		public LlButtonState SaveAs { get; set; }
		public LlButtonState SearchNext { get; set; }
		public LlButtonState SearchOptions { get; set; }
		public LlButtonState SearchStart { get; set; }
		public LlButtonState SearchText { get; set; }
		public LlButtonState SendTo { get; set; }
		public LlButtonState SlideshowMode { get; set; }
		public LlButtonState ZoomCombo { get; set; }
		public LlButtonState ZoomReset { get; set; }
		public LlButtonState ZoomRevert { get; set; }
		public LlButtonState ZoomTimes2 { get; set; }
	}

	public class ListLabelPreviewControl : Control {
		const int SaveAsButtonID = 116, ExitButtonID = 101;
		/// <summary>Points to pixels on the screen, and the grey gap around the pages in pixels.</summary>
		const float Zoom = 96f / 72f, Gap = 12;
		readonly PageView view = new PageView();
		ReportLayout report;
		List<List<(float Top, ReportLine Line)>> pages = new List<List<(float Top, ReportLine Line)>>();

		public class ButtonPressEventArgs : System.EventArgs {
			internal ButtonPressEventArgs(int buttonID) { ButtonID = buttonID; }

			public int ButtonID { get; }
			/// <summary>Set by the handler to skip the control's own action (Exit closes the form; Save as has none).</summary>
			public bool Ignore { get; set; }
		}

		public delegate void ButtonPressHandler(object sender, ButtonPressEventArgs e);

		public event ButtonPressHandler ButtonPress;

		public ListLabelPreviewControl(IContainer container) {
			container?.Add(this);
			ToolStrip toolbar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
			toolbar.Items.Add(new ToolStripButton("Save as…", null, (sender, e) => Press(SaveAsButtonID)));
			toolbar.Items.Add(new ToolStripButton("Exit", null, (sender, e) => Press(ExitButtonID)));
			view.Dock = DockStyle.Fill;
			view.Paint += PaintPages;
			Controls.Add(view);
			Controls.Add(toolbar);
		}

		public LlPreviewControlCloseMode CloseMode { get; set; }
		public int CurrentPage { get; set; }
		public bool ForceReadOnly { get; set; }
		public bool SlideshowMode { get; set; }
		public ToolbarButtonStates ToolbarButtons { get; } = new ToolbarButtonStates();

		internal void ShowReport(ReportLayout report) {
			this.report = report;
			pages = report.Pages();
			view.AutoScrollMinSize = new Size((int)(PageWidth + 2 * Gap), (int)(Gap + pages.Count * (PageHeight + Gap)));
			view.Invalidate();
		}

		float PageWidth { get { return report.Paper.Width * ReportLayout.PointsPerUnit * Zoom; } }
		float PageHeight { get { return report.Paper.Height * ReportLayout.PointsPerUnit * Zoom; } }

		void Press(int buttonID) {
			ButtonPressEventArgs e = new ButtonPressEventArgs(buttonID);
			ButtonPress?.Invoke(this, e);
			if (!e.Ignore && buttonID == ExitButtonID) FindForm()?.Close();
		}

		void PaintPages(object sender, PaintEventArgs e) {
			Graphics graphics = e.Graphics;
			graphics.TranslateTransform(view.AutoScrollPosition.X, view.AutoScrollPosition.Y);
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
			for (int p = 0; p < pages.Count; p++) {
				float pageTop = Gap + p * (PageHeight + Gap);
				if (pageTop + view.AutoScrollPosition.Y > view.Height || pageTop + PageHeight + view.AutoScrollPosition.Y < 0) continue;
				graphics.FillRectangle(Brushes.White, Gap, pageTop, PageWidth, PageHeight);
				graphics.DrawRectangle(Pens.Gray, Gap, pageTop, PageWidth, PageHeight);
				foreach ((float lineTop, ReportLine line) in pages[p]) {
					foreach (ReportCell cell in line.Cells) {
						RectangleF box = report.CellBox(cell, lineTop, line);
						box = new RectangleF(Gap + box.X * Zoom, pageTop + box.Y * Zoom, box.Width * Zoom, box.Height * Zoom);
						if (cell.Image != null) {
							graphics.SetClip(box);
							graphics.DrawImage(cell.Image, box.X, box.Y, box.Height * cell.Image.Width / cell.Image.Height, box.Height);
							graphics.ResetClip();
						}
						using (Font font = new Font(cell.FontName, cell.FontSize * Zoom, cell.FontStyle, GraphicsUnit.Pixel)) {
							// Text wider than its cell starts at the left, so that its beginning shows.
							string alignment = graphics.MeasureString(cell.Text, font).Width > box.Width ? "0" : cell.Alignment;
							format.Alignment = alignment == "2" ? StringAlignment.Far : alignment == "1" ? StringAlignment.Center : StringAlignment.Near;
							graphics.DrawString(cell.Text, font, Brushes.Black, box, format);
						}
					}
				}
			}
			format.Dispose();
		}

		/// <summary>The scrolling page area.</summary>
		class PageView : Panel {
			public PageView() {
				AutoScroll = true;
				DoubleBuffered = true;
				ResizeRedraw = true;
			}
		}
	}
}
