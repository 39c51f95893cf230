/*
 * Fills a PDF form template once for each row of the report's data view and joins the filled
 * copies into one export file. Start maps each column heading to its column name. For each row it
 * imports a fresh copy of the template, matches every form field by name against that map, and
 * writes text, a checkbox state or an image into the field. A text box whose column ends in an
 * icon suffix gets the related text and also an image drawn to its left, and the box is moved
 * right to make room. Messages go through ShowInfo or ShowError, and BeginInvoke is used when
 * Start runs off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ComponentPro.Pdf;
using ComponentPro.Pdf.Forms;
using ComponentPro.Pdf.Graphics;
using MekmTranslator;

namespace SolleFen
{
    /// <summary>
    /// A report window whose output is a filled PDF form. Start does all the work, using the
    /// template, the column list and the data table dt held by the frmRpt base.
    /// </summary>
    public class frmRptPdfForm : frmRpt
    {
        public frmRptPdfForm()
        {
            // When pre-translation is on, calls Translate for each of the four message keys with
            // its German default. Start later uses the same keys and defaults.
            if (MekmLanguages.PreTranslateAll)
            {
                Translate("NoPdf", "Der Bericht enthält keine Pdf-Datei.");
                Translate("NoFields", "Die Pdf-Datei enthält keine Formularfelder.");
                Translate("NoBoolean", "Die Spalte '{0}'\nfür das Pdf-Feld '{1}'\nkonnte nicht als Boolean interpretiert werden");
                Translate("NoIcon", "Die Spalte '{0}'\nfür das Pdf-Feld '{1}'\nkonnte nicht als Bild interpretiert werden");
            }
        }

        /// <summary>
        /// Passes the report and the screen point to center on to the base form.
        /// </summary>
        public frmRptPdfForm(ReportConfig ActualReport, int centerX, int centerY) :
            base(ActualReport, centerX, centerY)
        {
        }

        protected override void Start()
        {
            // Without a template there is nothing to fill, so the window is hidden and only the
            // message is shown.
            if (ActualReport.PdfFormTemplate == null)
            {
                Visible = false;
                if (InvokeRequired)
                {
                    BeginInvoke(new ShowInfoDelegate(ShowInfo), Translate("NoPdf", "Der Bericht enthält keine Pdf-Datei."));
                }
                else
                {
                    ShowInfo(Translate("NoPdf", "Der Bericht enthält keine Pdf-Datei."));
                }
                return;
            }
            // The key is ColumnHead, which PDF field names are matched against; the value is
            // ColumnName, which indexes the row. If two columns share a heading, the last one
            // wins.
            var Columns = new Dictionary<string, string>();
            foreach (var column in ActualReport.DataColumns)
            {
                Columns[column.ColumnHead] = column.ColumnName;
            }
            try
            {
                // Read once, so every date field on every page shows the same moment.
                var now = DateTime.Now;
                // Collects the pages of the rows in the view, so they follow the report's sort and
                // filter. It is saved only after every row has been filled.
                var result = new PdfDocument();
                foreach (DataRowView row in dt.DefaultView)
                {
                    // A new import of the template for each row, so every row starts from unfilled
                    // fields; it is disposed at the end of the row.
                    using (var layer = new PdfImportedDocument(ActualReport.PdfFormTemplate))
                    {
                        var form = layer.Form;
                        var fields = new List<PdfImportedField>();
                        // The fields are copied into a list first because the image step can
                        // remove a field from form.Fields while this loop is running.
                        foreach (PdfImportedField fld in form.Fields) { fields.Add(fld); }
                        var hasField = 0;
                        foreach (var fld in fields)
                        {
                            // Room kept left of the text for an icon. Both stay 0 unless the field
                            // also gets an icon.
                            float iconGap = 0;
                            float iconSize = 0;
                            string column = null;
                            // A field whose name is not a column heading gets null: a text box is
                            // then cleared, while checkbox and image fields are left untouched.
                            if (!Columns.TryGetValue(fld.Name, out column)) column = null;
                            var cbField = fld as PdfImportedCheckBoxField;
                            var tbField = fld as PdfImportedTextBoxField;
                            // Any styled field starts out as an icon candidate. The text box
                            // branch keeps it only for icon columns, and the checkbox branch
                            // always clears it.
                            var pdfField = fld as PdfImportedStyledField;
                            if (tbField != null)
                            {
                                string columnName;
                                string value;
                                columnName = column;
                                // Both suffixes are five characters long, so the Substring drops
                                // exactly the suffix: "Owner_Icon" and "OwnerIconx" both give
                                // "Owner". The text then comes from that column, or else from its
                                // _Name or _LastnameFirstname variant, checked in this order
                                // against DummyTable.
                                if (column?.EndsWith("_Icon") == true
                                        || column?.EndsWith("Iconx") == true)
                                {
                                    var test = column.Substring(0, column.Length - 5);
                                    if (ActualReport.ActualReportData.DummyTable.Columns.Contains(test))
                                    {
                                        columnName = test;
                                    }
                                    else if (ActualReport.ActualReportData.DummyTable.Columns.Contains(test + "_Name"))
                                    {
                                        columnName = test + "_Name";
                                    }
                                    else if (ActualReport.ActualReportData.DummyTable.Columns.Contains(test + "_LastnameFirstname"))
                                    {
                                        columnName = test + "_LastnameFirstname";
                                    }
                                    else
                                    {
                                        columnName = column;
                                        // With no matching text column the icon is dropped, and
                                        // the field shows the value of the icon column itself.
                                        pdfField = null;
                                    };
                                }
                                else if (column?.EndsWith("_AlarmStateIcon") == true)
                                {
                                    // Drops only "Icon", so "Pump_AlarmStateIcon" reads its text
                                    // from "Pump_AlarmState".
                                    var test = column.Substring(0, column.Length - 4);
                                    if (ActualReport.ActualReportData.DummyTable.Columns.Contains(test))
                                    {
                                        columnName = test;
                                    }
                                    else
                                    {
                                        columnName = column;
                                        pdfField = null;
                                    };
                                }
                                else
                                {
                                    // Any other column is plain text, so the field gets no icon.
                                    pdfField = null;
                                }
                                // Counts the fields that were handled; zero after the loop means
                                // the template has no usable form fields.
                                hasField++;
                                try
                                {
                                    if (!string.IsNullOrWhiteSpace(columnName))
                                    {
                                        // A leading # marks a literal text: the column "#Total"
                                        // writes "Total" on every page.
                                        if (columnName.StartsWith("#"))
                                        {
                                            value = columnName.Substring(1);
                                        }
                                        else
                                        {
                                            switch (columnName)
                                            {
                                                // The dotted formats keep "." as a literal
                                                // character. The slash formats use the invariant
                                                // culture so that "/" stays a slash instead of
                                                // becoming the current culture's date separator, and
                                                // they put the month first.
                                                case "ActualDate_DDMMYYYY":
                                                    value = now.ToString("dd.MM.yyyy");
                                                    break;
                                                case "ActualDate_DDMMYY":
                                                    value = now.ToString("dd.MM.yy");
                                                    break;
                                                case "ActualDate_MMDDYYYY":
                                                    value = now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                                                    break;
                                                case "ActualDate_MMDDYY":
                                                    value = now.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                                                    break;
                                                case "ActualDate_DDMMYYYYHHmm":
                                                    value = now.ToString("dd.MM.yyyy HH:mm");
                                                    break;
                                                case "ActualDate_DDMMYYHHmm":
                                                    value = now.ToString("dd.MM.yy HH:mm");
                                                    break;
                                                case "ActualDate_MMDDYYYYHHmm":
                                                    value = now.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                                                    break;
                                                case "ActualDate_MMDDYYHHmm":
                                                    value = now.ToString("MM/dd/yy HH:mm", CultureInfo.InvariantCulture);
                                                    break;
                                                default:
                                                    // Any other name reads the row's column, formatted
                                                    // by GetValue, and each ¶ becomes a line break.
                                                    value = GetValue(columnName, row[columnName], false).ToString().Replace("¶", "\n");
                                                    break;
                                            }
                                        }
                                        // Standard PDF fonts are always replaced by a TrueType
                                        // font. Any font is replaced when the text and the icon
                                        // room do not fit the field.
                                        var size = tbField.Font.MeasureString(value);
                                        if (pdfField != null)
                                        {
                                            // The icon is a square as tall as the text, with the
                                            // width of one space between the icon and the text.
                                            iconSize = size.Height;
                                            iconGap = tbField.Font.MeasureString(" ").Width;
                                        }
                                        if (tbField.Font is PdfStandardFont ||
                                            size.Width + iconSize + iconGap > tbField.Size.Width ||
                                            size.Height > tbField.Size.Height)
                                        {
                                            var fontSize = tbField.Font.Size;
                                            Font sysFont;
                                            try
                                            {
                                                // A system font with the template font's name is
                                                // needed to build the TrueType font; if creating it
                                                // throws, Tahoma at the same size is used instead.
                                                sysFont = new Font(tbField.Font.Name, fontSize);
                                            }
                                            catch
                                            {
                                                sysFont = new Font("Tahoma", fontSize);
                                            }
                                            PdfFont font = new PdfTrueTypeFont(sysFont, fontSize, true);
                                            if (pdfField != null)
                                            {
                                                // The icon room is measured again with the new font,
                                                // but only once at the starting size and not inside
                                                // the shrink loop.
                                                iconSize = font.MeasureString(value).Height;
                                                iconGap = font.MeasureString(" ").Width;
                                            }
                                            // Shrinks the font by 0.5 points per step until the
                                            // text plus the icon room fits the width and the text
                                            // fits the height. For example, 10-point text 130
                                            // units wide in a field 100 units wide, with no icon,
                                            // goes to 9.5, then 9.0, and so on until its width is
                                            // at most 100.
                                            while (font.MeasureString(value).Width + iconSize + iconGap > tbField.Size.Width
                                                || font.MeasureString(value).Height > tbField.Size.Height)
                                            {
                                                fontSize = fontSize - 0.5f;
                                                font = new PdfTrueTypeFont(sysFont, fontSize, true);
                                            }
                                            tbField.Font = font;
                                        }
                                        tbField.Text = value;
                                        // Mode 1 flattens each filled field on its own; mode 0
                                        // flattens the whole form after the loop.
                                        if (ActualReport.PdfFormMode == 1)
                                        {
                                            tbField.Flatten = true;
                                        }
                                    }
                                    else
                                    {
                                        // A field with an empty or unmapped column gets empty
                                        // text.
                                        tbField.Text = "";
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    // The error message is written into the field, so the page is
                                    // still produced.
                                    tbField.Text = e.Message;
                                }
                            }
                            if (cbField != null)
                            {
                                // A checkbox never gets an icon, even when it is a styled field.
                                pdfField = null;
                                hasField++;
                                try
                                {
                                    if (!string.IsNullOrWhiteSpace(column))
                                    {
                                        // Integer column types count as checked when they are
                                        // greater than zero. Any other type is cast to bool, so a
                                        // DBNull or a string throws and lands in the catch.
                                        var originalValue = row[column];
                                        if (originalValue.GetType() == typeof(byte))
                                        {
                                            cbField.Checked = (byte)originalValue > 0;
                                        }
                                        else if (originalValue.GetType() == typeof(short))
                                        {
                                            cbField.Checked = (short)originalValue > 0;
                                        }
                                        else if (originalValue.GetType() == typeof(int))
                                        {
                                            cbField.Checked = (int)originalValue > 0;
                                        }
                                        else if (originalValue.GetType() == typeof(long))
                                        {
                                            cbField.Checked = (long)originalValue > 0;
                                        }
                                        else
                                        {
                                            cbField.Checked = (bool)originalValue;
                                        }
                                        if (ActualReport.PdfFormMode == 1)
                                        {
                                            cbField.Flatten = true;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // Hides the window and reports the translated column heading
                                    // together with the field name. The heading is then removed
                                    // from Columns, so later rows leave this field unfilled
                                    // instead of showing the message again.
                                    Visible = false;
                                    var fieldColumnName = MekmDg.MekmDr2.ShortName(column);
                                    var columnName = TransReport.Translate(ActualReport.ActualReportData.DummyTable.TableName, fieldColumnName);
                                    if (InvokeRequired)
                                    {
                                        BeginInvoke(new ShowInfoDelegate(ShowInfo), string.Format(Translate("NoBoolean", "Die Spalte '{0}'\nfür das Pdf-Feld '{1}'\nkonnte nicht als Boolean interpretiert werden"), columnName, fld.Name));
                                    }
                                    else
                                    {
                                        ShowInfo(string.Format(Translate("NoBoolean", "Die Spalte '{0}'\nfür das Pdf-Feld '{1}'\nkonnte nicht als Boolean interpretiert werden"), columnName, fld.Name));
                                    };
                                    Columns.Remove(fld.Name);
                                }
                            }
                            if (pdfField != null)
                            {
                                hasField++;
                                if (!string.IsNullOrWhiteSpace(column))
                                {
                                    var fieldColumnName = MekmDg.MekmDr2.ShortName(column);
                                    try
                                    {
                                        Image image;
                                        var originalValue = row[column];
                                        // A null or DBNull value draws nothing, and the text box
                                        // keeps its full width.
                                        if (originalValue != null && originalValue.GetType() != typeof(DBNull))
                                        {
                                            image = (Image)GetValue(column, originalValue, false);
                                            // Works on a copy with a white background: the bitmap
                                            // is cleared to white and the image is drawn over it,
                                            // so transparent areas come out white in the PDF.
                                            using (var tempImage = new Bitmap(image))
                                            {
                                                using (Graphics g = Graphics.FromImage(tempImage))
                                                {
                                                    g.Clear(System.Drawing.Color.White);
                                                    g.DrawImage(image, 0, 0);
                                                }
                                                var img = new PdfBitmap(tempImage);
                                                var g2 = pdfField.Page.Graphics;
                                                var pos = pdfField.Location;
                                                var size = pdfField.Size;
                                                // With a text box, the icon takes the left part of
                                                // the field and the box moves right by iconSize plus
                                                // iconGap and gets narrower by the same amount. For
                                                // example, a field at x=50 that is 200 wide, with
                                                // iconSize 12 and iconGap 3, becomes a text box at
                                                // x=65 that is 185 wide, with a 12-wide icon at
                                                // x=50.
                                                if (tbField != null)
                                                {
                                                    tbField.Location = new PointF(tbField.Location.X + iconGap + iconSize, tbField.Location.Y);
                                                    tbField.Size = new SizeF(tbField.Size.Width - iconGap - iconSize, tbField.Size.Height);
                                                    size.Width = iconSize;
                                                }
                                                else
                                                {
                                                    // For a field that only holds an image, the field is
                                                    // removed, so only the drawn image stays on the
                                                    // page.
                                                    form.Fields.Remove(pdfField);
                                                }
                                                // Makes the box square: the longer side is cut to
                                                // the shorter one and the box is centered on it, so
                                                // a 20x12 box becomes 12x12 and moves 4 to the
                                                // right.
                                                if (size.Height > size.Width)
                                                {
                                                    var move = size.Height - size.Width;
                                                    pos.Y += move / 2;
                                                    size.Height -= move;
                                                }
                                                else if (size.Width > size.Height)
                                                {
                                                    var move = size.Width - size.Height;
                                                    pos.X += move / 2;
                                                    size.Width -= move;
                                                }
                                                // The image is drawn straight onto the page graphics
                                                // at the squared box.
                                                g2.DrawImage(img, pos, size);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        Visible = false;
                                        string iconColumnName = TransReport.Translate(ActualReport.ActualReportData.DummyTable.TableName, fieldColumnName);
                                        if (InvokeRequired)
                                        {
                                            BeginInvoke(new ShowInfoDelegate(ShowInfo), string.Format(Translate("NoIcon", "Die Spalte '{0}'\nfür das Pdf-Feld '{1}'\nkonnte nicht als Bild interpretiert werden"), iconColumnName, pdfField.Name));
                                        }
                                        else
                                        {
                                            ShowInfo(string.Format(Translate("NoIcon", "Die Spalte '{0}'\nfür das Pdf-Feld '{1}'\nkonnte nicht als Bild interpretiert werden"), iconColumnName, pdfField.Name));
                                        };
                                        // As with checkboxes, later rows leave this field
                                        // unfilled.
                                        Columns.Remove(fld.Name);
                                    }
                                }
                            }
                        }
                        // This check runs after the first row's fields, so returning here stops
                        // all rows and no export file is written.
                        if (hasField == 0)
                        {
                            Visible = false;
                            if (InvokeRequired)
                            {
                                BeginInvoke(new ShowInfoDelegate(ShowInfo), Translate("NoFields", "Die Pdf-Datei enthält keine Formularfelder."));
                            }
                            else
                            {
                                ShowInfo(Translate("NoFields", "Die Pdf-Datei enthält keine Formularfelder."));
                            };
                            layer.Close();
                            return;
                        }
                        // Mode 0 flattens every field, mode 1 has already flattened the filled
                        // ones, and any other mode leaves the fields editable.
                        if (ActualReport.PdfFormMode == 0)
                        {
                            layer.Form.Flatten = true;
                        }
                        // A temporary file next to the export file, with ".temp" added to the
                        // name. It is reused for every row and deleted after merging, even when
                        // saving or merging fails.
                        var filename = ActualReport.PrintConfig.ExportFileName + ".temp";
                        try
                        {
                            layer.Save(filename);
                            layer.Close();
                            // Adds this row's saved copy to result, so the pages follow the order
                            // of the rows.
                            PdfDocument.Merge(result, filename);
                        }
                        finally
                        {
                            if (File.Exists(filename)) File.Delete(filename);
                        }
                    }
                }
                result.Save(ActualReport.PrintConfig.ExportFileName);
                result.Close();
                // The exported file is opened with its associated program only when no task ID is
                // set; without such a program it stays unopened.
                if (ActualReport.TaskID == Guid.Empty)
                {
                    try { System.Diagnostics.Process.Start(ActualReport.PrintConfig.ExportFileName); } catch (System.ComponentModel.Win32Exception) { }
                }
            }
            catch (Exception e)
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new ShowErrorDelegate(ShowError), e);
                }
                else
                {
                    ShowError(e);
                }
            };
        }
    }
}
