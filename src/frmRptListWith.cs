/*
 * Builds a List & Label list project at run time from the report configuration in ActualReport and
 * the rows of the given DataTable, then returns the path of the new project file. A template is
 * copied to a randomly named temp file, and every column heading and every visible row value is
 * measured with GDI+ in millimetres to size the columns in thousandths of a millimetre. If the
 * table is wider than the space between the page borders, fonts and column widths are shrunk in
 * proportion. The copy is then opened through the combit DOM and filled with header and footer
 * bars, one group header line per header column, a "continued" line, a column heading line, a data
 * line and a no-data line. An icon column directly followed by its partner column is merged with
 * it in the group headers and in the column headings.
 */
using combit.ListLabel16.Dom;
using MEKM3;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MekmTranslator;

namespace SolleFen
{
    /// <summary>
    /// Report form that overrides only project generation. It relies on inherited members such as
    /// ActualReport, LL, maxStep, CreateProgressStep and GetValue, plus CreateGraphics from the
    /// form.
    /// </summary>
    public class frmRptListWith : frmRptLL
    {
        /// <summary>
        /// Parameterless constructor; it only runs the base constructor.
        /// </summary>
        public frmRptListWith()
            : base()
        {
        }

        /// <summary>
        /// Hands the report configuration and the two centre coordinates to frmRptLL unchanged and
        /// does nothing else.
        /// </summary>
        public frmRptListWith(ReportConfig ActualReport, int centerX, int centerY)
            : base(ActualReport, centerX, centerY)
        {
        }

        /// <summary>
        /// Returns the full path of the generated .lst file. The rows are taken from
        /// dt.DefaultView, so the view's sort and filter decide which rows are measured. It throws
        /// Exception when GroupBy is null or empty, and NullReferenceException when NoDataCondition
        /// or NoDataContent is blank or whitespace. These checks run after the template copy has
        /// been made and the project opened.
        /// </summary>
        protected override string GenerateLLProject(DataTable dt)
        {
            #region Create Templates

            // The template is read from the folder of the executable, and File.Copy throws if it
            // is not there.
            string myTemplateFilename = Path.Combine(Application.StartupPath, "dynamic.lst");

            DirectoryInfo di = new DirectoryInfo(Path.Combine(Path.GetTempPath(), Branding.LANNEZO_Key));

            // The subfolder must exist before File.Copy can write the random file into it.
            if (!Directory.Exists(di.FullName))
            {
                di.Create();
            }

            // A random file name in a temp subfolder named by Branding.LANNEZO_Key keeps each
            // run's template apart. dynamic.lst next to the executable is only copied.
            string NewTemplateFilename = Path.ChangeExtension(Path.Combine(di.FullName, Path.GetRandomFileName()), ".lst");

            // Copying without overwrite throws if the target already exists, and the random name
            // makes that unlikely.
            File.Copy(myTemplateFilename, NewTemplateFilename);
            #endregion

            #region Calculate Counter for Stepbar

            // Sets the progress total to one step per measured heading, one per measured row and
            // one per written column. For example, 5 data columns and 20 rows in the view give 5 +
            // 20 + 5 = 30.
            this.maxStep = ActualReport.DataColumns.Count + dt.DefaultView.Count + ActualReport.DataColumns.Count;

            #endregion

            // The Graphics object is used only for measuring. With the page unit in millimetres,
            // MeasureString returns millimetres, and each result is multiplied by 1000 to get the
            // mm/1000 units used for all positions and widths below.
            using (Graphics g = CreateGraphics())
            {
                g.PageUnit = GraphicsUnit.Millimeter;

                // The table name becomes the table id of the report container and the prefix of
                // every field reference, written as "table.column".
                string tabname = dt.TableName;

                // ptab is 1.5 mm of inner space on each side of the header and footer text boxes,
                // so their heights add it twice.
                const int ptab = 1500; // mm/1000
                // Fonts come from the report configuration. Data, column-heading, header and
                // footer fonts may be replaced by smaller ones when the table is shrunk.
                Font headFont = this.ActualReport.HeadFont.ToFont();
                Font groupHeadFont = this.ActualReport.GroupHeadFont.ToFont();
                Font groupHead2Font = this.ActualReport.GroupHead2Font.ToFont();
                Font dataHeadFont = this.ActualReport.DataHeadFont.ToFont();
                Font dataFont = this.ActualReport.DataFont.ToFont();
                Font footFont = this.ActualReport.FootFont.ToFont();
                int headHeight = 0, groupHeadHeight = 0, groupHead2Height = 0, dataHeadHeight = 0, dataHeight = 0, footHeight = 0;
                int dateWidth = 0, pageWidth = 0;
                int columnIcon = 0;
                int columnRotated = 0;
                int columnNormal = 0;

                #region Calculate column layout/size

                foreach (DataColumnType dc in ActualReport.DataColumns)
                {
                    if (dc.ColumnName.EndsWith("Icon") || dc.ColumnName.EndsWith("Iconx"))
                    {
                        columnIcon += 1;
                    }
                    else
                    {
                        if (dc.Rotate)
                        {
                            columnRotated += 1;
                        }
                        else
                        {
                            columnNormal += 1;
                        }
                    }
                }
                #endregion

                #region Calculate Height/width; Header/Footer/groupHead/dataHead/data/
                // One line height is taken by measuring a sample with a descender and an accented
                // capital. For example, a header font 4.2 mm high gives 4200 + 2 * 1500 = 7200.
                SizeF stf = g.MeasureString("jÜ", headFont);
                headHeight = (int)(stf.Height * 1000) + ptab * 2;
                stf = g.MeasureString("jÜ", groupHeadFont);
                // Both group header heights get 0.5 mm extra, while the data and data-heading
                // heights are the bare line height.
                groupHeadHeight = (int)(stf.Height * 1000) + 500;
                stf = g.MeasureString("jÜ", groupHead2Font);
                groupHead2Height = (int)(stf.Height * 1000) + 500;
                stf = g.MeasureString("jÜ", dataHeadFont);
                dataHeadHeight = (int)(stf.Height * 1000);
                stf = g.MeasureString("jÜ", dataFont);
                dataHeight = (int)(stf.Height * 1000);
                stf = g.MeasureString("jÜ", footFont);
                footHeight = (int)(stf.Height * 1000) + ptab * 2;

                //Datum breite Header
                stf = g.MeasureString(DateTime.Now.Date.ToShortDateString(), headFont);
                // Scaling by 1020 instead of 1000 adds 2% to the date width, so 20 mm becomes
                // 20400.
                dateWidth = (int)(stf.Width * 1020);
                //Seitenzahl breite Footer
                stf = g.MeasureString(CommonTranslations.Page + " 000 / 000", footFont);
                // The sample "000 / 000" sizes the page box on the right of the footer for page
                // numbers of up to three digits.
                pageWidth = (int)(stf.Width * 1020);

                // minColumnWidth is one heading line plus 1 mm. Rotated headings use it as the
                // width per text line, because their line height runs across the column.
                int minColumnWidth = dataHeadHeight + 1000;
                // 10 units is 0.01 mm of slack added to every measured text width.
                int textPadding = 10;
                // halfpitch is half the extra line spacing beyond a pitch of 1. For example,
                // LinePitch 2 with dataHeight 4000 gives (2 - 1) * 4000 / 2 = 2000 and iconPitch
                // 2500.
                int halfpitch = (int)((ActualReport.LinePitch - 1) * dataHeight / 2);
                int iconPitch = 500 + halfpitch;
                // iconPitch is computed from halfpitch before halfpitch is clamped. With a pitch
                // below 1, iconPitch can fall between 0 and 500, which later switches on explicit
                // frame spacing for icons.
                if (iconPitch < 0)
                {
                    iconPitch = 0;
                }

                // A pitch below 1 adds no extra width to growing icon columns.
                if (halfpitch < 0)
                {
                    halfpitch = 0;
                }

                // tl holds one width per data column, in the same order as DataColumns. Each width
                // starts at the heading width and then grows to the widest value in that column.
                int[] tl = new int[ActualReport.DataColumns.Count];

                #region Calculate Head Breite

                for (int i = 0; i < ActualReport.DataColumns.Count; i++)
                {
                    string head = ActualReport.DataColumns[i].ColumnHead;

                    // An empty or null heading falls back to a translation keyed by table name and
                    // short column name.
                    if (head == null || head == "")
                    {
                        head = TransReport.Translate(ActualReport.DataColumns[i].TableName, ActualReport.DataColumns[i].ColumnNameShort);
                    }

                    // For pdf, preview and design output, the subscript two is replaced here the
                    // same way as when the heading is written, so the measured text matches the
                    // printed text.
                    if (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.pdf || ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.preview || ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.design)
                    {
                        head = head.Replace ("₂", "2");
                    }

                    string name = ActualReport.DataColumns[i].ColumnName;

                    // Icon column widths come from the data line height, not from text, so data
                    // values never widen them.
                    if (name.EndsWith("Icon") || name.EndsWith("Iconx"))
                    {
                        if (ActualReport.GrowIconWithLinePitch)
                        {
                            // An icon column is one data line plus 2 mm wide, plus the line pitch
                            // when icons grow with it, and never narrower than minColumnWidth.
                            tl[i] = dataHeight + 2000 + 2* halfpitch;
                        }
                        else
                        {
                            tl[i] = dataHeight + 2000;
                        }

                        // For example, dataHeight 4000 without growth gives 6000. With
                        // dataHeadHeight 4500, minColumnWidth is 5500, so 6000 stays.
                        if (tl[i] < minColumnWidth)
                        {
                            tl[i] = minColumnWidth;
                        }
                    }
                    else if (ActualReport.DataColumns[i].Rotate)
                    {
                        // A rotated heading widens by one minColumnWidth per line, and a literal "\n"
                        // in the heading counts as a line break.
                        int anzlines = head.Replace("\\n", "\n").Split('\n').Length;
                        // For example, the heading "Max\nTemp" splits into 2 lines and gets 2 *
                        // minColumnWidth.
                        if (anzlines > 1)
                        {
                            tl[i] = minColumnWidth * anzlines;
                        }
                        else if (MekmDr2._2(name))
                        {
                            // Single-line headings for which MekmDr2._2 holds get room for two
                            // lines, matching the two-line heading written for them later.
                            tl[i] = minColumnWidth * 2;
                        }
                        else
                        {
                            tl[i] = minColumnWidth;
                        }
                    }
                    else
                    {
                        // A horizontal heading may wrap at spaces and line breaks, so its width is
                        // that of its longest word. "Total weight" is sized by the wider of
                        // "Total" and "weight".
                        string[] anzwordsandlines = head.Replace("\\n", "\n").Split(' ', '\n');
                        tl[i] = (int)(g.MeasureString(anzwordsandlines[0], dataHeadFont).Width * 1000) + textPadding;
                        for (int w = 1; w < anzwordsandlines.Length; w++)
                        {
                            int newwidth = (int)(g.MeasureString(anzwordsandlines[w], dataHeadFont).Width * 1000) + textPadding;
                            if (newwidth > tl[i])
                            {
                                tl[i] = newwidth;
                            }
                        }
                    }

                    // One progress step per data column, matching the first term of maxStep.
                    CreateProgressStep();
                }
                #endregion

                #region Calculate Data Breite

                // Every visible row widens each non-icon column to fit its formatted value. ¶ is
                // turned into a newline so MeasureString returns the width of the widest line.
                // dr[name] needs a column of that name in dt.
                foreach (DataRow dr in dt.DefaultView.Cast<DataRowView>().Select(x => x.Row))
                {
                    for (int i = 0; i < ActualReport.DataColumns.Count; i++)
                    {
                        string name = ActualReport.DataColumns[i].ColumnName;

                        if (!name.EndsWith("Icon") && !name.EndsWith("Iconx"))
                        {
                            string data = GetValue(name, dr[name], false).ToString().Replace("¶", "\n");

                            int newwidth = (int)(g.MeasureString(data, dataFont).Width * 1000) + textPadding;
                            if (newwidth > tl[i])
                            {
                                tl[i] = newwidth;
                            }
                        }
                    }

                    // One progress step per row, matching the middle term of maxStep.
                    CreateProgressStep();
                }
                #endregion

                #region Calculate GroupHeader 1 Breite & Kopfbreite

                // headColumnWidth is the width of the caption label in the group headers.
                // groupheadColumnWidth is the widest group header value found in any row.
                int headColumnWidth = 0;
                int groupheadColumnWidth = 0;

                // Starts at index 2 because only header columns from the third on get a caption
                // label when the group header lines are written.
                for (int i = 2; i < ActualReport.HeaderColumns.Count; i++)
                {
                    string name1 = ActualReport.HeaderColumns[i].ColumnName;
                    string name1Short = ActualReport.HeaderColumns[i].ColumnNameShort;

                    #region calculate Icon/Iconx-Name
                    // "@@@" stands in for the base name of a column that is not an icon. The
                    // pairing test then only matches a following column whose short name is that
                    // exact text or that text plus "Name".
                    string name1OhneIcon = "@@@";

                    if (name1Short.EndsWith("Icon"))
                    {
                        // Removes the 4-letter suffix, so "StatusIcon" gives "Status". The Iconx
                        // branch removes 5 letters, so "StatusIconx" also gives "Status".
                        name1OhneIcon = name1Short.Substring(0, name1Short.Length - 4);
                    }
                    else if (name1Short.EndsWith("Iconx"))
                    {
                        name1OhneIcon = name1Short.Substring(0, name1Short.Length - 5);
                    }
					#endregion

					// A caption is measured unless this is an icon column directly followed by its
					// partner: the same base name, the base name plus "Name", or User_Icon
					// followed by one of the listed name columns. The last column is always
					// measured, and the first test keeps the [i + 1] lookup in range.
					if (i >= ActualReport.HeaderColumns.Count - 1
						|| (name1OhneIcon != ActualReport.HeaderColumns[i + 1].ColumnNameShort
						 && name1OhneIcon + "Name" != ActualReport.HeaderColumns[i + 1].ColumnNameShort
							&& !(name1Short == "User_Icon" && ActualReport.HeaderColumns[i + 1].ColumnNameShort == "LastnameFirstname")
							&& !(name1Short == "User_Icon" && ActualReport.HeaderColumns[i + 1].ColumnNameShort == "FirstnameLastname")
							&& !(name1Short == "User_Icon" && ActualReport.HeaderColumns[i + 1].ColumnNameShort == "Firstname")
							&& !(name1Short == "User_Icon" && ActualReport.HeaderColumns[i + 1].ColumnNameShort == "Lastname")
							&& !(name1Short == "User_Icon" && ActualReport.HeaderColumns[i + 1].ColumnNameShort == "User_LastnameFirstname")
							&& !(name1Short == "User_Icon" && ActualReport.HeaderColumns[i + 1].ColumnNameShort == "User_FirstnameLastname")
							&& !(name1Short == "User_Icon" && ActualReport.HeaderColumns[i + 1].ColumnNameShort == "User_Firstname")
							&& !(name1Short == "User_Icon" && ActualReport.HeaderColumns[i + 1].ColumnNameShort == "User_Lastname")
							)
						)
                    {
                        string name2 = ActualReport.HeaderColumns[i].ColumnHead;

                        if (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.pdf || ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.preview || ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.design)
                        {
                            name2 = name2.Replace("₂", "2");
                        }

                        // The caption is measured with its trailing colon, and 3 mm is added on
                        // top. A 18.2 mm caption gives 18200 + 10 + 3000 = 21210.
                        int newwidth = (int)(g.MeasureString(name2 + ":", groupHead2Font).Width * 1000) + textPadding;

                        newwidth += 3000;

                        if (newwidth > headColumnWidth)
                        {
                            headColumnWidth = newwidth;
                        }

                        CreateProgressStep();
                    }
                }
                #endregion

                #region Calculate GroupHeader 2 Breite

                // Measures every non-icon header value from index 2 on in every visible row, with
                // the first group header font. One progress step is taken per row.
                if (ActualReport.HeaderColumns.Count > 0)
                {
                    foreach (DataRow dr in dt.DefaultView.Cast<DataRowView>().Select(x=>x.Row))
                    {
                        for (int i = 2; i < ActualReport.HeaderColumns.Count; i++)
                        {
                            string name = ActualReport.HeaderColumns[i].ColumnName;

                            if (!name.EndsWith("Icon") && !name.EndsWith("Iconx"))
                            {
                                string data = GetValue(name, dr[name], false).ToString().Replace("¶", "\n");
                                int newwidth = (int)(g.MeasureString(data, groupHeadFont).Width * 1000) + textPadding;
                                if (newwidth > groupheadColumnWidth)
                                {
                                    groupheadColumnWidth = newwidth;
                                }
                            }
                        }

                        CreateProgressStep();
                    }
                }
                #endregion

                #endregion

                #region Start Generate Template

                // Opens the copied path in create mode with read/write access. All objects below
                // are added to this project, and nothing is written to disk until Save.
                ProjectList project = new ProjectList(LL);

                project.Open(NewTemplateFilename, LlDomFileMode.Create, LlDomAccessMode.ReadWrite);

                project.ProjectParameters["LL.ProjectDescription"].Contents = "LANNEZO Report List";
                // Orientation is written as a code: "1" for portrait, "2" otherwise.
                project.Regions[0].Paper.Orientation = this.ActualReport.Orientation == PaperOrientation.Portrait ? "1" : "2";

                #region Paper size
                // Paper size, printable area and its offset are read here in the same units as the
                // borders they are compared with.
                Size psize = project.Regions[0].Paper.Extent.Get();
                Size pasize = project.Regions[0].Paper.PrintableArea.Extent.Get();
                Size paoffset = project.Regions[0].Paper.PrintableArea.Offset.Get();

                // If the left and right borders together exceed the printable width, both are
                // reset to the printer's own margins and written back into ActualReport. For
                // example, paper 210000, printable 200000 and offset 5000 give borders of 5000 and
                // 5000.
                if (this.ActualReport.BorderLeft + this.ActualReport.BorderRight > pasize.Width)
                {
                    this.ActualReport.BorderLeft = paoffset.Width;
                    this.ActualReport.BorderRight = psize.Width - pasize.Width - paoffset.Width;
                }

                if (this.ActualReport.BorderTop + this.ActualReport.BorderBottom > pasize.Height)
                {
                    this.ActualReport.BorderTop = paoffset.Height;
                    this.ActualReport.BorderBottom = psize.Height - pasize.Height - paoffset.Height;
                }

                #endregion

                #region Shrink Table & Head/Footer if nessesary

                // realwidth is the usable width between the borders. It is the shrink target and
                // the full width of the group header lines.
                int realwidth = psize.Width - this.ActualReport.BorderLeft - this.ActualReport.BorderRight;
                int tableWidth = 0;

                for (int i = 0; i < tl.Length; i++)
                {
                    tableWidth += tl[i];
                }

                // Caption plus the widest group value can be wider than the sum of the columns,
                // and then that width decides whether to shrink.
                if (headColumnWidth + groupheadColumnWidth > tableWidth)
                {
                    tableWidth = headColumnWidth + groupheadColumnWidth;
                }

                // Shrinking keeps 2 mm of every column fixed and scales the rest to fit. With
                // realwidth 190000, 5 columns and tableWidth 240000, newWidth is 180000 and
                // newTableWidth is 230000. A 50000 column becomes 48000 * 180000 / 230000 + 2000 =
                // 39565.
                if (tableWidth > realwidth)
                {
                    int newWidth = realwidth - (tl.Length *2000);
                    int newTableWidth = tableWidth - (tl.Length * 2000);

                    // Fonts shrink by the same width ratio minus half a point. For example, 10 pt
                    // * 190000 / 240000 - 0.5 is about 7.42 pt. The group header fonts are not
                    // scaled.
                    dataFont = new Font (dataFont.Name, dataFont.Size * realwidth / tableWidth - 0.5f, dataFont.Style);
                    dataHeadFont = new Font(dataHeadFont.Name, dataHeadFont.Size * realwidth / tableWidth - 0.5f, dataHeadFont.Style);

                    for (int i = 0; i < tl.Length; i++)
                    {
                        // The long cast keeps the product from overflowing int: 48000 * 180000 is
                        // about 8.6 billion.
                        tl[i] = (int)((long)(tl[i] - 2000) * newWidth / newTableWidth) + 2000;
                    }

                    // Header and footer fonts shrink only when the report asks for it.
                    if (this.ActualReport.AutoShrinkHeader)
                    {
                        headFont = new Font(headFont.Name, headFont.Size * realwidth / tableWidth - 0.5f, headFont.Style);
                    }
                    if (this.ActualReport.AutoShrinkFooter)
                    {
                        footFont = new Font(footFont.Name, footFont.Size * realwidth / tableWidth - 0.5f, footFont.Style);
                    }

                    // Heights and box widths are measured again because the layout below uses them
                    // with the new fonts. The column widths in tl are not measured again.
                    stf = g.MeasureString("jÜ", headFont);
                    headHeight = (int)(stf.Height * 1000) + ptab * 2;
                    stf = g.MeasureString("jÜ", groupHeadFont);
                    groupHeadHeight = (int)(stf.Height * 1000) + 500;
                    stf = g.MeasureString("jÜ", groupHead2Font);
                    groupHead2Height = (int)(stf.Height * 1000) + 500;
                    stf = g.MeasureString("jÜ", dataHeadFont);
                    dataHeadHeight = (int)(stf.Height * 1000);
                    stf = g.MeasureString("jÜ", dataFont);
                    dataHeight = (int)(stf.Height * 1000);
                    stf = g.MeasureString("jÜ", footFont);
                    footHeight = (int)(stf.Height * 1000) + ptab * 2;

                    //Datum breite Header
                    stf = g.MeasureString(DateTime.Now.Date.ToShortDateString(), headFont);
                    dateWidth = (int)(stf.Width * 1020);
                    //Seitenzahl breite Footer
                    stf = g.MeasureString(CommonTranslations.Page + " 000 / 000", footFont);
                    pageWidth = (int)(stf.Width * 1020);

                    // iconPitch is recomputed from the new dataHeight and clamped at 0 as before,
                    // while halfpitch keeps its earlier value.
                    iconPitch = 500 + (int)((ActualReport.LinePitch - 1) * dataHeight / 2);
                    if (iconPitch < 0)
                    {
                        iconPitch = 0;
                    }

                }

                #endregion

                // Grey filled bar across the whole width between the borders at the top border.
                // The title and date boxes are laid over it.
                ObjectRectangle rhead = new ObjectRectangle(project.Objects);
                rhead.Position.Set(this.ActualReport.BorderLeft, this.ActualReport.BorderTop, psize.Width - this.ActualReport.BorderLeft - this.ActualReport.BorderRight, headHeight);
                rhead.Filling.Style = "1";
                rhead.Filling.Color = "RGB(192,192,192)";
                rhead.Frame.Style = "0";

                // The title box stops short of the date box. The + 100 lets the two overlap by 0.1
                // mm.
                ObjectText thead = new ObjectText(project.Objects);
                thead.Position.Set(this.ActualReport.BorderLeft, this.ActualReport.BorderTop,
                    psize.Width - this.ActualReport.BorderLeft - this.ActualReport.BorderRight - dateWidth + 100,
                    headHeight);
                thead.Frame.Top.Space = ptab.ToString();
                thead.Frame.Left.Space = ptab.ToString();
                thead.Frame.Right.Space = ptab.ToString();
                thead.Frame.Bottom.Space = ptab.ToString();
                thead.Frame.Top.Line.Visible = "False";
                thead.Frame.Left.Line.Visible = "False";
                thead.Frame.Right.Line.Visible = "False";
                thead.Frame.Bottom.Line.Visible = "False";

                Paragraph phead = new Paragraph(thead.Paragraphs);
                // Literal text is wrapped in double quotes, unlike the unquoted "table.column"
                // field references used later.
                phead.Contents = string.Format("\"{0}\"", this.ActualReport.PrintConfig.HeadLine);
                phead.Wrapping.Force = "False";
                phead.Wrapping.Line = "2";
                phead.Font.SetFont(headFont);

                ObjectText theadrd = new ObjectText(project.Objects);
                theadrd.Position.Set(psize.Width - this.ActualReport.BorderRight - dateWidth, this.ActualReport.BorderTop, dateWidth, headHeight);
                theadrd.Frame.Top.Space = ptab.ToString();
                theadrd.Frame.Left.Space = ptab.ToString();
                theadrd.Frame.Right.Space = ptab.ToString();
                theadrd.Frame.Bottom.Space = ptab.ToString();
                theadrd.Frame.Top.Line.Visible = "False";
                theadrd.Frame.Left.Line.Visible = "False";
                theadrd.Frame.Right.Line.Visible = "False";
                theadrd.Frame.Bottom.Line.Visible = "False";

                Paragraph pheadrd = new Paragraph(theadrd.Paragraphs);
                // The date is fixed when the project is generated and written as literal text, not
                // computed at print time.
                pheadrd.Contents = string.Format("\"{0}\"", DateTime.Now.Date.ToShortDateString());
                pheadrd.Alignment = "2";
                pheadrd.Wrapping.Force = "False";
                pheadrd.Wrapping.Line = "2";
                pheadrd.Font.SetFont(headFont);

                ObjectRectangle rfoot = new ObjectRectangle(project.Objects);
                // The footer bar ends at the bottom border and is footHeight tall.
                rfoot.Position.Set(this.ActualReport.BorderLeft, psize.Height - this.ActualReport.BorderBottom - footHeight, psize.Width - this.ActualReport.BorderLeft - this.ActualReport.BorderRight, footHeight);
                rfoot.Filling.Style = "1";
                rfoot.Filling.Color = "RGB(192,192,192)";
                rfoot.Frame.Style = "0";

                ObjectText tfoot = new ObjectText(project.Objects);
                tfoot.Position.Set(this.ActualReport.BorderLeft, psize.Height - this.ActualReport.BorderBottom - footHeight,
                    psize.Width - this.ActualReport.BorderLeft - this.ActualReport.BorderRight - pageWidth + 100,
                    footHeight);
                tfoot.Frame.Top.Space = ptab.ToString();
                tfoot.Frame.Left.Space = ptab.ToString();
                tfoot.Frame.Right.Space = ptab.ToString();
                tfoot.Frame.Bottom.Space = ptab.ToString();
                tfoot.Frame.Top.Line.Visible = "False";
                tfoot.Frame.Left.Line.Visible = "False";
                tfoot.Frame.Right.Line.Visible = "False";
                tfoot.Frame.Bottom.Line.Visible = "False";

                Paragraph pfoot = new Paragraph(tfoot.Paragraphs);
                pfoot.Contents = string.Format("\"{0}\"", this.ActualReport.PrintConfig.FootLine);
                pfoot.Wrapping.Force = "False";
                pfoot.Wrapping.Line = "2";
                pfoot.Font.SetFont(footFont);

                ObjectText tfootrd = new ObjectText(project.Objects);
                tfootrd.Position.Set(psize.Width - this.ActualReport.BorderRight - pageWidth, psize.Height - this.ActualReport.BorderBottom - footHeight, pageWidth, footHeight);
                tfootrd.Frame.Top.Space = ptab.ToString();
                tfootrd.Frame.Left.Space = ptab.ToString();
                tfootrd.Frame.Right.Space = ptab.ToString();
                tfootrd.Frame.Bottom.Space = ptab.ToString();
                tfootrd.Frame.Top.Line.Visible = "False";
                tfootrd.Frame.Left.Line.Visible = "False";
                tfootrd.Frame.Right.Line.Visible = "False";
                tfootrd.Frame.Bottom.Line.Visible = "False";

                Paragraph pfootrd = new Paragraph(tfootrd.Paragraphs);
                // Unlike the header date, the page text is built at print time from Page(),
                // formatted with "###", and TotalPages$().
                pfootrd.Contents = string.Format ("\"{0} \" + FStr$(Page(),\"###\",1) + \" / \" + TotalPages$ ()", CommonTranslations.Page);
                pfootrd.Alignment = "2";
                pfootrd.Wrapping.Force = "False";
                pfootrd.Wrapping.Line = "2";
                pfootrd.Font.SetFont(footFont);

                // The table starts one header height below the header bar. For xls export its
                // height is int.MaxValue instead of the page height minus the borders and four
                // header heights.
                ObjectReportContainer Ptable = new ObjectReportContainer(project.Objects);
                if (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.xls)
                {
                    Ptable.Position.Set(this.ActualReport.BorderLeft, this.ActualReport.BorderTop + 2 * headHeight, 
                                        psize.Width - this.ActualReport.BorderLeft - this.ActualReport.BorderRight, 
                                        int.MaxValue);
                }
                else
                {
                    Ptable.Position.Set(this.ActualReport.BorderLeft,this.ActualReport.BorderTop + 2 * headHeight,
                    psize.Width - this.ActualReport.BorderLeft - this.ActualReport.BorderRight,
                    psize.Height - this.ActualReport.BorderTop - this.ActualReport.BorderBottom - 4 * headHeight);
                }

                SubItemTable Ptab = new SubItemTable(Ptable.SubItems);
                // Uses the DataTable name as the table id, the same prefix used in the field
                // references.
                Ptab.TableId = tabname;

                #region Get GroupByColumn

                // Every group header line groups by this expression, so it is required before any
                // line is written.
                string groupby = this.ActualReport.ActualReportData.GroupBy ?? "";

                if (groupby=="")
                {
                    throw new Exception("Unknown GroupBy");
                }

                #endregion

                // thead1 ends up as the last group header line created. ccheadOb carries an icon
                // column's name over to the line of its partner column. isFirstLine separates the
                // first line's style from the rest.
                TableLineGroupHeader thead1 = null;
                string ccheadOb = "";
                bool isFirstLine = true;

                // The first line uses GroupHeadBackColor, and every line after it uses
                // GroupHead2BackColor.
                string backcolor = this.ActualReport.GroupHeadBackColor.ColorNum.ToString();

                #region Generate GroupHeader 1

                // Each header column gets its own group header line, except a paired icon column,
                // which is carried into its partner's line. For [Site, StatusIcon, StatusName],
                // Site gets a value line, StatusIcon is carried over, and StatusName at index 2
                // gets a caption, the Status icon and its value.
                for (int i = 0; i < this.ActualReport.HeaderColumns.Count; i++)
                {
                    string name1 = this.ActualReport.HeaderColumns[i].ColumnName;
                    string name1Short = this.ActualReport.HeaderColumns[i].ColumnNameShort;

                    #region calculate Icon/Iconx-Name
                    string name1OhneIcon = "@@@";

                    if (name1Short.EndsWith("Icon"))
                    {
                        name1OhneIcon = name1Short.Substring(0, name1Short.Length - 4);
                    }
                    else if (name1Short.EndsWith("Iconx"))
                    {
                        name1OhneIcon = name1Short.Substring(0, name1Short.Length - 5);
                    }
                    #endregion

					// Same pairing test as in the measuring pass. A paired icon only records its
					// column name and creates no line.
					if (i < this.ActualReport.HeaderColumns.Count - 1
						&& (name1OhneIcon == this.ActualReport.HeaderColumns[i + 1].ColumnNameShort
								|| name1OhneIcon + "Name" == this.ActualReport.HeaderColumns[i + 1].ColumnNameShort
								|| (name1Short == "User_Icon" && this.ActualReport.HeaderColumns[i + 1].ColumnNameShort == "LastnameFirstname")
								|| (name1Short == "User_Icon" && this.ActualReport.HeaderColumns[i + 1].ColumnNameShort == "FirstnameLastname")
								|| (name1Short == "User_Icon" && this.ActualReport.HeaderColumns[i + 1].ColumnNameShort == "Firstname")
								|| (name1Short == "User_Icon" && this.ActualReport.HeaderColumns[i + 1].ColumnNameShort == "Lastname")

								|| (name1Short == "User_Icon" && this.ActualReport.HeaderColumns[i + 1].ColumnNameShort == "User_LastnameFirstname")
								|| (name1Short == "User_Icon" && this.ActualReport.HeaderColumns[i + 1].ColumnNameShort == "User_FirstnameLastname")
								|| (name1Short == "User_Icon" && this.ActualReport.HeaderColumns[i + 1].ColumnNameShort == "User_Firstname")
								|| (name1Short == "User_Icon" && this.ActualReport.HeaderColumns[i + 1].ColumnNameShort == "User_Lastname")
						)
					)
                    {
						ccheadOb = name1;
						continue;
                    }

					thead1 = new TableLineGroupHeader(Ptab.Lines.GroupHeader);

					// The first line uses the first group header font and colour and is set to
					// break before and repeat as header. bool.ToString gives "True" or "False".
					if (isFirstLine)
                    {
                        thead1.DefaultFont.SetFont(groupHeadFont);
                        thead1.DefaultFont.Color = this.ActualReport.GroupHeadColor.ColorNum.ToString();
                    }
                    else
                    {
                        thead1.DefaultFont.SetFont(groupHead2Font);
                        thead1.DefaultFont.Color = this.ActualReport.GroupHead2Color.ColorNum.ToString();
                    }

                    thead1.GroupBy = groupby;
                    thead1.BreakBefore = isFirstLine.ToString();
                    thead1.RepeatAsHeader = isFirstLine.ToString();
                    thead1.ReservedSpace.Top = "0";
                    // seitsp is the width left for the value field. It starts at the full usable
                    // width and loses the caption width and the icon width.
                    int seitsp = realwidth;

                    // Captions appear only from the third header column on and only when
                    // ColumnHead is not empty. Their width is headColumnWidth, measured earlier.
                    if (this.ActualReport.HeaderColumns[i].ColumnHead != "" && i >= 2)
                    {
                        TableFieldText seit = new TableFieldText(thead1.Fields);

                        string ccn = this.ActualReport.HeaderColumns[i].ColumnHead;

                        if (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.pdf || ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.preview || ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.design)
                        {
                            ccn = ccn.Replace("₂", "2");
                        }

                        seit.Contents = "\"" + ccn + ":\"";
                        seit.Frame.Default = "false";
                        seit.Frame.Bottom.Line.Visible = "false";
                        seit.Frame.Top.Line.Visible = "false";
                        seit.Frame.Left.Line.Visible = "false";
                        seit.Frame.Right.Line.Visible = "false";

                        seit.Filling.Style = "1";
                        seit.Filling.Color = backcolor;

                        seit.Width = headColumnWidth.ToString();
                        seitsp -= headColumnWidth;
                    }

                    // A drawing field is added when an icon was carried over from the previous
                    // column or when this column is an icon itself. In the second case the drawing
                    // shows its own column.
                    if (ccheadOb != "" || name1Short.EndsWith("Icon") || name1Short.EndsWith("Iconx"))
                    {
                        if (name1Short.EndsWith("Icon") || name1Short.EndsWith("Iconx"))
                        {
                            ccheadOb = name1;
                        }

                        TableFieldDrawing Pdrw = new TableFieldDrawing(thead1.Fields);

                        if (isFirstLine)
                        {
                            Pdrw.Height = groupHeadHeight.ToString();
                        }
                        else
                        {
                            Pdrw.Height = groupHead2Height.ToString();
                        }

                        Pdrw.Filling.Style = "1";
                        Pdrw.Filling.Color = backcolor;

                        Pdrw.Frame.Default = "False";

                        if (isFirstLine)
                        {
                            Pdrw.Width = (groupHeadHeight + 500).ToString();
                            seitsp -= groupHeadHeight;
                        }
                        else
                        {
                            Pdrw.Width = (groupHead2Height + 500).ToString();
                            seitsp -= groupHead2Height;
                        }

                        Pdrw.DrawingAlignment = "7";
                        Pdrw.Frame.Top.Line.Visible = "False";
                        Pdrw.Frame.Left.Line.Visible = "False";
                        Pdrw.Frame.Right.Line.Visible = "False";
                        Pdrw.Frame.Bottom.Line.Visible = "False";
                        Pdrw.Frame.Bottom.Space = "250";
                        Pdrw.Frame.Top.Space = "250";
                        Pdrw.Frame.Left.Space = "1000";
                        Pdrw.Frame.Right.Space = "0";

                        // The drawing shows the carried icon column. Clearing ccheadOb stops the
                        // next line from repeating it.
                        Pdrw.Contents = tabname + "." + ccheadOb;
                        ccheadOb = "";
                    }

                    // Non-icon columns get their value in the remaining width. For example,
                    // realwidth 190000 minus caption 21210 minus a first-line icon of 5500 leaves
                    // 163290.
                    if (!name1Short.EndsWith("Icon") && !name1Short.EndsWith("Iconx"))
                    {
                        TableFieldText sett = new TableFieldText(thead1.Fields);
                        sett.Contents = tabname + "." + name1;
                        sett.Frame.Default = "false";
                        sett.Frame.Bottom.Line.Visible = "false";
                        sett.Frame.Top.Line.Visible = "false";
                        sett.Frame.Left.Line.Visible = "false";
                        sett.Frame.Right.Line.Visible = "false";

                        sett.Filling.Style = "1";
                        sett.Filling.Color = backcolor;

                        sett.Width = seitsp.ToString();
                    }

                    backcolor = this.ActualReport.GroupHead2BackColor.ColorNum.ToString();

                    isFirstLine = false;
                }

                // Adds 2 mm below the last group header line. thead1 stays null when there are no
                // header columns or every one was carried over.
                if (thead1 != null)
                {
                    thead1.ReservedSpace.Bottom = "2000";
                }
                #endregion

                #region Setup "Continued" Line

                // The "continued" line is repeated as a header, uses an italic data font 2 points
                // smaller, and prints only where its condition, built from the group-by
                // expression, is true.
                TableLineGroupHeader Head9 = new TableLineGroupHeader(Ptab.Lines.GroupHeader);
                Font pagecont = new System.Drawing.Font(dataFont.FontFamily, dataFont.Size - 2, FontStyle.Italic);
                Head9.DefaultFont.SetFont(pagecont);
                Head9.GroupBy = groupby;
                Head9.RepeatAsHeader = "true";
                Head9.Condition = "(Page() > 1) and (Previous (" + groupby + ") = \"\")";
                Head9.ReservedSpace.Top = "0";
                Head9.ReservedSpace.Bottom = "0";

                TableFieldText seitlc = new TableFieldText(Head9.Fields);
                seitlc.Contents = "\"" + MekmReportCommonTranslations.Continued + "...\"";
                seitlc.Frame.Default = "false";
                seitlc.Frame.Bottom.Line.Visible = "false";
                seitlc.Frame.Top.Line.Visible = "false";
                seitlc.Frame.Left.Line.Visible = "false";
                seitlc.Frame.Right.Line.Visible = "false";

                seitlc.Width = realwidth.ToString();
                #endregion

                #region Setup Data column header

                // Column heading line. Like the group headers, it groups by the same expression
                // and repeats as header.
                TableLineGroupHeader Head1 = new TableLineGroupHeader(Ptab.Lines.GroupHeader);
                Head1.DefaultFont.SetFont(dataHeadFont);
                Head1.GroupBy = groupby;
                Head1.RepeatAsHeader = "true";
                Head1.ReservedSpace.Top = "0";

                TableFieldText text1 = null;

                // There is only one data line, and its fields are added in the same loop as the
                // headings, so fields and headings stay in the same order.
                TableLineData mdat = new TableLineData(Ptab.Lines.Data);
                mdat.DefaultFont.SetFont(dataFont);

                // dskip marks that the current icon column is merged into the next column's
                // heading. The next heading consumes it and spans both widths.
                bool dskip = false;

                #region (ColumnHeader) Write Columns
                for (int i = 0; i < ActualReport.DataColumns.Count; i++)
                {
                    bool widthx2 = false;

                    string colname = this.ActualReport.DataColumns[i].ColumnName;
                    string colnameShort = this.ActualReport.DataColumns[i].ColumnNameShort;

                    // For xls export, icon columns are left out entirely: no heading, no drawing
                    // and no progress step.
                    if (ActualReport.PrintConfig.ExportType != PrintConfigType.RptExportType.xls ||
                        !(colnameShort.EndsWith("Icon") || colnameShort.EndsWith("Iconx")))
                    {
                        string name1OhneIcon = "@@@";

                        if (colnameShort.EndsWith("Icon"))
                        {
                            name1OhneIcon = colnameShort.Substring(0, colnameShort.Length - 4);
                        }
                        else if (colnameShort.EndsWith("Iconx"))
                        {
                            name1OhneIcon = colnameShort.Substring(0, colnameShort.Length - 5);
                        }

						// Same pairing as in the group headers. A paired icon writes no heading of
						// its own, but its drawing is still added to the data line below.
						if (i < this.ActualReport.DataColumns.Count - 1
							&& (name1OhneIcon == this.ActualReport.DataColumns[i + 1].ColumnNameShort
							  || name1OhneIcon + "Name" == this.ActualReport.DataColumns[i + 1].ColumnNameShort
								|| (colnameShort == "User_Icon" && this.ActualReport.DataColumns[i + 1].ColumnNameShort == "LastnameFirstname")
								|| (colnameShort == "User_Icon" && this.ActualReport.DataColumns[i + 1].ColumnNameShort == "FirstnameLastname")
								|| (colnameShort == "User_Icon" && this.ActualReport.DataColumns[i + 1].ColumnNameShort == "Firstname")
								|| (colnameShort == "User_Icon" && this.ActualReport.DataColumns[i + 1].ColumnNameShort == "Lastname")
								|| (colnameShort == "User_Icon" && this.ActualReport.DataColumns[i + 1].ColumnNameShort == "User_LastnameFirstname")
								|| (colnameShort == "User_Icon" && this.ActualReport.DataColumns[i + 1].ColumnNameShort == "User_FirstnameLastname")
								|| (colnameShort == "User_Icon" && this.ActualReport.DataColumns[i + 1].ColumnNameShort == "User_Firstname")
								|| (colnameShort == "User_Icon" && this.ActualReport.DataColumns[i + 1].ColumnNameShort == "User_Lastname")
							  )
							)
						{
							dskip = true;
						}
                        else
                        {
                            text1 = new TableFieldText(Head1.Fields);

                            string tn = this.ActualReport.DataColumns[i].ColumnHead;

                            if (tn == null || tn == "")
                            {
                                tn = TransReport.Translate(ActualReport.DataColumns[i].TableName, ActualReport.DataColumns[i].ColumnNameShort);
                            }

                            if (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.pdf || ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.preview || ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.design)
                            {
                                tn = tn.Replace("₂", "2");
                            }

                            // A literal "\n" in the heading becomes the ¶ marker in the contents,
                            // and lines counts the parts between markers.
                            text1.Contents = string.Format("\"{0}\"", tn.Replace("\\n", "¶"));

                            int lines = tn.Replace("\\n", "¶").Split('¶').Length;
                            int actualtl = tl[i];

                            // The merged heading spans the icon column and this one. For example,
                            // 6000 + 30000 = 36000. actualtl keeps that width for the
                            // narrow-heading test below.
                            if (dskip)
                            {
                                dskip = false;
                                text1.Width = (tl[i - 1] + tl[i]).ToString();
                                widthx2 = true;
                                actualtl += tl[i - 1];
                            }
                            else
                            {
                                text1.Width = tl[i].ToString();
                            }

                            text1.Frame.Default = "False";

                            if (this.ActualReport.DataColumns[i].Rotate)
                            {
                                text1.Direction = "1";
                                // Rotated headings are exported as a picture on every output
                                // device except PRN, PDF and XPS, as the expression states.
                                text1.ExportAsPicture = "(LL.OutputDevice<>\"PRN\") and (LL.OutputDevice<>\"PDF\") and (LL.OutputDevice<>\"XPS\")";

                                if (lines > 1)
                                {
                                    // Line spacing is tightened by a fifth of the configured
                                    // heading font size in points, with one decimal and a dot
                                    // whatever the culture. A 10 pt font gives "-2.0". The
                                    // configured, unshrunk font is used here.
                                    text1.LineSpacing = "-" + (this.ActualReport.DataHeadFont.ToFont().SizeInPoints / 5f).ToString("0.0").Replace(',', '.');
                                    text1.Wrapping.Force = "False";
                                    text1.Wrapping.Line = lines.ToString();
                                }
                                else if (MekmDr2._2(colname))
                                {
                                    text1.LineSpacing = "-" + (this.ActualReport.DataHeadFont.ToFont().SizeInPoints / 5f).ToString("0.0").Replace(',', '.');
                                    text1.Wrapping.Force = "False";
                                    text1.Wrapping.Line = "2";

                                    // The heading text is replaced by the result of Make2Lines,
                                    // which matches the two-line width reserved for such columns.
                                    text1.Contents = string.Format("\"{0}\"", CommonStaticFunctions.Make2Lines(g, ActualReport.DataHeadFont.ToFont(), tn));
                                }
                                else if (actualtl < 3 * dataHeadHeight)
                                {
                                    text1.Wrapping.Force = "False";
                                    text1.Wrapping.Line = "2";
                                }

                                // Columns for which MekmDr2._R returns true, or whose name ends in
                                // "Time", get a different alignment code from the rest, both here
                                // and in their data field.
                                if (MekmDr2._R(colname) || colname.EndsWith("Time"))
                                {
                                    text1.AlignmentVertical = "2";
                                }
                                else
                                {
                                    text1.AlignmentVertical = "1";
                                }

                                text1.Frame.Left.Space = "0";
                                text1.Frame.Right.Space = "0";
                            }
                            else
                            {
                                text1.AlignmentVertical = "2";
                                if (MekmDr2._R(colname) || colname.EndsWith("Time"))
                                {
                                    text1.AlignmentHorizontal.Alignment = "2";
                                }
                            }

                            text1.Frame.Top.Line.Visible = "False";
                            text1.Frame.Left.Line.Visible = "False";
                            text1.Frame.Right.Line.Visible = "False";
                        }

                        // The data field is a drawing for icon columns, paired or not, and
                        // wrapping text for everything else.
                        if (colnameShort.EndsWith("Icon") || colnameShort.EndsWith("Iconx"))
                        {
                            // Icons
                            TableFieldDrawing Pdr1 = new TableFieldDrawing(mdat.Fields);
                            // When icons grow with the line pitch the drawing height is "0";
                            // otherwise it is fixed at one data line.
                            if (ActualReport.GrowIconWithLinePitch)
                            {
                                Pdr1.Height = "0";
                            }
                            else
                            {
                                Pdr1.Height = dataHeight.ToString();
                            }

                            Pdr1.Filling.Style = "0";
                            Pdr1.Filling.Color = "LL.Color.White";
                            Pdr1.Filling.Color2 = "LL.Color.White";
                            Pdr1.Frame.Default = "False";

                            // Here dskip means this icon is paired with the next column. The
                            // drawing is 1 mm narrower and has no right space, so it sits against
                            // its partner's text.
                            if (dskip)
                            {
                                Pdr1.Width = (tl[i] - 1000).ToString();
                                Pdr1.Frame.Right.Space = "0";
                                Pdr1.Frame.Left.Space = "1000";
                                Pdr1.DrawingAlignment = "7";
                            }
                            else
                            {
                                Pdr1.Width = tl[i].ToString();

                                Pdr1.Frame.Right.Space = "1000";
                                Pdr1.Frame.Left.Space = "1000";
                            }

                            // Frame spacing is set only when iconPitch is below 500, which happens
                            // only with a line pitch below 1.
                            if (iconPitch < 500)
                            {
                                Pdr1.Frame.Top.Space = iconPitch.ToString();
                                Pdr1.Frame.Bottom.Space = iconPitch.ToString();
                            }
                            Pdr1.Frame.Top.Line.Visible = "False";
                            Pdr1.Frame.Left.Line.Visible = "False";
                            Pdr1.Frame.Right.Line.Visible = "False";

                            Pdr1.Frame.Bottom.Line.Color = "RGB(224,224,224)";

                            Pdr1.Contents = tabname + "." + colname;
                        }
                        else
                        {
                            TableFieldText text2 = new TableFieldText(mdat.Fields);
                            text2.Contents = tabname + "." + colname;
                            text2.AlignmentVertical = "1";
                            text2.Wrapping.Force = "False";
                            text2.Wrapping.Line = "2";

                            if (this.ActualReport.DataColumns[i].Rotate)
                            {
                                if (MekmDr2._R(colname) || colname.EndsWith("Time"))
                                {
                                    text2.AlignmentHorizontal.Alignment = "2";
                                }
                                else
                                {
                                    text2.AlignmentHorizontal.Alignment = "1";
                                }
                            }
                            else
                            {
                                if (MekmDr2._R(colname) || colname.EndsWith("Time"))
                                {
                                    text2.AlignmentHorizontal.Alignment = "2";
                                }
                            }

                            text2.Frame.Default = "False";
                            // This column took over the icon's heading. Together with the icon
                            // drawing, (6000 - 1000) + (30000 + 1000) = 36000, the same as the
                            // merged heading width.
                            if (widthx2)
                            {
                                text2.Width = (tl[i] + 1000).ToString();
                                text2.Frame.Left.Space = "500";
                            }
                            else
                            {
                                text2.Width = tl[i].ToString();
                            }

                            // The text is moved down by a twentieth of a line while the total
                            // padding stays 2 * iconPitch. For example, dataHeight 4000 and
                            // iconPitch 500 give a gap of 200, top 700 and bottom 300. When
                            // iconPitch is smaller than the gap, all padding goes on top so that
                            // neither space is negative.
                            int gap = dataHeight / 20;
                            if (gap <= iconPitch)
                            {
                                text2.Frame.Top.Space = (iconPitch + gap).ToString();
                                text2.Frame.Bottom.Space = (iconPitch - gap).ToString();
                            }
                            else
                            {
                                text2.Frame.Top.Space = (iconPitch * 2).ToString();
                                text2.Frame.Bottom.Space = "0";
                            }

                            text2.Frame.Top.Line.Visible = "False";
                            text2.Frame.Left.Line.Visible = "False";
                            text2.Frame.Right.Line.Visible = "False";

                            text2.Frame.Bottom.Line.Color = "RGB(224,224,224)";
                        }

                        // One step per column written, matching the last term of maxStep. Icon
                        // columns left out for xls take no step.
                        CreateProgressStep();
                    }
                }
                #endregion

                #endregion

                // The no-data line uses the same smaller italic font as the "continued" line and
                // prints only where the configured condition holds.
                TableLineData Pndat = new TableLineData(Ptab.Lines.Data);
                Font pagedata = new System.Drawing.Font(dataFont.FontFamily, dataFont.Size - 2, FontStyle.Italic);
                Pndat.DefaultFont.SetFont(pagedata);

                if (String.IsNullOrWhiteSpace(ActualReport.ActualReportData.NoDataCondition))
                {
                    throw new NullReferenceException("NoDataCondition ist not set");
                }

                if (String.IsNullOrWhiteSpace(ActualReport.ActualReportData.NoDataContent))
                {
                    throw new NullReferenceException("NoDataContent ist not set");
                }

                Pndat.Condition = ActualReport.ActualReportData.NoDataCondition;

                TableFieldText textnd = new TableFieldText(Pndat.Fields);
                // The configured text is written as a quoted literal with "..." appended.
                textnd.Contents = "\"" + ActualReport.ActualReportData.NoDataContent + "...\"";
                textnd.Frame.Default = "false";
                textnd.Frame.Bottom.Line.Visible = "false";
                textnd.Frame.Top.Line.Visible = "false";
                textnd.Frame.Left.Line.Visible = "false";
                textnd.Frame.Right.Line.Visible = "false";

                textnd.Width = realwidth.ToString();

                // Save writes the project to the temp path, and Close ends the DOM session before
                // the Graphics object is disposed.
                project.Save();
                project.Close();

                #endregion
            }

            // The caller gets the temp path, and nothing in this method deletes the file.
            return NewTemplateFilename;
        }
    }
}
