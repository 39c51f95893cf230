/*
 * Builds a detail report with the List & Label DOM. Each record of the report's data table becomes
 * a run of label/value rows in a typed detail table, and a project file is generated whose table
 * lays those rows out. GenerateLLProject copies a template project to a temp file, then walks the
 * configured data parts for every record. It filters parts by table and alarm sort, merges icon
 * columns with the value column that follows, and measures text with GDI+ to size the label and
 * value columns. It then shrinks fonts and widths to fit the page, splits note text into one row
 * per printed line through WarpNotes and AddNoteRow, and writes header, footer, group headers and
 * three kinds of data lines into the project. GetDataTable returns the same table sorted by
 * PrimaryID, which keeps every record's rows, including note continuation rows appended later, in
 * generation order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using combit.ListLabel16;
using combit.ListLabel16.Dom;
using MekmTranslator;
using MEKM3;
using MekmDg;

namespace SolleFen
{
    public partial class frmRptDetails : frmRptLL
    {
        /// <summary>
        /// Detail rows built by GenerateLLProject. Each row carries a PrimaryID that fixes print
        /// order, the record's group ID, icon and name, the current part's ID and heading, a label,
        /// an icon, a value, and a LineType that picks the layout line: 1 for icon rows, 2 for
        /// plain rows, 3 for note rows.
        /// </summary>
        private DataSetReport.DataTableDetailedReportDataTable dtDetails = new DataSetReport.DataTableDetailedReportDataTable();
        /// <summary>
        /// Creates the form without a report configuration; only the base class's parameterless
        /// constructor runs.
        /// </summary>
        public frmRptDetails()
        {

        }
        /// <summary>
        /// Passes the report configuration and the centre point on to the base form; all
        /// report-specific work happens later in GenerateLLProject.
        /// </summary>
        public frmRptDetails(ReportConfig ActualReport, Int32 centerX, Int32 centerY)
            : base(ActualReport, centerX, centerY)
        {
        }

        protected override DataTable GetDataTable()
        {
            // Sorting by PrimaryID matters because AddNoteRow appends continuation rows at the end
            // of the table with IDs just above their note's ID; the sorted view places them
            // directly after that note.
            dtDetails.DefaultView.Sort = "PrimaryID";
            return dtDetails;
        }
        /// <summary>
        /// Returns the path of a new project file laid out for the given table's default view and
        /// fills dtDetails along the way. The steps run in a fixed order: measure fonts, collect
        /// label widths, build detail rows, fit borders and widths to the paper, then create layout
        /// objects and wrap notes with the final notes font. Throws for an unknown table name and
        /// needs at least two header columns in the configuration.
        /// </summary>
        protected override string GenerateLLProject(DataTable dt)
        {
            // The template project lies next to the executable; File.Copy below throws if it is
            // absent, and the template itself is never written to.
            string dynamicLst = Path.Combine(Application.StartupPath, "dynamic.lst");
            string tempDir = Path.Combine(Path.GetTempPath(), Branding.LANNEZO_Key);
            if (!Directory.Exists(tempDir))
                Directory.CreateDirectory(tempDir);
            // A random file name keeps repeated runs from overwriting each other's project; the
            // extension is switched to .lst on the next line.
            string tempLst = Path.Combine(tempDir, Path.GetRandomFileName());
            tempLst = Path.ChangeExtension(tempLst, ".lst");
            File.Copy(dynamicLst, tempLst);

            // One progress step per data part in the width pass plus one per source row in the row
            // pass, so the step count equals the number of CreateProgressStep calls below.
            maxStep = ActualReport.DataParts.Count + dt.DefaultView.Count;
            // The form's Graphics object supplies every text measurement and is disposed at the
            // end of this block, after the project has been saved and closed.
            using (Graphics grafx = this.CreateGraphics())
            {
                // Millimetre page units make every MeasureString result below come back in
                // millimetres. Multiplying by 1000 turns them into the integer units of the layout
                // positions, the same units as the paper size read from the project.
                grafx.PageUnit = GraphicsUnit.Millimeter;

                // 1500 units are 1.5 mm, used as the frame spacing inside the header, date, footer
                // and page boxes; header and footer padding are twice that, 3 mm.
                const Int32 pmm = 1500;
                const Int32 headerPadding = pmm * 2;
                const Int32 footerPadding = pmm * 2;

                string TableName = dt.TableName;

                // Fonts come from the report configuration; DataFont, DataHeadFont, HeadFont,
                // FootFont and NotesFont may be replaced by scaled copies further down.
                Font HeadFont = ActualReport.HeadFont.ToFont();
                Font GroupHeadFont = ActualReport.GroupHeadFont.ToFont();
                Font GroupHead2Font = ActualReport.GroupHead2Font.ToFont();
                Font DataHeadFont = ActualReport.DataHeadFont.ToFont();
                Font DataFont = ActualReport.DataFont.ToFont();
                Font NotesFont = ActualReport.NotesFont.ToFont();
                Font FootFont = ActualReport.FootFont.ToFont();

                Int32 HeaderHeight = 0;
                Int32 groupHeadHight = 0;
                Int32 groupHead2Hight = 0;
                Int32 dataHeadHight = 0;
                Int32 dataHight = 0;
                Int32 footerHeight = 0;
                Int32 dateWidth = 0;
                Int32 pageWidth = 0;

                {
                    // The sample string pairs a descender with an accented capital so the measured
                    // height covers a full text line. For example, a height of 5.2 mm gives 5200
                    // plus 3000 padding, a header height of 8200.
                    SizeF SizeF = grafx.MeasureString("jÜ", HeadFont);
                    HeaderHeight = (int)(SizeF.Height * 1000) + headerPadding;
                }
                {
                    SizeF SizeF = grafx.MeasureString("jÜ", GroupHeadFont);
                    // The group header height gets an extra 0.5 mm, which also feeds into the
                    // group icon field width.
                    groupHeadHight = (int)(SizeF.Height * 1000) + 500;
                }
                {
                    SizeF SizeF = grafx.MeasureString("jÜ", GroupHead2Font);
                    groupHead2Hight = (int)(SizeF.Height * 1000);
                }
                {
                    SizeF SizeF = grafx.MeasureString("jÜ", DataHeadFont);
                    dataHeadHight = (int)(SizeF.Height * 1000);
                }
                {
                    SizeF SizeF = grafx.MeasureString("jÜ", DataFont);
                    dataHight = (int)(SizeF.Height * 1000);
                }
                {
                    SizeF SizeF = grafx.MeasureString("jÜ", FootFont);
                    footerHeight = (int)(SizeF.Height * 1000) + footerPadding;
                }
                {
                    // The date width is scaled by 1020 instead of 1000, adding 2% of margin so the
                    // date fits its box: a 20 mm string becomes 20400 units.
                    SizeF SizeF = grafx.MeasureString(DateTime.Now.Date.ToShortDateString(), HeadFont);
                    dateWidth = (int)(SizeF.Width * 1020);
                }
                {
                    // Measured with three-digit placeholders so the box has room for three-digit
                    // page numbers and page counts, with the same 2% margin.
                    SizeF SizeF = grafx.MeasureString(CommonTranslations.Page + " 000" + " / " + "000", FootFont);
                    pageWidth = (int)(SizeF.Width * 1020);
                }

                // dataLeft1 is the icon column plus 1 mm. The icon field below is dataLeft1 - 1000
                // wide, which is one data-head line height, with 1000 of left space; dataLeft1 is
                // also the floor for the maximum widths.
                Int32 dataLeft1 = dataHeadHight + 1000;
                const Int32 dataLeft2 = 10;
                // Half of the extra line pitch, applied above and below the text. LinePitch 1.5
                // with a data line of 4000 gives labelSpace 1000 and iconSpace 1500; a pitch below
                // 1 makes the values negative, hence the clamps to zero.
                Int32 labelSpace = (Int32)(((ActualReport.LinePitch - 1) * dataHight) / 2);
                Int32 iconSpace = 500 + labelSpace;
                if (iconSpace < 0)
                    iconSpace = 0;

                if (labelSpace < 0)
                    labelSpace = 0;

                // OIDColName names the column holding each record's Guid, which is used as
                // H_GroupID so that every record forms its own group; the two description columns
                // supply the group icon and the group name.
                String OIDColName = "";
                String PrimaryDescriptionColumn1 = "";
                String PrimaryDescriptionColumn2 = "";

                // Each supported detail table maps to its ID column, and several profile tables
                // share the same column name. Any other table name throws, after the template copy
                // has already been written.
                switch (TableName)
                {
                    case "Dr2ModulesDetailed":
                        OIDColName = "__ModulID";
                        break;
                    case "Dr2ProfilesDetails":
                        OIDColName = "__ProfileID";
                        break;
                    case "Dr2UsersDetailed":
                        OIDColName = "__UserID";
                        break;
                    case "Dr2ShiftsDetails":
                        OIDColName = "__ID";
                        break;
                    case "Dr2BatteriesDetailed":
                        OIDColName = "__BatteryID";
                        break;
                    case "Dr2FiProfilesDetails":
                        OIDColName = "__FiProfileID";
                        break;
                    case "Dr2AlarmProfilesDetails":
                        OIDColName = "__AlarmProfieID";
                        break;
                    case "Dr2CrashProfilesDetails":
                        OIDColName = "__ProfileID";
                        break;
                    case "Dr2KpiProfilesDetails":
                        OIDColName = "__ProfileID";
                        break;
                    case "Dr3TrainingEventsDetailed":
                        OIDColName = "__TrainingEventID";
                        break;
                    default:
                        throw new Exception("Unknown Table '" + TableName + "'");
                }

                // The first two configured header columns feed every detail row's group icon and
                // group name; fewer than two header columns makes this indexing throw.
                PrimaryDescriptionColumn1 = ActualReport.HeaderColumns[0].ColumnName;
                PrimaryDescriptionColumn2 = ActualReport.HeaderColumns[1].ColumnName;

                // Widest label seen so far. It starts at dataLeft1, so the label column never ends
                // up narrower than that.
                Int32 MaxLeftWidth = dataLeft1;

                // Collects an OR expression over the IDs of parts flagged NewPage, used later as
                // the BreakBefore condition of the part group header. With parts A and C flagged
                // it reads DataTableDetailedReport.h_PartID = "A" OR
                // DataTableDetailedReport.h_PartID = "C".
                StringBuilder notesPageBreaks = new StringBuilder();

                // The first pass over the parts measures labels only, independent of any record,
                // so MaxLeftWidth is known from the configured column heads before any row is
                // built.
                foreach (DataPartType part in ActualReport.DataParts)
                {
                    CreateProgressStep();

                    // Parts whose column name starts with '=' are section headings, not data, so
                    // they add no label width; null and empty names are skipped here as well.
                    if ((part.ColumnName != null) && (part.ColumnName != "") && !part.ColumnName.StartsWith("="))
                    {
                        string dataValue = part.ColumnHead;
                        // For pdf, preview and design output the subscript two is replaced by a
                        // plain 2, the same substitution the row pass applies, so the measured
                        // width matches the printed label.
                        if ((ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.pdf) ||
                           (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.preview) ||
                           (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.design))
                            dataValue = dataValue.Replace("₂", "2");

                        dataValue += ": ";
                        SizeF SizeF = grafx.MeasureString(dataValue, DataHeadFont);
                        // Label width in units plus the 10-unit gap dataLeft2; for example, a 31.4
                        // mm label gives 31410.
                        Int32 tempLeftWidth = (int)(SizeF.Width * 1000) + dataLeft2;
                        if (tempLeftWidth > MaxLeftWidth)
                            MaxLeftWidth = tempLeftWidth;
                    }
                    // NewPage is checked for every part, including section-heading parts whose
                    // column starts with '='.
                    if (part.NewPage)
                    {
                        if (notesPageBreaks.Length > 0)
                            notesPageBreaks.Append(" OR ");
                        // The part ID is written into the expression as it stands, between double
                        // quotes.
                        notesPageBreaks.Append("DataTableDetailedReport.h_PartID = \"" + part.PartID + "\"");
                    }
                }


                // Note rows are kept aside so WarpNotes can split their text once the final notes
                // font is known.
                List<DataSetReport.DataTableDetailedReportRow> NoteRows = new List<DataSetReport.DataTableDetailedReportRow>();

                // MaxValueWidth tracks the widest value of icon and plain rows, and
                // MaxValueNoteWidth the widest unwrapped note; both start at dataLeft1.
                Int32 MaxValueWidth = dataLeft1;
                Int32 MaxValueNoteWidth = dataLeft1;
                // PrimaryID is shared across all records, so rows sort in generation order. Plain
                // and icon rows step it by 1, note rows by 1,000,000 to leave a gap for the
                // continuation rows from AddNoteRow.
                Int64 PrimaryID = 0;

                // Second pass: for each record in view order, every data part becomes at most one
                // detail row or is merged into the pending icon row.
                foreach (DataRowView rowView in dt.DefaultView)
                {
                    DataRow dr = rowView.Row;
                    CreateProgressStep();

                    // drRow is the icon row waiting for its value, and lastColunmname is the
                    // column prefix that value must match. lastParttitle and lastPartId carry the
                    // most recent '=' section heading to every following row of this record.
                    var drRow = (DataSetReport.DataTableDetailedReportRow)null;
                    string lastColunmname = "";
                    string lastParttitle = "";
                    string lastPartId = "";
                    foreach (DataPartType part in ActualReport.DataParts)
                    {
                        // A heading part produces no row; it only switches the part ID and heading
                        // under which the following rows are grouped.
                        if (part.ColumnName.StartsWith("="))
                        {
                            lastParttitle = part.PartHead; lastPartId = part.PartID;
                        }
                        else
                        {
                            // The label is the configured column head plus a colon and a space;
                            // for some alarm columns it is replaced further down.
                            string label = part.ColumnHead + ": ";
                            if ((ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.pdf) ||
                               (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.preview) ||
                               (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.design))
                                label = label.Replace("₂", "2");
                            string column = part.ColumnName;
                            // A column counts as empty when it holds null or DBNull; only the
                            // ProfileConfigR rule just below uses this.
                            bool colValueIsEmpty = (dr[column] == null) || (dr[column].GetType() == typeof(DBNull));
                            // For profile details, the ProfileConfigEvents part is dropped for
                            // profiles of type 0, and the ProfileConfigR part is dropped when its
                            // value is empty; continue moves on to the next part.
                            if ((TableName == "Dr2ProfilesDetails") &&
                                ((part.PartID == "ProfileConfigEvents" && (int)dr["Profile_ProfileType"] == 0) || (part.PartID == "ProfileConfigR" && colValueIsEmpty)))
                                continue;
                            // For alarm profiles, each listed part is kept only for the alarm
                            // sorts named in its case. A continue inside these switches applies to
                            // the enclosing foreach, so the part is skipped for this record. Parts
                            // not listed here are always kept.
                            if (TableName == "Dr2AlarmProfilesDetails")
                            {
                                // The alarm sort is read from the record's AlarmProfile_AlarmSort
                                // column and cast to the enum.
                                MEKM3.AlarmProfileSort alarmSort = (MEKM3.AlarmProfileSort)dr["AlarmProfile_AlarmSort"];
                                switch (part.PartID)
                                {
                                    // Intervals are kept only for communication-quality and
                                    // tempography alarms.
                                    case "Intervalls":
                                        switch (alarmSort)
                                        {
                                            case AlarmProfileSort.AlarmCommunicationQuality:
                                            case AlarmProfileSort.AlarmTempography:
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                    // Warning levels apply only to the sorts listed here; any
                                    // other sort, for example AlarmMaxTimeDiff, skips the part.
                                    case "LevelWarning":
                                        switch (alarmSort)
                                        {
                                            case AlarmProfileSort.AlarmCrash:
                                            case AlarmProfileSort.AlarmBayResistance:
                                            case AlarmProfileSort.AlarmCommunicationQuality:
                                            case AlarmProfileSort.AlarmTempography:
                                            case AlarmProfileSort.AlarmTempMinMax:
                                            case AlarmProfileSort.AlarmTempMinMaxX:
                                            case AlarmProfileSort.AlarmTemperatureAverage:
                                            case AlarmProfileSort.AlarmTemperatureAverageX:
                                            case AlarmProfileSort.AlarmTemperatureChangeIrDrop:
                                            case AlarmProfileSort.AlarmCurrentToleranceAverage:
                                            case AlarmProfileSort.AlarmCurrentToleranceAverageX:
                                            case AlarmProfileSort.AlarmCallSMS:
                                            case AlarmProfileSort.AlarmTemperatureStart:
                                            case AlarmProfileSort.AlarmTemperatureChangeStart:
                                            case AlarmProfileSort.AlarmModuleVoltage:
                                            case AlarmProfileSort.AlarmIrDropAverage:
                                            case AlarmProfileSort.AlarmIrDropAverageX:
                                            case AlarmProfileSort.AlarmHW:
                                            case AlarmProfileSort.AlarmCalculationBattery:
                                            case AlarmProfileSort.AlarmCalculationModule:
                                            case AlarmProfileSort.AlarmModuleEstimatedLifeTime:
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                    // Overdue levels use their own list: AlarmChargeFactor appears
                                    // here but not under LevelWarning, and AlarmCrash is not
                                    // included.
                                    case "LevelOverdue":
                                        switch (alarmSort)
                                        {
                                            case AlarmProfileSort.AlarmCommunicationQuality:
                                            case AlarmProfileSort.AlarmTempography:
                                            case AlarmProfileSort.AlarmTempMinMax:
                                            case AlarmProfileSort.AlarmTempMinMaxX:
                                            case AlarmProfileSort.AlarmTemperatureAverage:
                                            case AlarmProfileSort.AlarmTemperatureAverageX:
                                            case AlarmProfileSort.AlarmTemperatureChangeIrDrop:
                                            case AlarmProfileSort.AlarmCurrentToleranceAverage:
                                            case AlarmProfileSort.AlarmCurrentToleranceAverageX:
                                            case AlarmProfileSort.AlarmChargeFactor:
                                            case AlarmProfileSort.AlarmTemperatureStart:
                                            case AlarmProfileSort.AlarmModuleVoltage:
                                            case AlarmProfileSort.AlarmHW:
                                            case AlarmProfileSort.AlarmCalculationBattery:
                                            case AlarmProfileSort.AlarmCalculationModule:
                                            case AlarmProfileSort.AlarmModuleEstimatedLifeTime:
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                    // Expiration levels are kept only for the two calculation
                                    // sorts.
                                    case "LevelExpirationAlarm":
                                        switch (alarmSort)
                                        {
                                            case AlarmProfileSort.AlarmCalculationBattery:
                                            case AlarmProfileSort.AlarmCalculationModule:
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                    // Change limits are kept for communication quality,
                                    // tempography, temperature change at start and the two
                                    // calculation sorts.
                                    case "LevelChangeLimit":
                                        switch (alarmSort)
                                        {
                                            case AlarmProfileSort.AlarmCommunicationQuality:
                                            case AlarmProfileSort.AlarmTempography:
                                            case AlarmProfileSort.AlarmTemperatureChangeStart:
                                            case AlarmProfileSort.AlarmCalculationBattery:
                                            case AlarmProfileSort.AlarmCalculationModule:
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                    // Crash remote settings appear only for crash alarms.
                                    case "CrashRemote":
                                        if (alarmSort != AlarmProfileSort.AlarmCrash)
                                            continue;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Non-icon columns become values: they either complete the pending
                            // icon row or add a new plain or note row. Columns ending in Icon or
                            // Iconx instead open an icon row in the branches below.
                            if (!column.EndsWith("Icon") && !column.EndsWith("Iconx"))
                            {
                                string value = "";
                                // GetValue formats the cell; pilcrow characters become line breaks
                                // so multi-line values print on several lines.
                                value = GetValue(column, dr[column], false).ToString().Replace("¶", "\n");
                                Int32 tempWidth = 0;
                                if (TableName == "Dr2AlarmProfilesDetails")
                                {
                                    // Alarm-profile columns are judged by their short name, both
                                    // for the hardware flags and for the label wording of _Param
                                    // columns.
                                    string tabColumn = MekmDr2.ShortName(column);
                                    // The three hardware-use flags are shown only for
                                    // communication-quality and tempography alarms; other sorts
                                    // skip the part.
                                    if (tabColumn.EndsWith("_UseAlarmInHW") || tabColumn.EndsWith("_UseWarningInHW") || tabColumn.EndsWith("_UseOverdueInHW"))
                                    {
                                        var alarmSort = (AlarmProfileSort)dr["AlarmProfile_AlarmSort"];
                                        switch (alarmSort)
                                        {
                                            case AlarmProfileSort.AlarmCommunicationQuality:
                                            case AlarmProfileSort.AlarmTempography:
                                                break;
                                            default:
                                                continue;
                                        }
                                    }
                                    else if (tabColumn.EndsWith("_Param"))
                                    {
                                        var alarmSort = (AlarmProfileSort)dr["AlarmProfile_AlarmSort"];
                                        // For _Param columns the configured label is replaced by
                                        // the Limit, AlarmDayTime, AlarmMaxTimeDiff, WarningBefore
                                        // or OverdueAfter text that matches the alarm sort. Sorts
                                        // without an entry skip the part, and _Param columns not
                                        // listed here keep their label.
                                        switch (tabColumn)
                                        {
                                            case "LevelAlarm_Param":
                                                switch (alarmSort)
                                                {
                                                    case AlarmProfileSort.AlarmBayResistance: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTempography: label = MekmReportCommonTranslations.AlarmDayTime + ": "; break;
                                                    case AlarmProfileSort.AlarmMaxTimeDiff: label = MekmReportCommonTranslations.AlarmMaxTimeDiff + ":"; break;
                                                    case AlarmProfileSort.AlarmTempMinMax: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTempMinMaxX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTemperatureAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTemperatureAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCurrentToleranceAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCurrentToleranceAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmModuleVoltage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmIrDropAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmIrDropAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    default: continue;
                                                }
                                                break;
                                            case "LevelWarning_Param":
                                                switch (alarmSort)
                                                {
                                                    case AlarmProfileSort.AlarmBayResistance: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCommunicationQuality: label = MekmReportCommonTranslations.WarningBefore + ": "; break;
                                                    case AlarmProfileSort.AlarmTempography: label = MekmReportCommonTranslations.WarningBefore + ": "; break;
                                                    case AlarmProfileSort.AlarmTempMinMax: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTempMinMaxX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTemperatureAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTemperatureAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCurrentToleranceAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCurrentToleranceAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTemperatureStart: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmModuleVoltage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmIrDropAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmIrDropAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCalculationBattery: label = MekmReportCommonTranslations.WarningBefore + ":"; break;
                                                    case AlarmProfileSort.AlarmCalculationModule: label = MekmReportCommonTranslations.WarningBefore + ":"; break;
                                                    case AlarmProfileSort.AlarmModuleEstimatedLifeTime: label = MekmReportCommonTranslations.WarningBefore + ":"; break;
                                                    default: continue;
                                                }
                                                break;
                                            case "LevelOverdue_Param":
                                                switch (alarmSort)
                                                {
                                                    case AlarmProfileSort.AlarmCommunicationQuality: label = MekmReportCommonTranslations.OverdueAfter + ": "; break;
                                                    case AlarmProfileSort.AlarmTempography: label = MekmReportCommonTranslations.OverdueAfter + ": "; break;
                                                    case AlarmProfileSort.AlarmTempMinMax: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTempMinMaxX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTemperatureAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmTemperatureAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCurrentToleranceAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCurrentToleranceAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmModuleVoltage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmIrDropAverage: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmIrDropAverageX: label = MekmReportCommonTranslations.Limit + ": "; break;
                                                    case AlarmProfileSort.AlarmCalculationBattery: label = MekmReportCommonTranslations.OverdueAfter + ": "; break;
                                                    case AlarmProfileSort.AlarmCalculationModule: label = MekmReportCommonTranslations.OverdueAfter + ": "; break;
                                                    case AlarmProfileSort.AlarmModuleEstimatedLifeTime: label = MekmReportCommonTranslations.OverdueAfter + ":"; break;
                                                    default: continue;
                                                }
                                                break;
                                        }
                                        // The replacement label was not measured in the first
                                        // pass, so it is measured here and may widen MaxLeftWidth.
                                        SizeF SizeF = grafx.MeasureString(label, DataHeadFont);
                                        Int32 tempLeftWidth = (int)(SizeF.Width * 1000) + dataLeft2;
                                        if (tempLeftWidth > MaxLeftWidth)
                                            MaxLeftWidth = tempLeftWidth;
                                    }
                                }
                                // The value joins the pending icon row when its column equals the
                                // icon prefix or the prefix plus Name or Text, or, for the User_
                                // prefix, one of the listed name columns. For example, StateIconx
                                // sets the prefix State, and a following StateText fills that icon
                                // row's label and value.
                                if ((drRow != null) &&
                                    ((lastColunmname == column) || (lastColunmname + "Name" == column) || (lastColunmname + "Text" == column) || 
                                    ((lastColunmname == "User_") && (column == "User_LastnameFirstname")) || 
                                    ((lastColunmname == "User_") && (column == "User_FirstnameLastname")) || 
                                    ((lastColunmname == "User_") && (column == "User_Firstname")) || 
                                    ((lastColunmname == "User_") && (column == "User_Lastname")) || 
                                    ((lastColunmname == "User_") && (column == "LastnameFirstname")) || 
                                    ((lastColunmname == "User_") && (column == "FirstnameLastname")) || 
                                    ((lastColunmname == "User_") && (column == "Firstname")) || (lastColunmname == "User_") && (column == "Lastname")))
                                {
                                    // Merged values sit in the value field of the icon line, which
                                    // starts after the icon column, so dataLeft1 is added before
                                    // comparing with MaxValueWidth; the icon line subtracts it
                                    // again when it sets its value width.
                                    SizeF SizeF = grafx.MeasureString(value, DataFont);
                                    tempWidth = (int)(SizeF.Width * 1000) + dataLeft2;
                                    tempWidth += dataLeft1;

                                    // The value part's label overwrites the icon part's label on
                                    // the merged row.
                                    drRow.Label = label;
                                    drRow.Value = value;

                                    if (tempWidth > MaxValueWidth)
                                        MaxValueWidth = tempWidth;
                                }
                                else
                                {
                                    if (column == "Notes")
                                    {
                                        // Line breaks are normalised to LF so WarpNotes can split
                                        // on '\n' without leaving carriage returns in the pieces.
                                        value = value.Replace("\r\n", "\n");
                                        // Note rows have an empty label, no icon and LineType 3.
                                        // The whole note is stored for now and cut into one row
                                        // per printed line later by WarpNotes.
                                        NoteRows.Add(dtDetails.AddDataTableDetailedReportRow(PrimaryID,
                                                                                            (Guid)dr[OIDColName],
                                                                                            dr[PrimaryDescriptionColumn1].ToString(),
                                                                                            dr[PrimaryDescriptionColumn2].ToString(),
                                                                                            lastPartId, 
                                                                                            lastParttitle,
                                                                                            "",
                                                                                            null,
                                                                                            value,
                                                                                            3));
                                        // A gap of a million IDs: a note at 7 reserves 8 up to
                                        // 1000006 for its continuation rows, and the next row gets
                                        // 1000007.
                                        PrimaryID += 1000000;
                                        // Unwrapped notes are measured as one block so the notes
                                        // font can later be shrunk to fit the widest one; wrapped
                                        // notes need no width here.
                                        if (!ActualReport.WarpNotes)
                                        {
                                            SizeF SizeF = grafx.MeasureString(value, NotesFont);
                                            tempWidth = (int)(SizeF.Width * 1000) + dataLeft2;
                                            if (tempWidth > MaxValueNoteWidth)
                                                MaxValueNoteWidth = tempWidth;
                                        }
                                    }
                                    else
                                    {
                                        // Plain value rows have no icon and LineType 2.
                                        dtDetails.AddDataTableDetailedReportRow(PrimaryID,
                                                                               (Guid)dr[OIDColName],
                                                                               dr[PrimaryDescriptionColumn1].ToString(),
                                                                               dr[PrimaryDescriptionColumn2].ToString(),
                                                                               lastPartId, 
                                                                               lastParttitle,
                                                                               label,
                                                                               null,
                                                                               value,
                                                                               2);
                                        PrimaryID += 1;
                                        // Plain rows are measured without dataLeft1, since their
                                        // value field starts right after the label.
                                        SizeF SizeF = grafx.MeasureString(value, DataFont);
                                        tempWidth = (int)(SizeF.Width * 1000) + dataLeft2;
                                        if (tempWidth > MaxValueWidth)
                                            MaxValueWidth = tempWidth;
                                    }
                                }
                                // After any value the pending icon row is closed, so only the
                                // column directly after an icon column can merge into it.
                                drRow = null;
                                lastColunmname = "";
                            }
                            else if (column.EndsWith("Iconx"))
                            {
                                // Iconx columns add an icon row whose icon is the Guid from
                                // GetIconxGuid, with an empty value until a matching column fills
                                // it.
                                drRow = dtDetails.AddDataTableDetailedReportRow(PrimaryID,
                                                                               (Guid)dr[OIDColName],
                                                                               dr[PrimaryDescriptionColumn1].ToString(),
                                                                               dr[PrimaryDescriptionColumn2].ToString(),
                                                                               lastPartId, lastParttitle,
                                                                               label,
                                                                               GetIconxGuid(column, dr[column]).ToString(),
                                                                               "",
                                                                               1);
                                PrimaryID += 1;
                                // The prefix is the column name without the trailing Iconx; for
                                // example, StateIconx gives State.
                                lastColunmname = column.Substring(0, column.Length - "Iconx".Length);
                            }
                            else if (column.EndsWith("AlarmStateIcon"))
                            {
                                // Alarm-state icon columns also resolve their icon through
                                // GetIconxGuid, but their prefix drops only the four letters Icon.
                                drRow = dtDetails.AddDataTableDetailedReportRow(PrimaryID,
                                                                              (Guid)dr[OIDColName],
                                                                              dr[PrimaryDescriptionColumn1].ToString(),
                                                                              dr[PrimaryDescriptionColumn2].ToString(),
                                                                              lastPartId, lastParttitle,
                                                                              label,
                                                                              GetIconxGuid(column, dr[column]).ToString(),
                                                                              "",
                                                                              1);
                                PrimaryID += 1;
                                lastColunmname = column.Substring(0, column.Length - "Icon".Length);
                            }
                            else
                            {
                                // The remaining columns end in Icon, and their cell value is used
                                // as the icon as it stands.
                                drRow = dtDetails.AddDataTableDetailedReportRow(PrimaryID,
                                                                              (Guid)dr[OIDColName],
                                                                              dr[PrimaryDescriptionColumn1].ToString(),
                                                                              dr[PrimaryDescriptionColumn2].ToString(),
                                                                              lastPartId, lastParttitle,
                                                                              label,
                                                                              dr[column].ToString(),
                                                                              "",
                                                                              1);
                                PrimaryID += 1;
                                // For example, BatteryIcon gives the prefix Battery, so a
                                // BatteryName or BatteryText column right after it merges into
                                // this row.
                                lastColunmname = column.Substring(0, column.Length - "Icon".Length);
                            }
                            // Processes pending window messages once per part so the form keeps
                            // responding during the row pass.
                            Application.DoEvents();
                        }
                    }
                }

                // The project is opened on the temporary copy in create mode for reading and
                // writing; all layout below goes into its first region and its object list.
                ProjectList project = new ProjectList(LL);

                project.Open(tempLst, LlDomFileMode.Create, LlDomAccessMode.ReadWrite);
                project.ProjectParameters["LL.ProjectDescription"].Contents = "LANNEZO Report Details";
                // Orientation is written as a string code: 1 for portrait, 2 for anything else.
                project.Regions[0].Paper.Orientation = ActualReport.Orientation == PaperOrientation.Portrait ? "1" : "2";

                // Paper size, printable area and printable offset are read back in the same units
                // as the measured widths and form the basis for the borders and the content size.
                Size paperSize = project.Regions[0].Paper.Extent.Get();
                Size paperPrintableArea = project.Regions[0].Paper.PrintableArea.Extent.Get();
                Size paperPrintableAreaOffset = project.Regions[0].Paper.PrintableArea.Offset.Get();

                // Borders that together exceed the printable width are replaced by the
                // printable-area margins: paper 210000 wide with a 200000 printable area at offset
                // 5000 gives left 5000 and right 5000. This changes the report configuration
                // object itself.
                if (ActualReport.BorderLeft + ActualReport.BorderRight > paperPrintableArea.Width)
                {
                    ActualReport.BorderLeft = paperPrintableAreaOffset.Width;
                    ActualReport.BorderRight = paperSize.Width - paperPrintableArea.Width - paperPrintableAreaOffset.Width;
                }

                // The same rule applies to the top and bottom borders against the printable
                // height.
                if (ActualReport.BorderTop + ActualReport.BorderBottom > paperPrintableArea.Height)
                {
                    ActualReport.BorderTop = paperPrintableAreaOffset.Height;
                    ActualReport.BorderBottom = paperSize.Height - paperPrintableArea.Height - paperPrintableAreaOffset.Height;
                }

                // Content area between the borders; all full-width objects and the notes field use
                // this width.
                int pageContentWidth = paperSize.Width - ActualReport.BorderLeft - ActualReport.BorderRight;
                int pageContentHeigth = paperSize.Height - ActualReport.BorderTop - ActualReport.BorderBottom;

                // Width needed by a label-plus-value row at the current fonts.
                var totalWidth = MaxLeftWidth + MaxValueWidth;

                // Notes font: with auto-shrink and wrapping it scales with the row width; with
                // neither it scales so the widest unwrapped note fits; with auto-shrink but no
                // wrapping it uses the larger of both widths. Wrapping without auto-shrink keeps
                // the configured size. For example, size 10 with a widest note of 380000 on 190000
                // of content becomes 5.
                if(ActualReport.AutoShrinkNotes && ActualReport.WarpNotes)
                {
                    if (totalWidth > pageContentWidth)
                        NotesFont = new Font(NotesFont.Name, NotesFont.Size * pageContentWidth / totalWidth, NotesFont.Style);
                } else if(!ActualReport.AutoShrinkNotes && !ActualReport.WarpNotes)
                {
                    if (MaxValueNoteWidth > pageContentWidth)
                        NotesFont = new Font(NotesFont.Name, NotesFont.Size * pageContentWidth / MaxValueNoteWidth, NotesFont.Style);
                }else if(ActualReport.AutoShrinkNotes && !ActualReport.WarpNotes)
                {
                    var maxWidth = Math.Max(MaxValueNoteWidth, totalWidth);
                    if (maxWidth > pageContentWidth)
                        NotesFont = new Font(NotesFont.Name, NotesFont.Size * pageContentWidth / maxWidth, NotesFont.Style);
                }

                // When rows are too wide, the data fonts shrink by the width ratio minus half a
                // point, as do the header and footer fonts if configured, and the label and value
                // column widths are rescaled.
                if (totalWidth > pageContentWidth)
                {
                    var LannezoLabelShortenFactor = pageContentWidth - 4000;
                    var groupBreitek = totalWidth - 4000;
                    // For example, size 10 with content 190000 and total 238000 becomes 10 *
                    // 190000 / 238000 - 0.5, about 7.48.
                    DataFont = new Font(DataFont.Name, DataFont.Size * pageContentWidth / totalWidth - 0.5f, DataFont.Style);
                    DataHeadFont = new Font(DataHeadFont.Name, DataHeadFont.Size * pageContentWidth / totalWidth - 0.5f, DataHeadFont.Style);
                    // Each column keeps 2000 units fixed and scales the rest by (content - 4000) /
                    // (total - 4000), so the two widths sum to the content width. With content
                    // 190000, total 238000, left 40000 and value 198000, this gives left 32205 and
                    // value 157794, which sum to 189999. The long cast keeps products of about
                    // 3.6e10 from overflowing Int32.
                    MaxLeftWidth = (int)((long)(MaxLeftWidth - 2000) * LannezoLabelShortenFactor / groupBreitek) + 2000;
                    MaxValueWidth = (int)((long)(MaxValueWidth - 2000) * LannezoLabelShortenFactor / groupBreitek) + 2000;
                    if (ActualReport.AutoShrinkHeader)
                        HeadFont = new Font(HeadFont.Name, (HeadFont.Size * pageContentWidth / totalWidth) - 0.5f, HeadFont.Style);
                    if (ActualReport.AutoShrinkFooter)
                        FootFont = new Font(FootFont.Name, (FootFont.Size * pageContentWidth / totalWidth) - 0.5f, FootFont.Style);


                    {
                        // Heights and widths are measured again with the shrunk fonts; fonts that
                        // were not replaced give the same values as before.
                        SizeF SizeF = grafx.MeasureString("jÜ", HeadFont);
                        HeaderHeight = (int)(SizeF.Height * 1000) + headerPadding;
                    }
                    {
                        SizeF SizeF = grafx.MeasureString("jÜ", GroupHeadFont);
                        groupHeadHight = (int)(SizeF.Height * 1000) + 500;
                    }
                    {
                        SizeF SizeF = grafx.MeasureString("jÜ", GroupHead2Font);
                        groupHead2Hight = (int)(SizeF.Height * 1000);
                    }
                    {
                        SizeF SizeF = grafx.MeasureString("jÜ", DataHeadFont);
                        dataHeadHight = (int)(SizeF.Height * 1000);
                    }
                    {
                        SizeF SizeF = grafx.MeasureString("jÜ", DataFont);
                        dataHight = (int)(SizeF.Height * 1000);
                    }
                    {
                        SizeF SizeF = grafx.MeasureString("jÜ", FootFont);
                        footerHeight = (int)(SizeF.Height * 1000) + footerPadding;
                    }
                    {
                        SizeF SizeF = grafx.MeasureString(DateTime.Now.Date.ToShortDateString(), HeadFont);
                        dateWidth = (int)(SizeF.Width * 1020);
                    }
                    {
                        SizeF SizeF = grafx.MeasureString(CommonTranslations.Page + " 000" + " / " + "000", FootFont);
                        pageWidth = (int)(SizeF.Width * 1020);
                    }

                    // iconSpace is recomputed from the new data line height with the same formula
                    // and clamp as above.
                    iconSpace = 500 + (Int32)(((ActualReport.LinePitch - 1) * dataHight) / 2);
                    if (iconSpace < 0)
                        iconSpace = 0;


                }

                // A grey filled box without frame sits behind the header across the full content
                // width.
                ObjectRectangle HeadBoxRect = new ObjectRectangle(project.Objects);
                HeadBoxRect.Position.Set(ActualReport.BorderLeft, ActualReport.BorderTop, pageContentWidth, HeaderHeight);
                HeadBoxRect.Filling.Style = "1";
                HeadBoxRect.Filling.Color = "RGB(192,192,192)";
                HeadBoxRect.Frame.Style = "0";

                ObjectText HeadText = new ObjectText(project.Objects);
                // The headline text ends where the date box begins, overlapping it by 100 units.
                HeadText.Position.Set(ActualReport.BorderLeft, ActualReport.BorderTop, pageContentWidth - dateWidth + 100, HeaderHeight);
                HeadText.Frame.Top.Space = pmm.ToString();
                HeadText.Frame.Left.Space = pmm.ToString();
                HeadText.Frame.Right.Space = pmm.ToString();
                HeadText.Frame.Bottom.Space = pmm.ToString();
                HeadText.Frame.Top.Line.Visible = "False";
                HeadText.Frame.Left.Line.Visible = "False";
                HeadText.Frame.Right.Line.Visible = "False";
                HeadText.Frame.Bottom.Line.Visible = "False";
                Paragraph xHeadParagraph = new Paragraph(HeadText.Paragraphs);
                // Contents are expressions, so fixed text is wrapped in double quotes to make it a
                // string literal.
                xHeadParagraph.Contents = string.Format("\"{0}\"", ActualReport.PrintConfig.HeadLine);
                xHeadParagraph.Wrapping.Force = "False";
                xHeadParagraph.Wrapping.Line = "2";
                xHeadParagraph.Font.SetFont(HeadFont);

                ObjectText DateText = new ObjectText(project.Objects);
                // The date box is flush with the right border and as wide as the measured date.
                DateText.Position.Set(paperSize.Width - ActualReport.BorderRight - dateWidth, ActualReport.BorderTop, dateWidth, HeaderHeight);
                DateText.Frame.Top.Space = pmm.ToString();
                DateText.Frame.Left.Space = pmm.ToString();
                DateText.Frame.Right.Space = pmm.ToString();
                DateText.Frame.Bottom.Space = pmm.ToString();
                DateText.Frame.Top.Line.Visible = "False";
                DateText.Frame.Left.Line.Visible = "False";
                DateText.Frame.Right.Line.Visible = "False";
                DateText.Frame.Bottom.Line.Visible = "False";
                Paragraph xDateParagraph = new Paragraph(DateText.Paragraphs);
                xDateParagraph.Contents = string.Format("\"{0}\"", DateTime.Now.Date.ToShortDateString());
                xDateParagraph.Alignment = "2";
                xDateParagraph.Wrapping.Force = "False";
                xDateParagraph.Wrapping.Line = "2";
                xDateParagraph.Font.SetFont(HeadFont);

                ObjectRectangle FootBoxRect = new ObjectRectangle(project.Objects);
                // The footer box sits footerHeight above the bottom border.
                FootBoxRect.Position.Set(ActualReport.BorderLeft, paperSize.Height - ActualReport.BorderBottom - footerHeight, pageContentWidth, HeaderHeight);
                FootBoxRect.Filling.Style = "1";
                FootBoxRect.Filling.Color = "RGB(192,192,192)";
                FootBoxRect.Frame.Style = "0";

                ObjectText FootText = new ObjectText(project.Objects);
                // The footer text stops at the page-number box, again overlapping it by 100 units.
                FootText.Position.Set(ActualReport.BorderLeft, paperSize.Height - ActualReport.BorderBottom - footerHeight, pageContentWidth - pageWidth + 100, footerHeight);
                FootText.Frame.Top.Space = pmm.ToString();
                FootText.Frame.Left.Space = pmm.ToString();
                FootText.Frame.Right.Space = pmm.ToString();
                FootText.Frame.Bottom.Space = pmm.ToString();
                FootText.Frame.Top.Line.Visible = "False";
                FootText.Frame.Left.Line.Visible = "False";
                FootText.Frame.Right.Line.Visible = "False";
                FootText.Frame.Bottom.Line.Visible = "False";
                Paragraph xFootParagraph = new Paragraph(FootText.Paragraphs);
                xFootParagraph.Contents = string.Format("\"{0}\"", ActualReport.PrintConfig.FootLine);
                xFootParagraph.Wrapping.Force = "False";
                xFootParagraph.Wrapping.Line = "2";
                xFootParagraph.Font.SetFont(FootFont);

                ObjectText PageText = new ObjectText(project.Objects);
                // The page-number box is flush with the right border, at the width measured for
                // the placeholder text.
                PageText.Position.Set(paperSize.Width - ActualReport.BorderRight - pageWidth, paperSize.Height - ActualReport.BorderBottom - footerHeight, pageWidth, footerHeight);
                PageText.Frame.Top.Space = pmm.ToString();
                PageText.Frame.Left.Space = pmm.ToString();
                PageText.Frame.Right.Space = pmm.ToString();
                PageText.Frame.Bottom.Space = pmm.ToString();
                PageText.Frame.Top.Line.Visible = "False";
                PageText.Frame.Left.Line.Visible = "False";
                PageText.Frame.Right.Line.Visible = "False";
                PageText.Frame.Bottom.Line.Visible = "False";
                Paragraph xPageParagraph = new Paragraph(PageText.Paragraphs);
                // The formula prints the translated page word, the current page formatted with up
                // to three digits, a slash and the total page count.
                xPageParagraph.Contents = string.Format("\"{0} \" + FStr$(Page(),\"###\",1) + \" / \" + TotalPages$ ()", CommonTranslations.Page);
                xPageParagraph.Alignment = "2";
                xPageParagraph.Wrapping.Force = "False";
                xPageParagraph.Wrapping.Line = "2";
                xPageParagraph.Font.SetFont(FootFont);

                // The table gets the content height less four header heights and starts two header
                // heights below the top border, leaving room for the header and footer bands; for
                // example, content 277000 with headers of 8200 leaves 244200.
                Int32 tableAreaHeight = pageContentHeigth - (4 * HeaderHeight);
                ObjectReportContainer DataContainer = new ObjectReportContainer(project.Objects);
                DataContainer.Position.Set(ActualReport.BorderLeft, ActualReport.BorderTop + (2 * HeaderHeight), pageContentWidth, tableAreaHeight);

                SubItemTable DataTable = new SubItemTable(DataContainer.SubItems);
                // The table ID links this table to the detail rows supplied as
                // DataTableDetailedReport.
                DataTable.TableId = "DataTableDetailedReport";

                // The first group header groups by record ID, breaks before each record and
                // repeats on the pages the record continues to; it shows the record's group icon
                // and name.
                TableLineGroupHeader GroupHead = new TableLineGroupHeader(DataTable.Lines.GroupHeader);
                GroupHead.DefaultFont.SetFont(GroupHeadFont);
                GroupHead.DefaultFont.Color = ActualReport.GroupHeadColor.ColorNum.ToString();
                GroupHead.GroupBy = "DataTableDetailedReport.H_GroupID";
                GroupHead.BreakBefore = "true";
                GroupHead.RepeatAsHeader = "true";
                GroupHead.ReservedSpace.Top = "0";

                TableFieldDrawing GroupIconField = new TableFieldDrawing(GroupHead.Fields);

                GroupIconField.Height = groupHeadHight.ToString();
                GroupIconField.Filling.Style = "1";
                GroupIconField.Filling.Color = ActualReport.GroupHeadBackColor.ColorNum.ToString();
                GroupIconField.Frame.Default = "False";
                // The icon field is the group header height plus 500 wide, and the text field
                // takes the rest, so together they fill the content width.
                GroupIconField.Width = ((groupHeadHight + 500)).ToString();
                GroupIconField.DrawingAlignment = "7";
                GroupIconField.Frame.Top.Line.Visible = "False";
                GroupIconField.Frame.Left.Line.Visible = "False";
                GroupIconField.Frame.Right.Line.Visible = "False";
                GroupIconField.Frame.Bottom.Line.Visible = "False";
                GroupIconField.Frame.Bottom.Space = "250";
                GroupIconField.Frame.Top.Space = "250";
                GroupIconField.Frame.Left.Space = "1000";
                GroupIconField.Frame.Right.Space = "0";
                // The drawing shows the H_GroupIcon value, which holds the text of the first
                // header column.
                GroupIconField.Contents = "DataTableDetailedReport.H_GroupIcon";

                TableFieldText GroupTextField = new TableFieldText(GroupHead.Fields);
                GroupTextField.Contents = "DataTableDetailedReport.H_GroupName";
                GroupTextField.Frame.Default = "false";
                GroupTextField.Frame.Bottom.Line.Visible = "false";
                GroupTextField.Frame.Top.Line.Visible = "false";
                GroupTextField.Frame.Left.Line.Visible = "false";
                GroupTextField.Frame.Right.Line.Visible = "false";
                GroupTextField.Filling.Style = "1";
                GroupTextField.Filling.Color = ActualReport.GroupHeadBackColor.ColorNum.ToString();
                GroupTextField.Width = ((pageContentWidth - groupHeadHight - 500)).ToString();

                // The second group header groups by part ID and breaks before parts flagged
                // NewPage, or never when no part is flagged.
                GroupHead = new TableLineGroupHeader(DataTable.Lines.GroupHeader);
                GroupHead.DefaultFont.SetFont(GroupHeadFont);
                GroupHead.DefaultFont.Color = ActualReport.GroupHeadColor.ColorNum.ToString();
                GroupHead.GroupBy = "DataTableDetailedReport.h_PartID";
                GroupHead.BreakBefore = notesPageBreaks.Length > 0 ? notesPageBreaks.ToString() : "False";
                GroupHead.RepeatAsHeader = "true";
                // This condition and the continuation header's condition below are exact
                // complements, so at each part change exactly one of the two headings prints: the
                // plain one on page 1 or after a non-empty part, the continued one otherwise.
                GroupHead.Condition = "(Page() = 1) or not (Previous (DataTableDetailedReport.h_PartID) = \"\")";
                GroupHead.ReservedSpace.Top = "2000";

                TableFieldText Group2TextField = new TableFieldText(GroupHead.Fields);
                Group2TextField.Contents = "DataTableDetailedReport.h_PartHead";
                Group2TextField.Frame.Default = "false";
                Group2TextField.Frame.Bottom.Line.Visible = "false";
                Group2TextField.Frame.Top.Line.Visible = "false";
                Group2TextField.Frame.Left.Line.Visible = "false";
                Group2TextField.Frame.Right.Line.Visible = "false";
                Group2TextField.Filling.Style = "1";
                Group2TextField.Filling.Color = ActualReport.GroupHead2BackColor.ColorNum.ToString();
                Group2TextField.Width = (pageContentWidth).ToString();
                
                // Continuation heading with the same grouping, but the part heading is followed by
                // the translated continued text in parentheses.
                var GroupHead3 = new TableLineGroupHeader(DataTable.Lines.GroupHeader);
                GroupHead3.DefaultFont.SetFont(GroupHeadFont);
                GroupHead3.DefaultFont.Color = ActualReport.GroupHeadColor.ColorNum.ToString();
                GroupHead3.GroupBy = "DataTableDetailedReport.h_PartID";
                GroupHead3.RepeatAsHeader = "true";
                GroupHead3.Condition = "(Page() > 1) and (Previous (DataTableDetailedReport.h_PartID) = \"\")";
                GroupHead3.ReservedSpace.Top = "2000";

                var Group3TextField = new TableFieldText(GroupHead3.Fields);
                Group3TextField.Contents = "DataTableDetailedReport.h_PartHead + \" (" + MekmReportCommonTranslations.Continued + ")\"";
                Group3TextField.Frame.Default = "false";
                Group3TextField.Frame.Bottom.Line.Visible = "false";
                Group3TextField.Frame.Top.Line.Visible = "false";
                Group3TextField.Frame.Left.Line.Visible = "false";
                Group3TextField.Frame.Right.Line.Visible = "false";
                Group3TextField.Filling.Style = "1";
                Group3TextField.Filling.Color = ActualReport.GroupHead2BackColor.ColorNum.ToString();
                Group3TextField.Width = (pageContentWidth).ToString();

                // Runs after the notes font has reached its final size, so wrapping is measured
                // with the font the notes print in; it only adds or changes rows in dtDetails.
                WarpNotes(grafx, NotesFont, NoteRows, pageContentWidth);

                // LineType 1 rows hold label, icon and value. The widths are MaxLeftWidth,
                // dataLeft1 - 1000 plus 1000 of space, and MaxValueWidth - dataLeft1, which add up
                // to the two maximum widths.
                TableLineData DataLine1 = new TableLineData(DataTable.Lines.Data);
                DataLine1.Condition = "DataTableDetailedReport.LineType = 1";
                DataLine1.DefaultFont.SetFont(DataFont);

                TableFieldText LabelField1 = new TableFieldText(DataLine1.Fields);
                LabelField1.Contents = "DataTableDetailedReport.Label";
                LabelField1.Font.SetFont(DataHeadFont);
                LabelField1.Width = MaxLeftWidth.ToString();
                LabelField1.Frame.Default = "False";
                LabelField1.Frame.Top.Line.Visible = "False";
                LabelField1.Frame.Left.Line.Visible = "False";
                LabelField1.Frame.Right.Line.Visible = "False";
                LabelField1.Frame.Bottom.Line.Visible = "True";
                LabelField1.Frame.Bottom.Line.Color = "LL.Color.WhiteSmoke";

                TableFieldDrawing IcontField1 = new TableFieldDrawing(DataLine1.Fields);
                // With GrowIconWithLinePitch the height is set to 0 instead of one data line
                // height.
                if (ActualReport.GrowIconWithLinePitch)
                    IcontField1.Height = "0";
                else
                    IcontField1.Height = dataHight.ToString();
                IcontField1.Filling.Style = "0";
                IcontField1.Filling.Color = "LL.Color.White";
                IcontField1.Filling.Color2 = "LL.Color.White";
                IcontField1.Frame.Default = "False";
                IcontField1.Width = (dataLeft1 - 1000).ToString();
                IcontField1.Frame.Right.Space = "0";
                IcontField1.Frame.Left.Space = "1000";
                IcontField1.DrawingAlignment = "7";
                // iconSpace is below 500 only when the line pitch is below 1; then the icon's top
                // and bottom spacing are reduced to that value.
                if (iconSpace < 500)
                {
                    IcontField1.Frame.Top.Space = iconSpace.ToString();
                    IcontField1.Frame.Bottom.Space = iconSpace.ToString();
                }
                IcontField1.Frame.Top.Line.Visible = "False";
                IcontField1.Frame.Left.Line.Visible = "False";
                IcontField1.Frame.Right.Line.Visible = "False";
                IcontField1.Frame.Bottom.Line.Visible = "True";
                IcontField1.Frame.Bottom.Line.Color = "LL.Color.WhiteSmoke";
                // The icon field draws the row's Icon value: a Guid string for Iconx and
                // alarm-state columns, the raw cell text for other icon columns.
                IcontField1.Contents = "DataTableDetailedReport.Icon";

                TableFieldText ValueField1 = new TableFieldText(DataLine1.Fields);
                ValueField1.Contents = "DataTableDetailedReport.Value";
                ValueField1.AlignmentVertical = "1";
                ValueField1.Wrapping.Force = "False";
                ValueField1.Wrapping.Line = "2";
                ValueField1.Frame.Default = "False";
                ValueField1.Width = (MaxValueWidth - dataLeft1).ToString();
                ValueField1.Frame.Left.Space = "500";
                // Values are moved down by a twentieth of a data line: with dataHight 4000 and
                // iconSpace 1500, the top space is 1700 and the bottom 1300. If iconSpace is
                // smaller than that shift, all the space goes on top.
                int labelSpacing = dataHight / 20;
                if (iconSpace >= labelSpacing)
                {
                    ValueField1.Frame.Top.Space = (iconSpace + labelSpacing).ToString();
                    ValueField1.Frame.Bottom.Space = (iconSpace - labelSpacing).ToString(); ;
                }
                else
                {
                    ValueField1.Frame.Top.Space = (iconSpace * 2).ToString();
                    ValueField1.Frame.Bottom.Space = "0";
                }
                ValueField1.Frame.Top.Line.Visible = "False";
                ValueField1.Frame.Left.Line.Visible = "False";
                ValueField1.Frame.Right.Line.Visible = "False";
                ValueField1.Frame.Bottom.Line.Visible = "True";
                ValueField1.Frame.Bottom.Line.Color = "LL.Color.WhiteSmoke";

                // LineType 2 rows hold label and value only; the value field is MaxValueWidth wide
                // since there is no icon column.
                TableLineData DataLine2 = new TableLineData(DataTable.Lines.Data);
                DataLine2.Condition = "DataTableDetailedReport.LineType = 2";
                DataLine2.DefaultFont.SetFont(DataFont);

                TableFieldText LabelField2 = new TableFieldText(DataLine2.Fields);
                LabelField2.Contents = "DataTableDetailedReport.Label";
                LabelField2.Font.SetFont(DataHeadFont);
                LabelField2.Width = MaxLeftWidth.ToString();
                LabelField2.Frame.Default = "False";
                LabelField2.Frame.Top.Line.Visible = "False";
                LabelField2.Frame.Left.Line.Visible = "False";
                LabelField2.Frame.Right.Line.Visible = "False";
                LabelField2.Frame.Bottom.Line.Visible = "True";
                LabelField2.Frame.Bottom.Line.Color = "LL.Color.WhiteSmoke";

                TableFieldText ValueField2 = new TableFieldText(DataLine2.Fields);
                ValueField2.Contents = "DataTableDetailedReport.Value";
                ValueField2.AlignmentVertical = "1";
                ValueField2.Wrapping.Force = "False";
                ValueField2.Wrapping.Line = "2";
                ValueField2.Frame.Default = "False";
                ValueField2.Width = MaxValueWidth.ToString();
                ValueField2.Frame.Left.Space = "500";
                if (iconSpace >= labelSpacing)
                {
                    ValueField2.Frame.Top.Space = (iconSpace + labelSpacing).ToString();
                    ValueField2.Frame.Bottom.Space = (iconSpace - labelSpacing).ToString(); ;
                }
                else
                {
                    ValueField2.Frame.Top.Space = (iconSpace * 2).ToString();
                    ValueField2.Frame.Bottom.Space = "0";
                }
                ValueField2.Frame.Top.Line.Visible = "False";
                ValueField2.Frame.Left.Line.Visible = "False";
                ValueField2.Frame.Right.Line.Visible = "False";
                ValueField2.Frame.Bottom.Line.Visible = "True";
                ValueField2.Frame.Bottom.Line.Color = "LL.Color.WhiteSmoke";



                // LineType 3 rows hold one note line across the full content width in the notes
                // font. Empty lines still print because IgnoreEmpty is off and AddNoteRow stores a
                // blank as a single space.
                TableLineData NoteLine = new TableLineData(DataTable.Lines.Data);
                NoteLine.Condition = "DataTableDetailedReport.LineType = 3";
                NoteLine.DefaultFont.SetFont(NotesFont);
                NoteLine.IgnoreEmpty = "false";
                TableFieldText DataFieldNote = new TableFieldText(NoteLine.Fields);
                DataFieldNote.Contents = "DataTableDetailedReport.Value";
                DataFieldNote.AlignmentVertical = "1";
                DataFieldNote.Wrapping.Force = "False";
                DataFieldNote.Wrapping.Line = "2";
                DataFieldNote.OptimizeSpaces = "False";
                DataFieldNote.Frame.Default = "False";
                DataFieldNote.Width = pageContentWidth.ToString();
                DataFieldNote.Frame.Top.Line.Visible = "False";
                DataFieldNote.Frame.Left.Line.Visible = "False";
                DataFieldNote.Frame.Right.Line.Visible = "False";
                DataFieldNote.Frame.Bottom.Line.Visible = "False";

                // Saves the finished layout to the temporary copy before its path is returned.
                project.Save();
                project.Close();
            }
            // The caller receives the path of the filled-in copy; the temporary file is not
            // deleted here.
            return tempLst;
        }

        /// <summary>
        /// Splits every note row into one row per printed line. The original row keeps the first
        /// piece, and further pieces become new rows with the following IDs, so the PrimaryID sort
        /// places them under the note. pageWidth receives the content width, not the page-number
        /// box width.
        /// </summary>
        private void WarpNotes(Graphics g, Font notesFont, List<DataSetReport.DataTableDetailedReportRow> NoteRows, int pageWidth)
        {
            // Trailing spaces count when measuring, and word trimming lets charactersFitted end at
            // a word boundary.
            var stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
            stringFormat.Trimming = StringTrimming.Word;

            // One notes line in units; for example, 4.5 mm gives 4500.
            var noteLineHeight = (int)(g.MeasureString("jÜ", notesFont).Height * 1000);

            // The fitting box is the content width in millimetres and half a notes line high; a
            // 190000-wide page with a 4500 line gives 190 by 2.25 mm.
            SizeF displayRect = new SizeF(pageWidth / 1000f, noteLineHeight / 2000f);
            foreach (var row in NoteRows)
            {
                // primaryID starts at the note's own ID, so the first AddNoteRow call rewrites the
                // note row in place.
                var primaryID = row.PrimaryID;
                // Notes were normalised to LF, so each split piece is one typed line, and an empty
                // typed line stays an empty piece.
                var originalLines = row.Value.Split('\n');
                var newLines = new StringBuilder();
                foreach (var line in originalLines)
                {
                    // With wrapping on, each typed line is cut into pieces as long as
                    // MeasureString reports fit in the box; without wrapping the typed line is
                    // kept whole.
                    if (ActualReport.WarpNotes)
                    {
                        string text = line;

                        do
                        {
                            int charactersFitted;
                            int linesFilled;
                            // charactersFitted counts the characters that fit in displayRect. For
                            // example, in a 250-character line where 96 fit, a 96-character piece
                            // is emitted and the remaining 154 characters are measured again.
                            g.MeasureString(text, notesFont, displayRect, stringFormat, out charactersFitted, out linesFilled);
                            // An empty typed line still emits one piece here, because the do loop
                            // runs once before checking the length.
                            if (charactersFitted >= text.Length)
                            {
                                AddNoteRow(row, ref primaryID, text);
                                text = "";
                            }
                            else
                            {
                                AddNoteRow(row, ref primaryID, text.Substring(0, charactersFitted));
                                text = text.Substring(charactersFitted);
                            }
                        } while (text.Length > 0);
                    }
                    else
                    {
                        AddNoteRow(row, ref primaryID, line);
                    }
                }
                if (newLines.Length > 0)
                {
                    AddNoteRow(row, ref primaryID, newLines.ToString());
                }
            }
        }

        private void AddNoteRow(DataSetReport.DataTableDetailedReportRow row, ref long primaryID, string piece)
        {
            // Empty pieces become a single space so blank note lines still produce a printed row.
            var text = piece == "" ? " " : piece;
            // Only the first call for a note matches its own ID and replaces the stored full note
            // with the first piece. Later calls add rows that copy the note's group, part and line
            // type, with no label or icon.
            if (row.PrimaryID == primaryID)
                row.Value = text;
            else
            {
                dtDetails.AddDataTableDetailedReportRow(primaryID,
                                                        row.H_GroupID, 
                                                        row.H_GroupIcon,
                                                        row.H_GroupName,
                                                        row.h_PartID,
                                                        row.h_PartHead,
                                                        "",
                                                        null,
                                                        text,
                                                        row.LineType);
            }
            // Advances for every piece, so a note at 7 with three pieces fills 7, 8 and 9.
            primaryID += 1;
        }

        /// <summary>
        /// Value type that bundles a label text with the ID and heading of the part it belongs to;
        /// the public fields are set together by the constructor.
        /// </summary>
        public struct DetailedColumn
        {
            public string LabelText;
            public string PartID;
            public string PartHead;
            public DetailedColumn(string LabelText, string PartID, string PartHead)
            {
                this.LabelText = LabelText;
                this.PartID = PartID;
                this.PartHead = PartHead;
            }
        }

    }
}
