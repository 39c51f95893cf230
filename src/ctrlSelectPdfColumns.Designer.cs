namespace SolleFen
{
    partial class ctrlSelectPdfColumns
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSelectPdfColumns));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelData = new System.Windows.Forms.TableLayoutPanel();
            this.tvNotSelected = new IxleRia.RwTreeViews.RwTreeViewEx();
            this.dgvSelected = new IxleRia.RwDataGridView.RwDataGridView();
            this.colSelectedPdfField = new IxleRia.RwDataGridView.RwDataGridViewTextBoxBorderColumn();
            this.colSelectedPdfFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelectedDatabaseFieldDisplayName = new IxleRia.RwDataGridView.RwDataGridViewTextBoxBorderColumn();
            this.colSelectedDatabaseField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.lblDataArea = new System.Windows.Forms.Label();
            this.lblColumnAddRemoveHint = new System.Windows.Forms.Label();
            this.lblPdfArea = new System.Windows.Forms.Label();
            this.panelDataArea = new System.Windows.Forms.Panel();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelHead = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnChangePdf = new System.Windows.Forms.Button();
            this.lblPdfForm = new System.Windows.Forms.Label();
            this.lblSelectPdf = new System.Windows.Forms.Label();
            this.picArrow = new System.Windows.Forms.PictureBox();
            this.tmrBlink = new System.Windows.Forms.Timer();
            this.lblPdfFields = new System.Windows.Forms.Label();
            this.cmbPdfFields = new IxleRia.RwForms.ctrlDropDownAutoSize();
            this.tableLayoutPanelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelected)).BeginInit();
            this.panelDataArea.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.panelHead.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).BeginInit();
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
            this.tableLayoutPanelData.Controls.Add(this.tvNotSelected, 0, 1);
            this.tableLayoutPanelData.Controls.Add(this.dgvSelected, 2, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnAdd, 1, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnRemove, 1, 2);
            this.tableLayoutPanelData.Controls.Add(this.btnUp, 3, 1);
            this.tableLayoutPanelData.Controls.Add(this.btnDown, 3, 2);
            this.tableLayoutPanelData.Controls.Add(this.lblDataArea, 0, 0);
            this.tableLayoutPanelData.Controls.Add(this.lblColumnAddRemoveHint, 0, 3);
            this.tableLayoutPanelData.Controls.Add(this.lblPdfArea, 2, 0);
            this.tableLayoutPanelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelData.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelData.Name = "tableLayoutPanelData";
            this.tableLayoutPanelData.RowCount = 4;
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelData.Size = new System.Drawing.Size(787, 352);
            this.tableLayoutPanelData.TabIndex = 0;
            this.tableLayoutPanelData.DragOver += new System.Windows.Forms.DragEventHandler(this.tableLayoutPanelData_DragOver);
            // 
            // tvNotSelected
            // 
            this.tvNotSelected.AllowDrag = MWControlSuite.DragDropMode.MoveOutside;
            this.tvNotSelected.AllowDrop = true;
            this.tvNotSelected.AllowDropFiles = false;
            this.tvNotSelected.AllowKeyASelectAll = false;
            this.tvNotSelected.AllowKeyEscapeDeselectAll = false;
            this.tvNotSelected.AllowKeyF2LabelEditing = false;
            this.tvNotSelected.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("tvNotSelected.CheckedNodes")));
            this.tvNotSelected.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvNotSelected.DisabledTreeNodeBackColor = System.Drawing.SystemColors.Window;
            this.tvNotSelected.DisabledTreeNodeForeColor = System.Drawing.SystemColors.WindowText;
            this.tvNotSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNotSelected.DragAndDropAllowDropBetweenNodes = false;
            this.tvNotSelected.DragAndDropAllowDropOnNode = false;
            this.tvNotSelected.DragAndDropAllowHoverCollapse = false;
            this.tvNotSelected.DragAndDropAllowHoverExpand = false;
            this.tvNotSelected.DragAndDropAllowMouseExpandCollapse = false;
            this.tvNotSelected.DragAndDropDropGuidePaintMode = MWControlSuite.DropGuidePaintMode.Default;
            this.tvNotSelected.DragAndDropGuideBleedBottomRightToEdge = false;
            this.tvNotSelected.DragAndDropGuideBleedMiddleRightToEdge = false;
            this.tvNotSelected.DragAndDropGuideBleedNoneRightToEdge = false;
            this.tvNotSelected.DragAndDropGuideBleedTopRightToEdge = false;
            this.tvNotSelected.DragAndDropScrollMode = MWControlSuite.ScrollMode.Vertical;
            this.tvNotSelected.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvNotSelected.DropInFreeSpace = true;
            this.tvNotSelected.ExtendedTemporaryMarking = false;
            this.tvNotSelected.ExtendedTemporaryMarkingImage = false;
            this.tvNotSelected.FullRowSelect = true;
            this.tvNotSelected.Location = new System.Drawing.Point(3, 22);
            this.tvNotSelected.MouseClearSelNodes = MWControlSuite.MouseClearSelNodes.Any;
            this.tvNotSelected.MultiSelect = MWControlSuite.TreeViewMultiSelect.Multi;
            this.tvNotSelected.Name = "tvNotSelected";
            this.tvNotSelected.ReadOnly = false;
            this.tableLayoutPanelData.SetRowSpan(this.tvNotSelected, 2);
            this.tvNotSelected.RubberbandScrollMode = MWControlSuite.ScrollMode.Vertical;
            this.tvNotSelected.Size = new System.Drawing.Size(237, 314);
            this.tvNotSelected.TabIndex = 100;
            this.tvNotSelected.DragStart += new IxleRia.RwTreeViews.DragStartExEventHandler(this.tvNotSelected_DragStart);
            this.tvNotSelected.MayDrop += new MWControlSuite.MWTreeView.RWDragMayDropEventHandler(this.tvNotSelected_MayDrop);
            this.tvNotSelected.AfterSelNodesChanged += new System.EventHandler(this.tvNotSelected_EnableBtnAdd);
            this.tvNotSelected.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvNotSelected_DrawNode);
            this.tvNotSelected.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvNotSelected_ItemDrag);
            this.tvNotSelected.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNotSelected_AfterSelect);
            this.tvNotSelected.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvNotSelected_NodeMouseDoubleClick);
            this.tvNotSelected.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvNotSelected_DragDrop);
            this.tvNotSelected.DragOver += new System.Windows.Forms.DragEventHandler(this.tvNotSelected_DragOver_1);
            this.tvNotSelected.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvNotSelected_KeyDown);
            this.tvNotSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvNotSelected_MouseDown);
            this.tvNotSelected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvNotSelected_MouseUp);
            // 
            // dgvSelected
            // 
            this.dgvSelected.AllowDrop = true;
            this.dgvSelected.AllowUserToAddRows = false;
            this.dgvSelected.AllowUserToDeleteRows = false;
            this.dgvSelected.AllowUserToResizeColumns = false;
            this.dgvSelected.AllowUserToResizeRows = false;
            this.dgvSelected.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSelected.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSelected.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvSelected.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelected.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelectedPdfField,
            this.colSelectedPdfFieldType,
            this.colSelectedDatabaseFieldDisplayName,
            this.colSelectedDatabaseField});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 1, 1, 1);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSelected.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelected.Location = new System.Drawing.Point(292, 22);
            this.dgvSelected.MultiSelect = false;
            this.dgvSelected.Name = "dgvSelected";
            this.dgvSelected.NoDataText = "keine Daten verfügbar";
            this.dgvSelected.NoDataVisible = false;
            this.dgvSelected.RowHeadersVisible = false;
            this.tableLayoutPanelData.SetRowSpan(this.dgvSelected, 2);
            this.dgvSelected.RwDisableDoubleBuffered = false;
            this.dgvSelected.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelected.Size = new System.Drawing.Size(445, 314);
            this.dgvSelected.TabIndex = 200;
            this.dgvSelected.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelected_CellDoubleClick);
            this.dgvSelected.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelected_CellEndEdit);
            this.dgvSelected.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSelected_CellMouseUp);
            this.dgvSelected.SelectionChanged += new System.EventHandler(this.dgvSelected_EnableButtons);
            this.dgvSelected.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvSelected_DragDrop);
            this.dgvSelected.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvSelected_DragOver);
            this.dgvSelected.DragLeave += new System.EventHandler(this.dgvSelected_DragLeave);
            this.dgvSelected.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.dgvSelected_GiveFeedback);
            this.dgvSelected.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSelected_KeyDown);
            this.dgvSelected.Leave += new System.EventHandler(this.dgvSelected_Leave);
            this.dgvSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSelected_MouseDown);
            this.dgvSelected.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvSelected_MouseMove);
            this.dgvSelected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvSelected_MouseUp);
            // 
            // colSelectedPdfField
            // 
            this.colSelectedPdfField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DimGray;
            this.colSelectedPdfField.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSelectedPdfField.HeaderText = "Felder in der Pdf";
            this.colSelectedPdfField.Name = "colSelectedPdfField";
            this.colSelectedPdfField.ReadOnly = true;
            this.colSelectedPdfField.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelectedPdfField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelectedPdfField.Width = 68;
            // 
            // colSelectedPdfFieldType
            // 
            this.colSelectedPdfFieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSelectedPdfFieldType.HeaderText = "PdfFieldType";
            this.colSelectedPdfFieldType.Name = "colSelectedPdfFieldType";
            this.colSelectedPdfFieldType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelectedPdfFieldType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelectedPdfFieldType.Visible = false;
            // 
            // colSelectedDatabaseFieldDisplayName
            // 
            this.colSelectedDatabaseFieldDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSelectedDatabaseFieldDisplayName.HeaderText = "Zugewiesenes Datenbank-Feld";
            this.colSelectedDatabaseFieldDisplayName.Name = "colSelectedDatabaseFieldDisplayName";
            this.colSelectedDatabaseFieldDisplayName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colSelectedDatabaseField
            // 
            this.colSelectedDatabaseField.HeaderText = "ColumnName";
            this.colSelectedDatabaseField.Name = "colSelectedDatabaseField";
            this.colSelectedDatabaseField.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdd.Enabled = false;
            this.btnAdd.Image = global::SolleFen.Properties.Resources.ArrowRight32;
            this.btnAdd.Location = new System.Drawing.Point(246, 119);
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
            this.btnRemove.Location = new System.Drawing.Point(246, 182);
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
            this.btnUp.Location = new System.Drawing.Point(743, 70);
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
            this.btnDown.Location = new System.Drawing.Point(743, 230);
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
            this.lblDataArea.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDataArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataArea.Location = new System.Drawing.Point(0, 0);
            this.lblDataArea.Margin = new System.Windows.Forms.Padding(0);
            this.lblDataArea.Name = "lblDataArea";
            this.lblDataArea.Padding = new System.Windows.Forms.Padding(2, 1, 2, 3);
            this.lblDataArea.Size = new System.Drawing.Size(243, 19);
            this.lblDataArea.TabIndex = 11;
            this.lblDataArea.Text = "Datenbank";
            // 
            // lblColumnAddRemoveHint
            // 
            this.lblColumnAddRemoveHint.AutoSize = true;
            this.tableLayoutPanelData.SetColumnSpan(this.lblColumnAddRemoveHint, 4);
            this.lblColumnAddRemoveHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnAddRemoveHint.Location = new System.Drawing.Point(3, 339);
            this.lblColumnAddRemoveHint.Name = "lblColumnAddRemoveHint";
            this.lblColumnAddRemoveHint.Size = new System.Drawing.Size(514, 13);
            this.lblColumnAddRemoveHint.TabIndex = 12;
            this.lblColumnAddRemoveHint.Text = "*) Alternativ können Sie Spalten hin und her ziehen oder per Doppelklick zum Bericht hinzufügen/entfernen.";
            // 
            // lblPdfArea
            // 
            this.lblPdfArea.AutoSize = true;
            this.lblPdfArea.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblPdfArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPdfArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPdfArea.Location = new System.Drawing.Point(289, 0);
            this.lblPdfArea.Margin = new System.Windows.Forms.Padding(0);
            this.lblPdfArea.Name = "lblPdfArea";
            this.lblPdfArea.Padding = new System.Windows.Forms.Padding(2, 1, 2, 3);
            this.lblPdfArea.Size = new System.Drawing.Size(451, 19);
            this.lblPdfArea.TabIndex = 203;
            this.lblPdfArea.Text = "Pdf";
            this.lblPdfArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataArea
            // 
            this.panelDataArea.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDataArea.Controls.Add(this.tableLayoutPanelData);
            this.panelDataArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataArea.Location = new System.Drawing.Point(3, 70);
            this.panelDataArea.Name = "panelDataArea";
            this.panelDataArea.Size = new System.Drawing.Size(791, 356);
            this.panelDataArea.TabIndex = 2;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.panelDataArea, 0, 1);
            this.tableLayoutMain.Controls.Add(this.panelHead, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Size = new System.Drawing.Size(797, 429);
            this.tableLayoutMain.TabIndex = 3;
            // 
            // panelHead
            // 
            this.panelHead.AutoSize = true;
            this.panelHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelHead.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHead.Controls.Add(this.tableLayoutPanel1);
            this.panelHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHead.Location = new System.Drawing.Point(3, 3);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(791, 61);
            this.panelHead.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnChangePdf, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPdfForm, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSelectPdf, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.picArrow, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPdfFields, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbPdfFields, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(787, 57);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnChangePdf
            // 
            this.btnChangePdf.AutoSize = true;
            this.btnChangePdf.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChangePdf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangePdf.Image = global::SolleFen.Properties.Resources.pdf16;
            this.btnChangePdf.Location = new System.Drawing.Point(91, 3);
            this.btnChangePdf.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnChangePdf.Name = "btnChangePdf";
            this.btnChangePdf.Size = new System.Drawing.Size(88, 24);
            this.btnChangePdf.TabIndex = 204;
            this.btnChangePdf.Text = "~Laden...";
            this.btnChangePdf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnChangePdf.UseVisualStyleBackColor = true;
            this.btnChangePdf.Click += new System.EventHandler(this.btnChangePdf_Click);
            // 
            // lblPdfForm
            // 
            this.lblPdfForm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPdfForm.AutoSize = true;
            this.lblPdfForm.Location = new System.Drawing.Point(3, 8);
            this.lblPdfForm.Name = "lblPdfForm";
            this.lblPdfForm.Size = new System.Drawing.Size(69, 13);
            this.lblPdfForm.TabIndex = 0;
            this.lblPdfForm.Text = "Pdf-Formular:";
            // 
            // lblSelectPdf
            // 
            this.lblSelectPdf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelectPdf.AutoSize = true;
            this.lblSelectPdf.Location = new System.Drawing.Point(207, 8);
            this.lblSelectPdf.Name = "lblSelectPdf";
            this.lblSelectPdf.Size = new System.Drawing.Size(63, 13);
            this.lblSelectPdf.TabIndex = 205;
            this.lblSelectPdf.Text = "~Select Pdf";
            // 
            // picArrow
            // 
            this.picArrow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picArrow.Image = global::SolleFen.Properties.Resources.ArrowLeft16Red;
            this.picArrow.Location = new System.Drawing.Point(185, 7);
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new System.Drawing.Size(16, 16);
            this.picArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picArrow.TabIndex = 206;
            this.picArrow.TabStop = false;
            // 
            // tmrBlink
            // 
            this.tmrBlink.Interval = 500;
            this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
            // 
            // lblPdfFields
            // 
            this.lblPdfFields.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPdfFields.AutoSize = true;
            this.lblPdfFields.Location = new System.Drawing.Point(3, 37);
            this.lblPdfFields.Name = "lblPdfFields";
            this.lblPdfFields.Size = new System.Drawing.Size(82, 13);
            this.lblPdfFields.TabIndex = 207;
            this.lblPdfFields.Text = "Formular-Felder:";
            // 
            // cmbPdfFields
            // 
            this.cmbPdfFields.AutoSizeing = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cmbPdfFields, 3);
            this.cmbPdfFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPdfFields.FormattingEnabled = true;
            this.cmbPdfFields.Location = new System.Drawing.Point(91, 33);
            this.cmbPdfFields.Name = "cmbPdfFields";
            this.cmbPdfFields.Size = new System.Drawing.Size(22, 21);
            this.cmbPdfFields.TabIndex = 208;
            this.cmbPdfFields.SelectedIndexChanged += new System.EventHandler(this.cmbPdfFields_SelectedIndexChanged);
            // 
            // ctrlSelectPdfColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "ctrlSelectPdfColumns";
            this.Size = new System.Drawing.Size(797, 429);
            this.VisibleChanged += new System.EventHandler(this.ctrlSelectColumns_VisibleChanged);
            this.tableLayoutPanelData.ResumeLayout(false);
            this.tableLayoutPanelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelected)).EndInit();
            this.panelDataArea.ResumeLayout(false);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelData;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private IxleRia.RwDataGridView.RwDataGridView dgvSelected;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Label lblDataArea;
        private System.Windows.Forms.Panel panelDataArea;
        private IxleRia.RwTreeViews.RwTreeViewEx tvNotSelected;
        private System.Windows.Forms.Label lblColumnAddRemoveHint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Label lblPdfArea;
        private IxleRia.RwDataGridView.RwDataGridViewTextBoxBorderColumn colSelectedPdfField;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelectedPdfFieldType;
        private IxleRia.RwDataGridView.RwDataGridViewTextBoxBorderColumn colSelectedDatabaseFieldDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelectedDatabaseField;
        private System.Windows.Forms.Button btnChangePdf;
        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblPdfForm;
        private System.Windows.Forms.Label lblSelectPdf;
        private System.Windows.Forms.PictureBox picArrow;
        private System.Windows.Forms.Timer tmrBlink;
        private System.Windows.Forms.Label lblPdfFields;
        private IxleRia.RwForms.ctrlDropDownAutoSize cmbPdfFields;
    }
}
