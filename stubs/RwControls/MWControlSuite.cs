// Stand-in for MWControlSuite (the multi-select TreeView suite, in the copy changed by the Rw controls'
// author): the enums, the node wrapper, the may-drop event and the multi-selection of MWTreeView.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace MWControlSuite {
	[Flags]
	public enum DragDropMode { Primary = 2, Copy = 4, MoveOutside = 8 }
	public enum DropGuidePaintMode { None = 0, Default = 1 }
	public enum MouseClearSelNodes { Any = 1, IfNodeBelowMouseIsNull = 6 }
	public enum ScrollMode { Vertical = 1, AutomaticUpDownScroll = 2 }
	public enum TreeViewMultiSelect { Multi = 1, MultiControl = 5 }

	/// <summary>
	/// A selected node, with the colours it had before the selection highlighted it.
	/// </summary>
	public class MWTreeNodeWrapper {
		public TreeNode Node { get; }
		internal Color BackColor;
		internal Color ForeColor;

		public MWTreeNodeWrapper(TreeNode node) {
			Node = node;
			BackColor = node.BackColor;
			ForeColor = node.ForeColor;
		}
	}

	public class RWDragMayDropEventArgs : EventArgs {
		public bool MayDrop { get; set; } = true;
	}

	/// <summary>
	/// A TreeView with a multiple selection: SelNodes maps each selected TreeNode to its
	/// MWTreeNodeWrapper. Selected nodes are highlighted through their BackColor and ForeColor, so
	/// owner-drawn trees that paint with the node colours show the selection too. Ctrl+click toggles a
	/// node and Shift+click selects the visible range from the last clicked node.
	/// </summary>
	public class MWTreeView : TreeView {
		public delegate void RWDragMayDropEventHandler(object sender, RWDragMayDropEventArgs e);

		/// <summary>Raised while something is dragged over the tree; MayDrop false refuses the drop.</summary>
		public event RWDragMayDropEventHandler MayDrop;
		public event EventHandler AfterSelNodesChanged;

		public Hashtable SelNodes { get; } = new Hashtable();
		public TreeViewMultiSelect MultiSelect { get; set; } = TreeViewMultiSelect.Multi;
		/// <summary>
		/// Any: a plain click narrows the selection to the clicked node at once. IfNodeBelowMouseIsNull: a plain
		/// click on an already selected node keeps the selection (so it can be dragged) until the mouse is
		/// released without a drag. A click on empty space clears the selection in both modes.
		/// </summary>
		public MouseClearSelNodes MouseClearSelNodes { get; set; } = MouseClearSelNodes.IfNodeBelowMouseIsNull;
		public DragDropMode AllowDrag { get; set; } = DragDropMode.Primary;
		public bool AllowKeyASelectAll { get; set; } = true;
		public bool AllowKeyEscapeDeselectAll { get; set; } = true;
		public bool AllowKeyF2LabelEditing { get; set; } = true;
		public bool ReadOnly { get; set; }
		// Kept for the designers; the stand-in does not act on these settings.
		public Hashtable CheckedNodes { get; set; }
		public bool AllowDropFiles { get; set; }
		public ScrollMode RubberbandScrollMode { get; set; }
		public Color DisabledTreeNodeBackColor { get; set; } = SystemColors.Control;
		public Color DisabledTreeNodeForeColor { get; set; } = SystemColors.GrayText;

		private TreeNode rangeStart;
		private TreeNode narrowOnMouseUp;
		private bool selecting;
		/// <summary>The node the last mouse press hit (Mono reports the node under the pointer when a drag starts).</summary>
		protected TreeNode PressedNode { get; private set; }

		private bool IsMulti { get { return MultiSelect == TreeViewMultiSelect.Multi || MultiSelect == TreeViewMultiSelect.MultiControl; } }

		protected virtual void OnAfterSelNodesChanged() {
			AfterSelNodesChanged?.Invoke(this, EventArgs.Empty);
		}

		private void Highlight(TreeNode node) {
			if (SelNodes.ContainsKey(node)) return;
			SelNodes.Add(node, new MWTreeNodeWrapper(node));
			node.BackColor = SystemColors.Highlight;
			node.ForeColor = SystemColors.HighlightText;
		}

		private void Unhighlight(TreeNode node) {
			MWTreeNodeWrapper wrapper = SelNodes[node] as MWTreeNodeWrapper;
			if (wrapper == null) return;
			SelNodes.Remove(node);
			node.BackColor = wrapper.BackColor;
			node.ForeColor = wrapper.ForeColor;
		}

		private void UnhighlightAll() {
			foreach (TreeNode node in new ArrayList(SelNodes.Keys)) Unhighlight(node);
		}

		public void ClearSelNodes() {
			if (SelNodes.Count == 0) return;
			UnhighlightAll();
			OnAfterSelNodesChanged();
		}

		public void clearSelNodes() {
			ClearSelNodes();
		}

		public void SelectSingleNode(TreeNode node) {
			SelectSingleNode(node, false);
		}

		/// <summary>
		/// Makes node the only selected node and the tree's SelectedNode, scrolling it into view if asked.
		/// </summary>
		public void SelectSingleNode(TreeNode node, bool ensureVisible) {
			UnhighlightAll();
			Highlight(node);
			rangeStart = node;
			selecting = true;
			SelectedNode = node;
			selecting = false;
			if (ensureVisible) node.EnsureVisible();
			OnAfterSelNodesChanged();
		}

		public void SelectAllNodes() {
			foreach (TreeNode node in AllNodes(Nodes)) Highlight(node);
			OnAfterSelNodesChanged();
		}

		/// <summary>
		/// Sets a node's own text colour. For a selected node it is kept until the selection ends.
		/// </summary>
		public void ChangeForeColor(TreeNode node, Color color) {
			MWTreeNodeWrapper wrapper = SelNodes[node] as MWTreeNodeWrapper;
			if (wrapper != null) wrapper.ForeColor = color;
			else node.ForeColor = color;
		}

		public void ChangeFont(TreeNode node, Font font) {
			node.NodeFont = font;
		}

		/// <summary>
		/// The selected nodes in tree order (SelNodes itself has no order).
		/// </summary>
		protected ArrayList SelectedWrappersInTreeOrder() {
			ArrayList list = new ArrayList(SelNodes.Count);
			foreach (TreeNode node in AllNodes(Nodes))
				if (SelNodes.ContainsKey(node)) list.Add(SelNodes[node]);
			return list;
		}

		private static IEnumerable AllNodes(TreeNodeCollection nodes) {
			foreach (TreeNode node in nodes) {
				yield return node;
				foreach (TreeNode child in AllNodes(node.Nodes)) yield return child;
			}
		}

		private void SelectRange(TreeNode from, TreeNode to) {
			UnhighlightAll();
			if (from.Bounds.Y > to.Bounds.Y) { TreeNode swap = from; from = to; to = swap; }
			for (TreeNode node = from; node != null; node = node.NextVisibleNode) {
				Highlight(node);
				if (node == to) break;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			narrowOnMouseUp = null;
			TreeViewHitTestInfo hit = HitTest(e.Location);
			TreeNode node = hit.Node;
			PressedNode = node;
			if (node == null) {
				ClearSelNodes();
			} else if (hit.Location != TreeViewHitTestLocations.PlusMinus) {
				bool control = (ModifierKeys & Keys.Control) != 0, shift = (ModifierKeys & Keys.Shift) != 0;
				if (IsMulti && e.Button == MouseButtons.Left && control) {
					if (SelNodes.ContainsKey(node)) Unhighlight(node);
					else Highlight(node);
					rangeStart = node;
					OnAfterSelNodesChanged();
				} else if (IsMulti && e.Button == MouseButtons.Left && shift && rangeStart != null && rangeStart.TreeView == this) {
					SelectRange(rangeStart, node);
					OnAfterSelNodesChanged();
				} else if (SelNodes.ContainsKey(node) && SelNodes.Count > 1 && MouseClearSelNodes == MouseClearSelNodes.IfNodeBelowMouseIsNull) {
					narrowOnMouseUp = node;
				} else {
					SelectSingleNode(node);
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			if (narrowOnMouseUp != null && narrowOnMouseUp.TreeView == this) SelectSingleNode(narrowOnMouseUp);
			narrowOnMouseUp = null;
			base.OnMouseUp(e);
		}

		protected override void OnItemDrag(ItemDragEventArgs e) {
			narrowOnMouseUp = null;
			base.OnItemDrag(e);
		}

		/// <summary>
		/// Moves of the tree's own SelectedNode other than by mouse (keyboard; Mono reports those as Unknown)
		/// move the single selection with them. Clicks are handled in OnMouseDown.
		/// </summary>
		protected override void OnAfterSelect(TreeViewEventArgs e) {
			if (!selecting && e.Action != TreeViewAction.ByMouse && e.Node != null) SelectSingleNode(e.Node);
			base.OnAfterSelect(e);
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			if (e.KeyCode == Keys.A && e.Control && AllowKeyASelectAll && IsMulti) {
				SelectAllNodes();
				e.Handled = true;
			} else if (e.KeyCode == Keys.Escape && AllowKeyEscapeDeselectAll) {
				ClearSelNodes();
				e.Handled = true;
			} else if (e.KeyCode == Keys.F2 && AllowKeyF2LabelEditing && !ReadOnly && LabelEdit && SelectedNode != null) {
				SelectedNode.BeginEdit();
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnDragOver(DragEventArgs e) {
			base.OnDragOver(e);
			RWDragMayDropEventArgs args = new RWDragMayDropEventArgs();
			MayDrop?.Invoke(this, args);
			if (!args.MayDrop) e.Effect = DragDropEffects.None;
		}
	}
}
