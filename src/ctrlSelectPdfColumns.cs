/*
 * Lets the user map the fields of a PDF form template onto the columns of a report's data table.
 * The tree lists the table's columns, grouped by the underscore-separated parts of their names,
 * plus a few pseudo entries. The grid gets one row per text box, check box or button field found
 * in the PDF; hidden columns hold the field type code and the assigned column name. Assigning
 * ActualReport runs Init, which builds the tree and then calls ReadPdf to fill the grid and bring
 * back the saved assignments. Edits come through buttons, keys, double clicks or drag and drop,
 * and DataColumns reads the grid back. Assigned columns turn grey and italic in the tree, and
 * Changed fires on edits but not while initializing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MWControlSuite;
using IxleRia.RwTreeViews;
using MekmTranslator;
using ComponentPro.Pdf.Forms;
using ComponentPro.Pdf;

namespace SolleFen
{
    public partial class ctrlSelectPdfColumns : TransUserControlKeyPreview
    {
        /// <summary>
        /// Built from the tree's font in the constructor. FontKursiv marks tree nodes that are
        /// already assigned; FontBold is used for the load button and for constant-value cells.
        /// </summary>
        private Font FontKursiv;
        private Font FontRegular;
        private Font FontBold;
        private Font FontBoldKursiv;
        /// <summary>
        /// Static, so the pretranslation block in the constructor runs at most once per process:
        /// only for the first instance created while PreTranslateAll is set.
        /// </summary>
        private static bool ReportTypesPretranslated = false;

        /// <summary>
        /// Name of the DataTable passed to Init. It is the context for every TransReport.Translate
        /// call, the prefix for the HideField and DontGroupInTreeView lookups, and the table name
        /// stored in each DataColumnType.
        /// </summary>
        private string TableName = "";
        /// <summary>
        /// True only while the ActualReport setter runs Init. OnChanged checks it, so loading a
        /// report does not raise Changed.
        /// </summary>
        private bool initializing = false;
        /// <summary>
        /// A drag-size rectangle centred on the last mouse-down in the tree. A mouse-up inside it
        /// counts as a click, which toggles a group node.
        /// </summary>
        private Rectangle tvNotSelectedMouseDownRec = Rectangle.Empty;
        /// <summary>
        /// Set through ActualReport.GroupAll as each table column is visited. While it is non-null,
        /// AddNode files new nodes under a top-level group with this ID. Init resets it to null
        /// before the pseudo nodes are added, so those stay at the top level.
        /// </summary>
        private string LastGroupAllField = null;

        private ReportConfig actualReport = null;
        /// <summary>
        /// Never shown. It holds one node copied from a grid row so that CreateDragCursor can build
        /// a drag image for drags that start in the grid.
        /// </summary>
        private RwTreeViewEx tvDummy = new RwTreeViewEx();
        /// <summary>
        /// Set after a non-null report is assigned, so that the next VisibleChanged clears the grid
        /// selection and focuses the tree exactly once.
        /// </summary>
        private bool firstView = false;
        /// <summary>
        /// Column name and display name that the last Alt-up or Alt-down move overwrote in its
        /// target row. The next move puts them back into the row being left, so an assignment
        /// slides over rows without losing them. For rows A=x, B=y, C=z with A selected, pressing
        /// Down twice gives: A empty, B=x, held y; then B=y, C=x, held z. Add, remove, mouse-down
        /// and drop set it to null, which ends the chain.
        /// </summary>
        private string[] coveredRowValues = null;
        /// <summary>
        /// Empty when no grid drag is pending. MouseDown sets it around the press point, only on
        /// the display column, and MouseMove starts the drag once the pointer leaves it with the
        /// left button held.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// The control where the current drag began, either tvNotSelected or dgvSelected. The drop
        /// and drag-over handlers branch on it, and the tree uses it to refuse its own drags.
        /// </summary>
        private object DragSource = null;
        /// <summary>
        /// Payload kept in each tree node's Tag and carried in drags. Every construction in this
        /// file passes false for Rotate. For grid drags HeaderName carries the PDF field name; tree
        /// nodes use an empty string.
        /// </summary>
        private class DataElement
        {
            public readonly string ColumnName;
            public readonly string ColumnNameShort;
            public readonly string DisplayName;
            public readonly string HeaderName;
            public readonly bool Rotate;
            public DataElement(string DisplayName, string ColumnName, string ColumnNameShort, string HeaderName, bool Rotate)
            {
                this.DisplayName = DisplayName;
                this.ColumnName = ColumnName;
                this.ColumnNameShort = ColumnNameShort;
                this.HeaderName = HeaderName;
                this.Rotate = Rotate;
            }
            /// <summary>
            /// The text shown for an element is the translated display name.
            /// </summary>
            public override string ToString()
            {
                return DisplayName;
            }
        }
        /// <summary>
        /// The element being dragged. From the tree it is the leaf's Tag; from the grid it is built
        /// in MouseDown out of the row's cells. It is set to null after each grid drop.
        /// </summary>
        private DataElement DragDataElement = null;
        /// <summary>
        /// Source row of a drag that started in the grid. It is null for drags that start in the
        /// tree, which is how the drop handlers tell a move from an assignment.
        /// </summary>
        private DataGridViewRow DragDataGridViewRow = null;
        /// <summary>
        /// Records that a drag set a custom cursor over the grid, so that a later mouse move
        /// without the left button restores the default cursor once.
        /// </summary>
        private bool dgvSelectedDropCursor = false;
        /// <summary>
        /// The display cell currently highlighted as the drop target. RemoveLastMark clears its
        /// style.
        /// </summary>
        private DataGridViewCell LastMarkedCell = null;
        private const int MarkWidth = 3;

        /// <summary>
        /// Cursor pair, default and disallow, for the running drag. It comes from the tree's
        /// DragBitmapCursor or from tvDummy; it stays null until a drag begins and is kept
        /// afterwards.
        /// </summary>
        private BitmapCursorEx dragBitmapCursor = null;


        /// <summary>
        /// Raised through OnChanged whenever the mapping, the template or the form mode changes
        /// outside initialization.
        /// </summary>
        public event EventHandler Changed;


        public ctrlSelectPdfColumns() : base()
        {
            // The controls must exist before Translate runs and before the fonts below are derived
            // from the tree's font.
            InitializeComponent();
            Translate();
            tvNotSelected.AllowDropOutsideOfThisTreeView = true;

            FontRegular = tvNotSelected.Font;
            FontKursiv = new Font(tvNotSelected.Font, FontStyle.Italic);
            FontBold = new Font(tvNotSelected.Font, FontStyle.Bold);
            FontBoldKursiv = new Font(tvNotSelected.Font, FontStyle.Bold | FontStyle.Italic);

            // Focus changes refresh the button states as well, because the enable rules require
            // the tree or the grid to hold focus.
            tvNotSelected.GotFocus += tvNotSelected_EnableBtnAdd;
            tvNotSelected.LostFocus += tvNotSelected_EnableBtnAdd;
            dgvSelected.GotFocus += dgvSelected_EnableButtons;
            dgvSelected.LostFocus += dgvSelected_EnableButtons;
            // Setting cell values in code also raises CellValueChanged, so every SetDgvElement
            // call outside Init raises Changed through OnChanged, even where no explicit OnChanged
            // follows.
            dgvSelected.CellContentClick += dgvSelected_CellContentClick;
            dgvSelected.CellValueChanged += dgvSelected_CellValueChanged;

            // Item order matters: the selected index is stored as ActualReport.PdfFormMode, so
            // index 0 means convert all fields, 1 only the filled ones, and 2 keep all fields.
            cmbPdfFields.ItemsAdd(
                Translate("AllForms", "Alle Formularfelder in Text umwandeln"),
                Translate("UsedForms", "Nur ausgefüllte Formularfelder in Text umwandeln"),
                Translate("NoForms", "Alle Formularfelder erhalten")
                );

            // Asks for every string this control may need ahead of time, and loads each report
            // type once through the ActualReport setter.
            if (MekmLanguages.PreTranslateAll && !ReportTypesPretranslated)
            {
                ReportTypesPretranslated = true;
                Translate("Change", "Ändern");
                Translate("Load", "Laden");
                Translate("NoFields", "Die Pdf-Datei enthält keine Formularfelder.");
                Translate("PdfError", "Kein Pdf-Formular");
                Translate("SelectPdf", "Bitte Wählen Sie ein Pdf-Formular als Vorlage für diesen Bericht aus");
                Translate("UsedColumns", "Spalten im Bericht");
                foreach (ReportTypes rt in System.Enum.GetValues(typeof(ReportTypes)))
                {
                    // Enum members whose names begin with an underscore are skipped.
                    if (rt.ToString()[0] != '_')
                    {
                        // Each assignment runs the setter and so the whole of Init and ReadPdf for
                        // that report type; only the last one remains as the current report.
                        ActualReport = new ReportConfig(rt, Properties.Settings.Default.mekmDbConnectionString);
                    }
                }
            }
        }

        private void dgvSelected_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            OnChanged();
        }

        private void dgvSelected_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Runs before the focused child gets the key. Each shortcut first checks the matching
        /// button's Enabled flag, so the keyboard follows the same rules as the mouse. The handlers
        /// are called with null arguments, which none of them read.
        /// </summary>
        protected override void OnKeyDownPreview(KeyEventArgs e)
        {
            base.OnKeyDownPreview(e);
            if (!e.Handled)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        if (e.Alt & btnUp.Enabled)
                        {
                            btnUp_Click(null, null);
                            e.Handled = true;
                        }
                        break;
                    case Keys.Down:
                        if (e.Alt & btnDown.Enabled)
                        {
                            btnDown_Click(null, null);
                            e.Handled = true;
                        }
                        break;
                    case Keys.Delete:
                        if (btnRemove.Enabled)
                        {
                            btnRemove_Click(null, null);
                            e.Handled = true;
                        }
                        break;
                    // Keys.Add is the plus key on the numeric keypad.
                    case Keys.Add:
                        if (btnAdd.Enabled)
                        {
                            btnAdd_Click(null, null);
                            e.Handled = true;
                        }
                        break;
                    // Left and Right move focus between the grid and the tree, which in turn
                    // updates the button states through the focus handlers.
                    case Keys.Left:
                        if (dgvSelected.Focused)
                        {
                            tvNotSelected.Focus();
                            e.Handled = true;
                        }
                        break;
                    case Keys.Right:
                        if (tvNotSelected.Focused)
                        {
                            dgvSelected.Focus();
                            e.Handled = true;
                        }
                        break;
                }
            }
        }

        private void OnChanged()
        {
            if (!initializing)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The column name doubles as the short name and as the translation key. Only the
        /// constant-value entry passes pseudo=true and is drawn blue; the date entries look like
        /// normal columns.
        /// </summary>
        private bool AddPseudoNode(string ColumnName, bool pseudo = false)
        {
            return AddNode(new DataElement(TransReport.Translate(TableName, ColumnName), ColumnName, ColumnName, "", false), false, pseudo);
        }

        /// <summary>
        /// Returns false only when HideField hides the column. Every underscore-separated part of
        /// the short name except the last becomes a group level. For example, "ActualDate_DDMMYY"
        /// puts the leaf under a group for "ActualDate". DontGroupInTreeView can skip the first or
        /// second level, but deeper levels are always grouped.
        /// </summary>
        private bool AddNode(DataElement data, bool selected, bool pseudo = false)
        {
            if (ReportGlobals.HideColumns.HideField(TableName, data.ColumnNameShort))
            {
                return false;
            }

            TreeNodeCollection parent = tvNotSelected.Nodes;
            if (LastGroupAllField != null)
            {
                parent = AddPart(parent, LastGroupAllField);
            }
            // Splitting a name with no underscore gives one part, so the loop does not run and the
            // node goes straight into the current parent.
            string[] parts = data.ColumnNameShort.Split(new char[] { '_' });
            for (int j = 0; j < parts.Length - 1; j++)
            {
                if (j == 0)
                {
                    if (ReportGlobals.DontGroupInTreeView(TableName + "." + parts[0]))
                    {
                        continue;
                    }
                }
                else if (j == 1)
                {
                    if (ReportGlobals.DontGroupInTreeView(TableName + "." + parts[0] + "." + parts[1]))
                    {
                        continue;
                    }
                }
                string partID = ReportGlobals.GetPartID(parts[j]);
                parent = AddPart(parent, partID);
            }
            // The key is the full ColumnName, which is what SetTvKursiv and IsColumnUsed match
            // against. The text gets two trailing spaces.
            TreeNode nn = parent.Add(data.ColumnName, data.DisplayName + "  ");
            if (pseudo)
            {
                tvNotSelected.ChangeForeColor(nn, Color.Blue);
            }
            else if (selected)
            {
                tvNotSelected.ChangeForeColor(nn, SystemColors.GrayText);
                tvNotSelected.ChangeFont(nn, FontKursiv);
            }
            nn.Tag = data;
            return true;
        }

        /// <summary>
        /// A part whose translation is empty adds no level: the node goes into the current
        /// collection. Otherwise the group is looked up by key among direct children only, and
        /// created with four trailing spaces if it is missing, so siblings share one group node.
        /// </summary>
        private TreeNodeCollection AddPart(TreeNodeCollection Nodes, string partID)
        {
            string gruppe = TransReport.Translate(TableName, partID);
            if (gruppe == "")
            {
                return Nodes;
            }
            TreeNode[] part = Nodes.Find(partID, false);
            if (part.Length == 0)
            {
                return Nodes.Add(partID, gruppe + "    ").Nodes;
            }
            else
            {
                return part[0].Nodes;
            }
        }

        public ReportConfig ActualReport
        {
            get
            {
                return actualReport;
            }
            // The main layout is hidden at run time while Init rebuilds it. It is shown again only
            // for a non-null report, so assigning null leaves the control hidden.
            set
            {
                actualReport = value;
                if (Site == null || !Site.DesignMode)
                {
                    tableLayoutMain.Visible = false;
                }
                if (actualReport != null)
                {
                    initializing = true;
                    try
                    {
                        // Init takes the report's dummy table as the column source.
                        Init(actualReport.ActualReportData.ToolIcon.ToBitmap(), actualReport.ActualReportData.DummyTable, actualReport);
                    }
                    finally
                    {
                        // The flag is reset even if Init throws, so later edits can still raise
                        // Changed.
                        initializing = false;
                    }
                    tableLayoutMain.Visible = true;
                    firstView = true;
                }
            }
        }

        /// <summary>
        /// Acts only on the first visibility change after a report is assigned; later show or hide
        /// cycles keep whatever the user selected.
        /// </summary>
        private void ctrlSelectColumns_VisibleChanged(object sender, EventArgs e)
        {
            if (firstView)
            {
                dgvSelected.ClearSelection();
                tvNotSelected.Focus();
                firstView = false;
            }
        }

        /// <summary>
        /// Fills the grid from ActualReport.PdfFormTemplate and returns true on success. It returns
        /// false when there is no template, when the form has no fields or none of a supported
        /// type, or when reading throws. The area is then disabled and the user is told why, except
        /// in the no-template case, which shows the blinking prompt instead.
        /// </summary>
        private bool ReadPdf()
        {
            // With no template, the data area is disabled and the load button is made prominent.
            // The red arrow blinks until a PDF is read.
            if (ActualReport.PdfFormTemplate == null)
            {
                panelDataArea.Enabled = false;
                tvNotSelected.ForeColor = SystemColors.GrayText;
                btnChangePdf.Text = Translate("Load", "Laden") + "...";
                btnChangePdf.Font = FontBold;
                picArrow.Visible = true;
                lblSelectPdf.Visible = true;
                lblSelectPdf.Text = Translate("SelectPdf", "Bitte Wählen Sie ein Pdf-Formular als Vorlage für diesen Bericht aus");
                tmrBlink.Start();
                return false;
            }

            // An out-of-range PdfFormMode throws when set as SelectedIndex and falls back to item
            // 0. Setting the index raises SelectedIndexChanged, which writes the value back to the
            // report.
            try
            {
                cmbPdfFields.SelectedIndex = ActualReport.PdfFormMode;
            }
            catch
            {
                cmbPdfFields.SelectedIndex = 0;
            }

            try
            {
                // Assignments are rebuilt from ActualReport.DataColumns below, so every grey mark
                // from an earlier PDF is cleared first.
                dgvSelected.Rows.Clear();
                ResetAllTvKursiv();
                using (PdfImportedDocument importedDocument = new PdfImportedDocument(ActualReport.PdfFormTemplate))
                {
                    PdfImportedForm form = importedDocument.Form;
                    // A missing form or a null field list counts as zero fields.
                    if ((form?.Fields?.Count ?? 0) <= 0)
                    {
                        panelDataArea.Enabled = false;
                        MEKM3.frmInfoBox.ShowDialog(this, Translate("PdfError", "Kein Pdf-Formular"), Translate("NoFields", "Die Pdf-Datei enthält keine Formularfelder."), MEKM3.frmInfoBox.InfoIcons.Error);
                        return false;
                    }
                    int n = 0;
                    foreach (PdfImportedField field in form.Fields)
                    {
                        PdfImportedCheckBoxField PdfCheckBoxfield = field as PdfImportedCheckBoxField;
                        PdfImportedTextBoxField PdfTextBoxfield = field as PdfImportedTextBoxField;
                        PdfImportedButtonField PdfButtonfield = field as PdfImportedButtonField;
                        if(PdfTextBoxfield!= null)
                        {
                            // Values follow the grid's column order: PDF field name, type code,
                            // display name, column name. The two empty strings keep later
                            // Value.ToString() calls from meeting null.
                            dgvSelected.Rows.Add(new object[] { field.Name, "T", "", ""});
                            n++;
                        }
                        else if(PdfCheckBoxfield!= null)
                        {
                            dgvSelected.Rows.Add(new object[] { field.Name, "B", "", "" });
                            n++;
                        }
                        else if(PdfButtonfield!= null)
                        {
                            dgvSelected.Rows.Add(new object[] { field.Name, "I", "", "" });
                            n++;
                        }
                    }
                    // The form had fields, but none of the three supported types.
                    if (n==0)
                    {
                        panelDataArea.Enabled = false;
                        MEKM3.frmInfoBox.ShowDialog(this, Translate("PdfError", "Kein Pdf-Formular"), Translate("NoFields", "Die Pdf-Datei enthält keine Formularfelder."), MEKM3.frmInfoBox.InfoIcons.Error);
                        return false;
                    }
                    importedDocument.Close();
                }
                // Reached only after a usable form; it restores the normal look and stops the
                // blinking prompt.
                panelDataArea.Enabled = true;
                tvNotSelected.ForeColor = SystemColors.ControlText;
                btnChangePdf.Text = Translate("Change", "Ändern") + "...";
                btnChangePdf.Font = FontRegular;
                picArrow.Visible = false;
                lblSelectPdf.Visible = false;
                tmrBlink.Stop();
            }
            catch (Exception e)
            {
                MEKM3.frmErrorBox.Show(this, MEKM3.ErrorNums._281, Text, e);
                panelDataArea.Enabled = false;
                return false;
            }
            // Saved entries are matched to rows by PDF field name, using ColumnHead. Each entry is
            // tested against every row, so all rows with that name receive it.
            if (ActualReport.DataColumns != null)
            {
                foreach (DataColumnType dct in ActualReport.DataColumns)
                {
                    string name = dct.ColumnHead;
                    foreach (DataGridViewRow row in dgvSelected.Rows)
                    {
                        if (row.Cells[colSelectedPdfField.Index].Value.ToString() == name)
                        {
                            // A leading "#" marks a constant. "#Total" becomes the pseudo column
                            // "#ConstantValue" with "Total" as its editable text. isNew is false,
                            // so no edit session starts.
                            if (dct.ColumnName.StartsWith("#"))
                            {
                                SetDgvElement(row, "#ConstantValue", dct.ColumnName.Substring(1), false);
                            }
                            else
                            {
                                row.Cells[colSelectedDatabaseField.Index].Value = dct.ColumnName;
                                string colNameShort = MekmDr2.ShortName(dct.ColumnName);
                                string displayName = TransReport.Translate(TableName, colNameShort);
                                // The display name is the translated short name, as in the tree,
                                // and the tree node is greyed to show the column is in use.
                                SetDgvElement(row, dct.ColumnName, displayName, true);
                                SetTvKursiv(dct.ColumnName, true);
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Greys a column's tree node and sets it italic, or restores its normal look. Blank names
        /// and "#" names are ignored, so the constant pseudo node stays blue. The node is found by
        /// key anywhere in the tree, and only the first match is changed.
        /// </summary>
        private void SetTvKursiv(string colName, bool kursiv)
        {
            if (string.IsNullOrWhiteSpace(colName))
            {
                return;
            }
            if(colName.StartsWith("#"))
            {
                return;
            }
            TreeNode[] nn = tvNotSelected.Nodes.Find(colName, true);
            if (nn.Length > 0)
            {
                if (kursiv)
                {
                    tvNotSelected.ChangeForeColor(nn[0], SystemColors.GrayText);
                    tvNotSelected.ChangeFont(nn[0], FontKursiv);
                }
                else
                {
                    // A node is restored only when no grid row still uses the column. Callers
                    // therefore change the row first and call this afterwards.
                    if (!IsColumnUsed(colName))
                    {
                        tvNotSelected.ChangeForeColor(nn[0], SystemColors.WindowText);
                        tvNotSelected.ChangeFont(nn[0], tvNotSelected.Font);
                    }
                }
            }
        }

        /// <summary>
        /// Only leaves are visited, since Collect skips group nodes. Nodes keyed with "#" are
        /// skipped, and only nodes whose font is italic are restored.
        /// </summary>
        private void ResetAllTvKursiv()
        {
            foreach (TreeNode n in Collect(tvNotSelected.Nodes))
            {
                if (!n.Name.StartsWith("#"))
                {
                    if (n.NodeFont?.Italic ?? false)
                    {
                        tvNotSelected.ChangeForeColor(n, SystemColors.WindowText);
                        tvNotSelected.ChangeFont(n, tvNotSelected.Font);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from the table's columns and then calls ReadPdf to fill the grid.
        /// Layout is suspended throughout and resumed in the finally block, so a failure part-way
        /// still leaves the control able to lay out.
        /// </summary>
        internal void Init(Image image, DataTable table, ReportConfig ActualReport)
        {
            tableLayoutPanelData.SuspendLayout();
            dgvSelected.BeginInit();
            panelDataArea.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();

            try
            {
                TableName = table.TableName;
                LastGroupAllField = null;

                tvNotSelected.Select();
                tvNotSelected.Focus();

                lblColumnAddRemoveHint.Visible = true;
                tvNotSelected.BackColor = SystemColors.Window;
                tvNotSelected.ForeColor = SystemColors.WindowText;
                tvNotSelected.UseExtendedDisabledColors = false;
                // Resets the tree to a regular font, so the bold and italic variants derived
                // earlier apply only to single nodes.
                tvNotSelected.Font = new Font(tvNotSelected.Font, FontStyle.Regular);
                dgvSelected.DefaultCellStyle.BackColor = SystemColors.Window;
                dgvSelected.DefaultCellStyle.ForeColor = SystemColors.WindowText;

                // These two columns are percent-sized, so 40 and 60 become the tree and grid
                // shares of the width. They replace the 35 and 65 set at design time.
                tableLayoutPanelData.ColumnStyles[0].Width = 40;
                tableLayoutPanelData.ColumnStyles[2].Width = 60;

                tvNotSelected.Nodes.Clear();

                dgvSelected.Rows.Clear();

                int i = 0;
                // The pseudo entries come before the table columns, and LastGroupAllField is still
                // null here, so they sit at the top of the tree.
                AddPseudoNode("#ConstantValue", true);
                AddPseudoNode("ActualDate_DDMMYYYY");
                AddPseudoNode("ActualDate_DDMMYY");
                AddPseudoNode("ActualDate_MMDDYYYY");
                AddPseudoNode("ActualDate_MMDDYY");
                AddPseudoNode("ActualDate_DDMMYYYYHHmm");
                AddPseudoNode("ActualDate_DDMMYYHHmm");
                AddPseudoNode("ActualDate_MMDDYYYYHHmm");
                AddPseudoNode("ActualDate_MMDDYYHHmm");

                foreach (DataColumn column in table.Columns)
                {
                    // GroupAll runs for every column, including the "__" ones that are never
                    // listed, so those can still change the current group.
                    ActualReport.GroupAll(column.ColumnName, ref LastGroupAllField);

                    if (!column.ColumnName.StartsWith("__"))
                    {
                        string colNameShort = MekmDr2.ShortName(column.ColumnName);
                        string displayName = TransReport.Translate(TableName, colNameShort);

                        // Columns whose translated name is empty are left out of the tree.
                        if (displayName != "")
                        {
                            AddNode(new DataElement(displayName, column.ColumnName, colNameShort, "", false), false);
                        }
                    }
                    i++;
                }

                // first not italic
                foreach (TreeNode nn in tvNotSelected.Nodes)
                {
                    if (nn.NodeFont == null || !nn.NodeFont.Italic)
                    {
                        tvNotSelected.Focus();
                        tvNotSelected.SelectSingleNode(nn);
                        break;
                    }
                }
                // The result is not checked here; ReadPdf has already set the enabled state and
                // the messages to match.
                ReadPdf();
            }
            finally
            {
                tableLayoutPanelData.ResumeLayout(false);
                tableLayoutPanelData.PerformLayout();
                dgvSelected.EndInit();
                panelDataArea.ResumeLayout(false);
                panelDataArea.PerformLayout();
                tableLayoutMain.ResumeLayout(false);
                tableLayoutMain.PerformLayout();
                ResumeLayout(false);
                PerformLayout();
            }
        }

        /// <summary>
        /// Compares the hidden column-name cell of every row. The rows are created with empty
        /// strings, so the values are never null.
        /// </summary>
        public bool IsColumnUsed(string colName)
        {
            for (int i = 0; i < dgvSelected.Rows.Count; i++)
            {
                if (dgvSelected.Rows[i].Cells[colSelectedDatabaseField.Index].Value.ToString() == colName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// One entry per grid row, in grid order, including unassigned rows, whose column name is
        /// "". A constant row is saved as "#" plus its text. For example, field "City" with the
        /// constant "Bonn" gives column "#Bonn" and head "City". ReadPdf reverses exactly this
        /// encoding.
        /// </summary>
        public List<DataColumnType> DataColumns
        {
            get
            {
                List<DataColumnType> l = new List<DataColumnType>();
                for (int i=0; i<dgvSelected.Rows.Count; i++)
                {
                    if (dgvSelected.Rows[i].Cells[colSelectedDatabaseField.Index].Value.ToString() == "#ConstantValue")
                    {
                        l.Add(new DataColumnType(TableName, "#" + (string)dgvSelected.Rows[i].Cells[colSelectedDatabaseFieldDisplayName.Index].Value, (string)dgvSelected.Rows[i].Cells[colSelectedPdfField.Index].Value, false));
                    }
                    else
                    { 
                        l.Add(new DataColumnType(TableName, (string)dgvSelected.Rows[i].Cells[colSelectedDatabaseField.Index].Value, (string)dgvSelected.Rows[i].Cells[colSelectedPdfField.Index].Value, false));
                    }
                }
                return l;
            }
        }

        public List<DataPartType> DataParts
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Double-clicking a leaf selects it alone and adds it. On a group node the selection stays
        /// as it is; only a selected leaf is added.
        /// </summary>
        private void tvNotSelected_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count == 0)
            {
                tvNotSelected.SelectSingleNode(e.Node);
            }
            btnAdd_Click(null, null);
        }

        /// <summary>
        /// Yields the nodes with no children, depth first and in display order. It is lazy and
        /// recursive, so group nodes are walked but never returned.
        /// </summary>
        private IEnumerable<TreeNode> Collect(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Nodes.Count == 0)
                {
                    yield return n;
                }
                else
                {
                    foreach (TreeNode i in Collect(n.Nodes))
                    {
                        yield return i;
                    }
                }
            }
        }

        
        /// <summary>
        /// Assigns the single selected tree leaf to a grid row. The target is the one selected row;
        /// failing that, the first row with no assignment; failing that, row 0. Afterwards the
        /// selection moves on, so repeated adds fill the next free rows.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            coveredRowValues = null;
            tvNotSelected.Focus();
            // Works only when exactly one node is selected and it is a leaf; group nodes carry no
            // DataElement.
            if (tvNotSelected.SelNodes.Count == 1 && tvNotSelected.SelectedNode != null)
            {
                TreeNode tn = tvNotSelected.SelectedNode;
                if (tn.Nodes.Count == 0)
                {
                    if (dgvSelected.SelectedRows.Count != 1)
                    {
                        for (int i = 0; i < dgvSelected.RowCount; i++)
                        {
                            if (string.IsNullOrWhiteSpace(dgvSelected.Rows[i].Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString()))
                            {
                                dgvSelected.Rows[i].Selected = true;
                                break;
                            }
                        }
                        if (dgvSelected.SelectedRows.Count != 1)
                        {
                            dgvSelected.Rows[0].Selected = true;
                        }
                    }

                    // The previous column name is read before it is overwritten, so its tree node
                    // can be restored afterwards.
                    string oldColName = dgvSelected.SelectedRows[0].Cells[colSelectedDatabaseField.Index].Value.ToString();
                    DataElement de = tn.Tag as DataElement;
                    // Returns false only for a new constant. SetDgvElement has then opened the
                    // cell for editing, and the selection must stay on that row.
                    bool replaced = SetDgvElement(dgvSelected.SelectedRows[0], de.ColumnName, de.DisplayName, true);
                    // After SetDgvElement, as in btnRemove_Click: the replaced column is un-greyed
                    // only if no remaining row uses it.
                    SetTvKursiv(oldColName, false);
                    SetTvKursiv(de.ColumnName, true);
                    if (replaced)
                    {
                        // First the next unassigned row below the current one is selected, then
                        // the first unassigned row from the top.
                        int sel = dgvSelected.SelectedRows[0].Index;
                        for (int i = sel + 1; i < dgvSelected.RowCount; i++)
                        {
                            if (string.IsNullOrWhiteSpace(dgvSelected.Rows[i].Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString()))
                            {
                                dgvSelected.Rows[i].Selected = true;
                                return;
                            }
                        }
                        for (int i = 0; i < dgvSelected.RowCount; i++)
                        {
                            if (string.IsNullOrWhiteSpace(dgvSelected.Rows[i].Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString()))
                            {
                                dgvSelected.Rows[i].Selected = true;
                                return;
                            }
                        }
                        // Fallback when no unassigned row is left. With 5 rows, sel 0 to 3 move on
                        // to sel+1, and sel 4 goes back to row 0.
                        if (sel + 1 >= dgvSelected.RowCount)
                        {
                            dgvSelected.Rows[0].Selected = true;
                        }
                        else
                        {
                            dgvSelected.Rows[sel + 1].Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking an assigned column name in the grid removes that assignment.
        /// </summary>
        private void dgvSelected_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colSelectedDatabaseFieldDisplayName.Index && e.RowIndex >= 0)
            {
                dgvSelected.ClearSelection();
                dgvSelected.Rows[e.RowIndex].Selected = true;
                btnRemove_Click(null, null);
            }
        }

        /// <summary>
        /// Clears the selected row's assignment. The old column is restored in the tree only after
        /// the row is cleared, so IsColumnUsed no longer counts it.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            coveredRowValues = null;
            if (dgvSelected.SelectedRows.Count == 1)
            {
                string oldColName = dgvSelected.SelectedRows[0].Cells[colSelectedDatabaseField.Index].Value.ToString();
                SetDgvElement(dgvSelected.SelectedRows[0], "", "", false);
                dgvSelected.Focus();
                SetTvKursiv(oldColName, false);
                OnChanged();
            }
        }

        private void EnableParentNode(TreeNode parent)
        {
            if (parent != null)
            {
                foreach (TreeNode nn in parent.Nodes)
                {
                    if (nn.ForeColor == SystemColors.GrayText)
                    {
                        return;
                    }
                }
                tvNotSelected.ChangeForeColor(parent, Color.Empty);
                tvNotSelected.ChangeFont(parent, tvNotSelected.Font);
                EnableParentNode(parent.Parent);
            }
        }

        /// <summary>
        /// Moves the selected row's assignment one row up. The target row's old values are kept in
        /// coveredRowValues, and the row being left gets back what the previous move covered, or is
        /// emptied. The selection follows the assignment.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgvSelected.SelectedRows.Count == 1)
            {
                if (dgvSelected.SelectedRows[0].Index > 0)
                {
                    DataGridViewRow row1 = dgvSelected.SelectedRows[0];
                    int row2Index = row1.Index - 1;
                    string[] row2OldValues = new string[]{ dgvSelected.Rows[row2Index].Cells[colSelectedDatabaseField.Index].Value.ToString(), dgvSelected.Rows[row2Index].Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString() };
                    SetDgvElement(dgvSelected.Rows[row2Index], row1.Cells[colSelectedDatabaseField.Index].Value.ToString(), row1.Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString(), false);
                    if (coveredRowValues != null)
                    {
                        SetDgvElement(row1, coveredRowValues[0], coveredRowValues[1], false);
                    }
                    else
                    {
                        SetDgvElement(row1, "", "", false);
                    }
                    coveredRowValues = row2OldValues;
                    dgvSelected.Rows[row2Index].Selected = true;
                    OnChanged();
                }
            }
            // Focus goes back to the grid even when nothing moved, so the highlight colour and the
            // button states stay in their focused form.
            dgvSelected.Focus();
        }

        /// <summary>
        /// Mirrors btnUp_Click one row down, with the same coveredRowValues chain.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgvSelected.SelectedRows.Count == 1)
            {
                if (dgvSelected.SelectedRows[0].Index < dgvSelected.Rows.Count - 1)
                {
                    DataGridViewRow row1 = dgvSelected.SelectedRows[0];
                    int row2Index = row1.Index + 1;
                    string[] row2OldValues = new string[] { dgvSelected.Rows[row2Index].Cells[colSelectedDatabaseField.Index].Value.ToString(), dgvSelected.Rows[row2Index].Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString() };
                    SetDgvElement(dgvSelected.Rows[row2Index], row1.Cells[colSelectedDatabaseField.Index].Value.ToString(), row1.Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString(), false);
                    if (coveredRowValues != null)
                    {
                        SetDgvElement(row1, coveredRowValues[0], coveredRowValues[1], false);
                    }
                    else
                    {
                        SetDgvElement(row1, "", "", false);
                    }
                    coveredRowValues = row2OldValues;
                    dgvSelected.Rows[row2Index].Selected = true;
                    OnChanged();
                }
            }
            dgvSelected.Focus();
        }

        private void tvNotSelected_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The null-conditional comparison is false when no node is selected, so the button
            // stays disabled then. Group nodes also disable it.
            btnAdd.Enabled = (tvNotSelected.Focused || btnAdd.Focused) && tvNotSelected.SelectedNode?.Nodes?.Count == 0;
        }

        private void tvNotSelected_EnableBtnAdd(object sender, EventArgs e)
        {
            btnAdd.Enabled = (tvNotSelected.Focused || btnAdd.Focused) && tvNotSelected.SelectedNode?.Nodes?.Count == 0;
        }

        private void tvNotSelected_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// With focus in the grid or one of its buttons, the selection uses the highlight colour.
        /// Remove, Up and Down then need exactly one assigned row; Up also needs it not to be
        /// first, and Down not to be last. Otherwise the selection turns grey and all three buttons
        /// are disabled.
        /// </summary>
        private void dgvSelected_EnableButtons(object sender, EventArgs e)
        {
            if (dgvSelected.Focused || btnRemove.Focused || btnUp.Focused || btnDown.Focused)
            {
                dgvSelected.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                bool enable = dgvSelected.SelectedRows.Count == 1 && !string.IsNullOrWhiteSpace(dgvSelected.SelectedRows[0].Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString());
                btnRemove.Enabled = enable;
                btnUp.Enabled = enable && dgvSelected.SelectedRows[0].Index > 0;
                btnDown.Enabled = enable && dgvSelected.SelectedRows[0].Index < dgvSelected.Rows.Count - 1;
            }
            else
            {
                dgvSelected.DefaultCellStyle.SelectionBackColor = SystemColors.ControlDark;
                btnRemove.Enabled = false;
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
        }

        private void dgvSelected_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void dgvSelected_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// Draws nodes in OwnerDrawText mode, taking colour and font from the node and falling back
        /// to the tree's. Zero-height bounds are skipped. For leaves the fill and the text start 16
        /// px left of the bounds: a leaf at X=40 is filled from X=24. Group text starts 1 px left
        /// and gets 10 px of extra width.
        /// </summary>
        private void tvNotSelected_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Bounds.Height == 0)
            {
                return;
            }
            Color back = e.Node.BackColor.IsEmpty ? ((TreeView)sender).BackColor : e.Node.BackColor;
            Color fore = e.Node.ForeColor.IsEmpty ? ((TreeView)sender).ForeColor : e.Node.ForeColor;
            Font font = e.Node.NodeFont != null ? e.Node.NodeFont : ((TreeView)sender).Font;
            if (e.Node.Nodes.Count == 0)

            {
                using (SolidBrush b = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(b, new Rectangle(e.Node.Bounds.X - 16, e.Bounds.Y, e.Bounds.Width + 16, e.Bounds.Height));
                }
                Rectangle rect = new Rectangle(e.Bounds.X - 16, e.Bounds.Y, e.Bounds.Width + 18, e.Node.Bounds.Height);
                using (SolidBrush b = new SolidBrush(fore))
                {
                    e.Graphics.DrawString(e.Node.Text, font, b, rect);
                }
            }
            else
            {
                using (SolidBrush b = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(b, e.Node.Bounds);
                }
                Rectangle rect = new Rectangle(e.Bounds.X - 1, e.Bounds.Y, e.Bounds.Width + 10, e.Node.Bounds.Height);
                using (SolidBrush b = new SolidBrush(fore))
                {
                    e.Graphics.DrawString(e.Node.Text, font, b, rect);
                }
            }
        }

        /// <summary>
        /// The rectangle is centred on the press point. For a drag size of 4 by 4 it spans x-2 to
        /// x+2.
        /// </summary>
        private void tvNotSelected_MouseDown(object sender, MouseEventArgs e)
        {
            Size dragSize = SystemInformation.DragSize;
            tvNotSelectedMouseDownRec = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
        }

        /// <summary>
        /// A click that did not move beyond the drag rectangle and lands on a group label toggles
        /// that group; leaves are left alone.
        /// </summary>
        private void tvNotSelected_MouseUp(object sender, MouseEventArgs e)
        {
            if (tvNotSelectedMouseDownRec != Rectangle.Empty && tvNotSelectedMouseDownRec.Contains(e.X, e.Y))
            {
                TreeViewHitTestInfo info = tvNotSelected.HitTest(e.X, e.Y);
                if (info.Location == TreeViewHitTestLocations.Label)
                {
                    TreeNode node = info.Node;
                    if (node.Nodes.Count > 0)
                    {
                        if (node.IsExpanded)
                        {
                            node.Collapse();
                        }
                        else
                        {
                            node.Expand();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Over the panel background between the lists, the drag keeps the Move effect but shows
        /// the disallow cursor.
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
        /// A grid drag starts only once the left button has moved the pointer out of
        /// dragBoxFromMouseDown. That box is set only together with DragDataElement, so the element
        /// is present. The cursor image comes from a one-node copy in tvDummy. DoDragDrop returns
        /// only when the drag ends.
        /// </summary>
        private void dgvSelected_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    DragSource = dgvSelected;
                    tvDummy.Nodes.Clear();
                    tvDummy.ClearSelNodes();
                    tvDummy.Nodes.Add(DragDataElement.ColumnName, DragDataElement.DisplayName + "  ").Tag = DragDataElement;
                    tvDummy.SelectAllNodes();
                    dragBitmapCursor = tvDummy.CreateDragCursor(tvDummy.SelNodes.Values);
                    dgvSelected.DoDragDrop(DragDataElement, DragDropEffects.Move);
                }
            }
            else
            {
                // With no button held, a custom cursor left over from a drag over the grid is
                // reset once.
                if (dgvSelectedDropCursor)
                {
                    dgvSelectedDropCursor = false;
                    dgvSelected.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Any press ends the Alt-move chain and cancels a pending drag. Only presses on a row, at
        /// or right of the display column, go further: the PDF name and type columns and the
        /// headers return early. The clicked row is selected, and a drag element is prepared from
        /// its cells.
        /// </summary>
        private void dgvSelected_MouseDown(object sender, MouseEventArgs e)
        {
            coveredRowValues = null;
            dragBoxFromMouseDown = Rectangle.Empty;
            DataGridView.HitTestInfo hit = dgvSelected.HitTest(e.X, e.Y);
            int rowIndex = hit.RowIndex;
            if (rowIndex < 0 || hit.ColumnIndex < colSelectedDatabaseFieldDisplayName.Index)
            {
                return;
            }
            Size dragSize = SystemInformation.DragSize;
            if (hit.ColumnIndex == colSelectedDatabaseFieldDisplayName.Index)
            {
                try
                {
                    if (!dgvSelected.Rows[rowIndex].Selected)
                    {
                        dgvSelected.ClearSelection();
                        dgvSelected.Rows[rowIndex].Selected = true;
                    }
                }
                catch
                { }
                if (dgvSelected.SelectedRows.Count != 1)
                {
                    dragBoxFromMouseDown = Rectangle.Empty;
                    return;
                }
                DragDataGridViewRow = dgvSelected.SelectedRows[0];
                string colName = DragDataGridViewRow.Cells[colSelectedDatabaseField.Index].Value.ToString();
                string colNameShort = MekmDr2.ShortName(colName);
                DragDataElement = new DataElement(DragDataGridViewRow.Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString(), colName, colNameShort, DragDataGridViewRow.Cells[colSelectedPdfField.Index].Value.ToString(), false);
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
        }

        /// <summary>
        /// Turns off the system drag cursors, so the bitmap cursors set in the DragOver handlers
        /// are shown.
        /// </summary>
        private void dgvSelected_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
        }

        /// <summary>
        /// A drop is allowed only on the display column of a row other than the source row. Tree
        /// drags have no source row, so every display cell accepts them. The target cell is tinted,
        /// and the tint is changed only when the target cell changes. An empty grid returns at
        /// once.
        /// </summary>
        private void dgvSelected_DragOver(object sender, DragEventArgs e)
        {
            if (dgvSelected.FirstDisplayedCell == null)
            {
                return;
            }
            DataGridViewCell markCell = null;
            // DragEventArgs gives screen coordinates, which must be converted before the hit test.
            Point cp = dgvSelected.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hit = dgvSelected.HitTest(cp.X, cp.Y);
            if (hit.ColumnIndex == colSelectedDatabaseFieldDisplayName.Index && hit.RowIndex >= 0)
            {
                DataGridViewRow r = dgvSelected.Rows[hit.RowIndex];
                if (DragDataGridViewRow == null || DragDataGridViewRow != r)
                {
                    e.Effect = DragDropEffects.Move;
                    if (dragBitmapCursor != null)
                    {
                        Cursor.Current = dragBitmapCursor.DefaultCursor;
                        dgvSelectedDropCursor = true;
                    }
                    markCell = r.Cells[hit.ColumnIndex];
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    if (dragBitmapCursor != null)
                    {
                        Cursor.Current = dragBitmapCursor.DisallowCursor;
                        dgvSelectedDropCursor = true;
                    }
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
                if (dragBitmapCursor != null)
                {
                    Cursor.Current = dragBitmapCursor.DisallowCursor;
                    dgvSelectedDropCursor = true;
                }
            }

            if (LastMarkedCell != markCell)
            {
                RemoveLastMark();
                if (markCell != null)
                {
                    markCell.Style.BackColor = Color.LightGoldenrodYellow;
                }
                LastMarkedCell = markCell;
            }
        }

        /// <summary>
        /// Setting Style to null drops everything set on the cell itself, so the cell falls back to
        /// the column and grid defaults.
        /// </summary>
        private void RemoveLastMark()
        {
            if (LastMarkedCell != null)
            {
                LastMarkedCell.Style = null;
            }
            LastMarkedCell = null;
        }

        /// <summary>
        /// A click outside the rows or left of the display column clears the selection, which
        /// through SelectionChanged also disables the row buttons.
        /// </summary>
        private void dgvSelected_MouseUp(object sender, MouseEventArgs e)
        {
            RemoveLastMark();
            DataGridView.HitTestInfo hit = dgvSelected.HitTest(e.X, e.Y);
            if (hit.RowIndex < 0 || hit.ColumnIndex < colSelectedDatabaseFieldDisplayName.Index)
            {
                dgvSelected.ClearSelection();
            }
        }

        private void dgvSelected_DragLeave(object sender, EventArgs e)
        {
            RemoveLastMark();
        }

        private bool SetDgvElement(DataGridViewRow row, string colName, string displayName, bool isNew = false)
        {
            // Clearing an assignment also clears any red mismatch mark on the PDF field name.
            if (string.IsNullOrWhiteSpace(colName))
            {
                row.Cells[colSelectedPdfField.Index].Style = null;
            }
            else
            {
                string shortColName = MekmDr2.ShortName(colName).ToLowerInvariant();
                switch(row.Cells[colSelectedPdfFieldType.Index].Value.ToString())
                {
                    case "B":
                        if (ActualReport.ActualReportData.DummyTable.Columns[colName]?.DataType == typeof(bool))
                        {
                            row.Cells[colSelectedPdfField.Index].Style = null;
                        }
                        else
                        {
                            // Reading Style creates a cell-level style on demand, so only this
                            // cell turns red.
                            row.Cells[colSelectedPdfField.Index].Style.ForeColor = Color.Red;
                            row.Cells[colSelectedPdfField.Index].Style.SelectionForeColor = Color.Red;
                        }
                        break;
                    case "I":
                        if(shortColName.EndsWith("icon") || shortColName.EndsWith("iconx"))
                        {
                            row.Cells[colSelectedPdfField.Index].Style = null;
                        }
                        else
                        {
                            row.Cells[colSelectedPdfField.Index].Style.ForeColor = Color.Red;
                            row.Cells[colSelectedPdfField.Index].Style.SelectionForeColor = Color.Red;
                        }
                        break;
                    default:
                        row.Cells[colSelectedPdfField.Index].Style = null;
                        break;
                }
            }
            row.Cells[colSelectedDatabaseField.Index].Value = colName;
            DataGridViewCell cell = row.Cells[colSelectedDatabaseFieldDisplayName.Index];
            if (colName == "#ConstantValue")
            {
                cell.Style.ForeColor = Color.Blue;
                cell.Style.Font = FontBold;
                // For a new constant, focus and the current cell must be set before BeginEdit, or
                // the editor would open on another cell.
                if (isNew)
                {
                    dgvSelected.Focus();
                    cell.Value = "";
                    cell.ReadOnly = false;
                    dgvSelected.CurrentCell = cell;
                    dgvSelected.BeginEdit(true);
                    return false;
                }
                cell.Value = displayName;
                cell.ReadOnly = false;
                return true;
            }
            // Any other column gives a read-only cell, so only constant text can be typed in.
            cell.Style = null;
            cell.Value = displayName;
            cell.ReadOnly = true;
            return true;
        }

        /// <summary>
        /// Grid to grid, the assignment moves: the source row is emptied and the target row is
        /// overwritten. Tree to grid, the leaf is assigned to the target row and the tree marks are
        /// updated, old column first. A new constant starts editing here as well. Whatever the
        /// outcome, the drag state is cleared at the end.
        /// </summary>
        private void dgvSelected_DragDrop(object sender, DragEventArgs e)
        {
            coveredRowValues = null;
            RemoveLastMark();
            Point cp = dgvSelected.PointToClient(new Point(e.X, e.Y));
            // The row index is -1 when the drop point is outside every row, and row1 then stays
            // null.
            int i = dgvSelected.HitTest(cp.X, cp.Y).RowIndex;
            DataGridViewRow row1 = null;
            try
            {
                if (i >= 0)
                {
                    row1 = dgvSelected.Rows[i];
                }
            }
            catch
            { }
            if (e.Effect == DragDropEffects.Move)
            {
                if (DragSource == dgvSelected && DragDataGridViewRow != null && DragDataGridViewRow != row1)
                {
                    string colNameOld = DragDataGridViewRow.Cells[colSelectedDatabaseField.Index].Value.ToString();
                    string displayNameOld = DragDataGridViewRow.Cells[colSelectedDatabaseFieldDisplayName.Index].Value.ToString();
                    SetDgvElement(DragDataGridViewRow, "", "");
                    SetDgvElement(row1, colNameOld, displayNameOld);
                    dgvSelected.ClearSelection();
                    row1.Selected = true;
                    DragDataGridViewRow = null;
                    DragDataElement = null;
                    OnChanged();
                }
                else if (DragSource == tvNotSelected && DragDataElement != null)
                {
                    string oldColName = row1.Cells[colSelectedDatabaseField.Index].Value.ToString();
                    SetDgvElement(row1, DragDataElement.ColumnName, DragDataElement.DisplayName, true);
                    row1.Selected = true;
                    OnChanged();
                    SetTvKursiv(oldColName, false);
                    SetTvKursiv(DragDataElement.ColumnName, true);
                }
            }
            DragDataGridViewRow = null;
            DragDataElement = null;
        }

        /// <summary>
        /// Only leaves can be dragged; for group nodes the drag is cancelled and the drag state
        /// cleared.
        /// </summary>
        private void tvNotSelected_DragStart(object sender, DragStartExEventArgs e)
        {
            DragSource = tvNotSelected;
            if (e.Node != null && e.Node.Nodes.Count == 0)
            {
                DragDataGridViewRow = null;
                DragDataElement = e.Node.Tag as DataElement;
            }
            else
            {
                DragDataGridViewRow = null;
                DragDataElement = null;
                e.Cancel = true;
            }
        }

        private void tvNotSelected_MayDrop(object sender, RWDragMayDropEventArgs e)
        {
            // The tree accepts only drops that began in the grid.
            e.MayDrop = DragSource != tvNotSelected;
        }

        private void tvNotSelected_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Keeps the tree's own drag cursor, so the grid and panel handlers can switch between
            // its allowed and disallowed forms.
            dragBitmapCursor = tvNotSelected.DragBitmapCursor;
        }

        /// <summary>
        /// Dragging a grid row over the tree shows the allowed cursor; dragging the tree onto
        /// itself shows no effect.
        /// </summary>
        private void tvNotSelected_DragOver_1(object sender, DragEventArgs e)
        {
            if (DragSource == tvNotSelected)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
                if (dragBitmapCursor != null)
                {
                    Cursor.Current = dragBitmapCursor.DefaultCursor;
                    tvNotSelected.Cursor = dragBitmapCursor.DefaultCursor;
                }
            }
        }

        /// <summary>
        /// Dropping a grid row onto the tree removes its assignment, like btnRemove_Click. The tree
        /// node is restored after the row is cleared.
        /// </summary>
        private void tvNotSelected_DragDrop(object sender, DragEventArgs e)
        {
            if (DragSource == dgvSelected && DragDataGridViewRow != null)
            {
                string colName = DragDataGridViewRow.Cells[colSelectedDatabaseField.Index].Value.ToString();
                SetDgvElement(DragDataGridViewRow, "", "");
                DragDataGridViewRow = null;
                DragDataElement = null;
                OnChanged();
                SetTvKursiv(colName, false);
            }
        }

        private void dgvSelected_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the chosen file as the template and reads it. If that fails, the template is set
        /// back to null and read again, which shows the load prompt. Changed is raised whenever a
        /// file was chosen. ReadPdf restores assignments from ActualReport.DataColumns by PDF field
        /// name.
        /// </summary>
        private void btnChangePdf_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.Title = Translate("SelectPdf", "Bitte Wählen Sie ein Pdf-Formular als Vorlage für diesen Bericht aus");
                d.Filter = "*.pdf|*.pdf";
                d.DefaultExt = ".pdf";
                d.FilterIndex = 0;
                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    ActualReport.PdfFormTemplate = File.ReadAllBytes(d.FileName);
                    if (!ReadPdf())
                    {
                        ActualReport.PdfFormTemplate = null;
                        ReadPdf();
                    }
                    OnChanged();
                }
            }
        }


        private void cmbPdfFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored as is; its meaning follows the item order set in the
            // constructor.
            ActualReport.PdfFormMode = cmbPdfFields.SelectedIndex;
            OnChanged();
        }

        /// <summary>
        /// Alternates the red and plain arrow on each timer tick, every 500 ms, while no template
        /// is loaded.
        /// </summary>
        private bool blink = true;

        private void tmrBlink_Tick(object sender, EventArgs e)
        {
            picArrow.Image = blink ? global::SolleFen.Properties.Resources.ArrowLeft16Red : global::SolleFen.Properties.Resources.ArrowLeft16;
            blink = !blink;
        }

        /// <summary>
        /// Only constant cells can be edited, since every other display cell is read-only. Leaving
        /// one blank also clears its hidden column name, so the row counts as unassigned and
        /// DataColumns saves "" for it.
        /// </summary>
        private void dgvSelected_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == colSelectedDatabaseFieldDisplayName.Index)
                {
                    DataGridViewCell c = dgvSelected.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (string.IsNullOrWhiteSpace(c?.Value?.ToString() ?? ""))
                    {
                        c.Value = "";
                        dgvSelected.Rows[e.RowIndex].Cells[colSelectedDatabaseField.Index].Value = "";
                    }
                }
            }
        }
    }
}
