// Stand-in for IxleRia.RwTreeViews (Rw control library): RwTreeViewEx, the multi-select tree whose selected
// nodes are dragged out as an ArrayList of MWTreeNodeWrapper under a bitmap cursor showing their texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using MWControlSuite;

namespace IxleRia.RwTreeViews {
	public delegate void DragStartExEventHandler(object sender, DragStartExEventArgs e);

	public class DragStartExEventArgs : EventArgs {
		public TreeNode Node { get; }
		/// <summary>True stops the drag before it starts.</summary>
		public bool Cancel { get; set; }

		public DragStartExEventArgs(TreeNode node) {
			Node = node;
		}
	}

	/// <summary>
	/// A pair of drag cursors made from one picture: the arrow with the picture beside it, and the same
	/// with a "no entry" sign for places where the drop is refused.
	/// </summary>
	public class BitmapCursorEx {
		public Cursor DefaultCursor { get; }
		public Cursor DisallowCursor { get; }

		public BitmapCursorEx(Bitmap picture) {
			DefaultCursor = Compose(picture, false);
			DisallowCursor = Compose(picture, true);
		}

		private static Cursor Compose(Bitmap picture, bool disallow) {
			// Square, with a side that is a multiple of 8: Mono's X11 cursors need that.
			int side = Math.Min(256, (Math.Max(picture.Width + 14, picture.Height + 20) + 7) / 8 * 8);
			using (Bitmap bitmap = new Bitmap(side, side, PixelFormat.Format32bppArgb)) {
				using (Graphics g = Graphics.FromImage(bitmap)) {
					g.DrawImage(picture, 14, 20, picture.Width, picture.Height);
					g.SmoothingMode = SmoothingMode.AntiAlias;
					Point[] arrow = { new Point(0, 0), new Point(0, 16), new Point(4, 12), new Point(7, 18), new Point(9, 17), new Point(6, 11), new Point(11, 11) };
					g.FillPolygon(Brushes.Black, arrow);
					g.DrawPolygon(Pens.White, arrow);
					if (disallow) {
						using (Pen pen = new Pen(Color.Red, 2)) {
							g.FillEllipse(Brushes.White, 13, 1, 14, 14);
							g.DrawEllipse(pen, 14, 2, 12, 12);
							g.DrawLine(pen, 16, 4, 24, 12);
						}
					}
				}
				return ToCursor(bitmap);
			}
		}

		/// <summary>
		/// Writes the bitmap as a one-image 32-bit .cur file (hot spot at the top left) and loads it.
		/// </summary>
		private static Cursor ToCursor(Bitmap bitmap) {
			int width = bitmap.Width, height = bitmap.Height, maskStride = (width + 31) / 32 * 4;
			int dataSize = 40 + width * height * 4 + maskStride * height;
			using (MemoryStream stream = new MemoryStream())
			using (BinaryWriter writer = new BinaryWriter(stream)) {
				writer.Write((short)0); writer.Write((short)2); writer.Write((short)1);
				writer.Write((byte)width); writer.Write((byte)height); writer.Write((short)0);
				writer.Write((short)0); writer.Write((short)0);
				writer.Write(dataSize); writer.Write(22);
				writer.Write(40); writer.Write(width); writer.Write(height * 2); writer.Write((short)1); writer.Write((short)32);
				writer.Write(0); writer.Write(dataSize - 40); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
				for (int y = height - 1; y >= 0; y--)
					for (int x = 0; x < width; x++) writer.Write(bitmap.GetPixel(x, y).ToArgb());
				for (int y = height - 1; y >= 0; y--) {
					byte[] row = new byte[maskStride];
					for (int x = 0; x < width; x++)
						if (bitmap.GetPixel(x, y).A == 0) row[x / 8] |= (byte)(0x80 >> (x % 8));
					writer.Write(row);
				}
				stream.Position = 0;
				return new Cursor(stream);
			}
		}
	}

	/// <summary>
	/// The MWTreeView that SolleFen's column lists use. Dragging a node drags the whole selection (the node
	/// alone if it is not selected): DragStart may cancel it, then DragBitmapCursor is made from the
	/// dragged nodes before ItemDrag is raised, and the ArrayList of their MWTreeNodeWrapper is dragged.
	/// </summary>
	public class RwTreeViewEx : MWTreeView {
		public event DragStartExEventHandler DragStart;

		public BitmapCursorEx DragBitmapCursor { get; private set; }
		/// <summary>False cancels a drag of this tree's nodes that is released outside the tree.</summary>
		public bool AllowDropOutsideOfThisTreeView { get; set; }
		// Kept for the designers and code; the stand-in does not act on these settings.
		public bool UseExtendedDisabledColors { get; set; }
		public bool DragAndDropAllowDropBetweenNodes { get; set; }
		public bool DragAndDropAllowDropOnNode { get; set; }
		public bool DragAndDropAllowHoverCollapse { get; set; }
		public bool DragAndDropAllowHoverExpand { get; set; }
		public bool DragAndDropAllowMouseExpandCollapse { get; set; }
		public DropGuidePaintMode DragAndDropDropGuidePaintMode { get; set; }
		public bool DragAndDropGuideBleedBottomRightToEdge { get; set; }
		public bool DragAndDropGuideBleedMiddleRightToEdge { get; set; }
		public bool DragAndDropGuideBleedNoneRightToEdge { get; set; }
		public bool DragAndDropGuideBleedTopRightToEdge { get; set; }
		public ScrollMode DragAndDropScrollMode { get; set; }
		public bool DropInFreeSpace { get; set; }
		public bool ExtendedTemporaryMarking { get; set; }
		public bool ExtendedTemporaryMarkingImage { get; set; }

		/// <summary>
		/// Makes the drag cursors from a list of MWTreeNodeWrapper: their texts one under the other, in the
		/// tree's font, on a pale box (at most 12 lines; more are shown as "…").
		/// </summary>
		public BitmapCursorEx CreateDragCursor(ICollection nodes) {
			List<string> lines = new List<string>();
			foreach (MWTreeNodeWrapper wrapper in nodes) lines.Add(wrapper.Node.Text.Trim());
			if (lines.Count > 12) {
				lines.RemoveRange(11, lines.Count - 11);
				lines.Add("…");
			}
			int lineHeight = Font.Height, textWidth = 1;
			foreach (string line in lines) textWidth = Math.Max(textWidth, TextRenderer.MeasureText(line, Font).Width);
			using (Bitmap picture = new Bitmap(Math.Min(240, textWidth + 6), Math.Max(1, lines.Count) * lineHeight + 4, PixelFormat.Format32bppArgb)) {
				using (Graphics g = Graphics.FromImage(picture)) {
					using (SolidBrush back = new SolidBrush(Color.FromArgb(210, SystemColors.Window)))
						g.FillRectangle(back, 0, 0, picture.Width, picture.Height);
					g.DrawRectangle(SystemPens.ControlDark, 0, 0, picture.Width - 1, picture.Height - 1);
					for (int i = 0; i < lines.Count; i++)
						TextRenderer.DrawText(g, lines[i], Font, new Point(3, 2 + i * lineHeight), SystemColors.WindowText);
				}
				return new BitmapCursorEx(picture);
			}
		}

		protected override void OnItemDrag(ItemDragEventArgs e) {
			TreeNode node = PressedNode ?? e.Item as TreeNode;
			if (node == null || AllowDrag == 0) {
				base.OnItemDrag(e);
				return;
			}
			if (!SelNodes.ContainsKey(node)) SelectSingleNode(node);
			DragStartExEventArgs start = new DragStartExEventArgs(node);
			DragStart?.Invoke(this, start);
			if (start.Cancel) return;
			ArrayList dragged = SelectedWrappersInTreeOrder();
			DragBitmapCursor = CreateDragCursor(dragged);
			base.OnItemDrag(e);
			DoDragDrop(dragged, DragDropEffects.Move | ((AllowDrag & DragDropMode.Copy) != 0 ? DragDropEffects.Copy : DragDropEffects.None));
		}

		// DragOver handlers set the tree's Cursor to a drag cursor; it is put back when the drag leaves or drops.
		private Cursor cursorBeforeDrag;

		protected override void OnDragEnter(DragEventArgs drgevent) {
			cursorBeforeDrag = Cursor;
			base.OnDragEnter(drgevent);
		}

		protected override void OnDragLeave(EventArgs e) {
			base.OnDragLeave(e);
			RestoreCursor();
		}

		protected override void OnDragDrop(DragEventArgs drgevent) {
			base.OnDragDrop(drgevent);
			RestoreCursor();
		}

		private void RestoreCursor() {
			if (cursorBeforeDrag != null) Cursor = cursorBeforeDrag;
			cursorBeforeDrag = null;
		}

		protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e) {
			base.OnQueryContinueDrag(e);
			if (!AllowDropOutsideOfThisTreeView && e.Action == DragAction.Drop && !ClientRectangle.Contains(PointToClient(MousePosition)))
				e.Action = DragAction.Cancel;
		}
	}
}
