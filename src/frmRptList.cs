/*
 * Builds list reports from a report configuration's data columns, either as an Excel workbook or
 * as a List & Label project file. For xls export, Start writes captions and the rows of the
 * DataTable's default view straight into a worksheet, saves it as XLSX and opens it unless running
 * in background. All other export types go to the base class Start. GenerateLLProject copies a
 * template project to a temp file, measures captions and cell texts to size each column, and
 * shrinks fonts and widths when the columns exceed the page. It then adds header, footer and table
 * objects through the List & Label DOM and returns the file path. Both paths report progress
 * through maxStep and CreateProgressStep and format values with GetValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentPro.Excel;
using combit.ListLabel16.Dom;
using MEKM3;
using MekmTranslator;

namespace SolleFen
{
    /// <summary>
    /// List report form; column layout and export handling come from the ReportConfig handed to the
    /// base class.
    /// </summary>
    public class frmRptList : frmRptLL
    {
        /// <summary>
        /// Parameterless constructor for the forms designer only; it passes no report to the base
        /// class.
        /// </summary>
        public frmRptList()
        {
            // nur für Designer
        }

        /// <summary>
        /// Forwards the report and the centre point to frmRptLL unchanged.
        /// </summary>
        public frmRptList(ReportConfig ActualReport, int centerX, int centerY)
            : base(ActualReport, centerX, centerY)
        {
        }

        /// <summary>
        /// Handles xls export here and delegates every other export type to the base
        /// implementation.
        /// </summary>
        protected override void Start()
        {
            if (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.xls)
            {
                // One progress step per configured column, matching the CreateProgressStep call in
                // the caption loop; the row loop reports on progressBar2 instead.
                DataTable dt = GetDataTable();

                maxStep = ActualReport.DataColumns.Count;

                // The workbook is disposed by the using block, so it is already saved and closed
                // when the shell is asked to open the file.
                var wm = new WorkbookManager();
                using (Workbook wb = wm.Workbooks.Add())
                {
            	    IWorksheet ws = wb.Worksheets[0];

                    // Three parallel lists, one entry per exported column and in the same order:
                    // the caption, the column's ordinal in dt, and the "Table.Column" key that
                    // GetValue expects.
                    List<string> xlsHead = new List<string>();
            		List<int> xlsOrdinal = new List<int>();
                    List<string> xlsTable = new List<string>();

                    //Alle Spalten-Überschriften imformatieren
					for (int i = 0; i < ActualReport.DataColumns.Count; i++)
					{
    					// Icon columns (names ending in Icon or Iconx) have no counterpart in the
    					// worksheet, so they get no list entry and no progress step.
    					string shortName = ActualReport.DataColumns[i].ColumnNameShort;
    					
    					if (shortName.EndsWith("Icon") || shortName.EndsWith("Iconx"))
    					{
    						// Ikon-Spalte nicht in Excel drucken
							continue;
    					}
    					
						string longName = ActualReport.DataColumns[i].ColumnName;

						string caption = ActualReport.DataColumns[i].ColumnHead;
						// A missing or empty custom heading falls back to the translated column
						// name.
						if (caption == null || caption == "")
						{
							caption = TransReport.Translate(ActualReport.DataColumns[i].TableName, ActualReport.DataColumns[i].ColumnNameShort);
						}
						
						xlsHead.Add(caption);
            			// The ordinal is looked up once here so the row loop can read each value
            			// by index instead of by name.
            			xlsOrdinal.Add(dt.Columns[longName].Ordinal);
            			xlsTable.Add(dt.TableName + "." + longName);
            			
            			// Zahlenformat der Spalte setzen
            			string fmt = GetExcelFormat(ActualReport.DataColumns[i].ColumnNameShort);
            			// After the Add, xlsOrdinal.Count is this column's 1-based position in the
            			// sheet, so the format goes to row 1 of the matching column; columns
            			// without a known format keep the default.
            			if (fmt != null)
            			{
					        ((IExtendedFormat)ws[1, xlsOrdinal.Count].Style).NumberFormat = fmt;
            			}

						CreateProgressStep();
					}
					
					// Kopfzeilen in Excel-Arbeitsblatt schreiben
					ws.ImportArray(xlsHead.ToArray(), 1, 1, false);
					
					// One step per row of the default view, so the bar reaches its maximum after
					// the last row is written.
					progressBar2.Maximum = dt.DefaultView.Count;
					progressBar2.Step = 1;
					
					// Alle Datenzeilen in Excel-Arbeitsblatt schreiben
					string[] str = new string[xlsOrdinal.Count];
					// Row 1 holds the captions, so data starts at row 2 and advances by one per
					// record.
					int i2 = 2;
					
            		// Iterating DefaultView rather than dt.Rows keeps the view's sort and filter
            		// order in the sheet.
            		foreach (DataRowView drv in dt.DefaultView)
            		{
            			DataRow dr = drv.Row;
						
						for (int j = 0; j < xlsOrdinal.Count; j++)
						{
        					// The buffer is reused for every row, but each slot is overwritten on
        					// each pass, so no value carries over; a null result from GetValue
        					// becomes an empty cell.
        					str[j] = GetValue(xlsTable[j], dr[xlsOrdinal[j]], true)?.ToString() ?? "";
						}
						
						ws.ImportArray(str, i2++, 1, false);

						progressBar2.PerformStep();
            		}

					// Format der Zelle A1 fett
					((IExtendedFormat)ws["A1"].Style).Font.Bold = true;
					
					// Spaltenbreite einstellen
					for (int j = 1; j <= xlsOrdinal.Count; j++)
    				{
					    // Autofit runs after all rows are written, so the widths fit the data as
					    // well as the captions.
					    ws.AutofitColumn(j);
    				}

					// The freeze position depends on the report type, as chosen by GetExcelFreeze.
					ws.Range.Offset(GetExcelFreeze(ActualReport.ReportType)).FreezePanes();
					
					//Excel-Datei speichern und öffnen
					wb.SaveAs(ActualReport.PrintConfig.ExportFileName, ExcelSaveType.XLSX);
					wb.Close();
                }

				// In background mode the file is saved but not opened. Otherwise it opens with the
				// shell's default application; without one it stays unopened.
				if(!background)
					try { Process.Start(ActualReport.PrintConfig.ExportFileName); } catch (System.ComponentModel.Win32Exception) { }
            }
            else
            {
                // Non-Excel exports use the List & Label path of the base class.
                base.Start();
            }
        }

		/// <summary>
		/// Creates a fresh List &amp; Label project for dt and returns its path. The template
		/// dynamic.lst is copied to a randomly named .lst in a temp subfolder, and that copy is
		/// opened and filled. All sizes here are in thousandths of a millimetre.
		/// </summary>
		protected override string GenerateLLProject(DataTable dt)
		{
			string sPathTemplate = Path.Combine(Application.StartupPath, "dynamic.lst");
			// Temp subfolder named after Branding.MEKM_Key; it is created on first use.
			string sPathProject = Path.Combine(Path.GetTempPath(), Branding.MEKM_Key);
			if (!Directory.Exists(sPathProject))
			{
			    Directory.CreateDirectory(sPathProject);
			}
			// GetRandomFileName gives a fresh name per call, so File.Copy, which does not
			// overwrite, does not meet an existing file.
			sPathProject = Path.ChangeExtension(Path.Combine(sPathProject, Path.GetRandomFileName()), "lst");

			File.Copy(sPathTemplate, sPathProject);
            
            // Matches the three loops below: one step per column in the caption sizing, one per
            // row in the data sizing, and one per column when the table cells are built.
            maxStep =  ActualReport.DataColumns.Count + dt.DefaultView.Count + ActualReport.DataColumns.Count;

			using (Graphics g = CreateGraphics())
			{
				// With millimetre page units, MeasureString returns millimetres; multiplying by
				// 1000 gives the thousandths used by the project.
				g.PageUnit = GraphicsUnit.Millimeter;

				string table = dt.TableName;

				// Angaben in Tausendstel-mm
				int lineFrameWidth = 1500;
				// Frame space on both top and bottom, added to the header and footer line heights.
				int lineFrameWidth2 = lineFrameWidth * 2;
				int lineHeight = 0;
				int lineDataHeadHeight = 0;
				int lineDataHeight = 0;
				int lineFoot = 0;
				
				//Schriftgrößen anpassen
				Font newFontHead = ActualReport.HeadFont.ToFont();
				Font newFontDataHead = ActualReport.DataHeadFont.ToFont();
				Font newFontData = ActualReport.DataFont.ToFont();
				Font newFontFoot = ActualReport.FootFont.ToFont();
				
				int dateHeadWidth = 0;
				int pageNumberWidth = 0;

                // Schrifthöhen mit Dummy-String ermitteln
                // sehr wichtig: Dummy-String mit Unterlänge und Überlänge wegen Höhenermittlung
				lineHeight = (int)(g.MeasureString("jÜ", newFontHead).Height * 1000f) + lineFrameWidth2;
				lineDataHeadHeight = (int)(g.MeasureString("jÜ", newFontDataHead).Height * 1000f);
				lineDataHeight = (int)(g.MeasureString("jÜ", newFontData).Height * 1000f);
				lineFoot = (int)(g.MeasureString("jÜ", newFontFoot).Height * 1000f) + lineFrameWidth2;
            	// The factor 1020 instead of 1000 adds 2 percent, for example a 20 mm date gives
            	// 20400, so the text fits its box without clipping.
            	dateHeadWidth = (int)(g.MeasureString(DateTime.Now.Date.ToShortDateString(), newFontHead).Width * 1020f);
            	pageNumberWidth = (int)(g.MeasureString(CommonTranslations.Page+" 000 / 000", newFontFoot).Width * 1020f);

				// Mindestbreite für gedrehten Text und Grafik
				int iRotatedHeight = lineDataHeadHeight + 1000;
				
				const int iLineDistance = 10;
				
				// Extra space above a data line when LinePitch exceeds 1, split evenly above and
				// below; for example pitch 2 and a 4000 line height give (2 - 1) * 4000 / 2 =
				// 2000.
				int dataColumnTopLineSpace = (int)(((ActualReport.LinePitch - 1) * lineDataHeight) / 2);
				
				// Base spacing of 500 plus the pitch share, for example 2500 with the values
				// above; a pitch below 1 makes the share negative, so both values are clamped to
				// zero.
				int lineFrameWidthDataHeader = 500 + dataColumnTopLineSpace;
				if (lineFrameWidthDataHeader < 0)
					lineFrameWidthDataHeader = 0;
				if (dataColumnTopLineSpace < 0)
					dataColumnTopLineSpace = 0;

				// One width per configured column, by index into DataColumns; the header sizing,
				// the data sizing and the cell creation all rely on this order.
				int[] iWidth = new int[ActualReport.DataColumns.Count];

				for (int i = 0; i < ActualReport.DataColumns.Count; i++)
				{
					string lfs = ActualReport.DataColumns[i].ColumnHead;
					if (lfs == null || lfs == "")
					{
						lfs = TransReport.Translate(ActualReport.DataColumns[i].TableName, ActualReport.DataColumns[i].ColumnNameShort);
					}
					
					if ((ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.pdf) ||
						(ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.preview) ||
						(ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.design))
					{
						// Größen-Angabe ² (SUB2) kann mit DefaultFont (Arial) nicht gedruckt werden.
						lfs = lfs.Replace('₂', '2');
					}

					string s = ActualReport.DataColumns[i].ColumnName;
					
					if (s.EndsWith("Icon") || s.EndsWith("Iconx"))
					{
						// Spaltenbreite für Grafik anpassen

						if (ActualReport.GrowIconWithLinePitch)
						{
							// Icon width is one text line plus 2000, plus twice the pitch spacing
							// when icons grow with the line pitch, and never less than
							// iRotatedHeight.
							iWidth[i] = lineDataHeight + 2000 + (2 * dataColumnTopLineSpace);
						}
						else
						{
							iWidth[i] = lineDataHeight + 2000;
						}

						if (iWidth[i] < iRotatedHeight)
						{
							iWidth[i] = iRotatedHeight;
						}
					}
					else if (ActualReport.DataColumns[i].Rotate)
					{
						// Spaltenbreite für gedrehten Text anpassen
						
						int rows = lfs.Replace(@"\n", "\n").Split('\n').Length;
						if (rows > 1)
						{
							iWidth[i] = iRotatedHeight * rows;
						}
						else if (MekmDr2._2(s))
						{
							// ID, ContainerType_ID
							iWidth[i] = iRotatedHeight * 2;
						}
						else
							iWidth[i] = iRotatedHeight;
					}
					else
					{
						// Spaltenbreite für waagerechten Text anpassen (längste Zeile mit zurückgesetztem Zeilenumbruch (\n oder Leerzeichen)

						string[] strCell = lfs.Replace(@"\n", "\n").Split(' ', '\n');
						iWidth[i] = (int)(g.MeasureString(strCell[0], newFontDataHead).Width * 1000f) + iLineDistance;

						for (int j = 1; j < strCell.Length; j++)
						{
							int iWidthNew = (int)(g.MeasureString(strCell[j], newFontDataHead).Width * 1000f) + iLineDistance;
							if (iWidthNew > iWidth[i])
							{
								iWidth[i] = iWidthNew;
							}
						}
					}

					CreateProgressStep();
				}

				// Spaltenbreite an den Dateninhalt anpassen
				
				foreach (DataRowView drv in dt.DefaultView)
        		{
        			DataRow dr = drv.Row;
					
					for (int j = 0; j < ActualReport.DataColumns.Count; j++)
					{
						string lfs = ActualReport.DataColumns[j].ColumnName;
						// Icon columns keep their graphic width; their contents are not text.
						if (lfs.EndsWith("Icon") || lfs.EndsWith("Iconx"))
							continue;
						
						// The ¶ marker is turned into a real line break so MeasureString returns
						// the width of the widest line of a multi-line value.
						string text = GetValue(lfs, dr[lfs], false).ToString().Replace("¶", "\n");
						int iMax = (int)(g.MeasureString(text, newFontData).Width * 1000f) + iLineDistance;
						// Each data cell gets 1000 of padding on top of the text width and line
						// distance; the column keeps the largest of these widths and its caption
						// width.
						iMax += 1000;
						if (iMax > iWidth[j])
						{
							iWidth[j] = iMax;
						}
					}
					
					CreateProgressStep();
        		}

				//***************************************************************
				// LL-Projekt (LST-Template) öffnen
				//***************************************************************

				ProjectList llProject = new ProjectList(LL);
				// Create mode on the copied template; the project is saved back to the same path
				// at the end.
				llProject.Open(sPathProject, LlDomFileMode.Create, LlDomAccessMode.ReadWrite);
				
				llProject.ProjectParameters["LL.ProjectDescription"].Contents = "MEKM Report List";

				// Orientation code "1" is portrait and "2" is landscape.
				llProject.Regions[0].Paper.Orientation = ActualReport.Orientation == PaperOrientation.Portrait ? "1" : "2";

				Size sizePaper = llProject.Regions[0].Paper.Extent.Get();
				Size sizePrintable = llProject.Regions[0].Paper.PrintableArea.Extent.Get();
				Size sizeOffset = llProject.Regions[0].Paper.PrintableArea.Offset.Get();

				// When the configured left and right borders together exceed the printable width,
				// they are replaced by the printer's own unprintable margins; the same rule
				// applies vertically below. This changes ActualReport itself.
				if (ActualReport.BorderLeft + ActualReport.BorderRight > sizePrintable.Width)
				{
					ActualReport.BorderLeft = sizeOffset.Width;
					ActualReport.BorderRight = sizePaper.Width - sizePrintable.Width - sizeOffset.Width;
				}
				if (ActualReport.BorderTop + ActualReport.BorderBottom > sizePrintable.Height)
				{
					ActualReport.BorderTop = sizeOffset.Height;
					ActualReport.BorderBottom = sizePaper.Height - sizePrintable.Height - sizeOffset.Height;
				}

				// Width left for the table between the borders, compared with the sum of all
				// column widths.
				int widthAvailable = sizePaper.Width - ActualReport.BorderLeft - ActualReport.BorderRight;

				int widthTotal = 0;

				for (int j = 0; j < iWidth.Length; j++)
				{
					widthTotal += iWidth[j];
				}

				if (widthTotal > widthAvailable)
				{
					// Spalten passen nicht auf eine Seite, also alles schmaler machen
					// Schriftgröße und Spaltenbreite proportional anpassen
					
					int widthAvailable2 = widthAvailable - iWidth.Length * 2000;
					// Each column keeps a fixed 2000 and only the rest is scaled; for example
					// widths 10000, 20000 and 30000 with 48000 available give 42000 / 54000 for
					// the variable part and new widths 8222, 16000 and 23777.
					int widthTotal2 = widthTotal - iWidth.Length * 2000;

					// Font sizes scale by available over total width, minus half a point, for
					// example 10 pt * 48000 / 60000 - 0.5 = 7.5 pt.
					newFontData = new Font(newFontData.Name, newFontData.Size * widthAvailable / widthTotal - .5f, newFontData.Style);
					newFontDataHead = new Font(newFontDataHead.Name, newFontDataHead.Size * widthAvailable / widthTotal - .5f, newFontDataHead.Style);
					
					for (int i = 0; i < iWidth.Length; i++)
					{
						// The long cast keeps the product of width and available width from
						// overflowing int before the division.
						iWidth[i] = (int)((long)(iWidth[i] - 2000) * widthAvailable2 / widthTotal2) + 2000;
					}
					
					// Header and footer fonts shrink only when the report asks for it; the data
					// fonts always shrink in this case.
					if (ActualReport.AutoShrinkHeader)
					{
						newFontHead = new Font(newFontHead.Name, newFontHead.Size * widthAvailable / widthTotal - .5f, newFontHead.Style);
					}

					if (ActualReport.AutoShrinkFooter)
					{
						newFontFoot = new Font(newFontFoot.Name, newFontFoot.Size * widthAvailable / widthTotal - .5f, newFontFoot.Style);
					}
					
					// All heights and widths measured earlier depend on the fonts just replaced,
					// so they are measured again with the smaller fonts.
					lineHeight = (int)(g.MeasureString("jÜ", newFontHead).Height * 1000f) + lineFrameWidth2;
					lineDataHeadHeight = (int)(g.MeasureString("jÜ", newFontDataHead).Height * 1000f);
					lineDataHeight = (int)(g.MeasureString("jÜ", newFontData).Height * 1000f);
					lineFoot = (int)(g.MeasureString("jÜ", newFontFoot).Height * 1000f) + lineFrameWidth2;
					dateHeadWidth = (int)(g.MeasureString(DateTime.Now.Date.ToShortDateString(), newFontHead).Width * 1020f);
					pageNumberWidth = (int)(g.MeasureString(CommonTranslations.Page+" 000 / 000", newFontFoot).Width * 1020f);
					// Recomputed from the new data line height; unlike the first pass,
					// dataColumnTopLineSpace itself is not updated here.
					lineFrameWidthDataHeader = 500 + (int)(((ActualReport.LinePitch - 1) * lineDataHeight) / 2);
					if (lineFrameWidthDataHeader < 0)
						lineFrameWidthDataHeader = 0;
				}

				//***************************************************************
				// Text- und Listenobjekte im Projekt einfügen
				//***************************************************************
				
				// Hintergrund Kopfzeile
				
				ObjectRectangle llObjectHeadBG = new ObjectRectangle(llProject.Objects);
				// Grey bar across the full width between the borders, one header line tall, at the
				// top border.
				llObjectHeadBG.Position.Set(ActualReport.BorderLeft, ActualReport.BorderTop, sizePaper.Width - ActualReport.BorderLeft - ActualReport.BorderRight, lineHeight);
				llObjectHeadBG.Filling.Style = "1";
				llObjectHeadBG.Filling.Color = "RGB(192,192,192)";
				llObjectHeadBG.Frame.Style = "0";
				
				// Textobject für Projektname in Kopfzeile

				ObjectText llObjectHeadTextTitle = new ObjectText(llProject.Objects);
                // The title box ends where the date box begins, overlapping it by 100 so no gap
                // shows between them.
                llObjectHeadTextTitle.Position.Set(ActualReport.BorderLeft, ActualReport.BorderTop, sizePaper.Width - ActualReport.BorderLeft - ActualReport.BorderRight - dateHeadWidth + 100, lineHeight);
				llObjectHeadTextTitle.Frame.Top.Space = lineFrameWidth.ToString();
				llObjectHeadTextTitle.Frame.Left.Space = lineFrameWidth.ToString();
				llObjectHeadTextTitle.Frame.Right.Space = lineFrameWidth.ToString();
				llObjectHeadTextTitle.Frame.Bottom.Space = lineFrameWidth.ToString();
				llObjectHeadTextTitle.Frame.Top.Line.Visible = "False";
				llObjectHeadTextTitle.Frame.Left.Line.Visible = "False";
				llObjectHeadTextTitle.Frame.Right.Line.Visible = "False";
				llObjectHeadTextTitle.Frame.Bottom.Line.Visible = "False";
				Paragraph llObjectHeadTextTitleParagraph = new Paragraph(llObjectHeadTextTitle.Paragraphs);
				// Contents are List & Label formula expressions, so plain text is wrapped in
				// double quotes to make it a string literal.
				llObjectHeadTextTitleParagraph.Contents = string.Format("\"{0}\"", ActualReport.PrintConfig.HeadLine);
				llObjectHeadTextTitleParagraph.Wrapping.Force = "False";
				llObjectHeadTextTitleParagraph.Wrapping.Line = "2";
				llObjectHeadTextTitleParagraph.Font.SetFont(newFontHead);

				// Textobject für Datum in Kopfzeile

				ObjectText llObjectHeadTextDate = new ObjectText(llProject.Objects);
                // The date box sits against the right border, its text right-aligned by alignment
                // code "2".
                llObjectHeadTextDate.Position.Set(sizePaper.Width - ActualReport.BorderRight - dateHeadWidth, ActualReport.BorderTop, dateHeadWidth, lineHeight);
				llObjectHeadTextDate.Frame.Top.Space = lineFrameWidth.ToString();
				llObjectHeadTextDate.Frame.Left.Space = lineFrameWidth.ToString();
				llObjectHeadTextDate.Frame.Right.Space = lineFrameWidth.ToString();
				llObjectHeadTextDate.Frame.Bottom.Space = lineFrameWidth.ToString();
				llObjectHeadTextDate.Frame.Top.Line.Visible = "False";
				llObjectHeadTextDate.Frame.Left.Line.Visible = "False";
				llObjectHeadTextDate.Frame.Right.Line.Visible = "False";
				llObjectHeadTextDate.Frame.Bottom.Line.Visible = "False";
				Paragraph llObjectHeadTextDateParagraph = new Paragraph(llObjectHeadTextDate.Paragraphs);
				llObjectHeadTextDateParagraph.Contents = string.Format("\"{0}\"", DateTime.Now.Date.ToShortDateString());
				llObjectHeadTextDateParagraph.Alignment = "2";
				llObjectHeadTextDateParagraph.Wrapping.Force = "False";
				llObjectHeadTextDateParagraph.Wrapping.Line = "2";
				llObjectHeadTextDateParagraph.Font.SetFont(newFontHead);
				
				// Hintergrundkasten Fußzeile
				
				ObjectRectangle llObjectFootBG = new ObjectRectangle(llProject.Objects);
				// Footer items are placed so that their bottom edge meets the bottom border.
				llObjectFootBG.Position.Set(ActualReport.BorderLeft, sizePaper.Height - ActualReport.BorderBottom - lineFoot, sizePaper.Width - ActualReport.BorderLeft - ActualReport.BorderRight, lineHeight);
				llObjectFootBG.Filling.Style = "1";
				llObjectFootBG.Filling.Color = "RGB(192,192,192)";
				llObjectFootBG.Frame.Style = "0";

				// Textobject für Projektname in Fußzeile

				ObjectText llObjectFootTextTitle = new ObjectText(llProject.Objects);
				llObjectFootTextTitle.Position.Set(ActualReport.BorderLeft, sizePaper.Height - ActualReport.BorderBottom - lineFoot, sizePaper.Width - ActualReport.BorderLeft - ActualReport.BorderRight - pageNumberWidth + 100, lineFoot);
				llObjectFootTextTitle.Frame.Top.Space = lineFrameWidth.ToString();
				llObjectFootTextTitle.Frame.Left.Space = lineFrameWidth.ToString();
				llObjectFootTextTitle.Frame.Right.Space = lineFrameWidth.ToString();
				llObjectFootTextTitle.Frame.Bottom.Space = lineFrameWidth.ToString();
				llObjectFootTextTitle.Frame.Top.Line.Visible = "False";
				llObjectFootTextTitle.Frame.Left.Line.Visible = "False";
				llObjectFootTextTitle.Frame.Right.Line.Visible = "False";
				llObjectFootTextTitle.Frame.Bottom.Line.Visible = "False";
				Paragraph llObjectFootTextTitleParagraph = new Paragraph(llObjectFootTextTitle.Paragraphs);
				llObjectFootTextTitleParagraph.Contents = string.Format("\"{0}\"", ActualReport.PrintConfig.FootLine);
				llObjectFootTextTitleParagraph.Wrapping.Force = "False";
				llObjectFootTextTitleParagraph.Wrapping.Line = "2";
				llObjectFootTextTitleParagraph.Font.SetFont(newFontFoot);

				// Textobject für Seitenzahl in Fußzeile

				ObjectText llObjectFootTextPage = new ObjectText(llProject.Objects);
				llObjectFootTextPage.Position.Set(sizePaper.Width - ActualReport.BorderRight - pageNumberWidth, sizePaper.Height - ActualReport.BorderBottom - lineFoot, pageNumberWidth, lineFoot);
				llObjectFootTextPage.Frame.Top.Space = lineFrameWidth.ToString();
				llObjectFootTextPage.Frame.Left.Space = lineFrameWidth.ToString();
				llObjectFootTextPage.Frame.Right.Space = lineFrameWidth.ToString();
				llObjectFootTextPage.Frame.Bottom.Space = lineFrameWidth.ToString();
				llObjectFootTextPage.Frame.Top.Line.Visible = "False";
				llObjectFootTextPage.Frame.Left.Line.Visible = "False";
				llObjectFootTextPage.Frame.Right.Line.Visible = "False";
				llObjectFootTextPage.Frame.Bottom.Line.Visible = "False";
				Paragraph llObjectFootTextPageParagraph = new Paragraph(llObjectFootTextPage.Paragraphs);
				// List & Label formula evaluated per page, giving the translated page word, the
				// page number formatted with "###" and the total page count.
				llObjectFootTextPageParagraph.Contents = string.Format("\"{0} \" + FStr$(Page(),\"###\",1) + \" / \" + TotalPages$ ()", CommonTranslations.Page);
				llObjectFootTextPageParagraph.Alignment = "2";
				llObjectFootTextPageParagraph.Wrapping.Force = "False";
				llObjectFootTextPageParagraph.Wrapping.Line = "2";
				llObjectFootTextPageParagraph.Font.SetFont(newFontFoot);

				// Datenobjekt im Detail-Report (1 Datenzeile pro Datensatz)

				ObjectReportContainer objectReportContainer = new ObjectReportContainer(llProject.Objects);
				if (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.xls)
				{
					// For xls export the container gets int.MaxValue as height, so no page height
					// limits it; otherwise it fills the page below the header and above the
					// footer.
					objectReportContainer.Position.Set(ActualReport.BorderLeft, ActualReport.BorderTop + 2 * lineHeight, sizePaper.Width - ActualReport.BorderLeft - ActualReport.BorderRight, int.MaxValue);
				}
				else
				{
					// The table starts two header lines below the top border, leaving one line of
					// space under the header bar.
					objectReportContainer.Position.Set(ActualReport.BorderLeft, ActualReport.BorderTop + 2 * lineHeight, sizePaper.Width - ActualReport.BorderLeft - ActualReport.BorderRight, sizePaper.Height - ActualReport.BorderTop - ActualReport.BorderBottom - 4 * lineHeight);
				}

				// Tabelle

				SubItemTable llSubItemTable = new SubItemTable(objectReportContainer.SubItems);
				// The table is bound by name to dt.TableName, the same prefix used in every field
				// reference below.
				llSubItemTable.TableId = table;

				
				// Shift reports get an extra data line definition, created before the regular data
				// line.
				if (ActualReport.ReportType == ReportTypes.Shifts)
				{
				    // Trennlinie zwischen den Schichten
					TableLineData llTableLineSeparatorSchicht = new TableLineData(llSubItemTable.Lines.Data);
					// Applies only to rows whose __Nr field equals this fixed marker value.
					llTableLineSeparatorSchicht.Condition = table + ".__Nr = '02812eb6-c4ee-4593-b1d7-e477bae559e1'";
					
					TableFieldText llCellSchichtenseparator = new TableFieldText(llTableLineSeparatorSchicht.Fields);
					// A single white dot gives the line content without visible text, so only the
					// light grey bottom line shows as a separator.
					llCellSchichtenseparator.Contents = @""".""";
					// Fixed height of 10 * 100 = 1000.
					llCellSchichtenseparator.FixedHeight = (iLineDistance * 100).ToString();
					llCellSchichtenseparator.Font.Color = @"LL.Color.White";
					llCellSchichtenseparator.Frame.Default = "false";
					llCellSchichtenseparator.Frame.Bottom.Line.Visible = "true";
					llCellSchichtenseparator.Frame.Bottom.Line.Color = @"RGB(224,224,224)";
					llCellSchichtenseparator.Frame.Top.Line.Visible = "false";
					llCellSchichtenseparator.Frame.Left.Line.Visible = "false";
					llCellSchichtenseparator.Frame.Right.Line.Visible = "false";
					
					if (widthTotal > widthAvailable)
					{
						// The separator spans all columns, capped at the available width when the
						// columns had to be shrunk.
						llCellSchichtenseparator.Width = widthAvailable.ToString();
					}
					else
					{
						llCellSchichtenseparator.Width = widthTotal.ToString();
					}
				}

				// One header line and one data line hold all the columns; each loop pass adds at
				// most one header cell and exactly one data cell.
				TableLineData llTableLineData = new TableLineData(llSubItemTable.Lines.Data);
				TableLineHeader llTableLineHeader = new TableLineHeader(llSubItemTable.Lines.Header);
				
				llTableLineHeader.DefaultFont.SetFont(newFontDataHead);
				llTableLineData.DefaultFont.SetFont(newFontData);

				// Datenzeile und Kopfzeile für Grafik (Ikone), Prüfen auf Icon-Spalte (Name enthält Icon)
				// QUASI-Datenspalten nebeneinander als Projekt- und Datenspalten zusammenfassen (mit gleicher Breite).

				bool bTypeSkip = false;

        // Builds the header and data cells column by column. An icon column followed by its
        // matching name column is merged: the icon gets no header cell, and the next column's
        // header spans both widths.
        for (int i = 0; i < ActualReport.DataColumns.Count; i++)
				{
					bool appendGraph = false;
					string LongName = ActualReport.DataColumns[i].ColumnName;
					string shortName = ActualReport.DataColumns[i].ColumnNameShort;
					// Empty for the last column, which is never merged.
					string nextShortName = (i < ActualReport.DataColumns.Count - 1) ? ActualReport.DataColumns[i + 1].ColumnNameShort : "";

					// In xls export, icon columns get neither a header nor a data cell.
					if (ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.xls && (shortName.EndsWith("Icon") || shortName.EndsWith("Iconx")))
					{
						// Ikon-Spalte in Excel nicht drucken
						continue;
					}
					
					// Placeholder that no ordinary column name matches, so only icon columns can
					// take part in the name-based merge tests.
					string shortName2 = "@@@";
					if (shortName.EndsWith("Icon"))
					{
    					shortName2 = shortName.Substring(0, shortName.Length - 4);
					}
					else if (shortName.EndsWith("Iconx"))
					{
    					shortName2 = shortName.Substring(0, shortName.Length - 5);
					}

          // Merges when the icon's base name equals the next name or the next name with a Name,
          // Text or NameWithPath suffix, or for the listed User_Icon and Icon pairs with person
          // name columns; the last column is never tested.
          if ((i < ActualReport.DataColumns.Count - 1) && // nicht bei der letzten Spalte prüfen
             ((shortName2 == nextShortName) ||
              (shortName2 + "Name" == nextShortName) ||
              (shortName2 + "Text" == nextShortName) ||
              (shortName2 + "NameWithPath" == nextShortName) ||
              (shortName == "User_Icon" && nextShortName == "LastnameFirstname") ||
              (shortName == "User_Icon" && nextShortName == "FirstnameLastname") ||
              (shortName == "User_Icon" && nextShortName == "Firstname") ||
              (shortName == "User_Icon" && nextShortName == "Lastname") ||
              (shortName == "Icon" && nextShortName == "LastnameFirstname") ||
              (shortName == "Icon" && nextShortName == "FirstnameLastname") ||
              (shortName == "Icon" && nextShortName == "Firstname") ||
              (shortName == "Icon" && nextShortName == "Lastname") ||
              (shortName == "Icon" && nextShortName == "PathLastnameFirstname") ||
              (shortName == "Icon" && nextShortName == "PathFirstnameLastname") ||
              (shortName == "Icon" && nextShortName == "PathFirstname") ||
              (shortName == "Icon" && nextShortName == "PathLastname") ||
              (shortName == "User_Icon" && nextShortName == "User_LastnameFirstname") ||
              (shortName == "User_Icon" && nextShortName == "User_FirstnameLastname") ||
              (shortName == "User_Icon" && nextShortName == "User_Firstname") ||
              (shortName == "User_Icon" && nextShortName == "User_Lastname") ||
              (shortName == "Icon" && nextShortName == "User_LastnameFirstname") ||
              (shortName == "Icon" && nextShortName == "User_FirstnameLastname") ||
              (shortName == "Icon" && nextShortName == "User_Firstname") ||
              (shortName == "Icon" && nextShortName == "User_Lastname") ||
              (shortName == "Icon" && nextShortName == "User_PathLastnameFirstname") ||
              (shortName == "Icon" && nextShortName == "User_PathFirstnameLastname") ||
              (shortName == "Icon" && nextShortName == "User_PathFirstname") ||
              (shortName == "Icon" && nextShortName == "User_PathLastname")))
					{
						// keine eigene Kopfzelle, Grafik wird mit der folgenden Spalte zusammengefasst
						bTypeSkip = true;
					}
					else
					{
						TableFieldText llCell = new TableFieldText(llTableLineHeader.Fields);

						// Größen-Angabe ² (SUB2) kann mit DefaultFont (Arial) nicht gedruckt werden.
						string lfs = ActualReport.DataColumns[i].ColumnHead;
						if (lfs == null || lfs == "")
						{
							lfs = TransReport.Translate(ActualReport.DataColumns[i].TableName, ActualReport.DataColumns[i].ColumnNameShort);
						}
						
						if ((ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.pdf) ||
							(ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.preview) ||
							(ActualReport.PrintConfig.ExportType == PrintConfigType.RptExportType.design))
						{
							lfs = lfs.Replace('₂', '2');
						}

						// ¶ stands for a caption line break in the header text; linesUser counts
						// the resulting lines, for example "A\nB" gives 2.
						llCell.Contents = string.Format("\"{0}\"", lfs.Replace(@"\n", "¶"));
						int linesUser = lfs.Replace(@"\n", "¶").Split('¶').Length;
						
						int thisWidth = iWidth[i];

						// Set by the previous icon column: this header covers the icon and this
						// column together, and appendGraph widens this column's data cell to
						// match.
						if (bTypeSkip)
						{
							// weitere QUASI-Datenspalte
							
							bTypeSkip = false;
							
							// Header width equals the sum of both data cells, since the icon cell
							// gives up 1000 and this data cell gains 1000.
							llCell.Width = (iWidth[i - 1] + iWidth[i]).ToString();
							appendGraph = true;
							thisWidth += iWidth[i - 1];
						}
						else
						{
							llCell.Width = iWidth[i].ToString();
						}
						llCell.Frame.Default = "False";

						if (ActualReport.DataColumns[i].Rotate)
						{
							// Spaltenbeschriftung um 90° drehen
							
							llCell.Direction = "1";
							// List & Label formula: the rotated caption is exported as a picture
							// for every output device except PRN, PDF and XPS.
							llCell.ExportAsPicture = "(LL.OutputDevice<>\"PRN\") and (LL.OutputDevice<>\"PDF\") and (LL.OutputDevice<>\"XPS\")";
							
							// Textauslegung fuer gedrehten Text festlegen (senkrecht)

							if (linesUser > 1)
							{
								// Benutzer-Zeilenumbruch \n -> ¶

								llCell.LineSpacing = "-" + (ActualReport.DataHeadFont.ToFont().SizeInPoints / 5.0f).ToString("0.0").Replace(',', '.'); // Zeilenabstand enger
								llCell.Wrapping.Force = "False";
								llCell.Wrapping.Line = linesUser.ToString();
							}
							else if (MekmDr2._2(LongName))
							{
								// ID, ContainerType_ID

								llCell.LineSpacing = "-" + (ActualReport.DataHeadFont.ToFont().SizeInPoints / 5.0f).ToString("0.0").Replace(',', '.'); // Zeilenabstand enger
								llCell.Wrapping.Force = "False";
								llCell.Wrapping.Line = "2";
								// When MekmDr2._2 returns true for the column name, the caption is
								// split into two lines by Make2Lines.
								llCell.Contents = string.Format("\"{0}\"", CommonStaticFunctions.Make2Lines(g, ActualReport.DataHeadFont.ToFont(), lfs));
							}
							else if (thisWidth < 2 * lineDataHeadHeight + lineDataHeadHeight / 2)
							{
								// Text in 2 Zeilen, falls Spaltenbreite genügt
								
								llCell.Wrapping.Force = "False";
								llCell.Wrapping.Line = "2";
							}
							else if (thisWidth < 3 * lineDataHeadHeight + lineDataHeadHeight / 2)
							{
								// Text in 2 Zeilen, ggf. erzwingen
								
								llCell.Wrapping.Force = "False";
								llCell.Wrapping.Line = "2";
								llCell.Contents = string.Format("\"{0}\"", CommonStaticFunctions.Make2Lines(g, ActualReport.DataHeadFont.ToFont(), lfs));
							}
							else if (thisWidth < 4 * lineDataHeadHeight + lineDataHeadHeight / 2)
							{
								// Text in 3 Zeilen, ggf. erzwingen
								
								llCell.Wrapping.Force = "False";
								llCell.Wrapping.Line = "2";
								llCell.Contents = string.Format("\"{0}\"", CommonStaticFunctions.Make3Lines(g, ActualReport.DataHeadFont.ToFont(), lfs));
							}

							// Textausrichtung für gedrehten Text
							// R am Anfang des Datanbankelds (90° gedreht) rechtsbündig senkrecht ausrichten
							
							if (MekmDr2._R(LongName) || LongName.EndsWith("Time"))
							{
								llCell.AlignmentVertical = "2";
							}
							else
							{
								llCell.AlignmentVertical = "1";
							}

							// No side spacing, so the rotated text can use the full, narrow column
							// width.
							llCell.Frame.Left.Space = "0";
							llCell.Frame.Right.Space = "0";
						}

						else
						{
							// Textausrichtung bei waagerechten Text festlegen
							// R am Anfang des Datanbankelds rechtsbündig ausrichten
							
							llCell.AlignmentVertical = "2";
							if (MekmDr2._R(LongName) || LongName.EndsWith("Time"))
							{
								llCell.AlignmentHorizontal.Alignment = "2";
							}
						}

						llCell.Frame.Top.Line.Visible = "False";
						llCell.Frame.Left.Line.Visible = "False";
						llCell.Frame.Right.Line.Visible = "False";
					}

					// Datenzeile für Grafik ($QUASI-Spalten$'Icon, bei QUASI-Spalten keine Projektzeile.)

					if (shortName.EndsWith("Icon") || shortName.EndsWith("Iconx"))
					{
						// Icon columns show a drawing whose source is the field named
						// table.column.
						TableFieldDrawing llCellShowImage = new TableFieldDrawing(llTableLineData.Fields);
						
						if(ActualReport.GrowIconWithLinePitch)
						{
							// Height 0 is used when the icon should grow with the line pitch;
							// otherwise it is one data line tall.
							llCellShowImage.Height = "0";
						}
						else
						{
							llCellShowImage.Height = lineDataHeight.ToString();
						}

						llCellShowImage.Filling.Style = "0";
						llCellShowImage.Filling.Color = "LL.Color.White";
						llCellShowImage.Filling.Color2 = "LL.Color.White";
						llCellShowImage.Frame.Default = "False";

                        // Still true only for an icon that is merged with the next column; the
                        // icon then loses 1000 of width and its right spacing so it joins the
                        // following text cell.
                        if (bTypeSkip)
						{
							llCellShowImage.Width = (iWidth[i] - 1000).ToString();
							llCellShowImage.Frame.Right.Space = "0";
							llCellShowImage.Frame.Left.Space = "1000";
							llCellShowImage.DrawingAlignment = "7";
						}
						else
                        {
							llCellShowImage.Width = iWidth[i].ToString();
							llCellShowImage.Frame.Right.Space = "1000";
							llCellShowImage.Frame.Left.Space = "1000";
						}
						
						// Spacing is only set when the pitch is below 1, where the header spacing
						// drops under its 500 base.
						if (lineFrameWidthDataHeader < 500)
						{
							llCellShowImage.Frame.Top.Space = lineFrameWidthDataHeader.ToString();
							llCellShowImage.Frame.Bottom.Space = lineFrameWidthDataHeader.ToString();
						}

						llCellShowImage.Frame.Top.Line.Visible = "False";
						llCellShowImage.Frame.Left.Line.Visible = "False";
						llCellShowImage.Frame.Right.Line.Visible = "False";
						llCellShowImage.Frame.Bottom.Line.Color = "RGB(224,224,224)";
						
						// Field reference in the form table.column, matching the table bound at
						// the start.
						llCellShowImage.Contents = table + "." + LongName;
					}
					else
					{
						TableFieldText llCell2 = new TableFieldText(llTableLineData.Fields);
						llCell2.Contents = table + "." + LongName;

						llCell2.AlignmentVertical = "1";
						llCell2.Wrapping.Force = "False";
						llCell2.Wrapping.Line = "2";

						if (ActualReport.DataColumns[i].Rotate)
						{
							// R am Anfang des Datenbankfelds rechtsbündig ausrichten
							
							if (MekmDr2._R(LongName) || LongName.EndsWith("Time"))
							{
								llCell2.AlignmentHorizontal.Alignment = "2";
							}
							else
							{
								llCell2.AlignmentHorizontal.Alignment = "1";
							}
						}
						else
						{
							// R am Anfang des Datenbankfelds rechtsbündig ausrichten
							
							if (MekmDr2._R(LongName) || LongName.EndsWith("Time"))
							{
								llCell2.AlignmentHorizontal.Alignment = "2";
							}
						}

						llCell2.Frame.Default = "False";

                        if (appendGraph)
						{
							// Takes the 1000 the merged icon cell gave up and adds 500 of left
							// spacing between icon and text.
							llCell2.Width = (iWidth[i] + 1000).ToString();
							llCell2.Frame.Left.Space = "500";
						}
						else
                        {
							llCell2.Width = iWidth[i].ToString();
						}

						// Shifts the text down by one twentieth of the line height while the sum
						// of top and bottom spacing stays at twice lineFrameWidthDataHeader, for
						// example 4000 gives 200 and 1500 becomes 1700 above and 1300 below.
						int length = lineDataHeight / 20;
						if (lineFrameWidthDataHeader >= length)
						{
							llCell2.Frame.Top.Space = (lineFrameWidthDataHeader + length).ToString();
							llCell2.Frame.Bottom.Space = (lineFrameWidthDataHeader - length).ToString();
						}
						else
						{
							// When the spacing is too small to shift, it all goes above the text.
							llCell2.Frame.Top.Space = (lineFrameWidthDataHeader * 2).ToString();
							llCell2.Frame.Bottom.Space = "0";
						}

						llCell2.Frame.Top.Line.Visible = "False";
						llCell2.Frame.Left.Line.Visible = "False";
						llCell2.Frame.Right.Line.Visible = "False";
						llCell2.Frame.Bottom.Line.Color = "RGB(224,224,224)";
					}
					
					// Progress Bar Update
					CreateProgressStep();
				}

				// LL-Projekt aktualisieren
				
				llProject.Save();
				
				// The saved project in the temp file is the result returned to the caller.
				llProject.Close();
			}
			
			return sPathProject;
		}
	}
}
