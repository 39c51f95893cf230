/*
 * Lets the user build an ordered list of sort columns for a report. The left tree offers the
 * table's columns, and the right grid holds the chosen columns, each with a descending flag.
 * Setting ActualReport hides the layout and runs Init with initializing set, so no Changed event
 * fires while both sides are rebuilt, then shows the layout again. Buttons, keys, double-clicks
 * and drag and drop all go through AddNodeToSelected or RemoveRows. These keep the grey italic
 * marking in the tree matched to the grid rows and raise Changed. SortColumns reads the grid back,
 * and the drag handlers share DragSource, DragData and dragBitmapCursor.
 */
using MekmTranslator;
using System;
using System.Drawing;
using System.Windows.Forms;
using IxleRia.RwTreeViews;
using IxleRia.RwDataGridView;
using System.Collections;
using System.Data;
using System.Collections.Generic;

namespace SolleFen
{
    public partial class ctrlSort : TransUserControlKeyPreview
    {
        /// <summary>
        /// Set by Init from the data table's name. It is the key for translations, hidden-field
        /// checks and tree-grouping checks.
        /// </summary>
        private string TableName = "";
        /// <summary>
        /// Italic form of the tree font. Together with GrayText it marks tree nodes whose column is
        /// already in the grid, and Init's focus scan tests NodeFont.Italic to skip them.
        /// </summary>
        Font FontKursiv;
        /// <summary>
        /// Stored in each leaf node's Tag. Index is the column's position in the table, ColumnName
        /// the full name and ColumnNameShort the shortened name. A node without this Tag is treated
        /// as a group node by AddNodeToSelected.
        /// </summary>
        private class SortElement { public readonly int Index; public readonly string ColumnName; public readonly string ColumnNameShort; public readonly string DisplayName; public readonly bool Descending; public SortElement(string DisplayName, int Index, string ColumnName, string ColumnNameShort, bool Descending) { this.Index = Index; this.DisplayName = DisplayName; this.ColumnName = ColumnName; this.ColumnNameShort = ColumnNameShort; this.Descending = Descending; } public override string ToString() { return DisplayName; } }
        /// <summary>
        /// True only while the ActualReport setter runs Init. OnChanged stays silent during that
        /// time, so building the lists does not look like a user edit.
        /// </summary>
        bool initializing = false;
        /// <summary>
        /// Passed by ref to GroupAll for every column in Init. While it is non-null, AddNode first
        /// nests the column under a part node with this ID.
        /// </summary>
        string LastGroupAllField = null;
        /// <summary>
        /// Switched on by the first group-head field AddNode sees, and reset by Init. From then on,
        /// plain data fields are placed under a "{DataElements}" category instead of the current
        /// level.
        /// </summary>
        bool GroupHeadElementsUsed = false;

        public ctrlSort()
        {
            InitializeComponent();
            this.Translate();
            tvNotSorted.AllowDropOutsideOfThisTreeView = true;
            // Derived from the tree's own font, so marked nodes keep its family and size and
            // differ only in style.
            FontKursiv = new Font(tvNotSorted.Font, FontStyle.Italic);
            // Add, Remove, Up and Down depend on which side has focus, so enabling is recomputed
            // on focus changes; after a loss once focus has settled, since Mono reports the loss
            // before the clicked button has focus.
            tvNotSorted.GotFocus += new EventHandler(tvNotSorted_EnableBtnAdd);
            tvNotSorted.LostFocus += (sender, e) => BeginInvoke(new EventHandler(tvNotSorted_EnableBtnAdd), sender, e);
            dgvSorted.GotFocus += new EventHandler(dgvSorted_EnableButtons);
            dgvSorted.LostFocus += (sender, e) => BeginInvoke(new EventHandler(dgvSorted_EnableButtons), sender, e);
            // Registers the category and header texts at construction, when pre-translation is on.
            // AddNode and Init use these same keys later.
            if (MekmLanguages.PreTranslateAll)
            {
                base.Translate("GroupHeadElements", "Gruppenkopf-Felder");
                base.Translate("DataElements", "Daten-Felder");
                base.Translate("SortBy", "Sortieren nach");
            }
        }

        /// <summary>
        /// Keyboard shortcuts that mirror the buttons. Each one acts only when its button is
        /// enabled, and enabling follows which side has focus. Alt+Up/Down move a grid row, Delete
        /// removes rows, the keypad plus adds tree nodes, and Left/Right move focus between tree
        /// and grid. Keys the base class already handled are ignored.
        /// </summary>
        protected override void OnKeyDownPreview(KeyEventArgs e)
        {
            base.OnKeyDownPreview(e);
            if (!e.Handled)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        if (e.Alt && btnUp.Enabled) { btnUp_Click(null, null); e.Handled = true; return; }
                        break;
                    case Keys.Down:
                        if (e.Alt && btnDown.Enabled) { btnDown_Click(null, null); e.Handled = true; return; }
                        break;
                    case Keys.Delete:
                        if (btnRemove.Enabled) { btnRemove_Click(null, null); e.Handled = true; return; }
                        break;
                    case Keys.Add:
                        if (btnAdd.Enabled) { btnAdd_Click(null, null); e.Handled = true; return; }
                        break;
                    case Keys.Left:
                        if (dgvSorted.Focused)
                        {
                            tvNotSorted.Focus();
                            e.Handled = true;
                        }
                        break;
                    case Keys.Right:
                        if (tvNotSorted.Focused)
                        {
                            dgvSorted.Focus();
                            e.Handled = true;
                        }
                        break;
                }
            }
        }

        public event System.EventHandler Changed;
        /// <summary>
        /// Raises Changed for user edits only; during initializing nothing is raised.
        /// </summary>
        private void OnChanged()
        {
            if (!initializing)
                if (Changed != null)
                    Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Places one column in the tree along a path: an optional GroupAll part, then a group-head
        /// or data category, then one node per underscore-separated segment of the short name
        /// except the last, then the leaf. Example: short name "User_Name" splits into
        /// ["User","Name"]. The loop adds one part node for GetPartID("User") and hangs the leaf
        /// "Name" under it. With selected true, the leaf is drawn grey and italic.
        /// </summary>
        private void AddNode(bool GroupHeadFiled, SortElement data, bool selected)
        {
            // A hidden field gets no tree node at all.
            if (ReportGlobals.HideColumns.HideField(TableName, data.ColumnNameShort)) return;

            TreeNodeCollection childnodes;
            childnodes = tvNotSorted.Nodes;
            if (LastGroupAllField != null)
            {
                childnodes = AddPart(childnodes, LastGroupAllField);
            }
            // Data fields met before the first group-head field stay at the current level. Only
            // the fields after it go under "{DataElements}".
            if (GroupHeadFiled)
            {
                string text = base.Translate("GroupHeadElements", "Gruppenkopf-Felder");
                // Searches only the current level. The braces in the key keep the category
                // separate from column and part keys at that level.
                TreeNode[] t = childnodes.Find("{GroupHeadElements}", false);
                if (t.Length == 0)
                    childnodes = childnodes.Add("{GroupHeadElements}", text + "    ").Nodes;
                else
                    childnodes = t[0].Nodes;
                GroupHeadElementsUsed = true;
            }
            else if (GroupHeadElementsUsed)
            {
                string text = base.Translate("DataElements", "Daten-Felder");
                TreeNode[] t = childnodes.Find("{DataElements}", false);
                if (t.Length == 0)
                    childnodes = childnodes.Add("{DataElements}", text + "    ").Nodes;
                else
                    childnodes = t[0].Nodes;
            }


            string[] parts = data.ColumnNameShort.Split('_');
            // Stops before the last segment, which is the leaf's own name rather than a group.
            for (int i = 0; i < parts.Length - 1; i++)
            {
                // Only the first two levels can be exempted from grouping. A skipped level adds no
                // node, and deeper parts and the leaf stay at the parent's level.
                if (i == 0 && ReportGlobals.DontGroupInTreeView(TableName + "." + parts[0])) continue;
                if (i == 1 && ReportGlobals.DontGroupInTreeView(TableName + "." + parts[0] + "." + parts[1])) continue;
                string name = ReportGlobals.GetPartID(parts[i]);
                childnodes = AddPart(childnodes, name);
            }

            // The leaf is keyed by the full ColumnName. Init's profile loop and RemoveRows find it
            // later with a recursive Find on that name.
            TreeNode n = childnodes.Add(data.ColumnName, data.DisplayName);
            if (selected)
            {
                tvNotSorted.ChangeForeColor(n, SystemColors.GrayText);
                tvNotSorted.ChangeFont(n, FontKursiv);
            }
            n.Tag = data;
        }
        /// <summary>
        /// Returns the child collection of the node keyed by partID, creating the node if needed,
        /// so repeated columns share one group node. An empty translation creates no node and
        /// returns the same collection, so the caller keeps adding at the current level.
        /// </summary>
        private TreeNodeCollection AddPart(TreeNodeCollection Nodes, string partID)
        {
            string transname = TransReport.Translate(TableName, partID);
            if (transname == "") return Nodes;
            TreeNode[] t = Nodes.Find(partID, false);
            if (t.Length == 0)
                return Nodes.Add(partID, transname + "    ").Nodes;
            else
                return t[0].Nodes;
        }
        ReportConfig actualReport = null;
        /// <summary>
        /// The setter rebuilds the whole control for the new report. Outside the designer the
        /// layout stays hidden while Init runs, and stays hidden if the value is null.
        /// </summary>
        public ReportConfig ActualReport
        {
            get
            {
                return actualReport;
            }
            set
            {
                actualReport = value;
                if (this.Site == null || !this.Site.DesignMode)
                    tableLayoutMain.Visible = false;
                if (actualReport != null)
                {
                    initializing = true;
                    // The finally block resets initializing even if Init throws, so later edits
                    // still raise Changed.
                    try
                    {
                        Init(actualReport.ActualReportData.ToolIcon.ToBitmap(), actualReport.ActualReportData.DummyTable, ActualReport);
                    }
                    finally
                    {
                        initializing = false;
                    }
                    tableLayoutMain.Visible = true;
                    // Arms a one-time reset that runs on the next VisibleChanged.
                    firstView = true;
                }
            }
        }

        bool firstView = false;
        /// <summary>
        /// Runs only once after a report is loaded: it clears the grid's selection and puts focus
        /// on the tree.
        /// </summary>
        private void ctrlSelectColumns_VisibleChanged(object sender, EventArgs e)
        {
            if (this.firstView)
            {
                dgvSorted.ClearSelection();
                tvNotSorted.Focus();
                firstView = false;
            }
        }
        /// <summary>
        /// Rebuilds both sides from the table's columns. Column i counts every column, skipped ones
        /// included, so it matches the table position. A stored sort list decides the grid's
        /// contents. Without one, the grid gets defaults: "S_" columns, the first "H_" column, and
        /// certain profile-type columns placed on top. The tree's first unmarked top-level node is
        /// then selected and the categories are expanded.
        /// </summary>
        internal void Init(System.Drawing.Image image, DataTable table, ReportConfig ActualReport)
        {
            GroupHeadElementsUsed = false;
            TableName = table.TableName;
            this.colSortedName.HeaderText = base.Translate("SortBy", "Sortieren nach");
            colDescending.HeaderText = CommonTranslations.Descending + " (*)";
            // Sets both list columns of the layout to the same percentage, so the tree and the
            // grid get equal width.
            tableLayoutPanelData.ColumnStyles[0].Width = tableLayoutPanelData.ColumnStyles[2].Width = 50;
            tvNotSorted.Nodes.Clear();
            dgvSorted.Rows.Clear();
            int i = 0;
            foreach (DataColumn c in table.Columns)
            {
                // Runs before any filtering, so the grouping state also advances on columns that
                // are skipped below.
                ActualReport.GroupAll(c.ColumnName, ref LastGroupAllField);
                if (!c.ColumnName.StartsWith("__") && !c.ColumnName.EndsWith("Icon") && !c.ColumnName.EndsWith("Iconx"))
                {
                    string text = MekmDr2.ShortName(c.ColumnName);          //Text ohne }{
                    string partName = TransReport.Translate(TableName, text);
                    if (partName != "")
                    {
                        // Both "H_" and "h_" count as group-head fields for tree placement. The
                        // default-selection tests below look only at "H_".
                        bool hasGroupHeadPrefix = c.ColumnName.StartsWith("H_") || c.ColumnName.StartsWith("h_");
                        // Without a stored list, "H_" and "S_" columns are default sort
                        // candidates. With one, the candidates are the columns it names by short
                        // name.
                        if ((ActualReport.SortColumns == null && c.ColumnName.StartsWith("H_")) ||
                            (ActualReport.SortColumns == null && c.ColumnName.StartsWith("S_")) ||
                            (ActualReport.SortColumns != null && ActualReport.SortColumnsContainsShort(text)))
                        {
                            // Candidates from a non-empty stored list only go into the tree here;
                            // the profile loop after this loop adds them to the grid and marks
                            // them.
                            if (ActualReport.SortColumns == null || ActualReport.SortColumns.Count == 0)
                            {
                                // "S_" columns are always added, but an "H_" column only while the
                                // grid is still empty. Example: H_A, H_B, S_C give the grid H_A,
                                // S_C, and H_B stays unmarked in the tree.
                                if (!c.ColumnName.StartsWith("H_") || dgvSorted.RowCount == 0)
                                {
                                    AddNode(hasGroupHeadPrefix, new SortElement(partName, i, c.ColumnName, text, false), true);
                                    switch (ActualReport.ReportType)
                                    {
                                        // For this report type the MaxLogTime column is put first,
                                        // ascending.
                                        case ReportTypes.UsersLastLogTime:
                                            {
                                                if (text == "MaxLogTime")
                                                    dgvSorted.Rows.Insert(0, new object[] { partName, i, c.ColumnName, false });
                                                else
                                                    dgvSorted.Rows.Add(new object[] { partName, i, c.ColumnName, false });
                                            }
                                            break;
                                        // For this report type MaxLogTime is descending and goes
                                        // to position 1 when at least two rows exist; otherwise it
                                        // is appended. Example: rows [A, B] become [A, MaxLogTime,
                                        // B].
                                        case ReportTypes.UsersWithModulesLastLogTime:
                                            {
                                                if (text == "MaxLogTime")
                                                    if (dgvSorted.Rows.Count >= 2)
                                                        dgvSorted.Rows.Insert(1, new object[] { partName, i, c.ColumnName, true });
                                                    else
                                                        dgvSorted.Rows.Add(new object[] { partName, i, c.ColumnName, true });
                                                else
                                                    dgvSorted.Rows.Add(new object[] { partName, i, c.ColumnName, false });
                                            }
                                            break;
                                        default:
                                            dgvSorted.Rows.Add(new object[] { partName, i, c.ColumnName, false });
                                            break;
                                    }
                                }
                                else
                                {
                                    AddNode(hasGroupHeadPrefix, new SortElement(partName, i, c.ColumnName, text, false), false);
                                }
                            }
                            else
                            {
                                AddNode(hasGroupHeadPrefix, new SortElement(partName, i, c.ColumnName, text, false), false);
                            }
                        }
                        else if ((ActualReport.ReportType == ReportTypes.Profiles && text == "Profile_ProfileType") ||
                                (ActualReport.ReportType == ReportTypes.ProfilesDetailed && text == "Profile_ProfileType") ||
                                (ActualReport.ReportType == ReportTypes.CrashProfiles && text == "Profile_ProfileType") ||
                                (ActualReport.ReportType == ReportTypes.CrashProfilesDetailed && text == "Profile_ProfileType") ||
                                (ActualReport.ReportType == ReportTypes.KpiProfiles && text == "KpiProfile_ProfileType") ||
                                (ActualReport.ReportType == ReportTypes.KpiProfilesDetailed && text == "KpiProfile_ProfileType") ||
                                (ActualReport.ReportType == ReportTypes.AlarmProfiles && text == "AlarmProfile_AlarmSort") ||
                                (ActualReport.ReportType == ReportTypes.AlarmProfilesDetailed && text == "AlarmProfile_AlarmSort"))
                        {
                            //immer anzeigen
                            if (ActualReport.SortColumns == null || ActualReport.SortColumns.Count == 0)
                            {
                                AddNode(hasGroupHeadPrefix, new SortElement(partName, i, c.ColumnName, text, false), true);
                                // The row is added, then that same row object is removed and
                                // reinserted at index 0, so it sorts before all defaults added so
                                // far.
                                int rowindex1 = dgvSorted.Rows.Add(new object[] { partName, i, c.ColumnName, false });
                                DataGridViewRow datarow1 = dgvSorted.Rows[rowindex1];
                                dgvSorted.Rows.Remove(datarow1);
                                dgvSorted.Rows.Insert(0, datarow1);
                            }
                            else
                            {
                                AddNode(hasGroupHeadPrefix, new SortElement(partName, i, c.ColumnName, text, false), false);
                            }
                        }
                        else
                        {
                            AddNode(hasGroupHeadPrefix, new SortElement(partName, i, c.ColumnName, text, false), false);
                        }
                    }
                }
                // Counts every column, including skipped ones, so SortElement.Index is the table
                // position.
                i++;
            }
            //Init aus Profil
            if (ActualReport.SortColumns != null && ActualReport.SortColumns.Count > 0)
            {
                // Clears any tree selection before stored columns are marked.
                tvNotSorted.clearSelNodes();
                // Grid rows are added in the stored order. IndexOf gives -1 for a name the table
                // lacks, and that -1 is what the row first holds.
                foreach (SortColumnType tsc in ActualReport.SortColumns)
                {
                    string partName = TransReport.Translate(TableName, tsc.ColumnNameShort);
                    int i2 = table.Columns.IndexOf(tsc.ColumnName);
                    int rowindex = dgvSorted.Rows.Add(new object[] { partName, i2, tsc.ColumnName, tsc.Descending });
                    // The row above was created with the stored name and index. A rename here
                    // rewrites its cells too, so SortColumns returns the new name.
                    if (!table.Columns.Contains(tsc.ColumnName))
                    {
                        //Back-Placing
                        if (table.Columns.Contains(tsc.NewCompatibleColumnName))
                        {
                            // Changes the stored SortColumnType object itself, not just the grid
                            // row.
                            tsc.ColumnName = tsc.NewCompatibleColumnName;
                            dgvSorted.Rows[rowindex].SetValues(partName, table.Columns.IndexOf(tsc.ColumnName), tsc.ColumnName, tsc.Descending);
                        }
                        else
                        {
                            // A column found under neither name stays in the grid, drawn red, and
                            // is still returned by SortColumns.
                            dgvSorted.Rows[rowindex].DefaultCellStyle.ForeColor = Color.Red;
                            dgvSorted.Rows[rowindex].DefaultCellStyle.SelectionForeColor = Color.Red;
                        }
                    }
                    // Searches all levels. Only the first match is marked, and its parent groups
                    // keep their normal look.
                    TreeNode[] tn = tvNotSorted.Nodes.Find(tsc.ColumnName, true);
                    if (tn.Length != 0)
                    {
                        tvNotSorted.ChangeForeColor(tn[0], System.Drawing.SystemColors.GrayText);
                        tvNotSorted.ChangeFont(tn[0], FontKursiv);
                    }
                }
            }
            //TreeView nach erstem nicht hellgrauem Element scannen
            foreach (TreeNode rtn in tvNotSorted.Nodes)
            {
                // Only top-level nodes are checked. A null NodeFont means the tree's default font,
                // so such a node counts as unmarked.
                if (rtn.NodeFont == null || !rtn.NodeFont.Italic)
                {
                    tvNotSorted.Focus();
                    tvNotSorted.SelectSingleNode(rtn, true);
                    break;
                }
            }

            //DataElements Category öffnen
            TreeNode[] tn2 = tvNotSorted.Nodes.Find("{DataElements}", false);
            if (tn2.Length != 0)
                tn2[0].Expand();
            tn2 = tvNotSorted.Nodes.Find("{GroupHeadElements}", false);
            if (tn2.Length != 0)
                tn2[0].Expand();
            // Scrolls back to the top after the categories are expanded.
            if (tvNotSorted.Nodes.Count > 0)
                tvNotSorted.Nodes[0].EnsureVisible();
        }
        /// <summary>
        /// Builds a new list from the grid rows top to bottom, which is the sort priority. Each
        /// entry takes the column name, display name and descending flag; the original-index cell
        /// is not read. The casts rely on every row-adding path here storing strings and a bool in
        /// those cells.
        /// </summary>
        public System.Collections.Generic.List<SortColumnType> SortColumns
        {
            get
            {
                System.Collections.Generic.List<SortColumnType> l = new System.Collections.Generic.List<SortColumnType>();
                for (int i = 0; i < dgvSorted.Rows.Count; i++)
                {
                    l.Add(new SortColumnType(TableName, (string)dgvSorted.Rows[i].Cells[colSortedColumnName.Index].Value,
                        (string)dgvSorted.Rows[i].Cells[colSortedName.Index].Value, (bool)dgvSorted.Rows[i].Cells[colDescending.Index].Value));
                }
                return l;
            }
        }
        /// <summary>
        /// A leaf adds its column. A category or part node adds all columns below it, through the
        /// recursion in AddNodeToSelected.
        /// </summary>
        private void tvNotSelected_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            AddNodeToSelected(null, e.Node);
        }

        /// <summary>
        /// Adds every selected tree node. If exactly one was selected and it is a leaf, selection
        /// moves to its next sibling, so pressing Add again walks down the list. After the last
        /// sibling it stays put.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            foreach (TreeNode n in tvNotSorted.SelNodes.Keys)
            {
                AddNodeToSelected(null, n);
            }
            tvNotSorted.Focus();
            if (tvNotSorted.SelNodes.Count == 1)
            {
                TreeNode n = null;
                foreach (TreeNode nt in tvNotSorted.SelNodes.Keys)
                {
                    n = nt;
                    break;
                }
                if (n.Nodes.Count == 0)
                {
                    TreeNode next = n.NextNode;
                    if (next != null)
                    {
                        tvNotSorted.SelectSingleNode(next, true);
                    }
                }
            }
        }

        private void dgvSorted_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the name column removes on double-click, so double-clicking the descending
            // checkbox does not drop the row. Row -1 is the header.
            if (e.ColumnIndex == colSortedName.Index)
                if (e.RowIndex >= 0)
                {
                    dgvSorted.ClearSelection();
                    dgvSorted.Rows[e.RowIndex].Selected = true;
                    btnRemove_Click(null, null);
                }
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Focus goes back to the grid so the grid-side buttons stay enabled.
            RemoveRows(dgvSorted.SelectedRows);
            dgvSorted.Focus();
        }

        /// <summary>
        /// Removes each row, then restores its tree node only if no other row still names the same
        /// column. The same column can appear twice because AddNodeToSelected adds marked nodes
        /// again. Restored nodes use Color.Empty and the tree font, so DrawNode falls back to the
        /// tree's colours. Takes any sequence, so both SelectedRows and DragData.Values fit.
        /// Changed is raised once at the end.
        /// </summary>
        private void RemoveRows(IEnumerable rows)
        {
            foreach (DataGridViewRow row in rows)
            {
                string columname = (string)row.Cells[colSortedColumnName.Index].Value;
                dgvSorted.Rows.Remove(row);
                bool found = false;
                foreach (DataGridViewRow row2 in dgvSorted.Rows)
                    if ((string)row2.Cells[colSortedColumnName.Index].Value == columname)
                    {
                        found = true;
                        break;
                    }
                if (!found)
                {
                    TreeNode[] tn = tvNotSorted.Nodes.Find(columname, true);
                    if (tn.Length != 0)
                    {
                        tvNotSorted.ChangeForeColor(tn[0], Color.Empty);
                        tvNotSorted.ChangeFont(tn[0], tvNotSorted.Font);
                        EnableParentNode(tn[0].Parent);
                    }
                }
            }
            OnChanged();
        }

        /// <summary>
        /// Restores a group node's normal look only when none of its children is still grey, then
        /// checks the next level up. Example: a group whose leaves A and B were both added stays
        /// grey when A is removed, and is restored, with its parent checked next, when B goes too.
        /// </summary>
        private void EnableParentNode(TreeNode parent)
        {
            if (parent != null)
            {
                foreach (TreeNode node in parent.Nodes)
                {
                    if (node.ForeColor == SystemColors.GrayText)
                        return;
                }
                tvNotSorted.ChangeForeColor(parent, Color.Empty);
                tvNotSorted.ChangeFont(parent, tvNotSorted.Font);
                EnableParentNode(parent.Parent);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Works only with a single selected row that is not the first. The row object itself
            // is removed and reinserted one place higher, so its cell values move with it.
            if (dgvSorted.SelectedRows.Count == 1 && dgvSorted.SelectedRows[0].Index > 0)
            {
                DataGridViewRow row = dgvSorted.SelectedRows[0];
                int index = row.Index - 1;
                dgvSorted.Rows.Remove(row);
                dgvSorted.Rows.Insert(index, row);
                dgvSorted.ClearSelection();
                // Selecting one cell selects the whole row, because the grid uses full-row
                // selection.
                row.Cells[colSortedName.Index].Selected = true;
                OnChanged();
            }
            dgvSorted.Focus();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Example: with three rows and index 1 selected, index becomes 2; after the removal
            // the row is inserted at 2 and becomes last.
            if (dgvSorted.SelectedRows.Count == 1 && dgvSorted.SelectedRows[0].Index < dgvSorted.Rows.Count - 1)
            {
                DataGridViewRow row = dgvSorted.SelectedRows[0];
                int index = row.Index + 1;
                dgvSorted.Rows.Remove(row);
                dgvSorted.Rows.Insert(index, row);
                dgvSorted.ClearSelection();
                row.Cells[colSortedName.Index].Selected = true;
                OnChanged();
            }
            dgvSorted.Focus();
        }

        private void tvNotSorted_EnableBtnAdd(object sender, EventArgs e)
        {
            // The button itself counts as focus, because clicking it takes focus from the tree.
            // The same rule runs when the tree's selection changes.
            btnAdd.Enabled = (tvNotSorted.Focused || btnAdd.Focused) && tvNotSorted.SelNodes.Count > 0;
        }

        private void tvNotSorted_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dgvSorted_EnableButtons(object sender, EventArgs e)
        {
            // When the grid side has focus, buttons follow the selection: Up needs a single row
            // not at the top, Down a single row not at the bottom. Otherwise all three are off,
            // and the selection is drawn in a duller colour to show the grid is inactive.
            if (dgvSorted.Focused || btnRemove.Focused || btnUp.Focused || btnDown.Focused)
            {
                dgvSorted.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                btnRemove.Enabled = dgvSorted.SelectedRows.Count > 0;
                btnUp.Enabled = dgvSorted.SelectedRows.Count == 1 && dgvSorted.SelectedRows[0].Index > 0;
                btnDown.Enabled = dgvSorted.SelectedRows.Count == 1 && dgvSorted.SelectedRows[0].Index < dgvSorted.Rows.Count - 1;
            }
            else
            {
                dgvSorted.DefaultCellStyle.SelectionBackColor = SystemColors.ControlDark;
                btnRemove.Enabled = false;
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
        }
        private void dgvSorted_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void dgvSorted_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        /// <summary>
        /// Draws the text part of each node (OwnerDrawText). A zero bounds height returns at once.
        /// An empty colour or a null font falls back to the tree's own, which is how nodes restored
        /// with Color.Empty get normal colours. Leaves are filled and written starting 16 px left
        /// of the given bounds, for example 24 instead of 40. Group nodes fill only their own
        /// bounds and start 1 px left.
        /// </summary>
        private void tvNotSorted_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Bounds.Height == 0)
                return;
            Color back = e.Node.BackColor.IsEmpty ? ((TreeView)sender).BackColor : e.Node.BackColor;
            Color fore = e.Node.ForeColor.IsEmpty ? ((TreeView)sender).ForeColor : e.Node.ForeColor;
            Font font = e.Node.NodeFont != null ? e.Node.NodeFont : ((TreeView)sender).Font;
            if (e.Node.Nodes.Count == 0)
            {
                using (SolidBrush sb = new SolidBrush(back))
                    e.Graphics.FillRectangle(sb, new Rectangle(e.Node.Bounds.X - 16, e.Bounds.Y, e.Bounds.Width + 16, e.Bounds.Height));
                Rectangle r = new Rectangle(e.Bounds.X - 16, e.Bounds.Y, e.Bounds.Width + 18, e.Node.Bounds.Height);
                using (SolidBrush sb = new SolidBrush(fore))
                    e.Graphics.DrawString(e.Node.Text, font, sb, r);
            }
            else
            {
                using (SolidBrush sb = new SolidBrush(back))
                    e.Graphics.FillRectangle(sb, e.Node.Bounds);
                Rectangle r = new Rectangle(e.Bounds.X - 1, e.Bounds.Y, e.Bounds.Width + 10, e.Node.Bounds.Height);
                using (SolidBrush sb = new SolidBrush(fore))
                    e.Graphics.DrawString(e.Node.Text, font, sb, r);
            }
        }
        /// <summary>
        /// Drag-size box around the last mouse-down in the tree. MouseUp uses it to tell a click
        /// from a drag.
        /// </summary>
        Rectangle tvNotSortedMouseDownRec = Rectangle.Empty;
        private void tvNotSorted_MouseDown(object sender, MouseEventArgs e)
        {
            Size dragSize = SystemInformation.DragSize;
            tvNotSortedMouseDownRec = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                                        e.Y - (dragSize.Height / 2)),
                                           dragSize);

        }

        /// <summary>
        /// A release inside the box on the label of a node with children toggles it open or closed,
        /// so one click on a category's text expands it.
        /// </summary>
        private void tvNotSorted_MouseUp(object sender, MouseEventArgs e)
        {
            if (tvNotSortedMouseDownRec != Rectangle.Empty && tvNotSortedMouseDownRec.Contains(e.X, e.Y))
            {
                TreeViewHitTestInfo info = tvNotSorted.HitTest(e.X, e.Y);
                if (info.Location == TreeViewHitTestLocations.Label)
                {
                    TreeNode hitNode = info.Node;
                    if (hitNode.Nodes.Count > 0)
                    {
                        if (hitNode.IsExpanded)
                            hitNode.Collapse();
                        else
                            hitNode.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Over the panel outside both lists, the effect stays Move but the drag cursor shows its
        /// disallow form.
        /// </summary>
        private void tableLayoutPanelData_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            if (dragBitmapCursor != null)
                Cursor.Current = dragBitmapCursor.DisallowCursor;
        }


        /// <summary>
        /// Starts a drag from the grid once the left button has left the box set by MouseDown. The
        /// rows in DragData are copied as nodes into tvDummy, which builds the drag cursor and
        /// turns them into the same ArrayList of node wrappers the tree sends. DoDragDrop does not
        /// return until the drop ends.
        /// </summary>
        private void dgvSorted_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (dragBoxFromMouseDown != Rectangle.Empty &&
                  !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // Proceed with the drag and drop, passing in the list item.
                    DragSource = dgvSorted;
                    tvDummy.Nodes.Clear();
                    tvDummy.ClearSelNodes();
                    ArrayList allSelectedUnAvailableTreeNodes = new ArrayList(DragData.Count);
                    foreach (DataGridViewRow row in DragData.Values)
                    {
                        string name = row.Cells[colSortedColumnName.Index].Value.ToString();
                        string shortname = MekmDr2.ShortName(name);
                        // The original-index cell is cast straight to int.
                        SortElement elem = new SortElement(row.Cells[colSortedName.Index].Value.ToString(), (int)row.Cells[colSortedOriginalIndex.Index].Value,
                            name, shortname, (bool)row.Cells[colDescending.Index].Value);
                        TreeNode n = tvDummy.Nodes.Add(elem.ColumnName, elem.DisplayName + "  ");
                        n.Tag = elem;
                    }
                    tvDummy.SelectAllNodes();
                    foreach (MWControlSuite.MWTreeNodeWrapper n in tvDummy.SelNodes.Values)
                        allSelectedUnAvailableTreeNodes.Add(n);
                    dragBitmapCursor = tvDummy.CreateDragCursor(tvDummy.SelNodes.Values); //wird in tableLayoutPanelData_DragOver verwendet
                    dgvSorted.DoDragDrop(allSelectedUnAvailableTreeNodes, DragDropEffects.Move);
                }
            }
            else
            {
                // Without the left button pressed, the cursor that DragOver set on the grid is
                // turned back to the default.
                if (dgvSelectedDropCursor)
                {
                    dgvSelectedDropCursor = false;
                    dgvSorted.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Empty while no grid drag is armed. MouseDown sets it only on a data row's name cell.
        /// </summary>
        Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Set to tvNotSorted or dgvSorted when a drag starts. The drop handlers use it to tell
        /// reordering from adding or removing.
        /// </summary>
        object DragSource = null;
        /// <summary>
        /// True after DragOver has set the drag cursor on the grid, so MouseMove knows to reset it.
        /// </summary>
        bool dgvSelectedDropCursor = false;
        /// <summary>
        /// Arms a grid drag only for a data row hit in the name column, so clicks on the header or
        /// on the descending checkbox never start one. Clicking an unselected row makes it the only
        /// selection; an already selected row keeps the current selection. Selected rows go into
        /// DragData keyed by index.
        /// </summary>
        private void dgvSorted_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the index of the item the mouse is below.
            dragBoxFromMouseDown = Rectangle.Empty;
            DataGridView.HitTestInfo info = dgvSorted.HitTest(e.X, e.Y);

            int rowIndex = info.RowIndex;
            if (rowIndex < 0)
                return;

            // Remember the point where the mouse down occurred. The DragSize indicates
            // the size that the mouse can move before a drag event should be started.                
            Size dragSize = SystemInformation.DragSize;

            // Other columns, such as the descending checkbox, return here with no drag armed.
            if (info.ColumnIndex != colSortedName.Index)
                return;
            try
            {
                if (!dgvSorted.Rows[rowIndex].Selected)
                {
                    dgvSorted.ClearSelection();
                    dgvSorted.Rows[rowIndex].Selected = true;
                }
            }
            catch
            {
            }

            if (dgvSorted.SelectedRows.Count == 0)
            {
                dragBoxFromMouseDown = Rectangle.Empty;
                return;
            }

            //Not sorted treenodes need original name and index - Dictionary wird zur Indexsortierung verwendet
            DragData.Clear();
            foreach(DataGridViewRow row in dgvSorted.Rows)
                if (row.Selected)
                    DragData.Add(row.Index, row);
            dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                                   e.Y - (dragSize.Height / 2)),
                                      dragSize);
        }

        /// <summary>
        /// Sorted by row index, so dragged rows are always handled top to bottom.
        /// </summary>
        SortedDictionary<int, DataGridViewRow> DragData = new SortedDictionary<int, DataGridViewRow>();
        /// <summary>
        /// Not placed on the form; it only builds the drag cursor and payload in MouseMove.
        /// </summary>
        RwTreeViewEx tvDummy = new RwTreeViewEx();
        /// <summary>
        /// Taken from the tree in ItemDrag or built in MouseMove. All DragOver handlers read it.
        /// </summary>
        BitmapCursorEx dragBitmapCursor = null;

        private void dgvSorted_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Turns off the default drag cursors, so the ones set in the DragOver handlers stay
            // visible.
            e.UseDefaultCursors = false;
        }

        /// <summary>
        /// Shows where dropped rows will go with a 3 px border on a name cell. The X coordinate is
        /// fixed just inside the first displayed cell, so only the pointer's height picks the row.
        /// Over a row, its top border is marked (insert before it); below the last row, that row's
        /// bottom border is marked (append). The previous mark is cleared when the target changes,
        /// and a cell is repainted only when its borders change.
        /// </summary>
        private void dgvSorted_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            if (dragBitmapCursor != null)
            {
                Cursor.Current = dragBitmapCursor.DefaultCursor;
                dgvSelectedDropCursor = true;
            }
            int mouseX = (dgvSorted.FirstDisplayedCell != null ? dgvSorted.FirstDisplayedCell.ContentBounds.Location.X : 0) + 6;
            int mouseY = dgvSorted.PointToClient(new Point(e.X, e.Y)).Y;
            DataGridView.HitTestInfo info = dgvSorted.HitTest(mouseX, mouseY);
            RwDataGridViewTextBoxBorderCell cell = null;
            if (info.RowIndex >= 0)
            {
                cell = dgvSorted.Rows[info.RowIndex].Cells[colSortedName.Index] as RwDataGridViewTextBoxBorderCell;
                if (cell != null)
                    if (cell.BorderTop != MarkWidth || cell.BorderBottom != 0)
                    {
                        cell.BorderTop = MarkWidth;
                        cell.BorderBottom = 0;
                        cell.Invalidate();
                    }
            }
            else if (dgvSorted.Rows.Count > 0)
            {
                cell = dgvSorted.Rows[dgvSorted.Rows.Count-1].Cells[colSortedName.Index] as RwDataGridViewTextBoxBorderCell;
                if (cell != null)
                    if (cell.BorderTop != 0 || cell.BorderBottom != MarkWidth)
                    {
                        cell.BorderTop = 0;
                        cell.BorderBottom = MarkWidth;
                        cell.Invalidate();
                    }
            }
            if (cell != null && LastMarkedColumnNameCell != cell)
            {
                if (LastMarkedColumnNameCell != null)
                {
                    LastMarkedColumnNameCell.BorderTop = 0;
                    LastMarkedColumnNameCell.BorderBottom = 0;
                    LastMarkedColumnNameCell.Invalidate();
                }
                LastMarkedColumnNameCell = cell;
            }
        }
        RwDataGridViewTextBoxBorderCell LastMarkedColumnNameCell = null;
        const int MarkWidth = 3;
        /// <summary>
        /// Clears the insertion border and forgets the cell. Mouse up, drag leave and drop all call
        /// it, so no mark stays behind.
        /// </summary>
        private void RemoveLastMark()
        {
            if (LastMarkedColumnNameCell != null)
            {
                LastMarkedColumnNameCell.BorderTop = 0;
                LastMarkedColumnNameCell.BorderBottom = 0;
                LastMarkedColumnNameCell.Invalidate();
            }
            LastMarkedColumnNameCell = null;
        }
        private void dgvSorted_MouseUp(object sender, MouseEventArgs e)
        {
            RemoveLastMark();
        }

        private void dgvSorted_DragLeave(object sender, EventArgs e)
        {
            RemoveLastMark();
        }

        /// <summary>
        /// The drop row comes from the real pointer position; null means append. Within the grid,
        /// each dragged row except the target is moved before the target, and the target's index is
        /// read again after each removal. Example: [A,B,C,D] with A and B dropped on D gives
        /// [B,C,A,D] and then [C,A,B,D]. The dragged rows are then selected again. From the tree,
        /// the data is a single node or an ArrayList of node wrappers.
        /// </summary>
        private void dgvSorted_DragDrop(object sender, DragEventArgs e)
        {   
            RemoveLastMark();
            System.Drawing.Point p = dgvSorted.PointToClient(new System.Drawing.Point(e.X, e.Y));
            int rowIndex = dgvSorted.HitTest(p.X, p.Y).RowIndex;
            DataGridViewRow rowToDrop = null;
            try
            {
                if (rowIndex >= 0)
                    rowToDrop = dgvSorted.Rows[rowIndex];
            }
            catch
            {
            }
            if (e.Effect == DragDropEffects.Move)
            {
                if (DragSource == dgvSorted)
                {
                    foreach (KeyValuePair<int, DataGridViewRow> p2 in DragData)
                        if (p2.Value != rowToDrop)
                        {
                            dgvSorted.Rows.Remove(p2.Value);
                            if (rowToDrop != null)
                                dgvSorted.Rows.Insert(rowToDrop.Index, p2.Value);
                            else
                                dgvSorted.Rows.Add(p2.Value);
                        }
                    dgvSorted.ClearSelection();
                    foreach (KeyValuePair<int, DataGridViewRow> p3 in DragData)
                        p3.Value.Selected = true;
                    OnChanged();
                }
                else if (DragSource == tvNotSorted)
                {
                    if (e.Data.GetDataPresent(typeof(TreeNode)))
                    {
                        AddNodeToSelected(rowToDrop, e.Data.GetData(typeof(TreeNode)) as TreeNode);
                    }
                    else
                    if (e.Data.GetDataPresent(typeof(ArrayList)))
                    {
                        foreach (MWControlSuite.MWTreeNodeWrapper n in (e.Data.GetData(typeof(ArrayList)) as ArrayList))
                        {
                            AddNodeToSelected(rowToDrop, n.Node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A leaf adds one row, before rowToDrop or at the end. Any other node recurses into its
        /// children in order. Each insert goes before the same row, so children keep tree order:
        /// with rowToDrop at index 1, X goes to 1 and Y to 2. Every visited node, groups included,
        /// is marked grey italic and raises Changed.
        /// </summary>
        private void AddNodeToSelected(DataGridViewRow rowToDrop, TreeNode node)
        {
            SortElement elem = node.Tag as SortElement;
            if (elem != null)
            {
                if (rowToDrop != null)
                    dgvSorted.Rows.Insert(rowToDrop.Index, new object[] { elem.DisplayName, elem.Index, elem.ColumnName, elem.Descending });
                else
                    dgvSorted.Rows.Add(new object[] { elem.DisplayName, elem.Index, elem.ColumnName, elem.Descending });
            }
            else
            {
                foreach (TreeNode n in node.Nodes)
                {
                    AddNodeToSelected(rowToDrop, n);
                }
            }
            tvNotSorted.ChangeForeColor(node, System.Drawing.SystemColors.GrayText);
            tvNotSorted.ChangeFont(node, FontKursiv);
            OnChanged();
        }

        private void tvNotSorted_DragStart(object sender, DragStartExEventArgs e)
        {
            // Marks the tree as the drag source, so the grid's drop adds nodes instead of
            // reordering.
            DragSource = tvNotSorted;
        }

        private void tvNotSorted_MayDrop(object sender, MWControlSuite.RWDragMayDropEventArgs e)
        {
            // The tree refuses drops of its own nodes and accepts only those that started
            // elsewhere.
            e.MayDrop = DragSource!=tvNotSorted;
        }

        private void tvNotSorted_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Takes the tree's drag cursor so the grid and panel DragOver handlers can show it.
            dragBitmapCursor = tvNotSorted.DragBitmapCursor;
        }

        private void tvNotSorted_DragOver_1(object sender, DragEventArgs e)
        {
            if (DragSource == tvNotSorted)
                e.Effect = DragDropEffects.None;   //Ist eigener Knoten nicht erlaubt
            else
            {
                e.Effect = DragDropEffects.Move;        //Ist ein anderers TreeView erlaubt
                if (dragBitmapCursor != null)
                {
                    Cursor.Current = dragBitmapCursor.DefaultCursor;
                    tvNotSorted.Cursor = dragBitmapCursor.DefaultCursor;
                }
            }
        }


        private void tvNotSorted_DragDrop(object sender, DragEventArgs e)
        {
            // Grid rows dropped on the tree are removed, so dragging back acts like Remove.
            if (DragSource == dgvSorted)
                RemoveRows(DragData.Values);
        }

        private void dgvSorted_Leave(object sender, EventArgs e)
        {
        }

        private void dgvSorted_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a click on a data row's descending checkbox raises Changed.
            if (e.RowIndex >= 0 && e.ColumnIndex == colDescending.Index)
                OnChanged();
        }
        
    }
}
