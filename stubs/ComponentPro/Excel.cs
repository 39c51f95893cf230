// Stand-in for ComponentPro.Excel: a workbook filled cell by cell and saved as XLSX, over ClosedXML.
using System;
using System.IO;
using ClosedXML.Excel;

namespace ComponentPro.Excel {
	public enum ExcelSaveType {
		XLSX
	}

	public class WorkbookManager {
		public WorkbookCollection Workbooks { get; } = new WorkbookCollection();
	}

	public class WorkbookCollection {
		/// <summary>A new workbook with one empty worksheet.</summary>
		public Workbook Add() => new Workbook();
	}

	public class Workbook : IDisposable {
		readonly XLWorkbook workbook = new XLWorkbook();

		internal Workbook() {
			workbook.Worksheets.Add("Sheet1");
			Worksheets = new WorksheetCollection(workbook);
		}

		public WorksheetCollection Worksheets { get; }

		/// <summary>Writes the file in the given format, whatever the extension of its name.</summary>
		public void SaveAs(string fileName, ExcelSaveType saveType) {
			using (var file = File.Create(fileName)) workbook.SaveAs(file);
		}

		public void Close() {
			workbook.Dispose();
		}

		public void Dispose() {
			Close();
		}
	}

	public class WorksheetCollection {
		readonly XLWorkbook workbook;

		internal WorksheetCollection(XLWorkbook workbook) {
			this.workbook = workbook;
		}

		/// <summary>The worksheet at a 0-based position.</summary>
		public IWorksheet this[int index] => new Worksheet(workbook.Worksheet(index + 1));
	}

	/// <summary>A worksheet; rows and columns count from 1.</summary>
	public interface IWorksheet {
		CellRange this[int row, int column] { get; }

		/// <summary>A cell or range by its address, e.g. "A1" or "A1:C3".</summary>
		CellRange this[string address] { get; }

		/// <summary>The sheet's range, starting at A1.</summary>
		CellRange Range { get; }

		/// <summary>Writes the values as text into consecutive cells of a row (or of a column when vertical).</summary>
		void ImportArray(string[] values, int firstRow, int firstColumn, bool isVertical);

		void AutofitColumn(int column);
	}

	class Worksheet : IWorksheet {
		readonly IXLWorksheet sheet;

		internal Worksheet(IXLWorksheet sheet) {
			this.sheet = sheet;
		}

		public CellRange this[int row, int column] => new CellRange(sheet.Range(row, column, row, column));

		public CellRange this[string address] => new CellRange(sheet.Range(address));

		public CellRange Range => this["A1"];

		public void ImportArray(string[] values, int firstRow, int firstColumn, bool isVertical) {
			for (int i = 0; i < values.Length; i++) {
				sheet.Cell(isVertical ? firstRow + i : firstRow, isVertical ? firstColumn : firstColumn + i).Value = values[i];
			}
		}

		public void AutofitColumn(int column) {
			sheet.Column(column).AdjustToContents();
		}
	}

	public class CellRange {
		readonly IXLRange range;

		internal CellRange(IXLRange range) {
			this.range = range;
		}

		public IExtendedFormat Style => new CellFormat(range);

		/// <summary>The range moved down by a number of rows.</summary>
		public CellRange Offset(int rows) {
			var first = range.RangeAddress.FirstAddress;
			var last = range.RangeAddress.LastAddress;
			return new CellRange(range.Worksheet.Range(first.RowNumber + rows, first.ColumnNumber, last.RowNumber + rows, last.ColumnNumber));
		}

		/// <summary>Freezes the rows above and the columns left of the range's first cell.</summary>
		public void FreezePanes() {
			var first = range.RangeAddress.FirstAddress;
			range.Worksheet.SheetView.Freeze(first.RowNumber - 1, first.ColumnNumber - 1);
		}
	}

	public interface IExtendedFormat {
		/// <summary>An Excel number format code, e.g. "0.00" or "dd.mm.yyyy".</summary>
		string NumberFormat { get; set; }

		CellFont Font { get; }
	}

	class CellFormat : IExtendedFormat {
		readonly IXLRange range;

		internal CellFormat(IXLRange range) {
			this.range = range;
		}

		public string NumberFormat {
			get => range.Style.NumberFormat.Format;
			set => range.Style.NumberFormat.Format = value;
		}

		public CellFont Font => new CellFont(range);
	}

	public class CellFont {
		readonly IXLRange range;

		internal CellFont(IXLRange range) {
			this.range = range;
		}

		public bool Bold {
			get => range.Style.Font.Bold;
			set => range.Style.Font.Bold = value;
		}
	}
}
