using System.Drawing;
using ValbeVanSoftwareDesign.RwForms;
using MEKM3;

namespace SolleFen
  {
  partial class ctrlSelectLayout
    {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing ) {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose( disposing );
      }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.groupDataFont = new RwGroupBox();
      this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
      this.lblLinePitch = new System.Windows.Forms.Label();
      this.numLinePitch = new System.Windows.Forms.NumericUpDown();
      this.lblDataFontExampleText = new System.Windows.Forms.Label();
      this.lblDataHeadFontExampleText = new System.Windows.Forms.Label();
      this.lblDataFontHint = new System.Windows.Forms.Label();
      this.btnDataFont = new System.Windows.Forms.Button();
      this.btnDataHeadFont = new System.Windows.Forms.Button();
      this.chkGrowImageWithLinePitch = new System.Windows.Forms.CheckBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.groupHeadFont = new RwGroupBox();
      this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
      this.btnHeadFont = new System.Windows.Forms.Button();
      this.chkAutoShrinkHeadLine = new System.Windows.Forms.CheckBox();
      this.lblHeadline = new System.Windows.Forms.Label();
      this.groupFootFont = new RwGroupBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.btnFootFont = new System.Windows.Forms.Button();
      this.chkAutoShrinkFootLine = new System.Windows.Forms.CheckBox();
      this.lblFootline = new System.Windows.Forms.Label();
      this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
      this.groupGroupHeaderFont = new RwGroupBox();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.lblGroupHeaderAdditionalLines = new System.Windows.Forms.Label();
      this.lblGroupHeaderFirstLine = new System.Windows.Forms.Label();
      this.lblGroupFontHint = new System.Windows.Forms.Label();
      this.btnGroupHeaderFirstLineFont = new System.Windows.Forms.Button();
      this.btnGroupHeaderAdditionalLinesFont = new System.Windows.Forms.Button();
      this.btnGroupHeaderFirstLineColor = new System.Windows.Forms.Button();
      this.btnGroupHeaderAdditionalLinesColor = new System.Windows.Forms.Button();
      this.groupOrientation = new RwGroupBox();
      this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
      this.optOrderPortrait = new MEKM3.ctrlPictureRadioButton();
      this.optOrderLandscape = new MEKM3.ctrlPictureRadioButton();
      this.lblPaperOrientationPortrait = new System.Windows.Forms.Label();
      this.lblPaperOrientationLandscape = new System.Windows.Forms.Label();
      this.groupMargin = new RwGroupBox();
      this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
      this.picReportMargin = new System.Windows.Forms.PictureBox();
      this.numMarginTop = new System.Windows.Forms.NumericUpDown();
      this.numMarginLeft = new System.Windows.Forms.NumericUpDown();
      this.numMarginBottom = new System.Windows.Forms.NumericUpDown();
      this.numMarginRight = new System.Windows.Forms.NumericUpDown();
      this.groupNotes = new RwGroupBox();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.lblNotesFontExampleText = new System.Windows.Forms.Label();
      this.btnNotesFont = new System.Windows.Forms.Button();
      this.chkAutoShrinkNotes = new System.Windows.Forms.CheckBox();
      this.optNotesWarp = new System.Windows.Forms.RadioButton();
      this.optNotesShrink = new System.Windows.Forms.RadioButton();
      this.groupDataFont.SuspendLayout();
      this.tableLayoutPanel6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numLinePitch)).BeginInit();
      this.groupHeadFont.SuspendLayout();
      this.tableLayoutPanel11.SuspendLayout();
      this.groupFootFont.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutMain.SuspendLayout();
      this.groupGroupHeaderFont.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.groupOrientation.SuspendLayout();
      this.tableLayoutPanel5.SuspendLayout();
      this.groupMargin.SuspendLayout();
      this.tableLayoutPanel7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picReportMargin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMarginTop)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMarginLeft)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMarginBottom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMarginRight)).BeginInit();
      this.groupNotes.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupDataFont
      // 
      this.groupDataFont.AutoSize = true;
      this.groupDataFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupDataFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.groupDataFont.BorderColor = System.Drawing.Color.Empty;
      this.groupDataFont.BorderVisible = false;
      this.groupDataFont.BorderWidth = 1F;
      this.tableLayoutMain.SetColumnSpan(this.groupDataFont, 2);
      this.groupDataFont.Controls.Add(this.tableLayoutPanel6);
      this.groupDataFont.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupDataFont.HeadlineFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupDataFont.Location = new System.Drawing.Point(3, 265);
      this.groupDataFont.Name = "groupDataFont";
      this.groupDataFont.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.tableLayoutMain.SetRowSpan(this.groupDataFont, 2);
      this.groupDataFont.Size = new System.Drawing.Size(433, 104);
      this.groupDataFont.TabIndex = 0;
      this.groupDataFont.TabStop = false;
      this.groupDataFont.Text = "Datenbereich:";
      // 
      // tableLayoutPanel6
      // 
      this.tableLayoutPanel6.AutoSize = true;
      this.tableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel6.ColumnCount = 4;
      this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.Controls.Add(this.lblLinePitch, 0, 4);
      this.tableLayoutPanel6.Controls.Add(this.numLinePitch, 1, 4);
      this.tableLayoutPanel6.Controls.Add(this.lblDataFontExampleText, 0, 2);
      this.tableLayoutPanel6.Controls.Add(this.lblDataHeadFontExampleText, 0, 0);
      this.tableLayoutPanel6.Controls.Add(this.lblDataFontHint, 0, 3);
      this.tableLayoutPanel6.Controls.Add(this.btnDataFont, 3, 2);
      this.tableLayoutPanel6.Controls.Add(this.btnDataHeadFont, 3, 0);
      this.tableLayoutPanel6.Controls.Add(this.chkGrowImageWithLinePitch, 2, 4);
      this.tableLayoutPanel6.Controls.Add(this.panel1, 0, 1);
      this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 19);
      this.tableLayoutPanel6.Name = "tableLayoutPanel6";
      this.tableLayoutPanel6.RowCount = 5;
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.Size = new System.Drawing.Size(427, 82);
      this.tableLayoutPanel6.TabIndex = 0;
      // 
      // lblLinePitch
      // 
      this.lblLinePitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblLinePitch.AutoSize = true;
      this.lblLinePitch.Location = new System.Drawing.Point(3, 65);
      this.lblLinePitch.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this.lblLinePitch.Name = "lblLinePitch";
      this.lblLinePitch.Size = new System.Drawing.Size(77, 13);
      this.lblLinePitch.TabIndex = 5;
      this.lblLinePitch.Text = "Zeilenabstand:";
      // 
      // numLinePitch
      // 
      this.numLinePitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.numLinePitch.AutoSize = true;
      this.numLinePitch.DecimalPlaces = 1;
      this.numLinePitch.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numLinePitch.Location = new System.Drawing.Point(86, 62);
      this.numLinePitch.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this.numLinePitch.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.numLinePitch.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      this.numLinePitch.Name = "numLinePitch";
      this.numLinePitch.Size = new System.Drawing.Size(38, 20);
      this.numLinePitch.TabIndex = 6;
      this.numLinePitch.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.numLinePitch.ValueChanged += new System.EventHandler(this.numLinePitch_ValueChanged);
      // 
      // lblDataFontExampleText
      // 
      this.lblDataFontExampleText.AutoSize = true;
      this.tableLayoutPanel6.SetColumnSpan(this.lblDataFontExampleText, 3);
      this.lblDataFontExampleText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDataFontExampleText.Location = new System.Drawing.Point(3, 24);
      this.lblDataFontExampleText.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.lblDataFontExampleText.Name = "lblDataFontExampleText";
      this.lblDataFontExampleText.Size = new System.Drawing.Size(379, 23);
      this.lblDataFontExampleText.TabIndex = 7;
      this.lblDataFontExampleText.Text = "Beispieltext für Datenzeilen";
      this.lblDataFontExampleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDataHeadFontExampleText
      // 
      this.lblDataHeadFontExampleText.AutoSize = true;
      this.tableLayoutPanel6.SetColumnSpan(this.lblDataHeadFontExampleText, 3);
      this.lblDataHeadFontExampleText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDataHeadFontExampleText.Location = new System.Drawing.Point(3, 0);
      this.lblDataHeadFontExampleText.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.lblDataHeadFontExampleText.Name = "lblDataHeadFontExampleText";
      this.lblDataHeadFontExampleText.Size = new System.Drawing.Size(379, 23);
      this.lblDataHeadFontExampleText.TabIndex = 8;
      this.lblDataHeadFontExampleText.Text = "Beispieltext für Datenbeschriftung";
      this.lblDataHeadFontExampleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDataFontHint
      // 
      this.lblDataFontHint.AutoSize = true;
      this.tableLayoutPanel6.SetColumnSpan(this.lblDataFontHint, 4);
      this.lblDataFontHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDataFontHint.Location = new System.Drawing.Point(3, 47);
      this.lblDataFontHint.Name = "lblDataFontHint";
      this.lblDataFontHint.Size = new System.Drawing.Size(215, 12);
      this.lblDataFontHint.TabIndex = 9;
      this.lblDataFontHint.Text = "(Die Schriftgröße wird ggf. automatisch verkleinert)";
      // 
      // btnDataFont
      // 
      this.btnDataFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDataFont.AutoSize = true;
      this.btnDataFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnDataFont.Location = new System.Drawing.Point(382, 24);
      this.btnDataFont.Margin = new System.Windows.Forms.Padding(0);
      this.btnDataFont.Name = "btnDataFont";
      this.btnDataFont.Size = new System.Drawing.Size(45, 23);
      this.btnDataFont.TabIndex = 1;
      this.btnDataFont.Text = "~Font";
      this.btnDataFont.UseVisualStyleBackColor = true;
      this.btnDataFont.Click += new System.EventHandler(this.btnDataFont_Click);
      // 
      // btnDataHeadFont
      // 
      this.btnDataHeadFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDataHeadFont.AutoSize = true;
      this.btnDataHeadFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnDataHeadFont.Location = new System.Drawing.Point(382, 0);
      this.btnDataHeadFont.Margin = new System.Windows.Forms.Padding(0);
      this.btnDataHeadFont.Name = "btnDataHeadFont";
      this.btnDataHeadFont.Size = new System.Drawing.Size(45, 23);
      this.btnDataHeadFont.TabIndex = 12;
      this.btnDataHeadFont.Text = "~Font";
      this.btnDataHeadFont.UseVisualStyleBackColor = true;
      this.btnDataHeadFont.Click += new System.EventHandler(this.btnDataHeadFont_Click);
      // 
      // chkGrowImageWithLinePitch
      // 
      this.chkGrowImageWithLinePitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.chkGrowImageWithLinePitch.AutoSize = true;
      this.tableLayoutPanel6.SetColumnSpan(this.chkGrowImageWithLinePitch, 2);
      this.chkGrowImageWithLinePitch.Enabled = false;
      this.chkGrowImageWithLinePitch.Location = new System.Drawing.Point(142, 63);
      this.chkGrowImageWithLinePitch.Margin = new System.Windows.Forms.Padding(15, 3, 3, 0);
      this.chkGrowImageWithLinePitch.Name = "chkGrowImageWithLinePitch";
      this.chkGrowImageWithLinePitch.Size = new System.Drawing.Size(228, 17);
      this.chkGrowImageWithLinePitch.TabIndex = 11;
      this.chkGrowImageWithLinePitch.Text = "Bilder über Zeilengrenze hinaus vergrößern";
      this.chkGrowImageWithLinePitch.UseVisualStyleBackColor = true;
      this.chkGrowImageWithLinePitch.CheckedChanged += new System.EventHandler(this.chkGrowImageWithLinePitch_CheckedChanged);
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.BackColor = System.Drawing.Color.Black;
      this.tableLayoutPanel6.SetColumnSpan(this.panel1, 3);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 23);
      this.panel1.Margin = new System.Windows.Forms.Padding(0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(382, 1);
      this.panel1.TabIndex = 13;
      // 
      // groupHeadFont
      // 
      this.groupHeadFont.AutoSize = true;
      this.groupHeadFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupHeadFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.groupHeadFont.BorderColor = System.Drawing.Color.Empty;
      this.groupHeadFont.BorderVisible = false;
      this.groupHeadFont.BorderWidth = 1F;
      this.tableLayoutMain.SetColumnSpan(this.groupHeadFont, 2);
      this.groupHeadFont.Controls.Add(this.tableLayoutPanel11);
      this.groupHeadFont.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupHeadFont.HeadlineFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupHeadFont.Location = new System.Drawing.Point(3, 108);
      this.groupHeadFont.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.groupHeadFont.Name = "groupHeadFont";
      this.groupHeadFont.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.groupHeadFont.Size = new System.Drawing.Size(433, 62);
      this.groupHeadFont.TabIndex = 3;
      this.groupHeadFont.TabStop = false;
      this.groupHeadFont.Text = "Kopfzeile:";
      // 
      // tableLayoutPanel11
      // 
      this.tableLayoutPanel11.AutoSize = true;
      this.tableLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel11.ColumnCount = 2;
      this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel11.Controls.Add(this.btnHeadFont, 1, 0);
      this.tableLayoutPanel11.Controls.Add(this.chkAutoShrinkHeadLine, 0, 1);
      this.tableLayoutPanel11.Controls.Add(this.lblHeadline, 0, 0);
      this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 19);
      this.tableLayoutPanel11.Name = "tableLayoutPanel11";
      this.tableLayoutPanel11.RowCount = 2;
      this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel11.Size = new System.Drawing.Size(427, 40);
      this.tableLayoutPanel11.TabIndex = 0;
      // 
      // btnHeadFont
      // 
      this.btnHeadFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnHeadFont.AutoSize = true;
      this.btnHeadFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnHeadFont.Location = new System.Drawing.Point(382, 0);
      this.btnHeadFont.Margin = new System.Windows.Forms.Padding(0);
      this.btnHeadFont.Name = "btnHeadFont";
      this.btnHeadFont.Size = new System.Drawing.Size(45, 23);
      this.btnHeadFont.TabIndex = 4;
      this.btnHeadFont.Text = "~Font";
      this.btnHeadFont.UseVisualStyleBackColor = true;
      this.btnHeadFont.Click += new System.EventHandler(this.btnHeadFont_Click);
      // 
      // chkAutoShrinkHeadLine
      // 
      this.chkAutoShrinkHeadLine.AutoSize = true;
      this.tableLayoutPanel11.SetColumnSpan(this.chkAutoShrinkHeadLine, 2);
      this.chkAutoShrinkHeadLine.Location = new System.Drawing.Point(3, 23);
      this.chkAutoShrinkHeadLine.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.chkAutoShrinkHeadLine.Name = "chkAutoShrinkHeadLine";
      this.chkAutoShrinkHeadLine.Size = new System.Drawing.Size(421, 17);
      this.chkAutoShrinkHeadLine.TabIndex = 6;
      this.chkAutoShrinkHeadLine.Text = "Schriftgröße zusammen mit Datenbereich verkleinern (Größenverhältnis beibehalten)" +
    "";
      this.chkAutoShrinkHeadLine.UseVisualStyleBackColor = true;
      this.chkAutoShrinkHeadLine.CheckedChanged += new System.EventHandler(this.chkAutoShrinkHeadLine_CheckedChanged);
      // 
      // lblHeadline
      // 
      this.lblHeadline.AutoSize = true;
      this.lblHeadline.BackColor = System.Drawing.Color.Silver;
      this.lblHeadline.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeadline.Location = new System.Drawing.Point(3, 0);
      this.lblHeadline.Name = "lblHeadline";
      this.lblHeadline.Size = new System.Drawing.Size(376, 23);
      this.lblHeadline.TabIndex = 7;
      this.lblHeadline.Text = "Beispieltext für Kopfzeile";
      this.lblHeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // groupFootFont
      // 
      this.groupFootFont.AutoSize = true;
      this.groupFootFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupFootFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.groupFootFont.BorderColor = System.Drawing.Color.Empty;
      this.groupFootFont.BorderVisible = false;
      this.groupFootFont.BorderWidth = 1F;
      this.tableLayoutMain.SetColumnSpan(this.groupFootFont, 2);
      this.groupFootFont.Controls.Add(this.tableLayoutPanel1);
      this.groupFootFont.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupFootFont.HeadlineFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupFootFont.Location = new System.Drawing.Point(3, 486);
      this.groupFootFont.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
      this.groupFootFont.Name = "groupFootFont";
      this.groupFootFont.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.groupFootFont.Size = new System.Drawing.Size(433, 62);
      this.groupFootFont.TabIndex = 4;
      this.groupFootFont.TabStop = false;
      this.groupFootFont.Text = "Fußzeile:";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.Controls.Add(this.btnFootFont, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.chkAutoShrinkFootLine, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblFootline, 0, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 19);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(427, 40);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // btnFootFont
      // 
      this.btnFootFont.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnFootFont.AutoSize = true;
      this.btnFootFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnFootFont.Location = new System.Drawing.Point(382, 0);
      this.btnFootFont.Margin = new System.Windows.Forms.Padding(0);
      this.btnFootFont.Name = "btnFootFont";
      this.btnFootFont.Size = new System.Drawing.Size(45, 23);
      this.btnFootFont.TabIndex = 4;
      this.btnFootFont.Text = "~Font";
      this.btnFootFont.UseVisualStyleBackColor = true;
      this.btnFootFont.Click += new System.EventHandler(this.btnFootFont_Click);
      // 
      // chkAutoShrinkFootLine
      // 
      this.chkAutoShrinkFootLine.AutoSize = true;
      this.tableLayoutPanel1.SetColumnSpan(this.chkAutoShrinkFootLine, 2);
      this.chkAutoShrinkFootLine.Location = new System.Drawing.Point(3, 23);
      this.chkAutoShrinkFootLine.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.chkAutoShrinkFootLine.Name = "chkAutoShrinkFootLine";
      this.chkAutoShrinkFootLine.Size = new System.Drawing.Size(189, 17);
      this.chkAutoShrinkFootLine.TabIndex = 6;
      this.chkAutoShrinkFootLine.Text = "~Schriftgröße ggf. mit verkleinern~";
      this.chkAutoShrinkFootLine.UseVisualStyleBackColor = true;
      this.chkAutoShrinkFootLine.CheckedChanged += new System.EventHandler(this.chkAutoShrinkFootLine_CheckedChanged);
      // 
      // lblFootline
      // 
      this.lblFootline.AutoSize = true;
      this.lblFootline.BackColor = System.Drawing.Color.Silver;
      this.lblFootline.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblFootline.Location = new System.Drawing.Point(3, 0);
      this.lblFootline.Name = "lblFootline";
      this.lblFootline.Size = new System.Drawing.Size(376, 23);
      this.lblFootline.TabIndex = 7;
      this.lblFootline.Text = "Beispieltext für Fußzeile";
      this.lblFootline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tableLayoutMain
      // 
      this.tableLayoutMain.AutoSize = true;
      this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutMain.ColumnCount = 2;
      this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.Controls.Add(this.groupHeadFont, 0, 1);
      this.tableLayoutMain.Controls.Add(this.groupFootFont, 0, 6);
      this.tableLayoutMain.Controls.Add(this.groupDataFont, 0, 3);
      this.tableLayoutMain.Controls.Add(this.groupGroupHeaderFont, 0, 2);
      this.tableLayoutMain.Controls.Add(this.groupOrientation, 0, 0);
      this.tableLayoutMain.Controls.Add(this.groupMargin, 1, 0);
      this.tableLayoutMain.Controls.Add(this.groupNotes, 0, 5);
      this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutMain.Name = "tableLayoutMain";
      this.tableLayoutMain.RowCount = 7;
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutMain.Size = new System.Drawing.Size(439, 554);
      this.tableLayoutMain.TabIndex = 5;
      // 
      // groupGroupHeaderFont
      // 
      this.groupGroupHeaderFont.AutoSize = true;
      this.groupGroupHeaderFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupGroupHeaderFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.groupGroupHeaderFont.BorderColor = System.Drawing.Color.Empty;
      this.groupGroupHeaderFont.BorderVisible = false;
      this.groupGroupHeaderFont.BorderWidth = 1F;
      this.tableLayoutMain.SetColumnSpan(this.groupGroupHeaderFont, 2);
      this.groupGroupHeaderFont.Controls.Add(this.tableLayoutPanel3);
      this.groupGroupHeaderFont.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupGroupHeaderFont.HeadlineFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupGroupHeaderFont.Location = new System.Drawing.Point(3, 179);
      this.groupGroupHeaderFont.Name = "groupGroupHeaderFont";
      this.groupGroupHeaderFont.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.groupGroupHeaderFont.Size = new System.Drawing.Size(433, 80);
      this.groupGroupHeaderFont.TabIndex = 5;
      this.groupGroupHeaderFont.TabStop = false;
      this.groupGroupHeaderFont.Text = "Gruppenkopf:";
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.AutoSize = true;
      this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel3.ColumnCount = 3;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.Controls.Add(this.lblGroupHeaderAdditionalLines, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this.lblGroupHeaderFirstLine, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.lblGroupFontHint, 0, 2);
      this.tableLayoutPanel3.Controls.Add(this.btnGroupHeaderFirstLineFont, 1, 0);
      this.tableLayoutPanel3.Controls.Add(this.btnGroupHeaderAdditionalLinesFont, 1, 1);
      this.tableLayoutPanel3.Controls.Add(this.btnGroupHeaderFirstLineColor, 2, 0);
      this.tableLayoutPanel3.Controls.Add(this.btnGroupHeaderAdditionalLinesColor, 2, 1);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 19);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 3;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(427, 58);
      this.tableLayoutPanel3.TabIndex = 1;
      // 
      // lblGroupHeaderAdditionalLines
      // 
      this.lblGroupHeaderAdditionalLines.AutoSize = true;
      this.lblGroupHeaderAdditionalLines.BackColor = System.Drawing.Color.PaleTurquoise;
      this.lblGroupHeaderAdditionalLines.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblGroupHeaderAdditionalLines.Location = new System.Drawing.Point(0, 23);
      this.lblGroupHeaderAdditionalLines.Margin = new System.Windows.Forms.Padding(0);
      this.lblGroupHeaderAdditionalLines.Name = "lblGroupHeaderAdditionalLines";
      this.lblGroupHeaderAdditionalLines.Padding = new System.Windows.Forms.Padding(2);
      this.lblGroupHeaderAdditionalLines.Size = new System.Drawing.Size(277, 23);
      this.lblGroupHeaderAdditionalLines.TabIndex = 7;
      this.lblGroupHeaderAdditionalLines.Text = "Beispieltext für weitere Gruppenkopf-Zeilen";
      this.lblGroupHeaderAdditionalLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblGroupHeaderFirstLine
      // 
      this.lblGroupHeaderFirstLine.AutoSize = true;
      this.lblGroupHeaderFirstLine.BackColor = System.Drawing.Color.MediumTurquoise;
      this.lblGroupHeaderFirstLine.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblGroupHeaderFirstLine.Location = new System.Drawing.Point(0, 0);
      this.lblGroupHeaderFirstLine.Margin = new System.Windows.Forms.Padding(0);
      this.lblGroupHeaderFirstLine.Name = "lblGroupHeaderFirstLine";
      this.lblGroupHeaderFirstLine.Padding = new System.Windows.Forms.Padding(2);
      this.lblGroupHeaderFirstLine.Size = new System.Drawing.Size(277, 23);
      this.lblGroupHeaderFirstLine.TabIndex = 8;
      this.lblGroupHeaderFirstLine.Text = "Beispieltext für Gruppenkopf";
      this.lblGroupHeaderFirstLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblGroupFontHint
      // 
      this.lblGroupFontHint.AutoSize = true;
      this.tableLayoutPanel3.SetColumnSpan(this.lblGroupFontHint, 3);
      this.lblGroupFontHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblGroupFontHint.Location = new System.Drawing.Point(3, 46);
      this.lblGroupFontHint.Name = "lblGroupFontHint";
      this.lblGroupFontHint.Size = new System.Drawing.Size(220, 12);
      this.lblGroupFontHint.TabIndex = 9;
      this.lblGroupFontHint.Text = "~(Die Schriftgröße wird ggf. automatisch verkleinert)";
      // 
      // btnGroupHeaderFirstLineFont
      // 
      this.btnGroupHeaderFirstLineFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnGroupHeaderFirstLineFont.AutoSize = true;
      this.btnGroupHeaderFirstLineFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnGroupHeaderFirstLineFont.Location = new System.Drawing.Point(280, 0);
      this.btnGroupHeaderFirstLineFont.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.btnGroupHeaderFirstLineFont.Name = "btnGroupHeaderFirstLineFont";
      this.btnGroupHeaderFirstLineFont.Size = new System.Drawing.Size(45, 23);
      this.btnGroupHeaderFirstLineFont.TabIndex = 1;
      this.btnGroupHeaderFirstLineFont.Text = "~Font";
      this.btnGroupHeaderFirstLineFont.UseVisualStyleBackColor = true;
      this.btnGroupHeaderFirstLineFont.Click += new System.EventHandler(this.btnGroupHeaderFirstLineFont_Click);
      // 
      // btnGroupHeaderAdditionalLinesFont
      // 
      this.btnGroupHeaderAdditionalLinesFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnGroupHeaderAdditionalLinesFont.AutoSize = true;
      this.btnGroupHeaderAdditionalLinesFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnGroupHeaderAdditionalLinesFont.Location = new System.Drawing.Point(280, 23);
      this.btnGroupHeaderAdditionalLinesFont.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.btnGroupHeaderAdditionalLinesFont.Name = "btnGroupHeaderAdditionalLinesFont";
      this.btnGroupHeaderAdditionalLinesFont.Size = new System.Drawing.Size(45, 23);
      this.btnGroupHeaderAdditionalLinesFont.TabIndex = 10;
      this.btnGroupHeaderAdditionalLinesFont.Text = "~Font";
      this.btnGroupHeaderAdditionalLinesFont.UseVisualStyleBackColor = true;
      this.btnGroupHeaderAdditionalLinesFont.Click += new System.EventHandler(this.btnGroupHeaderAdditionalLinesFont_Click);
      // 
      // btnGroupHeaderFirstLineColor
      // 
      this.btnGroupHeaderFirstLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnGroupHeaderFirstLineColor.AutoSize = true;
      this.btnGroupHeaderFirstLineColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnGroupHeaderFirstLineColor.Location = new System.Drawing.Point(328, 0);
      this.btnGroupHeaderFirstLineColor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.btnGroupHeaderFirstLineColor.Name = "btnGroupHeaderFirstLineColor";
      this.btnGroupHeaderFirstLineColor.Size = new System.Drawing.Size(96, 23);
      this.btnGroupHeaderFirstLineColor.TabIndex = 11;
      this.btnGroupHeaderFirstLineColor.Text = "Farbe ändern...";
      this.btnGroupHeaderFirstLineColor.UseVisualStyleBackColor = true;
      this.btnGroupHeaderFirstLineColor.Click += new System.EventHandler(this.btnGroupHeaderFirstLineColor_Click);
      // 
      // btnGroupHeaderAdditionalLinesColor
      // 
      this.btnGroupHeaderAdditionalLinesColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnGroupHeaderAdditionalLinesColor.AutoSize = true;
      this.btnGroupHeaderAdditionalLinesColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnGroupHeaderAdditionalLinesColor.Location = new System.Drawing.Point(328, 23);
      this.btnGroupHeaderAdditionalLinesColor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.btnGroupHeaderAdditionalLinesColor.Name = "btnGroupHeaderAdditionalLinesColor";
      this.btnGroupHeaderAdditionalLinesColor.Size = new System.Drawing.Size(96, 23);
      this.btnGroupHeaderAdditionalLinesColor.TabIndex = 12;
      this.btnGroupHeaderAdditionalLinesColor.Text = "~Farbe ändern...";
      this.btnGroupHeaderAdditionalLinesColor.UseVisualStyleBackColor = true;
      this.btnGroupHeaderAdditionalLinesColor.Click += new System.EventHandler(this.btnGroupHeaderAdditionalLinesColor_Click);
      // 
      // groupOrientation
      // 
      this.groupOrientation.AutoSize = true;
      this.groupOrientation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupOrientation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.groupOrientation.BorderColor = System.Drawing.Color.Empty;
      this.groupOrientation.BorderVisible = false;
      this.groupOrientation.BorderWidth = 1F;
      this.groupOrientation.Controls.Add(this.tableLayoutPanel5);
      this.groupOrientation.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupOrientation.HeadlineFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupOrientation.Location = new System.Drawing.Point(3, 6);
      this.groupOrientation.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.groupOrientation.Name = "groupOrientation";
      this.groupOrientation.Size = new System.Drawing.Size(204, 93);
      this.groupOrientation.TabIndex = 1;
      this.groupOrientation.TabStop = false;
      this.groupOrientation.Text = "Ausrichtung:";
      // 
      // tableLayoutPanel5
      // 
      this.tableLayoutPanel5.AutoSize = true;
      this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel5.ColumnCount = 2;
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel5.Controls.Add(this.optOrderPortrait, 0, 0);
      this.tableLayoutPanel5.Controls.Add(this.optOrderLandscape, 1, 0);
      this.tableLayoutPanel5.Controls.Add(this.lblPaperOrientationPortrait, 0, 1);
      this.tableLayoutPanel5.Controls.Add(this.lblPaperOrientationLandscape, 1, 1);
      this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanel5.Name = "tableLayoutPanel5";
      this.tableLayoutPanel5.RowCount = 2;
      this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel5.Size = new System.Drawing.Size(198, 74);
      this.tableLayoutPanel5.TabIndex = 0;
      // 
      // optOrderPortrait
      // 
      this.optOrderPortrait.AutoSize = true;
      this.optOrderPortrait.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.optOrderPortrait.Checked = true;
      this.optOrderPortrait.HelpText = null;
      this.optOrderPortrait.Image = null;
      this.optOrderPortrait.Location = new System.Drawing.Point(3, 3);
      this.optOrderPortrait.Name = "optOrderPortrait";
      this.optOrderPortrait.Size = new System.Drawing.Size(93, 32);
      this.optOrderPortrait.TabIndex = 0;
      this.optOrderPortrait.Text = "label1";
      this.optOrderPortrait.ToolTipText = "";
      this.optOrderPortrait.UseVisualStyleBackColor = true;
      this.optOrderPortrait.CheckedChanged += new System.EventHandler(this.optOrientation_CheckedChanged);
      // 
      // optOrderLandscape
      // 
      this.optOrderLandscape.AutoSize = true;
      this.optOrderLandscape.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.optOrderLandscape.Checked = false;
      this.optOrderLandscape.HelpText = null;
      this.optOrderLandscape.Image = null;
      this.optOrderLandscape.Location = new System.Drawing.Point(102, 3);
      this.optOrderLandscape.Name = "optOrderLandscape";
      this.optOrderLandscape.Size = new System.Drawing.Size(93, 32);
      this.optOrderLandscape.TabIndex = 1;
      this.optOrderLandscape.Text = "label1";
      this.optOrderLandscape.ToolTipText = "";
      this.optOrderLandscape.UseVisualStyleBackColor = true;
      this.optOrderLandscape.CheckedChanged += new System.EventHandler(this.optOrientation_CheckedChanged);
      // 
      // lblPaperOrientationPortrait
      // 
      this.lblPaperOrientationPortrait.AutoSize = true;
      this.lblPaperOrientationPortrait.Location = new System.Drawing.Point(3, 38);
      this.lblPaperOrientationPortrait.Name = "lblPaperOrientationPortrait";
      this.lblPaperOrientationPortrait.Size = new System.Drawing.Size(62, 13);
      this.lblPaperOrientationPortrait.TabIndex = 2;
      this.lblPaperOrientationPortrait.Text = "Hochformat";
      // 
      // lblPaperOrientationLandscape
      // 
      this.lblPaperOrientationLandscape.AutoSize = true;
      this.lblPaperOrientationLandscape.Location = new System.Drawing.Point(102, 38);
      this.lblPaperOrientationLandscape.Name = "lblPaperOrientationLandscape";
      this.lblPaperOrientationLandscape.Size = new System.Drawing.Size(59, 13);
      this.lblPaperOrientationLandscape.TabIndex = 3;
      this.lblPaperOrientationLandscape.Text = "Querformat";
      // 
      // groupMargin
      // 
      this.groupMargin.AutoSize = true;
      this.groupMargin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupMargin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.groupMargin.BorderColor = System.Drawing.Color.Empty;
      this.groupMargin.BorderVisible = false;
      this.groupMargin.BorderWidth = 1F;
      this.groupMargin.Controls.Add(this.tableLayoutPanel7);
      this.groupMargin.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupMargin.HeadlineFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupMargin.Location = new System.Drawing.Point(213, 6);
      this.groupMargin.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.groupMargin.Name = "groupMargin";
      this.groupMargin.Size = new System.Drawing.Size(223, 93);
      this.groupMargin.TabIndex = 2;
      this.groupMargin.TabStop = false;
      this.groupMargin.Text = "Randeinstellung in cm:";
      // 
      // tableLayoutPanel7
      // 
      this.tableLayoutPanel7.AutoSize = true;
      this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel7.ColumnCount = 3;
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel7.Controls.Add(this.picReportMargin, 1, 1);
      this.tableLayoutPanel7.Controls.Add(this.numMarginTop, 1, 0);
      this.tableLayoutPanel7.Controls.Add(this.numMarginLeft, 0, 1);
      this.tableLayoutPanel7.Controls.Add(this.numMarginBottom, 1, 2);
      this.tableLayoutPanel7.Controls.Add(this.numMarginRight, 2, 1);
      this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 16);
      this.tableLayoutPanel7.Name = "tableLayoutPanel7";
      this.tableLayoutPanel7.RowCount = 3;
      this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel7.Size = new System.Drawing.Size(217, 74);
      this.tableLayoutPanel7.TabIndex = 0;
      // 
      // picReportMargin
      // 
      this.picReportMargin.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.picReportMargin.Location = new System.Drawing.Point(92, 21);
      this.picReportMargin.Margin = new System.Windows.Forms.Padding(1);
      this.picReportMargin.Name = "picReportMargin";
      this.picReportMargin.Size = new System.Drawing.Size(32, 32);
      this.picReportMargin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picReportMargin.TabIndex = 0;
      this.picReportMargin.TabStop = false;
      // 
      // numMarginTop
      // 
      this.numMarginTop.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.numMarginTop.AutoSize = true;
      this.numMarginTop.DecimalPlaces = 1;
      this.numMarginTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numMarginTop.Location = new System.Drawing.Point(83, 0);
      this.numMarginTop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.numMarginTop.Name = "numMarginTop";
      this.numMarginTop.Size = new System.Drawing.Size(50, 20);
      this.numMarginTop.TabIndex = 1;
      this.numMarginTop.ValueChanged += new System.EventHandler(this.numMarginTop_ValueChanged);
      // 
      // numMarginLeft
      // 
      this.numMarginLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.numMarginLeft.AutoSize = true;
      this.numMarginLeft.DecimalPlaces = 1;
      this.numMarginLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numMarginLeft.Location = new System.Drawing.Point(27, 27);
      this.numMarginLeft.Name = "numMarginLeft";
      this.numMarginLeft.Size = new System.Drawing.Size(50, 20);
      this.numMarginLeft.TabIndex = 2;
      this.numMarginLeft.ValueChanged += new System.EventHandler(this.numMarginLeft_ValueChanged);
      // 
      // numMarginBottom
      // 
      this.numMarginBottom.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.numMarginBottom.AutoSize = true;
      this.numMarginBottom.DecimalPlaces = 1;
      this.numMarginBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numMarginBottom.Location = new System.Drawing.Point(83, 54);
      this.numMarginBottom.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.numMarginBottom.Name = "numMarginBottom";
      this.numMarginBottom.Size = new System.Drawing.Size(50, 20);
      this.numMarginBottom.TabIndex = 3;
      this.numMarginBottom.ValueChanged += new System.EventHandler(this.numMarginBottom_ValueChanged);
      // 
      // numMarginRight
      // 
      this.numMarginRight.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.numMarginRight.AutoSize = true;
      this.numMarginRight.DecimalPlaces = 1;
      this.numMarginRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numMarginRight.Location = new System.Drawing.Point(139, 27);
      this.numMarginRight.Name = "numMarginRight";
      this.numMarginRight.Size = new System.Drawing.Size(50, 20);
      this.numMarginRight.TabIndex = 4;
      this.numMarginRight.ValueChanged += new System.EventHandler(this.numMarginRight_ValueChanged);
      // 
      // groupNotes
      // 
      this.groupNotes.AutoSize = true;
      this.groupNotes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.groupNotes.BorderColor = System.Drawing.Color.Empty;
      this.groupNotes.BorderVisible = false;
      this.groupNotes.BorderWidth = 1F;
      this.tableLayoutMain.SetColumnSpan(this.groupNotes, 2);
      this.groupNotes.Controls.Add(this.tableLayoutPanel2);
      this.groupNotes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupNotes.HeadlineFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupNotes.Location = new System.Drawing.Point(3, 375);
      this.groupNotes.Name = "groupNotes";
      this.groupNotes.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.groupNotes.Size = new System.Drawing.Size(433, 102);
      this.groupNotes.TabIndex = 6;
      this.groupNotes.TabStop = false;
      this.groupNotes.Text = "Notizen:";
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.AutoSize = true;
      this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel2.ColumnCount = 2;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel2.Controls.Add(this.lblNotesFontExampleText, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.btnNotesFont, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.chkAutoShrinkNotes, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.optNotesWarp, 0, 2);
      this.tableLayoutPanel2.Controls.Add(this.optNotesShrink, 0, 3);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 19);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 4;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(427, 80);
      this.tableLayoutPanel2.TabIndex = 1;
      // 
      // lblNotesFontExampleText
      // 
      this.lblNotesFontExampleText.AutoSize = true;
      this.lblNotesFontExampleText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblNotesFontExampleText.Location = new System.Drawing.Point(3, 0);
      this.lblNotesFontExampleText.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.lblNotesFontExampleText.Name = "lblNotesFontExampleText";
      this.lblNotesFontExampleText.Size = new System.Drawing.Size(379, 23);
      this.lblNotesFontExampleText.TabIndex = 7;
      this.lblNotesFontExampleText.Text = "Beispieltext für Notizen";
      this.lblNotesFontExampleText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnNotesFont
      // 
      this.btnNotesFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.btnNotesFont.AutoSize = true;
      this.btnNotesFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnNotesFont.Location = new System.Drawing.Point(382, 0);
      this.btnNotesFont.Margin = new System.Windows.Forms.Padding(0);
      this.btnNotesFont.Name = "btnNotesFont";
      this.btnNotesFont.Size = new System.Drawing.Size(45, 23);
      this.btnNotesFont.TabIndex = 1;
      this.btnNotesFont.Text = "~Font";
      this.btnNotesFont.UseVisualStyleBackColor = true;
      this.btnNotesFont.Click += new System.EventHandler(this.btnNotesFont_Click);
      // 
      // chkAutoShrinkNotes
      // 
      this.chkAutoShrinkNotes.AutoSize = true;
      this.tableLayoutPanel2.SetColumnSpan(this.chkAutoShrinkNotes, 2);
      this.chkAutoShrinkNotes.Location = new System.Drawing.Point(3, 26);
      this.chkAutoShrinkNotes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this.chkAutoShrinkNotes.Name = "chkAutoShrinkNotes";
      this.chkAutoShrinkNotes.Size = new System.Drawing.Size(182, 17);
      this.chkAutoShrinkNotes.TabIndex = 10;
      this.chkAutoShrinkNotes.Text = "~Schriftgröße ggf. mit verkleinern";
      this.chkAutoShrinkNotes.UseVisualStyleBackColor = true;
      this.chkAutoShrinkNotes.CheckedChanged += new System.EventHandler(this.chkAutoShrinkNotes_CheckedChanged);
      // 
      // optNotesWarp
      // 
      this.optNotesWarp.AutoSize = true;
      this.tableLayoutPanel2.SetColumnSpan(this.optNotesWarp, 2);
      this.optNotesWarp.Location = new System.Drawing.Point(3, 43);
      this.optNotesWarp.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.optNotesWarp.Name = "optNotesWarp";
      this.optNotesWarp.Size = new System.Drawing.Size(155, 17);
      this.optNotesWarp.TabIndex = 11;
      this.optNotesWarp.TabStop = true;
      this.optNotesWarp.Text = "Zu lange Zeilen umbrechen";
      this.optNotesWarp.UseVisualStyleBackColor = true;
      this.optNotesWarp.CheckedChanged += new System.EventHandler(this.optNotesWarp_CheckedChanged);
      // 
      // optNotesShrink
      // 
      this.optNotesShrink.AutoSize = true;
      this.tableLayoutPanel2.SetColumnSpan(this.optNotesShrink, 2);
      this.optNotesShrink.Location = new System.Drawing.Point(3, 60);
      this.optNotesShrink.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.optNotesShrink.Name = "optNotesShrink";
      this.optNotesShrink.Size = new System.Drawing.Size(229, 17);
      this.optNotesShrink.TabIndex = 12;
      this.optNotesShrink.TabStop = true;
      this.optNotesShrink.Text = "Schriftgröße wenn nötig (weiter) verkleinern";
      this.optNotesShrink.UseVisualStyleBackColor = true;
      this.optNotesShrink.CheckedChanged += new System.EventHandler(this.optNotesShrink_CheckedChanged);
      // 
      // ctrlSelectLayout
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.tableLayoutMain);
      this.Name = "ctrlSelectLayout";
      this.Size = new System.Drawing.Size(439, 554);
      this.groupDataFont.ResumeLayout(false);
      this.groupDataFont.PerformLayout();
      this.tableLayoutPanel6.ResumeLayout(false);
      this.tableLayoutPanel6.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numLinePitch)).EndInit();
      this.groupHeadFont.ResumeLayout(false);
      this.groupHeadFont.PerformLayout();
      this.tableLayoutPanel11.ResumeLayout(false);
      this.tableLayoutPanel11.PerformLayout();
      this.groupFootFont.ResumeLayout(false);
      this.groupFootFont.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.tableLayoutMain.ResumeLayout(false);
      this.tableLayoutMain.PerformLayout();
      this.groupGroupHeaderFont.ResumeLayout(false);
      this.groupGroupHeaderFont.PerformLayout();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.groupOrientation.ResumeLayout(false);
      this.groupOrientation.PerformLayout();
      this.tableLayoutPanel5.ResumeLayout(false);
      this.tableLayoutPanel5.PerformLayout();
      this.groupMargin.ResumeLayout(false);
      this.groupMargin.PerformLayout();
      this.tableLayoutPanel7.ResumeLayout(false);
      this.tableLayoutPanel7.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picReportMargin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMarginTop)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMarginLeft)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMarginBottom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMarginRight)).EndInit();
      this.groupNotes.ResumeLayout(false);
      this.groupNotes.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

      }

    #endregion

    private RwGroupBox groupDataFont;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
    private System.Windows.Forms.Button btnDataFont;
    private System.Windows.Forms.Label lblLinePitch;
    private System.Windows.Forms.NumericUpDown numLinePitch;
    private RwGroupBox groupHeadFont;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
    private System.Windows.Forms.Button btnHeadFont;
    private System.Windows.Forms.Label lblDataFontExampleText;
    private RwGroupBox groupFootFont;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Button btnFootFont;
    private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
    private RwGroupBox groupOrientation;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
    private MEKM3.ctrlPictureRadioButton optOrderPortrait;
    private MEKM3.ctrlPictureRadioButton optOrderLandscape;
    private RwGroupBox groupMargin;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    private System.Windows.Forms.PictureBox picReportMargin;
    private System.Windows.Forms.NumericUpDown numMarginTop;
    private System.Windows.Forms.NumericUpDown numMarginLeft;
    private System.Windows.Forms.NumericUpDown numMarginBottom;
    private System.Windows.Forms.NumericUpDown numMarginRight;
    private System.Windows.Forms.Label lblDataHeadFontExampleText;
    private System.Windows.Forms.Label lblPaperOrientationPortrait;
    private System.Windows.Forms.Label lblPaperOrientationLandscape;
    private System.Windows.Forms.Label lblDataFontHint;
    private System.Windows.Forms.CheckBox chkGrowImageWithLinePitch;
    private RwGroupBox groupGroupHeaderFont;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.Button btnGroupHeaderFirstLineFont;
    private System.Windows.Forms.Label lblGroupHeaderAdditionalLines;
    private System.Windows.Forms.Label lblGroupHeaderFirstLine;
    private System.Windows.Forms.Label lblGroupFontHint;
    private System.Windows.Forms.Button btnGroupHeaderAdditionalLinesFont;
    private System.Windows.Forms.Button btnGroupHeaderFirstLineColor;
    private System.Windows.Forms.Button btnGroupHeaderAdditionalLinesColor;
    private System.Windows.Forms.CheckBox chkAutoShrinkHeadLine;
    private System.Windows.Forms.CheckBox chkAutoShrinkFootLine;
    private System.Windows.Forms.Button btnDataHeadFont;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblHeadline;
    private System.Windows.Forms.Label lblFootline;
    private RwGroupBox groupNotes;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Label lblNotesFontExampleText;
    private System.Windows.Forms.Button btnNotesFont;
    private System.Windows.Forms.CheckBox chkAutoShrinkNotes;
    private System.Windows.Forms.RadioButton optNotesWarp;
    private System.Windows.Forms.RadioButton optNotesShrink;
    }
  }
