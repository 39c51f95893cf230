/*
 * Binds a ReportConfig to a panel of page-layout controls and writes each user edit straight back
 * into that object. Assigning ActualReport loads every control from the config while a flag mutes
 * notifications. After that, each control handler copies its new value into the config and raises
 * Changed. Font and color buttons open a standard dialog seeded with the stored value. On OK they
 * update the config first and then refresh the preview label and button caption from it.
 * Header2ColorChanged is raised as well when a color of the additional group-header lines changes.
 */
using System;
using System.Windows.Forms;
using MEKM3;
using MekmToolIcons;

namespace SolleFen
  {
  public partial class ctrlSelectLayout : MekmTranslator.TransUserControl
    {
    /// <summary>
    /// The order matters here. Translate() must run before the copy statements so that the shared
    /// captions are taken from already translated controls. The picture radio buttons get empty
    /// text because their own label controls below them carry the caption.
    /// </summary>
    public ctrlSelectLayout() {
      InitializeComponent();
      optOrderLandscape.Text = "";
      optOrderPortrait.Text = "";
      Translate();
      // These controls repeat a caption held by another control, so they take its translated text
      // instead of translating their own.
      lblGroupFontHint.Text = lblDataFontHint.Text;
      btnGroupHeaderAdditionalLinesColor.Text = btnGroupHeaderFirstLineColor.Text;
      chkAutoShrinkNotes.Text = chkAutoShrinkHeadLine.Text;
      chkAutoShrinkFootLine.Text = chkAutoShrinkHeadLine.Text;
      optOrderLandscape.Image = ReportIcons.ReportLandscape.ToBitmap();
      optOrderPortrait.Image = ReportIcons.ReportPortrait.ToBitmap();
      }

    /// <summary>
    /// True only while the ActualReport setter fills the controls. Setting a control's value there
    /// fires its handler, which writes the same value back to the config; the flag keeps those
    /// writes from raising Changed or Header2ColorChanged.
    /// </summary>
    private bool initializing;

    public event EventHandler Changed;
    public event EventHandler Header2ColorChanged;

    /// <summary>
    /// Raises only outside initialization and only when at least one handler is attached.
    /// </summary>
    private void OnChanged() { if (!initializing && Changed != null) Changed(this, EventArgs.Empty); }
    private void OnHead2ColorChanged() { if (!initializing && Header2ColorChanged != null) Header2ColorChanged(this, EventArgs.Empty); }


    private ReportConfig actualReport;
    /// <summary>
    /// The report whose layout is edited. The control keeps a reference to this object and changes
    /// it in place; it does not work on a copy.
    /// </summary>
    public ReportConfig ActualReport {
      get { return actualReport; }
      set {
        actualReport = value;
        // With no report, the layout is hidden at runtime but stays visible in the designer, so
        // the form can still be edited there.
        if (actualReport == null) {
          if (Site != null && Site.DesignMode)
            tableLayoutMain.Visible = true;
          else
            tableLayoutMain.Visible = false;
          return;
          }

        // The try/finally clears the flag even if loading throws, so later user edits are not
        // silenced for good.
        initializing = true;
        try {
          tableLayoutMain.Visible = true;
          optOrderPortrait.Checked = actualReport.Orientation == PaperOrientation.Portrait;
          optOrderLandscape.Checked = actualReport.Orientation == PaperOrientation.Landscape;
          // Called directly because assigning Checked raises CheckedChanged only when the value
          // actually changes. This call makes the margin picture match the orientation in every
          // case. If Portrait ends up unchecked, the landscape image and orientation are applied.
          optOrientation_CheckedChanged(null, null);
          // Margins are stored as integers in units of 1/10000 cm. For example, 15000 shows as
          // 1.5. The result must lie within the NumericUpDown's Minimum..Maximum range; the
          // designer leaves these at their defaults of 0 and 100. A value outside that range makes
          // the Value setter throw.
          numMarginLeft.Value = (decimal)actualReport.BorderLeft / 10000;
          numMarginRight.Value = (decimal)actualReport.BorderRight / 10000;
          numMarginTop.Value = (decimal)actualReport.BorderTop / 10000;
          numMarginBottom.Value = (decimal)actualReport.BorderBottom / 10000;
          lblHeadline.Font = actualReport.HeadFont.ToFont();
          // The button caption is the font name plus its size with one decimal, for example "Arial
          // 10.0".
          btnHeadFont.Text = actualReport.HeadFont.Name + " " + actualReport.HeadFont.Size.ToString("0.0");
          chkAutoShrinkHeadLine.Checked = actualReport.AutoShrinkHeader;
          // The group-header section is only shown for reports that have a group header.
          groupGroupHeaderFont.Visible = actualReport.HasGroupHeader;
          lblGroupHeaderFirstLine.Font = actualReport.GroupHeadFont.ToFont();
          lblGroupHeaderFirstLine.ForeColor = actualReport.GroupHeadColor.ToColor();
          lblGroupHeaderFirstLine.BackColor = actualReport.GroupHeadBackColor.ToColor();
          btnGroupHeaderFirstLineFont.Text = actualReport.GroupHeadFont.Name + " " + actualReport.GroupHeadFont.Size.ToString("0.0");
          lblGroupHeaderAdditionalLines.Font = actualReport.GroupHead2Font.ToFont();
          lblGroupHeaderAdditionalLines.ForeColor = actualReport.GroupHead2Color.ToColor();
          lblGroupHeaderAdditionalLines.BackColor = actualReport.GroupHead2BackColor.ToColor();
          btnGroupHeaderAdditionalLinesFont.Text = actualReport.GroupHead2Font.Name + " " + actualReport.GroupHead2Font.Size.ToString("0.0");

          lblDataHeadFontExampleText.Font = actualReport.DataHeadFont.ToFont();
          btnDataHeadFont.Text = actualReport.DataHeadFont.Name + " " + actualReport.DataHeadFont.Size.ToString("0.0");
          lblDataFontExampleText.Font = actualReport.DataFont.ToFont();
          btnDataFont.Text = actualReport.DataFont.Name + " " + actualReport.DataFont.Size.ToString("0.0");
          // LinePitch must lie between 0.5 and 5, the range set on numLinePitch in the designer,
          // or the assignment throws.
          numLinePitch.Value = actualReport.LinePitch;
          chkGrowImageWithLinePitch.Checked = actualReport.GrowIconWithLinePitch;

          // The notes section is only shown for the three detailed report types.
          groupNotes.Visible = actualReport.ReportType == ReportTypes.ModulesDetailed
            || actualReport.ReportType == ReportTypes.UsersDetailed
            || actualReport.ReportType == ReportTypes.TrainingEventsDetailed;
          lblNotesFontExampleText.Font = actualReport.NotesFont.ToFont();
          btnNotesFont.Text = actualReport.NotesFont.Name + " " + actualReport.NotesFont.Size.ToString("0.0");
          chkAutoShrinkNotes.Checked = actualReport.AutoShrinkNotes;
          // The two option buttons are set to opposite values so that exactly one of them is
          // checked.
          optNotesWarp.Checked = actualReport.WarpNotes;
          optNotesShrink.Checked = !actualReport.WarpNotes;

          lblFootline.Font = actualReport.FootFont.ToFont();
          btnFootFont.Text = actualReport.FootFont.Name + " " + actualReport.FootFont.Size.ToString("0.0");
          chkAutoShrinkFootLine.Checked = actualReport.AutoShrinkFooter;
          }
        finally {
          initializing = false;
          }
        }
      }

    /// <summary>
    /// Like the other click handlers, this assumes ActualReport is non-null. That holds at runtime,
    /// because the layout is hidden while no report is set. Cancel leaves the config untouched and
    /// raises nothing.
    /// </summary>
    private void btnHeadFont_Click(object sender, EventArgs e) {
      using (var fontDlg = new FontDialog()) {
        fontDlg.Font = actualReport.HeadFont.ToFont();
        fontDlg.ShowEffects = false;
        fontDlg.ShowColor = false;
        fontDlg.FontMustExist = true;
        if (fontDlg.ShowDialog() == DialogResult.OK) {
          actualReport.HeadFont = new ReportConfig.SerFont(fontDlg.Font);
          // The preview font is rebuilt from the stored SerFont, not taken from the dialog, so the
          // label shows what was actually saved.
          lblHeadline.Font = actualReport.HeadFont.ToFont();
          btnHeadFont.Text = actualReport.HeadFont.Name + " " + actualReport.HeadFont.Size.ToString("0.0");
          OnChanged();
          }
        }
      }


    /// <summary>
    /// Unlike the page header, group-header fonts also carry a text color, so the dialog shows
    /// color and effects. The chosen color is stored along with the font.
    /// </summary>
    private void btnGroupHeaderFirstLineFont_Click(object sender, EventArgs e) {
      using (var fontDlg = new FontDialog()) {
        fontDlg.ShowColor = true;
        fontDlg.ShowEffects = true;
        fontDlg.FontMustExist = true;
        fontDlg.Font = actualReport.GroupHeadFont.ToFont();
        fontDlg.Color = actualReport.GroupHeadColor.ToColor();
        if (fontDlg.ShowDialog() == DialogResult.OK) {
          actualReport.GroupHeadFont = new ReportConfig.SerFont(fontDlg.Font);
          actualReport.GroupHeadColor = new ReportConfig.SerColor(fontDlg.Color);
          lblGroupHeaderFirstLine.Font = actualReport.GroupHeadFont.ToFont();
          lblGroupHeaderFirstLine.ForeColor = actualReport.GroupHeadColor.ToColor();
          btnGroupHeaderFirstLineFont.Text = actualReport.GroupHeadFont.Name + " " + actualReport.GroupHeadFont.Size.ToString("0.0");
          OnChanged();
          }
        }
      }

    private void btnGroupHeaderAdditionalLinesFont_Click(object sender, EventArgs e) {
      using (var fontDlg = new FontDialog()) {
        fontDlg.ShowColor = true;
        fontDlg.ShowEffects = true;
        fontDlg.FontMustExist = true;
        fontDlg.Font = actualReport.GroupHead2Font.ToFont();
        fontDlg.Color = actualReport.GroupHead2Color.ToColor();
        if (fontDlg.ShowDialog() == DialogResult.OK) {
          actualReport.GroupHead2Font = new ReportConfig.SerFont(fontDlg.Font);
          var sc = new ReportConfig.SerColor(fontDlg.Color);
          // Header2ColorChanged is raised only when the color number really differs, so choosing a
          // new font with the same color does not raise it. Changed is raised in either case.
          if (actualReport.GroupHead2Color.ColorNum != sc.ColorNum) {
            actualReport.GroupHead2Color = new ReportConfig.SerColor(fontDlg.Color);
            OnHead2ColorChanged();
            }
          lblGroupHeaderAdditionalLines.Font = actualReport.GroupHead2Font.ToFont();
          lblGroupHeaderAdditionalLines.ForeColor = actualReport.GroupHead2Color.ToColor();
          btnGroupHeaderAdditionalLinesFont.Text = actualReport.GroupHead2Font.Name + " " + actualReport.GroupHead2Font.Size.ToString("0.0");
          OnChanged();
          }
        }
      }

    /// <summary>
    /// Sets the background color of the first group-header line. This changes only
    /// GroupHeadBackColor and raises Changed alone.
    /// </summary>
    private void btnGroupHeaderFirstLineColor_Click(object sender, EventArgs e) {
      using (var colorDlg = new ColorDialog()) {
        colorDlg.Color = actualReport.GroupHeadBackColor.ToColor();
        if (colorDlg.ShowDialog() == DialogResult.OK) {
          actualReport.GroupHeadBackColor = new ReportConfig.SerColor(colorDlg.Color);
          lblGroupHeaderFirstLine.BackColor = actualReport.GroupHeadBackColor.ToColor();
          OnChanged();
          }
        }
      }

    /// <summary>
    /// Unlike the first-line background, this always raises Header2ColorChanged before Changed,
    /// even when the same color is picked again.
    /// </summary>
    private void btnGroupHeaderAdditionalLinesColor_Click(object sender, EventArgs e) {
      using (var colorDlg = new ColorDialog()) {
        colorDlg.Color = actualReport.GroupHead2BackColor.ToColor();
        if (colorDlg.ShowDialog() == DialogResult.OK) {
          actualReport.GroupHead2BackColor = new ReportConfig.SerColor(colorDlg.Color);
          lblGroupHeaderAdditionalLines.BackColor = actualReport.GroupHead2BackColor.ToColor();
          OnHead2ColorChanged();
          OnChanged();
          }
        }
      }


    private void btnDataHeadFont_Click(object sender, EventArgs e) {
      using (var fontDlg = new FontDialog()) {
        fontDlg.Font = actualReport.DataHeadFont.ToFont();
        fontDlg.ShowEffects = false;
        fontDlg.ShowColor = false;
        fontDlg.FontMustExist = true;
        if (fontDlg.ShowDialog() == DialogResult.OK) {
          actualReport.DataHeadFont = new ReportConfig.SerFont(fontDlg.Font);
          lblDataHeadFontExampleText.Font = actualReport.DataHeadFont.ToFont();
          btnDataHeadFont.Text = actualReport.DataHeadFont.Name + " " + actualReport.DataHeadFont.Size.ToString("0.0");
          OnChanged();
          }
        }
      }

    private void btnDataFont_Click(object sender, EventArgs e) {
      using (var fontDlg = new FontDialog()) {
        fontDlg.Font = actualReport.DataFont.ToFont();
        fontDlg.ShowEffects = false;
        fontDlg.ShowColor = false;
        fontDlg.FontMustExist = true;
        if (fontDlg.ShowDialog() == DialogResult.OK) {
          actualReport.DataFont = new ReportConfig.SerFont(fontDlg.Font);
          lblDataFontExampleText.Font = actualReport.DataFont.ToFont();
          btnDataFont.Text = actualReport.DataFont.Name + " " + actualReport.DataFont.Size.ToString("0.0");
          OnChanged();
          }
        }
      }

    private void btnNotesFont_Click(object sender, EventArgs e) {
      using (var fontDlg = new FontDialog()) {
        fontDlg.Font = actualReport.NotesFont.ToFont();
        fontDlg.ShowEffects = false;
        fontDlg.ShowColor = false;
        fontDlg.FontMustExist = true;
        if (fontDlg.ShowDialog() == DialogResult.OK) {
          actualReport.NotesFont = new ReportConfig.SerFont(fontDlg.Font);
          lblNotesFontExampleText.Font = actualReport.NotesFont.ToFont();
          btnNotesFont.Text = actualReport.NotesFont.Name + " " + actualReport.NotesFont.Size.ToString("0.0");
          OnChanged();
          }
        }
      }



    /// <summary>
    /// During loading, these assignments write back the value just read, and no event is raised.
    /// </summary>
    private void chkAutoShrinkNotes_CheckedChanged(object sender, EventArgs e) {
      actualReport.AutoShrinkNotes = chkAutoShrinkNotes.Checked;
      OnChanged();
      }

    private void optNotesWarp_CheckedChanged(object sender, EventArgs e) {
      // Each option fires CheckedChanged both when it is checked and when it is unchecked.
      // Ignoring the unchecked side means a switch writes WarpNotes once and raises Changed once.
      if (!optNotesWarp.Checked) return;
      actualReport.WarpNotes = true;
      OnChanged();
      }

    private void optNotesShrink_CheckedChanged(object sender, EventArgs e) {
      if (!optNotesShrink.Checked) return;
      actualReport.WarpNotes = false;
      OnChanged();
      }



    private void btnFootFont_Click(object sender, EventArgs e) {
      using (var fontDlg = new FontDialog()) {
        fontDlg.Font = actualReport.FootFont.ToFont();
        fontDlg.ShowEffects = false;
        fontDlg.ShowColor = false;
        fontDlg.FontMustExist = true;
        if (fontDlg.ShowDialog() == DialogResult.OK) {
          actualReport.FootFont = new ReportConfig.SerFont(fontDlg.Font);
          lblFootline.Font = actualReport.FootFont.ToFont();
          btnFootFont.Text = actualReport.FootFont.Name + " " + actualReport.FootFont.Size.ToString("0.0");
          OnChanged();
          }
        }
      }

    private void numLinePitch_ValueChanged(object sender, EventArgs e) {
      actualReport.LinePitch = numLinePitch.Value;
      // Growing images with line pitch only applies above single spacing. At 1.0 or below, the
      // checkbox is disabled but keeps its checked state.
      chkGrowImageWithLinePitch.Enabled = numLinePitch.Value > 1;
      OnChanged();
      }

    /// <summary>
    /// Both orientation buttons are wired here, so a switch runs this twice: once for the button
    /// being unchecked and once for the one being checked. The second run leaves the final state.
    /// The margin preview takes the chosen option's image.
    /// </summary>
    private void optOrientation_CheckedChanged(object sender, EventArgs e) {
      if (optOrderPortrait.Checked) {
        picReportMargin.Image = optOrderPortrait.Image;
        actualReport.Orientation = PaperOrientation.Portrait;
        }
      else {
        picReportMargin.Image = optOrderLandscape.Image;
        actualReport.Orientation = PaperOrientation.Landscape;
        }
      OnChanged();
      }



    private void numMarginTop_ValueChanged(object sender, EventArgs e) {
      // Converts cm back to the stored integer units. For example, 2.5 gives 25000. With one
      // decimal place in the control, the cast to int drops no fraction.
      actualReport.BorderTop = (int)(numMarginTop.Value * 10000);
      OnChanged();
      }

    private void numMarginLeft_ValueChanged(object sender, EventArgs e) {
      actualReport.BorderLeft = (int)(numMarginLeft.Value * 10000);
      OnChanged();
      }

    private void numMarginRight_ValueChanged(object sender, EventArgs e) {
      actualReport.BorderRight = (int)(numMarginRight.Value * 10000);
      OnChanged();
      }

    private void numMarginBottom_ValueChanged(object sender, EventArgs e) {
      actualReport.BorderBottom = (int)(numMarginBottom.Value * 10000);
      OnChanged();
      }

    private void chkGrowImageWithLinePitch_CheckedChanged(object sender, EventArgs e) {
      actualReport.GrowIconWithLinePitch = chkGrowImageWithLinePitch.Checked;
      OnChanged();
      }


    private void chkAutoShrinkHeadLine_CheckedChanged(object sender, EventArgs e) {
      actualReport.AutoShrinkHeader = chkAutoShrinkHeadLine.Checked;
      OnChanged();
      }

    private void chkAutoShrinkFootLine_CheckedChanged(object sender, EventArgs e) {
      actualReport.AutoShrinkFooter = chkAutoShrinkFootLine.Checked;
      OnChanged();
      }

    /// <summary>
    /// Only raises Changed, and only outside initialization.
    /// </summary>
    private void txtHeadline_EditEnd(object sender, System.ComponentModel.CancelEventArgs e) {
      OnChanged();
      }

    private void txtFootline_EditEnd(object sender, System.ComponentModel.CancelEventArgs e) {
      OnChanged();
      }


    }
  }
