/*
 * Lets the user build a report's filter list. A tree of the report table's columns sits on the
 * left, and a grid of filter rows sits on the right; each row holds an and/or link, the column, a
 * comparison, a value and a NULL flag. Setting ActualReport runs Init, which builds the tree from
 * the DataTable's columns and loads the report's saved filters into the grid, graying and
 * italicising each tree node already in use. Columns reach the grid by button, double click, the
 * Add key or drag and drop, and each row gets a value editor chosen from the column's name and
 * type. Removing rows restores a node's look once no row uses its column. Every edit raises
 * Changed unless Init is running, and FilterColumns reads the grid back in row order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MekmTranslator;
using MWControlSuite;
using IxleRia.RwDataGridView;
using IxleRia.RwTreeViews;

namespace SolleFen
{
    /// <summary>
    /// Two panes share state: tree nodes are keyed by full column name, and the hidden grid column
    /// colSortedColumnName holds that same name. Init, RemoveRows and AddNodeToSelected use it to
    /// link a row to its node.
    /// </summary>
    public class ctrlFilter : TransUserControlKeyPreview
    {
        /// <summary>
        /// Kept so that dgvFilteredRowsAddValueColumn can look up a column's DataType by its full
        /// name when it picks the value editor.
        /// </summary>
        private DataTable Table;
        /// <summary>
        /// Empty until Init sets it from the table. It is the prefix for translation, hide and
        /// group lookups, and it goes into every FilterColumnType.
        /// </summary>
        private string TableName = "";
        /// <summary>
        /// Rebuilt in each Init with 0 = No and 1 = Yes. It is the DataSource shared by every bool
        /// value cell, so a bool filter value reads back as 0 or 1.
        /// </summary>
        private DataSetReport.DataTableDropDownItemsDataTable dtDropDownYesNo;
        /// <summary>
        /// Italic copy of the tree font that marks nodes already used by a grid row. Init's
        /// first-selectable-root check tests NodeFont.Italic, and RemoveRows and EnableParentNode
        /// switch back to the tree's own font.
        /// </summary>
        private Font FontKursiv;
        /// <summary>
        /// True only while the ActualReport setter runs Init. During that time, grid value changes
        /// raised by loading rows do not reach Changed.
        /// </summary>
        private bool initializing;

        #region Filter hinzufügen/entfernen

        /// <summary>
        /// Updated through ref by ActualReport.GroupAll for every table column in Init. While it is
        /// not null, AddNode first descends into a top-level group node keyed by it.
        /// </summary>
        private string LastGroupAllField;
        /// <summary>
        /// Reset in Init and set by the first header field AddNode places. From then on, data
        /// fields go under a "{DataElements}" node. Data fields added before any header field stay
        /// one level higher.
        /// </summary>
        private bool GroupHeadElementsUsed;

        public event EventHandler Changed;

        /// <summary>
        /// Backing field for ActualReport. Init reads its FilterColumns and ReportType, and may
        /// rewrite a saved filter's ColumnName.
        /// </summary>
        private ReportConfig actualReport;
        /// <summary>
        /// Set after each successful load so that the next VisibleChanged clears the grid selection
        /// and focuses the tree, once only.
        /// </summary>
        private bool firstView;

        /// <summary>
        /// The focus and language wiring below runs once per instance. Table-specific setup waits
        /// for ActualReport.
        /// </summary>
        public ctrlFilter()
        {
            InitializeComponent();
            Translate();

            tvNotFiltered.AllowDropOutsideOfThisTreeView = true;
            // Built from the tree font at construction, so a later font change on the tree does
            // not reach the marker font.
            FontKursiv = new Font(tvNotFiltered.Font, FontStyle.Italic);
            // GotFocus and LostFocus both re-evaluate the rule in tvNotSorted_EnableBtnAdd, so
            // btnAdd follows focus as well as the selection.
            tvNotFiltered.GotFocus += tvNotSorted_EnableBtnAdd;
            tvNotFiltered.LostFocus += tvNotSorted_EnableBtnAdd;

            // Focus gives the grid the highlight selection color and enables its buttons by
            // selection. Losing focus switches all three buttons off and dims the selection.
            dgvFiltered.GotFocus += dgvSorted_EnableButtons;
            dgvFiltered.LostFocus += dgvSorted_DisableButtons;
            dgvFiltered.ContextMenueStripEnabled = false;

            // Only when PreTranslateAll is set, this requests ahead of time the captions and
            // ModulTypes names that Init, AddNode and the modultype drop-down use later. The
            // returned texts are discarded here. HW_Key is not requested because its drop-down
            // entry shows empty text.
            if (MekmTranslator.MekmLanguages.PreTranslateAll)
            {
                Translate("GroupHeadElements", "Gruppenkopf-Felder");
                Translate("DataElements", "Daten-Felder");
                Translate("SortBy", "Sortieren nach");
                Translate("FilterBy", "Filtern nach");

                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.KeyNew);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.KeyStd);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.CardNew);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.Transponder);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.CardStd);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.Wallreader);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.VariousButtons);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.PhonebookButtons);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.CallButtons);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.KeyCabinet);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.CardDualTech);
                MekmTranslator.MekmLanguages.TranslateEnum(MEKM3.ModulTypes.KeyDualTech);
            }
        }

        /// <summary>
        /// Runs before the focused child sees the key. Keys the base class already handled are
        /// ignored. Each shortcut acts only when its button is enabled, so the button rules in
        /// dgvSorted_EnableButtons and tvNotSorted_EnableBtnAdd also gate the keys. The click
        /// handlers do not read sender or args, so null is passed.
        /// </summary>
        protected override void OnKeyDownPreview(KeyEventArgs e)
        {
            base.OnKeyDownPreview(e);
            if (!e.Handled)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        if (e.Alt && btnUp.Enabled)
                        {
                            btnUp_Click(null, null);
                            e.Handled = true;
                            return;
                        }
                        break;
                    case Keys.Down:
                        if (e.Alt && btnDown.Enabled)
                        {
                            btnDown_Click(null, null);
                            e.Handled = true;
                            return;
                        }
                        break;
                    case Keys.Delete:
                        if (btnRemove.Enabled)
                        {
                            btnRemove_Click(null, null);
                            e.Handled = true;
                            return;
                        }
                        break;
                    // Keys.Add is the numeric keypad plus key. It adds the selected tree nodes
                    // just as btnAdd does.
                    case Keys.Add:
                        if (btnAdd.Enabled)
                        {
                            btnAdd_Click(null, null);
                            e.Handled = true;
                            return;
                        }
                        break;
                    // Left and Right only move focus between the two panes. They are handled only
                    // when the other pane does not already have focus, so otherwise the arrow
                    // keeps its normal meaning.
                    case Keys.Left:
                        if (dgvFiltered.Focused)
                        {
                            tvNotFiltered.Focus();
                            e.Handled = true;
                        }
                        break;
                    case Keys.Right:
                        if (tvNotFiltered.Focused)
                        {
                            dgvFiltered.Focus();
                            e.Handled = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Single point through which Changed is raised. The initializing check keeps the load done
        /// by Init from looking like a user edit.
        /// </summary>
        private void OnChanged()
        {
            if (!initializing)
            {
                if (Changed != null)
                {
                    Changed(this, EventArgs.Empty);
                }
            }
        }

            /// <summary>
            /// Places one column in the tree. For a ColumnNameShort of "HW_Door_Name", parts is
            /// [HW, Door, Name]. The loop visits HW and Door, each turned into a group level by
            /// GetPartID and AddPart unless DontGroupInTreeView skips it, and the leaf "Name" is
            /// added with key ColumnName and text DisplayName. Columns that HideColumns hides get
            /// no node. When selected is set, the leaf starts gray and italic.
            /// </summary>
            private void AddNode(bool GroupHeadFiled, FilterElement data, bool selected)
        {
            if (ReportGlobals.HideColumns.HideField(TableName, data.ColumnNameShort))
            {
                return;
            }

            // The path starts at the root. When a group-all field is active, it starts one level
            // down, under that group's node.
            TreeNodeCollection Nodes = tvNotFiltered.Nodes;
            if (LastGroupAllField != null)
            {
                Nodes = AddPart(Nodes, LastGroupAllField);
            }
            if (GroupHeadFiled)
            {
                // Section nodes use brace-wrapped keys, so a table column name cannot collide with
                // them in Nodes.Find. They are created on first use and reused afterwards.
                string GroupHeadText = Translate("GroupHeadElements", "Gruppenkopf-Felder");
                TreeNode[] GruppenKopfFelder = Nodes.Find("{GroupHeadElements}", false);
                if (GruppenKopfFelder.Length == 0)
                {
                    Nodes = Nodes.Add("{GroupHeadElements}", GroupHeadText + "    ").Nodes;
                }
                else
                {
                    Nodes = GruppenKopfFelder[0].Nodes;
                }
                GroupHeadElementsUsed = true;
            }
            else
            {
                if (GroupHeadElementsUsed)
                {
                    string DataElementsText = Translate("DataElements", "Daten-Felder");
                    TreeNode[] DateFelder = Nodes.Find("{DataElements}", false);
                    if (DateFelder.Length == 0)
                    {
                        Nodes = Nodes.Add("{DataElements}", DataElementsText + "    ").Nodes;
                    }
                    else
                    {
                        Nodes = DateFelder[0].Nodes;
                    }
                }
            }

            // The last part is the field itself, so only parts before it become group levels. A
            // name without '_' becomes a leaf directly at the current level.
            string[] parts = data.ColumnNameShort.Split(new char[] { '_' });
            for (int i = 0; i < parts.Length - 1; i++)
            {
                // Mehrfachgruppierungszeilen wegfiltern
                if (i == 0)
                {
                    // Only the first two levels can be suppressed, by "Table.first" and
                    // "Table.first.second" lookups. A skipped level adds no node, but later parts
                    // still group below the current level.
                    if (ReportGlobals.DontGroupInTreeView(TableName + "." + parts[0]))
                    {
                        continue;
                    }
                }
                else
                {
                    if (i == 1)
                    {
                        if (ReportGlobals.DontGroupInTreeView(TableName + "." + parts[0] + "." + parts[1]))
                        {
                            continue;
                        }
                    }
                }
                // GetPartID maps a name part to the key of its group node. AddPart then translates
                // that key to obtain the node's text.
                string ID = ReportGlobals.GetPartID(parts[i]);
                Nodes = AddPart(Nodes, ID);
            }

            // The key is the full ColumnName. Init and RemoveRows later find this node with a deep
            // Find and use the first match.
            TreeNode newNode = Nodes.Add(data.ColumnName, data.DisplayName);
            if (selected)
            {
                tvNotFiltered.ChangeForeColor(newNode, SystemColors.GrayText);
                tvNotFiltered.ChangeFont(newNode, FontKursiv);
            }
            // The FilterElement in Tag is what separates leaves from group nodes.
            // AddNodeToSelected treats a node without one as a group and recurses into its
            // children.
            newNode.Tag = data;

        }

        /// <summary>
        /// Returns the child collection to continue in for partID. An empty translation means the
        /// part gets no group node, so the caller stays at the current level. Otherwise an existing
        /// direct child with that key is reused, so all columns sharing the part land under one
        /// node.
        /// </summary>
        private TreeNodeCollection AddPart(TreeNodeCollection Nodes, string partID)
        {
            string groupNamePart = TransReport.Translate(TableName, partID);
            if (groupNamePart == "")
            {
                return Nodes;
            }

            TreeNode[] nodes = Nodes.Find(partID, false);
            if (nodes.Length == 0)
            {
                return Nodes.Add(partID, groupNamePart + "    ").Nodes;
            }
            else
            {
                return nodes[0].Nodes;
            }
        }

        /// <summary>
        /// Never shown. It only holds temporary nodes for dragged grid rows so that
        /// CreateDragCursor can draw a cursor bitmap for them.
        /// </summary>
        private RwTreeViewEx tvDummy = new RwTreeViewEx();
        /// <summary>
        /// A DragSize box centered on the grid mouse-down point. A drag starts once the left button
        /// moves the pointer out of it, and Rectangle.Empty means no drag is armed.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// The control that began the current drag: the grid (set in dgvSorted_MouseMove) or the
        /// tree (set in tvNotSorted_DragStart). Drop handlers compare it to choose between
        /// reordering, adding and removing.
        /// </summary>
        private object DragSource;

        /// <summary>
        /// The setter reloads both panes. The layout is hidden while Init runs unless the control
        /// is being edited at design time. With a null report it stays hidden and nothing is
        /// loaded.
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
                if (Site == null || !Site.DesignMode)
                {
                    tableLayoutMain.Visible = false;
                }
                if (actualReport != null)
                {
                    // The finally block resets the flag even when Init throws, so later edits
                    // still raise Changed. In that case the exception propagates and the layout
                    // stays hidden.
                    initializing = true;
                    try
                    {
                        Init(actualReport.ActualReportData.ToolIcon.ToBitmap(),
                            actualReport.ActualReportData.DummyTable, ActualReport);
                    }
                    finally
                    {
                        initializing = false;
                    }
                    tableLayoutMain.Visible = true;
                    firstView = true;
                }
            }
        }

        /// <summary>
        /// Acts once after each load. Init's row adds leave the last grid row selected and current,
        /// so clearing the selection here shows the grid unselected with focus in the tree.
        /// </summary>
        private void ctrlSelectColumns_VisibleChanged(object sender, EventArgs e)
        {
            if (firstView)
            {
                dgvFiltered.ClearSelection();
                tvNotFiltered.Focus();
                firstView = false;
            }
        }

        /// <summary>
        /// Runs in a fixed order. It resets the state and builds the drop-down tables, clears both
        /// panes, places every column in the tree with optional default rows, and then loads saved
        /// filters into the grid. Finally it selects, expands and scrolls the tree. The image
        /// parameter is not read here.
        /// </summary>
        internal void Init(Image image, DataTable table, ReportConfig ActualReport)
        {
            Table = table;

            GroupHeadElementsUsed = false;
            TableName = table.TableName;
            colFilteredName.HeaderText = Translate("FilterBy", "Filtern nach");

            // The values 0 and 1 are what bool value cells store. dgvFilteredRowsAddValueColumn
            // maps a saved "0" or null to No and anything else to Yes.
            dtDropDownYesNo = new DataSetReport.DataTableDropDownItemsDataTable();
            dtDropDownYesNo.Rows.Add(new object[] { 0, CommonTranslations.No });
            dtDropDownYesNo.Rows.Add(new object[] { 1, CommonTranslations.Yes });

            // The and/or and mode combos store the int value of each enum in their "Value" column.
            // FilterColumns and dgvSorted_MouseMove cast cell values straight back to the enums,
            // so these rows must match the enum numbers.
            DataSetReport.DataTableDropDownItemsDataTable dtAndOr = new DataSetReport.DataTableDropDownItemsDataTable();
            dtAndOr.Rows.Add(new object[] { (int)FilterAndOr.and, CommonTranslations.AND });
            dtAndOr.Rows.Add(new object[] { (int)FilterAndOr.or, CommonTranslations.OR });
            colFilterAndOr.ValueMember = "Value";
            colFilterAndOr.DisplayMember = "Display";
            colFilterAndOr.DataSource = dtAndOr;

            DataSetReport.DataTableDropDownItemsDataTable dtMode = new DataSetReport.DataTableDropDownItemsDataTable();
            dtMode.Rows.Add(new object[] { (int)FilterMode.Equal, "=" });
            dtMode.Rows.Add(new object[] { (int)FilterMode.Greater, ">" });
            dtMode.Rows.Add(new object[] { (int)FilterMode.GreaterOrEqual, ">=" });
            dtMode.Rows.Add(new object[] { (int)FilterMode.Lesser, "<" });
            dtMode.Rows.Add(new object[] { (int)FilterMode.LesserOrEqual, "<=" });
            dtMode.Rows.Add(new object[] { (int)FilterMode.NotEqual, "<>" });
            colFilterMode.ValueMember = "Value";
            colFilterMode.DisplayMember = "Display";
            colFilterMode.DataSource = dtMode;

            // Clearing both panes makes a repeated Init replace the previous report's entries
            // instead of adding to them.
            tvNotFiltered.Nodes.Clear();
            dgvFiltered.Rows.Clear();
            // Counts every table column, skipped ones included, so FilterElement.Index is the
            // DataColumn's position in the table. With columns "__Key", "Name", the "Name" entry
            // gets Index 1.
            int i = 0;

            foreach (DataColumn column in table.Columns)
            {
                // Called before the skip checks, so hidden and icon columns can also change
                // LastGroupAllField.
                ActualReport.GroupAll(column.ColumnName, ref LastGroupAllField);

                // Columns starting with "__" or ending in "Icon" or "Iconx" are never offered.
                // Neither is a column whose short name translates to empty text.
                if (!column.ColumnName.StartsWith("__") && !column.ColumnName.EndsWith("Icon") && !column.ColumnName.EndsWith("Iconx"))
                {
                    string ShortName = MekmDr2.ShortName(column.ColumnName);
                    string DisplayName = TransReport.Translate(TableName, ShortName);
                    if (DisplayName != "")
                    {
                        // The header check uses the full ColumnName with the prefix "H_" or "h_",
                        // not the short name.
                        bool GroupHeadField = (column.ColumnName.StartsWith("H_") || column.ColumnName.StartsWith("h_"));

                        // Defaults apply only when the report has no saved filters. For a
                        // UsersLastLogTime report, the two day-count columns start as grid rows
                        // "and >= 0", and their nodes start grayed. Every other column gets an
                        // unused node with Equal, a null value and ShowNullValue true.
                        if (ActualReport.FilterColumns == null || ActualReport.FilterColumns.Count == 0)
                        {
                            if (ActualReport.ReportType == ReportTypes.UsersLastLogTime)
                            {
                                if (ShortName == "MaxLogTimeDays" || ShortName == "LastTransponderAttachedDateDays")
                                {
                                    AddNode(GroupHeadField, new FilterElement(DisplayName, i, column.ColumnName, ShortName, FilterAndOr.and, FilterMode.GreaterOrEqual, (object)0, true), true);
                                    dgvFilteredRowsAdd(FilterAndOr.and, DisplayName, i, column.ColumnName, FilterMode.GreaterOrEqual, (object)0, true, false);
                                }
                                else
                                {
                                    AddNode(GroupHeadField, new FilterElement(DisplayName, i, column.ColumnName, ShortName, FilterAndOr.and, FilterMode.Equal, null, true), false);
                                }
                            }
                            else
                            {
                                AddNode(GroupHeadField, new FilterElement(DisplayName, i, column.ColumnName, ShortName, FilterAndOr.and, FilterMode.Equal, null, true), false);
                            }
                        }
                        else
                        {
                            AddNode(GroupHeadField, new FilterElement(DisplayName, i, column.ColumnName, ShortName, FilterAndOr.and, FilterMode.Equal, null, true), false);
                        }
                    }
                }

                i++;
            }

            // Saved filters become rows in their saved order. A saved column missing from the
            // table is tried under NewCompatibleColumnName, and when found the saved item's
            // ColumnName is rewritten to it. A column found under neither name shows a warning and
            // gets no row.
            if (ActualReport.FilterColumns != null && ActualReport.FilterColumns.Count > 0)
            {
                tvNotFiltered.clearSelNodes();
                foreach (FilterColumnType item in ActualReport.FilterColumns)
                {
                    string DisplayName = TransReport.Translate(TableName, item.ColumnNameShort);
                    i = table.Columns.IndexOf(item.ColumnName);
                    if (i == -1)
                    {
                        i = table.Columns.IndexOf(item.NewCompatibleColumnName);
                        if (i >= 0)
                        {
                            item.ColumnName = item.NewCompatibleColumnName;
                        }
                    }
                    if (i == -1)
                    {
                        MEKM3.frmInfoBoxRtf.ShowDialog(FindForm(), ActualReport.ReportName, string.Format(CommonTranslations.ReportModulColumnObsoleteFilter, item.ColumnHead), MEKM3.frmInfoBoxRtf.InfoIcons.Warning);
                    }
                    else
                    {
                        dgvFilteredRowsAdd(item.AndOr, DisplayName, i, item.ColumnName, item.Mode, item.Value, item.ShowNullValue, false);
                        // The deep Find returns nothing for a column that HideColumns kept out of
                        // the tree. The row is still added, but no node is grayed.
                        TreeNode[] Nodes = tvNotFiltered.Nodes.Find(item.ColumnName, true);
                        if (Nodes.Length != 0)
                        {
                            tvNotFiltered.ChangeForeColor(Nodes[0], SystemColors.GrayText);
                            tvNotFiltered.ChangeFont(Nodes[0], FontKursiv);
                        }
                    }
                }
            }

            // Selects the first root node not marked as used. If every root is italic, nothing is
            // selected.
            foreach (TreeNode rootNode in tvNotFiltered.Nodes)
            {
                if (rootNode.NodeFont == null || (!rootNode.NodeFont.Italic))
                {
                    tvNotFiltered.Focus();
                    tvNotFiltered.SelectSingleNode(rootNode, true);
                    break;
                }
            }

            // Only the two section nodes at root level are expanded. Deeper groups stay collapsed.
            TreeNode[] DateFelderNodes = tvNotFiltered.Nodes.Find("{DataElements}", false);
            if (DateFelderNodes.Length != 0)
            {
                DateFelderNodes[0].Expand();
            }
            TreeNode[] GruppenKopfFelderNodes = tvNotFiltered.Nodes.Find("{GroupHeadElements}", false);
            if (GruppenKopfFelderNodes.Length != 0)
            {
                GruppenKopfFelderNodes[0].Expand();
            }

            if (tvNotFiltered.Nodes.Count > 0)
            {
                tvNotFiltered.Nodes[0].EnsureVisible();
            }


        }

        /// <summary>
        /// One entry per grid row, in display order. The and/or links apply in this order. The
        /// casts expect the combo cells to hold the int enum values written by dgvFilteredRowsAdd.
        /// A cleared value (DBNull, which XmlSerializer can't write) counts as empty text.
        /// </summary>
        public List<FilterColumnType> FilterColumns
        {
            get
            {
                List<FilterColumnType> Result = new List<FilterColumnType>();
                for (int i1 = 0; i1 < dgvFiltered.Rows.Count; i1++)
                {
                    // The value cell's type was chosen by dgvFilteredRowsAddValueColumn, so this
                    // object can be a string, an int, a decimal or a DateTime depending on the
                    // column.
                    Result.Add(new FilterColumnType(TableName, (string)dgvFiltered.Rows[i1].Cells[colSortedColumnName.Index].Value,
                       dgvFiltered.Rows[i1].Cells[colFilterValue.Index].Value is DBNull ? "" : dgvFiltered.Rows[i1].Cells[colFilterValue.Index].Value,
                    (bool)dgvFiltered.Rows[i1].Cells[colFilterValueNull.Index].Value,
                     (FilterAndOr)dgvFiltered.Rows[i1].Cells[colFilterAndOr.Index].Value,
                      (FilterMode)dgvFiltered.Rows[i1].Cells[colFilterMode.Index].Value
                       ));
                }
                return Result;
            }
        }

        /// <summary>
        /// Focus moves to the grid first so that the row's edit starts in a focused grid. A group
        /// node adds every leaf below it, and the rows are appended at the end.
        /// </summary>
        private void tvNotSelected_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            dgvFiltered.Focus();
            AddNodeToSelected(null, e.Node);
        }

        /// <summary>
        /// Adds every selected node in the order of the SelNodes keys. When exactly one leaf was
        /// selected, the selection moves to its next sibling, so pressing Add repeatedly adds
        /// consecutive fields. A selected group node keeps the selection.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            dgvFiltered.Focus();
            foreach (TreeNode node in tvNotFiltered.SelNodes.Keys)
            {
                AddNodeToSelected(null, node);
            }
            if (tvNotFiltered.SelNodes.Count == 1)
            {
                TreeNode lastNode = null;
                foreach (TreeNode node in tvNotFiltered.SelNodes.Keys)
                {
                    lastNode = node;
                    break;
                }
                if (lastNode.Nodes.Count == 0)
                {
                    TreeNode newNode = lastNode.NextNode;
                    if (newNode != null)
                    {
                        tvNotFiltered.SelectSingleNode(newNode, true);
                    }
                }
            }
        }

        /// <summary>
        /// Stopped first, so the timer fires once per start. The one-millisecond interval ends the
        /// edit on a later message-loop tick, outside the DropDownClosed handler of the editing
        /// combo.
        /// </summary>
        private void tmrEndEdit_Tick(object sender, EventArgs e)
        {
            tmrEndEdit.Stop();
            dgvFiltered.EndEdit();
        }

        /// <summary>
        /// Detaches itself before ending the edit, because dgvFiltered_CellMouseClick attaches it
        /// again on every click and the editing control can be reused.
        /// </summary>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl cmb = dgvFiltered.EditingControl as DataGridViewComboBoxEditingControl;
            if (cmb != null)
            {
                cmb.DropDownClosed -= cmb_DropDownClosed;
            }
            tmrEndEdit.Start();
        }

        /// <summary>
        /// The grid's EditMode is EditProgrammatically, so a click is what starts editing. For a
        /// combo cell, the list opens at once, and closing it commits the value through tmrEndEdit.
        /// Header clicks (index -1) are ignored, and the read-only name column fails BeginEdit.
        /// </summary>
        private void dgvFiltered_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridViewCell cell = dgvFiltered.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dgvFiltered.CurrentCell = cell;
                cell.Selected = true;
                if (dgvFiltered.BeginEdit(false))
                {
                    DataGridViewComboBoxEditingControl cmb = dgvFiltered.EditingControl as DataGridViewComboBoxEditingControl;
                    if (cmb != null)
                    {
                        cmb.DropDownClosed += cmb_DropDownClosed;
                        cmb.DroppedDown = true;
                    }
                }
            }
        }

        /// <summary>
        /// An "or" row gets 9 pixels of top padding instead of 1, which opens a visible gap above
        /// each OR group. dgvFilteredRowsAdd sets the same padding for new rows. Changed is raised
        /// for a change in any column.
        /// </summary>
        private void dgvFiltered_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = dgvFiltered.Rows[e.RowIndex];
                if (e.ColumnIndex == colFilterAndOr.Index)
                {
                    object CellValue = row.Cells[e.ColumnIndex].Value;
                    if (CellValue != null && CellValue.GetType() == typeof(int))
                    {
                        if ((int)CellValue == (int)FilterAndOr.and)
                        {
                            row.DefaultCellStyle.Padding = new Padding(2, 1, 1, 1);
                        }
                        else
                        {
                            row.DefaultCellStyle.Padding = new Padding(2, 9, 1, 1);
                        }
                    }
                }
            }
            OnChanged();
        }

        /// <summary>
        /// A double click on the name column removes that one row.
        /// </summary>
        private void dgvSorted_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colFilteredName.Index)
            {
                if (e.RowIndex >= 0)
                {
                    dgvFiltered.ClearSelection();
                    dgvFiltered.Rows[e.RowIndex].Selected = true;
                    btnRemove_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Removes the selected rows and keeps focus in the grid, so the button's enable state
        /// follows the new selection.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveRows(dgvFiltered.SelectedRows);
            dgvFiltered.Focus();
        }

        /// <summary>
        /// A column can appear in several rows, for example when it is combined by OR, so its tree
        /// node is restored only when the last row for it goes. With rows Name, Name, City,
        /// removing one Name row leaves the node gray, and removing the second restores it. Changed
        /// is raised once at the end.
        /// </summary>
        private void RemoveRows(System.Collections.IEnumerable rows)
        {
            foreach (DataGridViewRow row in rows)
            {
                string removedColumn = (string)row.Cells[colSortedColumnName.Index].Value;
                dgvFiltered.Rows.Remove(row);

                bool removedColumnUsed = false;
                foreach (DataGridViewRow row2 in dgvFiltered.Rows)
                {
                    if ((string)row2.Cells[colSortedColumnName.Index].Value == removedColumn)
                    {
                        removedColumnUsed = true;
                        break;
                    }
                }
                if (!removedColumnUsed)
                {
                    TreeNode[] Nodes = tvNotFiltered.Nodes.Find(removedColumn, true);
                    if (Nodes.Length != 0)
                    {
                        tvNotFiltered.ChangeForeColor(Nodes[0], Color.Empty);
                        tvNotFiltered.ChangeFont(Nodes[0], tvNotFiltered.Font);
                        EnableParentNode(Nodes[0].Parent);
                    }
                }
            }
            OnChanged();
        }

        /// <summary>
        /// Restores a group node only when none of its children is still gray, and then walks up to
        /// the root. It stops at the first ancestor that still has a gray child. Groups turn gray
        /// when AddNodeToSelected adds a whole group.
        /// </summary>
        private void EnableParentNode(TreeNode parent)
        {
            if (parent != null)
            {
                foreach (TreeNode childnode in parent.Nodes)
                {
                    if (childnode.ForeColor == SystemColors.GrayText)
                    {
                        return;
                    }
                }
                tvNotFiltered.ChangeForeColor(parent, Color.Empty);
                tvNotFiltered.ChangeFont(parent, tvNotFiltered.Font);
                EnableParentNode(parent.Parent);
            }
        }

        /// <summary>
        /// Moves the single selected row one place up by removing it and inserting it at index
        /// minus one. The same row object and its cells are kept, but the and/or values of the rows
        /// are not recalculated. The top row does not move.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgvFiltered.SelectedRows.Count == 1)
            {
                if (dgvFiltered.SelectedRows[0].Index > 0)
                {
                    DataGridViewRow row = dgvFiltered.SelectedRows[0];
                    int newIndex = row.Index - 1;
                    dgvFiltered.Rows.Remove(row);
                    dgvFiltered.Rows.Insert(newIndex, row);
                    dgvFiltered.ClearSelection();
                    row.Cells[colFilteredName.Index].Selected = true;
                    OnChanged();
                }
            }
            dgvFiltered.Focus();
        }

        /// <summary>
        /// Mirrors btnUp_Click. The last row cannot move down.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgvFiltered.SelectedRows.Count == 1)
            {
                if (dgvFiltered.SelectedRows[0].Index < (dgvFiltered.Rows.Count - 1))
                {
                    DataGridViewRow row = dgvFiltered.SelectedRows[0];
                    int newIndex = row.Index + 1;
                    dgvFiltered.Rows.Remove(row);
                    dgvFiltered.Rows.Insert(newIndex, row);
                    dgvFiltered.ClearSelection();
                    row.Cells[colFilteredName.Index].Selected = true;
                    OnChanged();
                }
            }
            dgvFiltered.Focus();
        }

        /// <summary>
        /// The btnAdd.Focused term keeps the button enabled while a click moves focus from the tree
        /// to the button. Without it, the tree's LostFocus would disable the button before the
        /// Click event.
        /// </summary>
        private void tvNotSorted_EnableBtnAdd(object sender, EventArgs e)
        {
            btnAdd.Enabled = (tvNotFiltered.Focused || btnAdd.Focused) && tvNotFiltered.SelNodes.Count > 0;
        }

        private void tvNotSorted_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Also runs on SelectionChanged. Up requires exactly one selected row that is not the
        /// first, and Down requires exactly one that is not the last.
        /// </summary>
        private void dgvSorted_EnableButtons(object sender, EventArgs e)
        {
            dgvFiltered.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            btnRemove.Enabled = dgvFiltered.SelectedRows.Count > 0;
            btnUp.Enabled = (dgvFiltered.SelectedRows.Count == 1) && dgvFiltered.SelectedRows[0].Index > 0;
            btnDown.Enabled = (dgvFiltered.SelectedRows.Count == 1) && dgvFiltered.SelectedRows[0].Index < dgvFiltered.Rows.Count - 1;
        }

        private void dgvSorted_DisableButtons(object sender, EventArgs e)
        {
            dgvFiltered.DefaultCellStyle.SelectionBackColor = SystemColors.ControlDark;
            btnRemove.Enabled = false;
            btnUp.Enabled = false;
            btnDown.Enabled = false;
        }

        private void dgvSorted_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #region Drawing
        /// <summary>
        /// The tree's DrawMode is OwnerDrawText, so this draws each label. The node's own colors
        /// and font win over the tree's, which is how the gray italic marks appear. A zero-height
        /// node is not drawn. A leaf fills and writes from 16 pixels left of its bounds. A group
        /// node fills its own bounds and gets a text box 10 pixels wider.
        /// </summary>
        private void tvNotSorted_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Bounds.Height == 0)
            {
                return;
            }
            Color useColor = e.Node.BackColor.IsEmpty ? ((TreeView)sender).BackColor : e.Node.BackColor;
            Color useForeColor = e.Node.ForeColor.IsEmpty ? ((TreeView)sender).ForeColor : e.Node.ForeColor;
            Font useFont = e.Node.NodeFont != null ? e.Node.NodeFont : ((TreeView)sender).Font;

            if (e.Node.Nodes.Count == 0)
            {
                using (SolidBrush br = new SolidBrush(useColor))
                {
                    e.Graphics.FillRectangle(br, new Rectangle(e.Node.Bounds.X - 16, e.Bounds.Y, e.Bounds.Width + 16, e.Bounds.Height));
                }
                Rectangle rect = new Rectangle(e.Bounds.X - 16, e.Bounds.Y, e.Bounds.Width + 18, e.Node.Bounds.Height);   // HWND nimmt nicht die volle Breite an
                using (SolidBrush br = new SolidBrush(useForeColor))
                {
                    e.Graphics.DrawString(e.Node.Text, useFont, br, rect);
                }
            }
            else
            {
                using (SolidBrush br = new SolidBrush(useColor))
                {
                    e.Graphics.FillRectangle(br, e.Node.Bounds);
                }
                Rectangle rect = new Rectangle(e.Bounds.X - 1, e.Bounds.Y, e.Bounds.Width + 10, e.Node.Bounds.Height);
                using (SolidBrush br = new SolidBrush(useForeColor))
                {
                    e.Graphics.DrawString(e.Node.Text, useFont, br, rect); // Damit der Text bis an den rechten Rand des Controls geht
                }
            }
        }
        #endregion

        #region Drag & Drop
        /// <summary>
        /// A DragSize box centered on the last mouse-down point in the tree. A release inside it
        /// counts as a click in place.
        /// </summary>
        private Rectangle tvNotSortedMouseDownRec = Rectangle.Empty;

        private void tvNotSorted_MouseDown(object sender, MouseEventArgs e)
        {
            // Bereich für Doppelklick definieren
            Size dragSize = SystemInformation.DragSize;
            tvNotSortedMouseDownRec = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
        }

        /// <summary>
        /// The cursor set for the current drag. It comes from the tree's drag
        /// (tvNotSorted_ItemDrag) or from tvDummy for grid rows, and the DragOver handlers show its
        /// DefaultCursor over drop targets and its DisallowCursor over the panel background.
        /// </summary>
        private BitmapCursorEx dragBitmapCursor = null;

        /// <summary>
        /// When the release falls inside the mouse-down box on a node label, a group node toggles
        /// between expanded and collapsed, so one click opens or closes a group. Leaf nodes are
        /// ignored here.
        /// </summary>
        private void tvNotSorted_MouseUp(object sender, MouseEventArgs e)
        {
            if (tvNotSortedMouseDownRec != Rectangle.Empty && tvNotSortedMouseDownRec.Contains(e.X, e.Y))  // tvNotSorted_NodeMouseDoubleClick löst wirklich erst nach drei schnellen Mausklicks aus
            {
                TreeViewHitTestInfo HitResult = tvNotFiltered.HitTest(e.X, e.Y);
                if (HitResult.Location == TreeViewHitTestLocations.Label)   // Unter Windows XP kommt der erste Klick manchmal nicht an
                {
                    TreeNode doubleClickedNode = HitResult.Node;
                    if (doubleClickedNode.Nodes.Count > 0)
                    {
                        if (doubleClickedNode.IsExpanded)
                        {
                            doubleClickedNode.Collapse();
                        }
                        else
                        {
                            doubleClickedNode.Expand();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The effect stays Move, but the disallow cursor signals that the empty panel area is not
        /// a place to drop.
        /// </summary>
        private void tableLayoutPanelData_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            if (dragBitmapCursor != null)
            {
                Cursor.Current = dragBitmapCursor.DisallowCursor;
            }
        }

        /// <summary>
        /// When the held left button leaves the box armed in dgvSorted_MouseDown, the rows captured
        /// in DragData are rebuilt as FilterElements in row-index order. They become tvDummy nodes
        /// for the cursor bitmap, and their wrappers form the drag payload. The local DragData list
        /// shadows the field, which is read as this.DragData. When no button is held, the cursor
        /// left by an earlier drag is reset once.
        /// </summary>
        private void dgvSorted_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    DragSource = dgvFiltered;
                    tvDummy.Nodes.Clear();
                    tvDummy.ClearSelNodes();
                    ArrayList DragData = new ArrayList(this.DragData.Count);
                    foreach (DataGridViewRow row in this.DragData.Values)
                    {
                        string ColumnName = row.Cells[colSortedColumnName.Index].Value.ToString();
                        string ShortName = MekmDr2.ShortName(ColumnName);
                        // colSortedOriginalIndex holds the int index from Init, and both combos
                        // hold int enum values, which is why the direct casts work.
                        FilterElement fe = new FilterElement(row.Cells[colFilteredName.Index].Value.ToString(), (int)row.Cells[colSortedOriginalIndex.Index].Value, ColumnName, ShortName,
                            (FilterAndOr)row.Cells[colFilterAndOr.Index].Value, (FilterMode)row.Cells[colFilterMode.Index].Value, row.Cells[colFilterValue.Index].Value, (bool)row.Cells[colFilterValueNull.Index].Value);
                        tvDummy.Nodes.Add(fe.ColumnName, fe.DisplayName + "  ").Tag = fe;  // Kommt nur ins Cursorbitmap
                    }
                    tvDummy.SelectAllNodes();
                    foreach (MWTreeNodeWrapper element in tvDummy.SelNodes.Values)
                    {
                        DragData.Add(element);
                    }
                    dragBitmapCursor = tvDummy.CreateDragCursor(tvDummy.SelNodes.Values);
                    // DoDragDrop blocks until the drop ends. The grid's own DragDrop and the
                    // tree's DragDrop handler both run inside this call.
                    dgvFiltered.DoDragDrop(DragData, DragDropEffects.Move);
                }
            }
            else
            {
                if (dgvSelectedDropCursor)
                {
                    dgvSelectedDropCursor = false;
                    dgvFiltered.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Rows selected at mouse-down on the name column, keyed by row index, so iteration runs
        /// top to bottom. The reorder drop and tvNotSorted_DragDrop use these rows, not the
        /// payload.
        /// </summary>
        SortedDictionary<int, DataGridViewRow> DragData = new SortedDictionary<int, DataGridViewRow>();

        /// <summary>
        /// A press outside any cell ends an open edit. A drag is armed only on the name column. If
        /// DragSize is 4x4, a press at (100,50) arms the box (98,48)-(102,52), and moving to x =
        /// 103 with the button held starts the drag.
        /// </summary>
        private void dgvSorted_MouseDown(object sender, MouseEventArgs e)
        {
            // Beginn Maus verschoben
            dragBoxFromMouseDown = Rectangle.Empty;
            DataGridView.HitTestInfo HitResult = dgvFiltered.HitTest(e.X, e.Y);
            if (HitResult.Type != DataGridViewHitTestType.Cell)
            {
                if (dgvFiltered.IsCurrentCellInEditMode)
                {
                    dgvFiltered.EndEdit();
                }
            }

            int RowIndex = HitResult.RowIndex;
            if (RowIndex >= 0)
            {
                Size dragSize = SystemInformation.DragSize;
                if (HitResult.ColumnIndex == colFilteredName.Index)     // MouseDrag soll nur auf Bereich colFilteredName ausgelöst werden
                {
                    try
                    {
                        if (!dgvFiltered.Rows[RowIndex].Selected)
                        {
                            dgvFiltered.ClearSelection();
                            dgvFiltered.Rows[RowIndex].Selected = true;
                        }
                    }
                    catch
                    {
                    }
                    if (dgvFiltered.SelectedRows.Count == 0)
                    {
                        dragBoxFromMouseDown = Rectangle.Empty;
                        return;
                    }

                    DragData.Clear();
                    foreach (DataGridViewRow row in dgvFiltered.Rows)
                    {
                        if (row.Selected)
                        {
                            DragData.Add(row.Index, row);
                        }
                    }

                    dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);

                }
            }
        }

        /// <summary>
        /// Turning off the default cursors keeps the cursors that the DragOver handlers set.
        /// </summary>
        private void dgvSorted_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
        }

        /// <summary>
        /// Set while a drag cursor is shown over the grid, so that dgvSorted_MouseMove resets the
        /// grid cursor once after the button is released.
        /// </summary>
        private bool dgvSelectedDropCursor = false;

        /// <summary>
        /// The single name cell currently showing the drop marker. It is cleared by RemoveLastMark
        /// and replaced in dgvSorted_DragOver.
        /// </summary>
        private RwDataGridViewTextBoxBorderCell LastMarkedColumnNameCell;
        /// <summary>
        /// Thickness given to a name cell's top or bottom border to mark where a drop will go.
        /// </summary>
        private const int MarkWidth = 3;

        /// <summary>
        /// The hit test uses a fixed x just inside the first displayed cell plus the pointer's y,
        /// so any horizontal position maps to a row. Over a row, a top border on that row means
        /// "insert before it". Below the last row, a bottom border on the last row means "append".
        /// The cell is changed and invalidated only when its borders differ, and the previously
        /// marked cell is cleared when the mark moves.
        /// </summary>
        private void dgvSorted_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            if (dragBitmapCursor != null)
            {
                Cursor.Current = dragBitmapCursor.DefaultCursor;
                dgvSelectedDropCursor = true;
            }
            int DataX = (dgvFiltered.FirstDisplayedCell != null ? dgvFiltered.FirstDisplayedCell.ContentBounds.Location.X : 0) + 6;
            int DataY = dgvFiltered.PointToClient(new Point(e.X, e.Y)).Y;
            DataGridView.HitTestInfo HitResult = dgvFiltered.HitTest(DataX, DataY);

            RwDataGridViewTextBoxBorderCell cell = null;
            if (HitResult.RowIndex >= 0)
            {
                cell = dgvFiltered.Rows[HitResult.RowIndex].Cells[colFilteredName.Index] as RwDataGridViewTextBoxBorderCell;
                if (cell != null)
                {
                    if (cell.BorderTop != MarkWidth || cell.BorderBottom != 0)
                    {
                        cell.BorderTop = MarkWidth;
                        cell.BorderBottom = 0;
                        cell.Invalidate();
                    }
                }
            }
            else if (dgvFiltered.Rows.Count > 0)
            {
                cell = dgvFiltered.Rows[dgvFiltered.Rows.Count - 1].Cells[colFilteredName.Index] as RwDataGridViewTextBoxBorderCell;
                if (cell != null)
                {
                    if (cell.BorderTop != 0 || cell.BorderBottom != MarkWidth)
                    {
                        cell.BorderTop = 0;
                        cell.BorderBottom = MarkWidth;
                        cell.Invalidate();
                    }
                }
            }
            if (cell != null)
            {
                if (LastMarkedColumnNameCell != cell)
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
        }

        /// <summary>
        /// Removes the marker borders and forgets the cell. It is called on mouse-up, drag leave
        /// and drop, so no border is left behind.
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
            // Ende Maus verschoben
            RemoveLastMark();
        }

        private void dgvSorted_DragLeave(object sender, EventArgs e)
        {
            RemoveLastMark();
        }

        /// <summary>
        /// rowToDrop is the row under the pointer, or null below the rows, which means append.
        /// During a reorder, each dragged row is removed and then inserted at the target's current
        /// index, read after the removal. With rows A, B, C, D, dragging B and C onto D gives A, C,
        /// B, D after B and then A, B, C, D after C, so the dragged rows keep their order before D.
        /// </summary>
        private void dgvSorted_DragDrop(object sender, DragEventArgs e)
        {
            RemoveLastMark();
            Point clientPoint = dgvFiltered.PointToClient(new Point(e.X, e.Y));
            int RowIndex = dgvFiltered.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            DataGridViewRow rowToDrop = null;
            try
            {
                if (RowIndex >= 0)
                {
                    rowToDrop = dgvFiltered.Rows[RowIndex];
                }
            }
            catch
            {
            }

            if (e.Effect == DragDropEffects.Move)
            {
                if (DragSource == dgvFiltered)
                {
                    // Umsortieren
                    foreach (KeyValuePair<int, DataGridViewRow> keyValue in DragData)
                    {
                        if (keyValue.Value != rowToDrop)
                        {
                            dgvFiltered.Rows.Remove(keyValue.Value);
                            if (rowToDrop != null)
                            {
                                dgvFiltered.Rows.Insert(rowToDrop.Index, keyValue.Value);
                            }
                            else
                            {
                                dgvFiltered.Rows.Add(keyValue.Value);
                            }
                        }
                    }
                    dgvFiltered.ClearSelection();
                    foreach (KeyValuePair<int, DataGridViewRow> keyValue in DragData)
                    {
                        keyValue.Value.Selected = true;
                    }
                    OnChanged();
                }
                else
                {
                    // Tree items may arrive as one TreeNode or as an ArrayList of wrappers. Each
                    // is added before rowToDrop, and because the target's index grows with every
                    // insert, several nodes keep their order.
                    if (DragSource == tvNotFiltered)
                    {
                        // Kopieren/Hinzufügen
                        dgvFiltered.Focus();
                        if (e.Data.GetDataPresent(typeof(TreeNode)))
                        {
                            AddNodeToSelected(rowToDrop, e.Data.GetData(typeof(TreeNode)) as TreeNode);
                        }
                        else
                        {
                            if (e.Data.GetDataPresent(typeof(ArrayList)))
                            {
                                foreach (MWTreeNodeWrapper node in (e.Data.GetData(typeof(ArrayList)) as ArrayList))
                                {
                                    AddNodeToSelected(rowToDrop, node.Node);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the number of a column key made of the start text plus one or two digits, in the
        /// range 0 to 29, and -1 otherwise. For "m" it gives "m5" → 5, "m12" → 12, "m30" → -1, "m"
        /// → -1, "mx" → -1 and "m123" → -1. Callers pass a lowercased key.
        /// </summary>
        private int IsExtraField(string ColumnnameShort, string ExtraFieldStartChar)
        {
            if (!ColumnnameShort.StartsWith(ExtraFieldStartChar))
            {
                return -1;
            }
            if (ColumnnameShort.Length > 3)
            {
                return -1;
            }
            if (ColumnnameShort.Length < 2)
            {
                return -1;
            }
            if (!char.IsDigit(ColumnnameShort[1]))
            {
                return -1;
            }
            if (ColumnnameShort.Length == 3)
            {
                if (!char.IsDigit(ColumnnameShort[2]))
                {
                    return -1;
                }
            }
            int ID = -1;
            int.TryParse(ColumnnameShort.Substring(1), out ID);
            if (ID > 29)
            {
                return -1;
            }
            else if (ID < 0)
            {
                return -1;
            }
            else
            {
                return ID;
            }
        }

        /// <summary>
        /// The object array follows the grid's column order: and/or, name, table index, column
        /// name, mode, value, NULL flag. Enums are stored as ints to match the combo ValueMember.
        /// The value starts empty because its cell type is chosen afterwards. The value cell
        /// becomes current and selected, and AutoEdit opens it with its text selected when a user
        /// adds a row, but not during Init.
        /// </summary>
        private void dgvFilteredRowsAdd(FilterAndOr AndOr, string DisplayName, int Index, string ColumnName, FilterMode Mode, object Value, bool ShowNullValue, bool AutoEdit)
        {
            int RowIndex = dgvFiltered.Rows.Add(new object[] { (int)AndOr, DisplayName, Index, ColumnName, (int)Mode, null, ShowNullValue });
            DataGridViewRow dgvRow = dgvFiltered.Rows[RowIndex];
            if (AndOr == FilterAndOr.or)
            {
                dgvRow.DefaultCellStyle.Padding = new Padding(2, 9, 1, 1);
            }
            dgvFilteredRowsAddValueColumn(dgvRow, ColumnName, Value);
            dgvFiltered.CurrentCell = dgvRow.Cells[colFilterValue.Index];
            dgvRow.Selected = true;
            dgvFiltered.CurrentCell.Selected = true;

            if (AutoEdit)
            {
                dgvFiltered.BeginEdit(true);
            }
        }

        /// <summary>
        /// Same row setup as dgvFilteredRowsAdd, but at a given position. Only user drops call it,
        /// so it always opens the value cell for editing.
        /// </summary>
        private void dgvFilteredRowsInsert(int InsertRowIndex, FilterAndOr AndOr, string DisplayName, int Index, string ColumnName, FilterMode Mode, object Value, bool ShowNullValue)
        {
            dgvFiltered.Rows.Insert(InsertRowIndex, new object[] { (int)AndOr, DisplayName, Index, ColumnName, (int)Mode, null, ShowNullValue });
            DataGridViewRow dgvRow = dgvFiltered.Rows[InsertRowIndex];
            dgvFilteredRowsAddValueColumn(dgvRow, ColumnName, Value);
            dgvFiltered.CurrentCell = dgvRow.Cells[colFilterValue.Index];
            dgvRow.Selected = true;
            dgvFiltered.CurrentCell.Selected = true;
            dgvFiltered.BeginEdit(true);
        }

        /// <summary>
        /// Puts cell in the row's value column. Mono's cell collection inserts on assignment instead of replacing,
        /// so the old cell that then follows it is removed; .NET replaces it.
        /// </summary>
        private void SetValueCell(DataGridViewRow dgvRow, DataGridViewCell cell)
        {
            dgvRow.Cells[colFilterValue.Index] = cell;
            if (dgvRow.Cells.Count > dgvFiltered.Columns.Count)
                dgvRow.Cells.RemoveAt(colFilterValue.Index + 1);
        }

        /// <summary>
        /// Picks the value editor in a fixed order. The order is: extra fields keyed m## or u## in
        /// the last name part, then "modultype", then "alarmstate", then the table column's
        /// DataType for bool, DateTime and small integer types. Anything else stays the grid's text
        /// cell. For "Modul_M3", KeyPart is "m3", so the options come from
        /// ModulExtraFields.FieldValues[3].
        /// </summary>
        private void dgvFilteredRowsAddValueColumn(DataGridViewRow dgvRow, string ColumnName, object Value)
        {
            string ColumnnameShort = MekmDr2.ShortName(ColumnName);

            string[] parts = ColumnnameShort.Split(new char[] { '_' });
            string KeyPart = parts[parts.Length - 1].ToLower(System.Globalization.CultureInfo.InvariantCulture);

            string ExtraFields = null;
            int ID = IsExtraField(KeyPart, "m");
            if (ID >= 0)
            {
                ExtraFields = MekmDB.MekmDatabaseSettings.DatabaseSettins.ModulExtraFields.FieldValues[ID];
            }
            else
            {
                ID = IsExtraField(KeyPart, "u");
                if (ID >= 0)
                {
                    ExtraFields = MekmDB.MekmDatabaseSettings.DatabaseSettins.UserExtraFields.FieldValues[ID];
                }
            }
            // Null means the key is no extra field. An empty setting means the field has no
            // predefined values, so the value stays free text.
            if (ExtraFields != null)    // ModulX oder UserX gefunden
            {
                if (ExtraFields == "")
                {
                    if (Value == null || Value.GetType() == typeof(DBNull))
                    {
                        dgvRow.Cells[colFilterValue.Index].Value = "";
                    }
                    else
                    {
                        dgvRow.Cells[colFilterValue.Index].Value = Value.ToString();
                    }
                    return;
                }
                else
                {
                    // The list starts with an empty entry, followed by each line of the setting
                    // after CRLF is normalised, with duplicates skipped. "Red\r\nBlue\nRed" gives
                    // "", Red, Blue. A saved value is kept only if it matches an entry exactly,
                    // and otherwise the cell shows "".
                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.Items.Add("");
                    foreach (string ExtraFieldValue in ExtraFields.Replace("\r\n", "\n").Split(new char[] { '\n' }))
                    {
                        if (!cell.Items.Contains(ExtraFieldValue))
                        {
                            cell.Items.Add(ExtraFieldValue);
                        }
                    }
                    SetValueCell(dgvRow, cell);
                    if (Value != null)
                    {
                        if (cell.Items.Contains(Value.ToString()))
                        {
                            cell.Value = Value.ToString();
                            return;
                        }
                    }
                    cell.Value = "";
                    return;
                }
            }

            // Each enum value is stored as its number's text, and HW_Key is listed with empty
            // display text. The unboxing cast accepts only a boxed int. Any other type throws, is
            // caught, and the value becomes 0, as it does for null.
            if (KeyPart == "modultype")
            {
                DataSetReport.DataTableDropDownItemsDataTable dtModulType = new DataSetReport.DataTableDropDownItemsDataTable();
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.HW_Key).ToString(), "" });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.Transponder).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.Transponder) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.KeyNew).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.KeyNew) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.KeyStd).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.KeyStd) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.CardNew).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.CardNew) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.CardStd).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.CardStd) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.Wallreader).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.Wallreader) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.VariousButtons).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.VariousButtons) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.PhonebookButtons).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.PhonebookButtons) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.CallButtons).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.CallButtons) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.KeyCabinet).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.KeyCabinet) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.CardDualTech).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.CardDualTech) });
                dtModulType.Rows.Add(new object[] { ((int)MEKM3.ModulTypes.KeyDualTech).ToString(), MekmLanguages.TranslateEnum(MEKM3.ModulTypes.KeyDualTech) });
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.ValueMember = "Value";
                cell.DisplayMember = "Display";
                cell.DataSource = dtModulType;
                SetValueCell(dgvRow, cell);
                try
                {
                    if (Value == null)
                    {
                        cell.Value = 0;
                    }
                    else
                    {
                        cell.Value = (int)Value;
                    }
                }
                catch
                {
                    cell.Value = 0;
                }
                return;
            }
            // Each AlarmStates value gets one entry whose text joins several state names with "/".
            // A saved value is handled as for modultype.
            if (KeyPart == "alarmstate")
            {
                DataSetReport.DataTableDropDownItemsDataTable dtAlarmState = new DataSetReport.DataTableDropDownItemsDataTable();
                dtAlarmState.Rows.Add(new object[] { ((int)MEKM3.AlarmStates.OK).ToString(), CommonTranslations.OK });
                dtAlarmState.Rows.Add(new object[] { ((int)MEKM3.AlarmStates.Warning).ToString(), CommonTranslations.Warning + "/" + CommonTranslations.CrashPassive + "/" + CommonTranslations.CrashTypeI });
                dtAlarmState.Rows.Add(new object[] { ((int)MEKM3.AlarmStates.Due).ToString(), CommonTranslations.Alarm + "/" + CommonTranslations.Due + "/" + CommonTranslations.CrashActive + "/" + CommonTranslations.CrashTypeII });
                dtAlarmState.Rows.Add(new object[] { ((int)MEKM3.AlarmStates.Overdue).ToString(), CommonTranslations.Overdue + "/" + CommonTranslations.CrashTypeIII });
                dtAlarmState.Rows.Add(new object[] { ((int)MEKM3.AlarmStates.AlarmLimitChange).ToString(), CommonTranslations.AlarmLimitChange });
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.ValueMember = "Value";
                cell.DisplayMember = "Display";
                cell.DataSource = dtAlarmState;
                SetValueCell(dgvRow, cell);
                try
                {
                    if (Value == null)
                    {
                        cell.Value = 0;
                    }
                    else
                    {
                        cell.Value = (int)Value;
                    }
                }
                catch
                {
                    cell.Value = 0;
                }
                return;
            }

            // The lookup needs the column to exist in Table. Tree nodes come from that table, and
            // Init adds saved rows only after IndexOf has found the column.
            Type columnType = Table.Columns[ColumnName].DataType;
            if (columnType == typeof(bool))
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.ValueMember = "Value";
                cell.DisplayMember = "Display";
                cell.DataSource = dtDropDownYesNo;
                SetValueCell(dgvRow, cell);
                // A null or "0" value selects No (0), and any other value selects Yes (1). Values
                // written by this combo are 0 or 1, so they round-trip.
                if (Value == null || Value.ToString() == "0")
                {
                    cell.Value = 0;
                }
                else
                {
                    cell.Value = 1;
                }
            }
            else
            {
                if (columnType == typeof(DateTime))
                {
                    RwDataGridViewDateTimePickerCell dateCell = new RwDataGridViewDateTimePickerCell();
                    SetValueCell(dgvRow, dateCell);
                    // A null, empty or non-DateTime value is replaced by the current time, so a
                    // new date filter starts at today.
                    if (Value == null || Value.ToString() == "" || Value.GetType() != typeof(DateTime))
                    {
                        dateCell.Value = DateTime.Now;
                    }
                    else
                    {
                        dateCell.Value = ((DateTime)Value);
                    }
                }
                else
                {
                    // Only Byte, Int16, UInt16 and Int32 get a numeric editor. Wider or other
                    // numeric types fall through to the text cell. "HW_HybridVersion" gets the
                    // version cell instead.
                    if (columnType == typeof(Byte) || columnType == typeof(Int16) || columnType == typeof(UInt16) || columnType == typeof(Int32))
                    {
                        if (ColumnnameShort == "HW_HybridVersion")
                        {
                            RwDataGridViewModulVersionCell cell = new RwDataGridViewModulVersionCell();
                            SetValueCell(dgvRow, cell);
                            if (Value == null)
                            {
                                cell.Value = 0;
                            }
                            else
                            {
                                cell.Value = Convert.ToInt32(Value);
                            }
                        }
                        else
                        {
                            RwDataGridViewNumericUpDownCell cell = new RwDataGridViewNumericUpDownCell();
                            if (ColumnnameShort == "HW_HybridID" || ColumnnameShort == "HW_SmartLockV2Snr" || ColumnnameShort == "Modul_SmartLockV2Snr" || ColumnnameShort == "HW_HardwareSnr")
                            {
                                // "X4" is the .NET format string for four-digit uppercase
                                // hexadecimal, placed in the cell style's Tag for these ID and
                                // serial columns.
                                cell.Style.Tag = "X4";
                            }
                            SetValueCell(dgvRow, cell);
                            if (Value == null || Value.ToString() == "")
                            {
                                cell.Value = 0;
                            }
                            else
                            {
                                try
                                {
                                    // A value that Convert.ToDecimal rejects, such as non-numeric
                                    // text, becomes 0 instead of failing the row.
                                    cell.Value = Convert.ToDecimal(Value);
                                }
                                catch
                                {
                                    cell.Value = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (Value == null)
                        {
                            dgvRow.Cells[colFilterValue.Index].Value = "";
                        }
                        else
                        {
                            dgvRow.Cells[colFilterValue.Index].Value = Value.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A group node recurses into all its descendants. A leaf gets OR when its column already
        /// appears in a row above the insertion point, or anywhere when appending; otherwise it
        /// keeps the element's own link. With rows Name, City, dropping Name before City finds Name
        /// in row 0 and gives "or". Nodes already in use can be added again. The node is grayed and
        /// Changed is raised on every call, including the recursive ones.
        /// </summary>
        private void AddNodeToSelected(DataGridViewRow rowToDrop, TreeNode node)
        {
            FilterElement fe = node.Tag as FilterElement;
            if (fe == null)
            {
                foreach (TreeNode newNode in node.Nodes)
                {
                    AddNodeToSelected(rowToDrop, newNode);
                }
            }
            else
            {
                // Wenn Columnname bereits vorhanden ist: OR

                FilterAndOr AndOr = fe.AndOr;
                if (rowToDrop != null)
                {
                    for (int i = 0; i < rowToDrop.Index; i++)
                    {
                        if (dgvFiltered.Rows[i].Cells[colSortedColumnName.Index].Value.ToString() == fe.ColumnName)
                        {
                            AndOr = FilterAndOr.or;
                            break;
                        }
                    }
                    dgvFilteredRowsInsert(rowToDrop.Index, AndOr, fe.DisplayName, fe.Index, fe.ColumnName, fe.Mode, fe.Value, fe.ShowNullValue);
                }
                else
                {
                    for (int i = 0; i < dgvFiltered.Rows.Count; i++)
                    {
                        if (dgvFiltered.Rows[i].Cells[colSortedColumnName.Index].Value.ToString() == fe.ColumnName)
                        {
                            AndOr = FilterAndOr.or;
                            break;
                        }
                    }
                    dgvFilteredRowsAdd(AndOr, fe.DisplayName, fe.Index, fe.ColumnName, fe.Mode, fe.Value, fe.ShowNullValue, true);
                }
            }
            tvNotFiltered.ChangeForeColor(node, SystemColors.GrayText);
            tvNotFiltered.ChangeFont(node, FontKursiv);
            OnChanged();
        }

        /// <summary>
        /// Read-only snapshot of one column plus its starting filter settings. It travels in tree
        /// node Tags and in the nodes of the grid drag cursor. ToString returns DisplayName.
        /// </summary>
        private class FilterElement
        {
            public readonly int Index;
            public readonly string ColumnName;
            public readonly string ColumnNameShort;
            public readonly string DisplayName;
            public readonly FilterAndOr AndOr;
            public readonly FilterMode Mode;
            public readonly object Value;
            public readonly bool ShowNullValue;

            public FilterElement(string DisplayName, int Index, string ColumnName, string ColumnNameShort, FilterAndOr AndOr, FilterMode Mode, object Value, bool ShowNullValue)
            {
                this.Index = Index;
                this.DisplayName = DisplayName;
                this.ColumnName = ColumnName;
                this.ColumnNameShort = ColumnNameShort;
                this.AndOr = AndOr;
                this.Mode = Mode;
                this.Value = Value;
                this.ShowNullValue = ShowNullValue;
            }

            public override string ToString()
            {
                return DisplayName;
            }
        }
        #endregion

        /// <summary>
        /// The numbers are stored in the grid's and/or cells and must match the rows of dtAndOr in
        /// Init.
        /// </summary>
        public enum FilterAndOr
        {
            and = 0,
            or = 1
        }

        /// <summary>
        /// The numbers are stored in the grid's mode cells and shown as "=", "&gt;", "&gt;=",
        /// "&lt;", "&lt;=" and "&lt;&gt;" by dtMode in Init.
        /// </summary>
        public enum FilterMode
        {
            Equal = 0,
            Greater = 1,
            GreaterOrEqual = 2,
            Lesser = 3,
            LesserOrEqual = 4,
            NotEqual = 5
        }

        /// <summary>
        /// Marks the tree as the drag source, which tvNotSorted_MayDrop and tvNotSorted_DragOver_1
        /// use to refuse drops onto the tree itself.
        /// </summary>
        void tvNotSorted_DragStart(object sender, DragStartExEventArgs e)
        {
            DragSource = tvNotFiltered;
        }

        private void tvNotSorted_MayDrop(object sender, RWDragMayDropEventArgs e)
        {
            e.MayDrop = (DragSource != tvNotFiltered);
        }

        /// <summary>
        /// Takes the tree's own drag cursor so that the grid's DragOver can show it.
        /// </summary>
        private void tvNotSorted_ItemDrag(object sender, ItemDragEventArgs e)
        {
            dragBitmapCursor = tvNotFiltered.DragBitmapCursor;
        }

        /// <summary>
        /// A tree drag shows no effect over the tree. Grid rows dragged over it show Move and the
        /// drag cursor, because the tree is where rows are dropped to remove them.
        /// </summary>
        private void tvNotSorted_DragOver_1(object sender, DragEventArgs e)
        {
            if (DragSource == tvNotFiltered)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
                if (dragBitmapCursor != null)
                {
                    Cursor.Current = dragBitmapCursor.DefaultCursor;
                    tvNotFiltered.Cursor = dragBitmapCursor.DefaultCursor;
                }
            }
        }

        /// <summary>
        /// Grid rows dropped on the tree are removed by using DragData captured at mouse-down, not
        /// the drag payload. Their tree nodes are restored as in btnRemove_Click.
        /// </summary>
        private void tvNotSorted_DragDrop(object sender, DragEventArgs e)
        {
            if (DragSource == dgvFiltered)
            {
                // Aus dgvSorted entfernen
                RemoveRows(DragData.Values);
            }
        }

        private void dgvSorted_Leave(object sender, EventArgs e)
        {
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container for the non-control components, here tmrEndEdit, so that Dispose releases the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelData;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private RwDataGridView dgvFiltered;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Label lblDataArea;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Panel panelDataArea;
        private RwTreeViewEx tvNotFiltered;
        private System.Windows.Forms.Label lblColumnAddRemoveHint;
        private System.Windows.Forms.Timer tmrEndEdit;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFilterAndOr;
        /// <summary>
        /// Name column whose cells can draw top and bottom borders. dgvSorted_DragOver uses those
        /// borders as the drop marker.
        /// </summary>
        private RwDataGridViewTextBoxBorderColumn colFilteredName;
        /// <summary>
        /// Hidden column holding the DataColumn index from Init, which goes into
        /// FilterElement.Index when rows are dragged.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colSortedOriginalIndex;
        /// <summary>
        /// Hidden column holding the full column name. It links a row to the tree node with the
        /// same key and is what FilterColumns saves.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colSortedColumnName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFilterMode;
        /// <summary>
        /// Declared as a text column, but dgvFilteredRowsAddValueColumn replaces this cell per row
        /// with a combo, date or number cell when the column needs one.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colFilterValue;
        /// <summary>
        /// Holds each row's ShowNullValue flag as a bool, which FilterColumns and the drag code
        /// cast directly.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colFilterValueNull;

        /// <summary>
        /// The container disposes the timer. Child controls are disposed by the base
        /// Control.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-by-four layout with the label on top and the tree (35%) on the left. The
        /// add and remove buttons sit next to the tree, the grid (65%) follows, and the up and down
        /// buttons are on the right, with the hint at the bottom. It sets the grid to full-row,
        /// single-row selection with programmatic editing, gives the timer a one-millisecond
        /// interval, and wires every event handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlFilter));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelData = new System.Windows.Forms.TableLayoutPanel();
            this.tvNotFiltered = new RwTreeViewEx();
            this.dgvFiltered = new RwDataGridView();
            this.colFilterAndOr = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFilteredName = new RwDataGridViewTextBoxBorderColumn();
            this.colSortedOriginalIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSortedColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFilterMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFilterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFilterValueNull = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.lblDataArea = new System.Windows.Forms.Label();
            this.lblColumnAddRemoveHint = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelDataArea = new System.Windows.Forms.Panel();
            this.tmrEndEdit = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiltered)).BeginInit();
            this.tableLayoutMain.SuspendLayout();
            this.panelDataArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelData
            // 
            this.tableLayoutPanelData.AllowDrop = true;
            this.tableLayoutPanelData.ColumnCount = 4;
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelData.Controls.Add(this.tvNotFiltered, 0, 1);
            this.tableLayoutPanelData.Controls.Add(this.dgvFiltered, 2, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnAdd, 1, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnRemove, 1, 2);
            this.tableLayoutPanelData.Controls.Add(this.btnUp, 3, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnDown, 3, 2);
            this.tableLayoutPanelData.Controls.Add(this.lblDataArea, 0, 0);
            this.tableLayoutPanelData.Controls.Add(this.lblColumnAddRemoveHint, 0, 3);
            this.tableLayoutPanelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelData.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelData.Name = "tableLayoutPanelData";
            this.tableLayoutPanelData.RowCount = 4;
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelData.Size = new System.Drawing.Size(797, 429);
            this.tableLayoutPanelData.TabIndex = 0;
            this.tableLayoutPanelData.DragOver += new System.Windows.Forms.DragEventHandler(this.tableLayoutPanelData_DragOver);
            // 
            // tvNotFiltered
            // 
            this.tvNotFiltered.AllowDrag = (MWControlSuite.DragDropMode)6;
            this.tvNotFiltered.AllowDrop = true;
            this.tvNotFiltered.AllowDropFiles = false;
            this.tvNotFiltered.AllowKeyASelectAll = false;
            this.tvNotFiltered.AllowKeyEscapeDeselectAll = false;
            this.tvNotFiltered.AllowKeyF2LabelEditing = false;
            this.tvNotFiltered.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvNotFiltered.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("tvNotFiltered.CheckedNodes")));
            this.tvNotFiltered.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvNotFiltered.DisabledTreeNodeBackColor = System.Drawing.SystemColors.Window;
            this.tvNotFiltered.DisabledTreeNodeForeColor = System.Drawing.SystemColors.WindowText;
            this.tvNotFiltered.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNotFiltered.DragAndDropAllowDropBetweenNodes = false;
            this.tvNotFiltered.DragAndDropAllowDropOnNode = false;
            this.tvNotFiltered.DragAndDropAllowHoverCollapse = false;
            this.tvNotFiltered.DragAndDropAllowHoverExpand = false;
            this.tvNotFiltered.DragAndDropAllowMouseExpandCollapse = false;
            this.tvNotFiltered.DragAndDropDropGuidePaintMode = (MWControlSuite.DropGuidePaintMode)0;
            this.tvNotFiltered.DragAndDropGuideBleedBottomRightToEdge = false;
            this.tvNotFiltered.DragAndDropGuideBleedMiddleRightToEdge = false;
            this.tvNotFiltered.DragAndDropGuideBleedNoneRightToEdge = false;
            this.tvNotFiltered.DragAndDropGuideBleedTopRightToEdge = false;
            this.tvNotFiltered.DragAndDropScrollMode = (MWControlSuite.ScrollMode)2;
            this.tvNotFiltered.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvNotFiltered.DropInFreeSpace = true;
            this.tvNotFiltered.ExtendedTemporaryMarking = false;
            this.tvNotFiltered.ExtendedTemporaryMarkingImage = false;
            this.tvNotFiltered.FullRowSelect = true;
            this.tvNotFiltered.Location = new System.Drawing.Point(0, 22);
            this.tvNotFiltered.Margin = new System.Windows.Forms.Padding(0);
            this.tvNotFiltered.MouseClearSelNodes = (MWControlSuite.MouseClearSelNodes)6;
            this.tvNotFiltered.MultiSelect = (MWControlSuite.TreeViewMultiSelect)5;
            this.tvNotFiltered.Name = "tvNotFiltered";
            this.tvNotFiltered.ReadOnly = false;
            this.tableLayoutPanelData.SetRowSpan(this.tvNotFiltered, 2);
            this.tvNotFiltered.RubberbandScrollMode = (MWControlSuite.ScrollMode)2;
            this.tvNotFiltered.Size = new System.Drawing.Size(246, 394);
            this.tvNotFiltered.TabIndex = 100;
            this.tvNotFiltered.DragStart += new DragStartExEventHandler(this.tvNotSorted_DragStart);
            this.tvNotFiltered.MayDrop += new MWControlSuite.MWTreeView.RWDragMayDropEventHandler(this.tvNotSorted_MayDrop);
            this.tvNotFiltered.AfterSelNodesChanged += new System.EventHandler(this.tvNotSorted_EnableBtnAdd);
            this.tvNotFiltered.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvNotSorted_DrawNode);
            this.tvNotFiltered.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvNotSorted_ItemDrag);
            this.tvNotFiltered.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvNotSelected_NodeMouseDoubleClick);
            this.tvNotFiltered.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvNotSorted_DragDrop);
            this.tvNotFiltered.DragOver += new System.Windows.Forms.DragEventHandler(this.tvNotSorted_DragOver_1);
            this.tvNotFiltered.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvNotSorted_KeyDown);
            this.tvNotFiltered.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvNotSorted_MouseDown);
            this.tvNotFiltered.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvNotSorted_MouseUp);
            // 
            // dgvFiltered
            // 
            this.dgvFiltered.AllowDrop = true;
            this.dgvFiltered.AllowUserToAddRows = false;
            this.dgvFiltered.AllowUserToDeleteRows = false;
            this.dgvFiltered.AllowUserToResizeColumns = false;
            this.dgvFiltered.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(222)))), ((int)(((byte)(229)))));
            this.dgvFiltered.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFiltered.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvFiltered.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFiltered.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFiltered.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFiltered.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiltered.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFilterAndOr,
            this.colFilteredName,
            this.colSortedOriginalIndex,
            this.colSortedColumnName,
            this.colFilterMode,
            this.colFilterValue,
            this.colFilterValueNull});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2, 1, 1, 1);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFiltered.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFiltered.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFiltered.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvFiltered.Location = new System.Drawing.Point(292, 22);
            this.dgvFiltered.MainBackgroundColor = System.Drawing.Color.White;
            this.dgvFiltered.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFiltered.MultiSelect = false;
            this.dgvFiltered.Name = "dgvFiltered";
            this.dgvFiltered.NoDataText = "keine Daten verfügbar";
            this.dgvFiltered.NoDataVisible = false;
            this.dgvFiltered.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFiltered.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.tableLayoutPanelData.SetRowSpan(this.dgvFiltered, 2);
            this.dgvFiltered.RwDisableDoubleBuffered = false;
            this.dgvFiltered.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiltered.Size = new System.Drawing.Size(458, 394);
            this.dgvFiltered.TabIndex = 200;
            this.dgvFiltered.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSorted_CellDoubleClick);
            this.dgvFiltered.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFiltered_CellMouseClick);
            this.dgvFiltered.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFiltered_CellValueChanged);
            this.dgvFiltered.SelectionChanged += new System.EventHandler(this.dgvSorted_EnableButtons);
            this.dgvFiltered.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvSorted_DragDrop);
            this.dgvFiltered.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvSorted_DragOver);
            this.dgvFiltered.DragLeave += new System.EventHandler(this.dgvSorted_DragLeave);
            this.dgvFiltered.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.dgvSorted_GiveFeedback);
            this.dgvFiltered.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSorted_KeyDown);
            this.dgvFiltered.Leave += new System.EventHandler(this.dgvSorted_Leave);
            this.dgvFiltered.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSorted_MouseDown);
            this.dgvFiltered.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvSorted_MouseMove);
            this.dgvFiltered.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvSorted_MouseUp);
            // 
            // colFilterAndOr
            // 
            this.colFilterAndOr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFilterAndOr.HeaderText = "";
            this.colFilterAndOr.Name = "colFilterAndOr";
            this.colFilterAndOr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFilterAndOr.Width = 5;
            // 
            // colFilteredName
            // 
            this.colFilteredName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFilteredName.HeaderText = "Filtern nach";
            this.colFilteredName.Name = "colFilteredName";
            this.colFilteredName.ReadOnly = true;
            this.colFilteredName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFilteredName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFilteredName.Width = 69;
            // 
            // colSortedOriginalIndex
            // 
            this.colSortedOriginalIndex.HeaderText = "Index";
            this.colSortedOriginalIndex.Name = "colSortedOriginalIndex";
            this.colSortedOriginalIndex.ReadOnly = true;
            this.colSortedOriginalIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSortedOriginalIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSortedOriginalIndex.Visible = false;
            // 
            // colSortedColumnName
            // 
            this.colSortedColumnName.HeaderText = "ColumnName";
            this.colSortedColumnName.Name = "colSortedColumnName";
            this.colSortedColumnName.ReadOnly = true;
            this.colSortedColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSortedColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSortedColumnName.Visible = false;
            // 
            // colFilterMode
            // 
            this.colFilterMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFilterMode.HeaderText = "";
            this.colFilterMode.Name = "colFilterMode";
            this.colFilterMode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFilterMode.Width = 5;
            // 
            // colFilterValue
            // 
            this.colFilterValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFilterValue.HeaderText = "Wert";
            this.colFilterValue.Name = "colFilterValue";
            this.colFilterValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFilterValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFilterValueNull
            // 
            this.colFilterValueNull.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFilterValueNull.HeaderText = "NULL";
            this.colFilterValueNull.Name = "colFilterValueNull";
            this.colFilterValueNull.Width = 42;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdd.Enabled = false;
            this.btnAdd.Image = global::SolleFen.Properties.Resources.ArrowRight32;
            this.btnAdd.Location = new System.Drawing.Point(249, 159);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(1);
            this.btnAdd.Size = new System.Drawing.Size(40, 57);
            this.btnAdd.TabIndex = 101;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "+";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = true;
            this.btnRemove.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRemove.Enabled = false;
            this.btnRemove.Image = global::SolleFen.Properties.Resources.ArrowLeft32;
            this.btnRemove.Location = new System.Drawing.Point(249, 222);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Padding = new System.Windows.Forms.Padding(1);
            this.btnRemove.Size = new System.Drawing.Size(40, 57);
            this.btnRemove.TabIndex = 102;
            this.btnRemove.TabStop = false;
            this.btnRemove.Text = "Entf";
            this.btnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUp.AutoSize = true;
            this.btnUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUp.Enabled = false;
            this.btnUp.Image = global::SolleFen.Properties.Resources.ArrowUp32;
            this.btnUp.Location = new System.Drawing.Point(753, 92);
            this.btnUp.Name = "btnUp";
            this.btnUp.Padding = new System.Windows.Forms.Padding(1);
            this.btnUp.Size = new System.Drawing.Size(40, 57);
            this.btnUp.TabIndex = 201;
            this.btnUp.TabStop = false;
            this.btnUp.Text = "Alt↑";
            this.btnUp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDown.AutoSize = true;
            this.btnDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDown.Enabled = false;
            this.btnDown.Image = global::SolleFen.Properties.Resources.ArrowDown32;
            this.btnDown.Location = new System.Drawing.Point(753, 289);
            this.btnDown.Name = "btnDown";
            this.btnDown.Padding = new System.Windows.Forms.Padding(1);
            this.btnDown.Size = new System.Drawing.Size(40, 57);
            this.btnDown.TabIndex = 202;
            this.btnDown.TabStop = false;
            this.btnDown.Text = "Alt↓";
            this.btnDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // lblDataArea
            // 
            this.lblDataArea.AutoSize = true;
            this.lblDataArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tableLayoutPanelData.SetColumnSpan(this.lblDataArea, 4);
            this.lblDataArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataArea.Location = new System.Drawing.Point(0, 0);
            this.lblDataArea.Margin = new System.Windows.Forms.Padding(0);
            this.lblDataArea.Name = "lblDataArea";
            this.lblDataArea.Padding = new System.Windows.Forms.Padding(2, 4, 2, 3);
            this.lblDataArea.Size = new System.Drawing.Size(797, 22);
            this.lblDataArea.TabIndex = 11;
            this.lblDataArea.Text = "Filter";
            // 
            // lblColumnAddRemoveHint
            // 
            this.lblColumnAddRemoveHint.AutoSize = true;
            this.tableLayoutPanelData.SetColumnSpan(this.lblColumnAddRemoveHint, 4);
            this.lblColumnAddRemoveHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnAddRemoveHint.Location = new System.Drawing.Point(3, 416);
            this.lblColumnAddRemoveHint.Name = "lblColumnAddRemoveHint";
            this.lblColumnAddRemoveHint.Size = new System.Drawing.Size(504, 13);
            this.lblColumnAddRemoveHint.TabIndex = 12;
            this.lblColumnAddRemoveHint.Text = "Alternativ können Sie Spalten hin und her ziehen oder per Doppelklick zum Bericht hinzufügen/entfernen.";
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.panelDataArea, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 1;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 429F));
            this.tableLayoutMain.Size = new System.Drawing.Size(797, 429);
            this.tableLayoutMain.TabIndex = 1;
            // 
            // panelDataArea
            // 
            this.panelDataArea.Controls.Add(this.tableLayoutPanelData);
            this.panelDataArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataArea.Location = new System.Drawing.Point(0, 0);
            this.panelDataArea.Margin = new System.Windows.Forms.Padding(0);
            this.panelDataArea.Name = "panelDataArea";
            this.panelDataArea.Size = new System.Drawing.Size(797, 429);
            this.panelDataArea.TabIndex = 2;
            // 
            // tmrEndEdit
            // 
            this.tmrEndEdit.Interval = 1;
            this.tmrEndEdit.Tick += new System.EventHandler(this.tmrEndEdit_Tick);
            // 
            // ctrlFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "ctrlFilter";
            this.Size = new System.Drawing.Size(797, 429);
            this.VisibleChanged += new System.EventHandler(this.ctrlSelectColumns_VisibleChanged);
            this.tableLayoutPanelData.ResumeLayout(false);
            this.tableLayoutPanelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiltered)).EndInit();
            this.tableLayoutMain.ResumeLayout(false);
            this.panelDataArea.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
