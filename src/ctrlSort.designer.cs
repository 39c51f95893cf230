using MekmTranslator;
namespace SolleFen
{
    partial class ctrlSort
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelData;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private IxleRia.RwDataGridView.RwDataGridView dgvSorted;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Label lblDataArea;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Panel panelDataArea;
        private IxleRia.RwTreeViews.RwTreeViewEx tvNotSorted;
        private System.Windows.Forms.Label lblColumnAddRemoveHint;
        private System.Windows.Forms.Label lblSortDescHint;
        private IxleRia.RwDataGridView.RwDataGridViewTextBoxBorderColumn colSortedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSortedOriginalIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSortedColumnName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDescending;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolleFen.ctrlSort));
            this.tableLayoutPanelData = new System.Windows.Forms.TableLayoutPanel();
            this.tvNotSorted = new IxleRia.RwTreeViews.RwTreeViewEx();
            this.dgvSorted = new IxleRia.RwDataGridView.RwDataGridView();
            this.colSortedName = new IxleRia.RwDataGridView.RwDataGridViewTextBoxBorderColumn();
            this.colSortedOriginalIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSortedColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescending = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.lblDataArea = new System.Windows.Forms.Label();
            this.lblColumnAddRemoveHint = new System.Windows.Forms.Label();
            this.lblSortDescHint = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelDataArea = new System.Windows.Forms.Panel();
            this.tableLayoutPanelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSorted)).BeginInit();
            this.tableLayoutMain.SuspendLayout();
            this.panelDataArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelData
            // 
            this.tableLayoutPanelData.AllowDrop = true;
            this.tableLayoutPanelData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tableLayoutPanelData.ColumnCount = 4;
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelData.Controls.Add(this.tvNotSorted, 0, 1);
            this.tableLayoutPanelData.Controls.Add(this.dgvSorted, 2, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnAdd, 1, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnRemove, 1, 2);
            this.tableLayoutPanelData.Controls.Add(this.btnUp, 3, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnDown, 3, 2);
            this.tableLayoutPanelData.Controls.Add(this.lblDataArea, 0, 0);
            this.tableLayoutPanelData.Controls.Add(this.lblColumnAddRemoveHint, 0, 3);
            this.tableLayoutPanelData.Controls.Add(this.lblSortDescHint, 0, 4);
            this.tableLayoutPanelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelData.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelData.Name = "tableLayoutPanelData";
            this.tableLayoutPanelData.RowCount = 5;
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelData.Size = new System.Drawing.Size(797, 429);
            this.tableLayoutPanelData.TabIndex = 0;
            this.tableLayoutPanelData.DragOver += new System.Windows.Forms.DragEventHandler(this.tableLayoutPanelData_DragOver);
            // 
            // tvNotSorted
            // 
            this.tvNotSorted.AllowDrag = ((MWControlSuite.DragDropMode)((MWControlSuite.DragDropMode.Primary | MWControlSuite.DragDropMode.Copy)));
            this.tvNotSorted.AllowDrop = true;
            this.tvNotSorted.AllowDropFiles = false;
            this.tvNotSorted.AllowKeyASelectAll = false;
            this.tvNotSorted.AllowKeyEscapeDeselectAll = false;
            this.tvNotSorted.AllowKeyF2LabelEditing = false;
            this.tvNotSorted.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvNotSorted.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("tvNotSorted.CheckedNodes")));
            this.tvNotSorted.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvNotSorted.DisabledTreeNodeBackColor = System.Drawing.SystemColors.Window;
            this.tvNotSorted.DisabledTreeNodeForeColor = System.Drawing.SystemColors.WindowText;
            this.tvNotSorted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNotSorted.DragAndDropAllowDropBetweenNodes = false;
            this.tvNotSorted.DragAndDropAllowDropOnNode = false;
            this.tvNotSorted.DragAndDropAllowHoverCollapse = false;
            this.tvNotSorted.DragAndDropAllowHoverExpand = false;
            this.tvNotSorted.DragAndDropAllowMouseExpandCollapse = false;
            this.tvNotSorted.DragAndDropDropGuidePaintMode = MWControlSuite.DropGuidePaintMode.None;
            this.tvNotSorted.DragAndDropGuideBleedBottomRightToEdge = false;
            this.tvNotSorted.DragAndDropGuideBleedMiddleRightToEdge = false;
            this.tvNotSorted.DragAndDropGuideBleedNoneRightToEdge = false;
            this.tvNotSorted.DragAndDropGuideBleedTopRightToEdge = false;
            this.tvNotSorted.DragAndDropScrollMode = MWControlSuite.ScrollMode.AutomaticUpDownScroll;
            this.tvNotSorted.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvNotSorted.DropInFreeSpace = true;
            this.tvNotSorted.ExtendedTemporaryMarking = false;
            this.tvNotSorted.ExtendedTemporaryMarkingImage = false;
            this.tvNotSorted.FullRowSelect = true;
            this.tvNotSorted.Location = new System.Drawing.Point(0, 22);
            this.tvNotSorted.Margin = new System.Windows.Forms.Padding(0);
            this.tvNotSorted.MouseClearSelNodes = MWControlSuite.MouseClearSelNodes.IfNodeBelowMouseIsNull;
            this.tvNotSorted.MultiSelect = MWControlSuite.TreeViewMultiSelect.MultiControl;
            this.tvNotSorted.Name = "tvNotSorted";
            this.tvNotSorted.ReadOnly = false;
            this.tableLayoutPanelData.SetRowSpan(this.tvNotSorted, 2);
            this.tvNotSorted.RubberbandScrollMode = MWControlSuite.ScrollMode.AutomaticUpDownScroll;
            this.tvNotSorted.Size = new System.Drawing.Size(246, 380);
            this.tvNotSorted.TabIndex = 100;
            this.tvNotSorted.DragStart += new IxleRia.RwTreeViews.DragStartExEventHandler(this.tvNotSorted_DragStart);
            this.tvNotSorted.MayDrop += new MWControlSuite.MWTreeView.RWDragMayDropEventHandler(this.tvNotSorted_MayDrop);
            this.tvNotSorted.AfterSelNodesChanged += new System.EventHandler(this.tvNotSorted_EnableBtnAdd);
            this.tvNotSorted.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvNotSorted_DrawNode);
            this.tvNotSorted.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvNotSorted_ItemDrag);
            this.tvNotSorted.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvNotSelected_NodeMouseDoubleClick);
            this.tvNotSorted.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvNotSorted_DragDrop);
            this.tvNotSorted.DragOver += new System.Windows.Forms.DragEventHandler(this.tvNotSorted_DragOver_1);
            this.tvNotSorted.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvNotSorted_KeyDown);
            this.tvNotSorted.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvNotSorted_MouseDown);
            this.tvNotSorted.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvNotSorted_MouseUp);
            // 
            // dgvSorted
            // 
            this.dgvSorted.AllowDrop = true;
            this.dgvSorted.AllowUserToAddRows = false;
            this.dgvSorted.AllowUserToDeleteRows = false;
            this.dgvSorted.AllowUserToResizeColumns = false;
            this.dgvSorted.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(222)))), ((int)(((byte)(229)))));
            this.dgvSorted.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSorted.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSorted.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSorted.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSorted.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvSorted.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSorted.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSortedName,
            this.colSortedOriginalIndex,
            this.colSortedColumnName,
            this.colDescending});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 1, 1, 1);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSorted.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSorted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSorted.Location = new System.Drawing.Point(292, 22);
            this.dgvSorted.MainBackgroundColor = System.Drawing.Color.White;
            this.dgvSorted.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSorted.MultiSelect = false;
            this.dgvSorted.Name = "dgvSorted";
            this.dgvSorted.NoDataText = "keine Daten verfügbar";
            this.dgvSorted.NoDataVisible = false;
            this.dgvSorted.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvSorted.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.tableLayoutPanelData.SetRowSpan(this.dgvSorted, 2);
            this.dgvSorted.RwDisableDoubleBuffered = false;
            this.dgvSorted.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSorted.Size = new System.Drawing.Size(458, 380);
            this.dgvSorted.TabIndex = 200;
            this.dgvSorted.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSorted_CellContentClick);
            this.dgvSorted.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSorted_CellDoubleClick);
            this.dgvSorted.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSorted_CellMouseUp);
            this.dgvSorted.SelectionChanged += new System.EventHandler(this.dgvSorted_EnableButtons);
            this.dgvSorted.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvSorted_DragDrop);
            this.dgvSorted.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvSorted_DragOver);
            this.dgvSorted.DragLeave += new System.EventHandler(this.dgvSorted_DragLeave);
            this.dgvSorted.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.dgvSorted_GiveFeedback);
            this.dgvSorted.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSorted_KeyDown);
            this.dgvSorted.Leave += new System.EventHandler(this.dgvSorted_Leave);
            this.dgvSorted.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSorted_MouseDown);
            this.dgvSorted.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvSorted_MouseMove);
            this.dgvSorted.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvSorted_MouseUp);
            // 
            // colSortedName
            // 
            this.colSortedName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSortedName.HeaderText = "Sortieren nach";
            this.colSortedName.Name = "colSortedName";
            this.colSortedName.ReadOnly = true;
            this.colSortedName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSortedName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSortedOriginalIndex
            // 
            this.colSortedOriginalIndex.HeaderText = "Index";
            this.colSortedOriginalIndex.Name = "colSortedOriginalIndex";
            this.colSortedOriginalIndex.Visible = false;
            // 
            // colSortedColumnName
            // 
            this.colSortedColumnName.HeaderText = "ColumnName";
            this.colSortedColumnName.Name = "colSortedColumnName";
            this.colSortedColumnName.Visible = false;
            // 
            // colDescending
            // 
            this.colDescending.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDescending.HeaderText = "Absteigend (*)";
            this.colDescending.Name = "colDescending";
            this.colDescending.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDescending.Width = 80;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdd.Enabled = false;
            this.btnAdd.Image = global::SolleFen.Properties.Resources.ArrowRight32;
            this.btnAdd.Location = new System.Drawing.Point(249, 152);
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
            this.btnRemove.Location = new System.Drawing.Point(249, 215);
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
            this.btnUp.Location = new System.Drawing.Point(753, 88);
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
            this.btnDown.Location = new System.Drawing.Point(753, 278);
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
            this.lblDataArea.Text = "Sortierreihenfolge";
            // 
            // lblColumnAddRemoveHint
            // 
            this.lblColumnAddRemoveHint.AutoSize = true;
            this.tableLayoutPanelData.SetColumnSpan(this.lblColumnAddRemoveHint, 4);
            this.lblColumnAddRemoveHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnAddRemoveHint.Location = new System.Drawing.Point(3, 402);
            this.lblColumnAddRemoveHint.Name = "lblColumnAddRemoveHint";
            this.lblColumnAddRemoveHint.Size = new System.Drawing.Size(504, 13);
            this.lblColumnAddRemoveHint.TabIndex = 12;
            this.lblColumnAddRemoveHint.Text = "Alternativ können Sie Spalten hin und her ziehen oder per Doppelklick zum Bericht" +
    " hinzufügen/entfernen.";
            // 
            // lblSortDescHint
            // 
            this.lblSortDescHint.AutoSize = true;
            this.tableLayoutPanelData.SetColumnSpan(this.lblSortDescHint, 4);
            this.lblSortDescHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSortDescHint.Location = new System.Drawing.Point(3, 415);
            this.lblSortDescHint.Name = "lblSortDescHint";
            this.lblSortDescHint.Size = new System.Drawing.Size(426, 13);
            this.lblSortDescHint.TabIndex = 14;
            this.lblSortDescHint.Text = "*) Verwenden Sie diese Option, um für diese Spalte Absteigend (von Z bis A) zu so" +
    "rtieren.";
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
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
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
            // ctrlSort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "ctrlSort";
            this.Size = new System.Drawing.Size(797, 429);
            this.VisibleChanged += new System.EventHandler(this.ctrlSelectColumns_VisibleChanged);
            this.tableLayoutPanelData.ResumeLayout(false);
            this.tableLayoutPanelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSorted)).EndInit();
            this.tableLayoutMain.ResumeLayout(false);
            this.panelDataArea.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
