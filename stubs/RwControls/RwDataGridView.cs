// Stand-in for IxleRia.RwDataGridView (Rw control library): the grid with its "no data" text, the column
// and cell with insertion-mark borders, and the date, number and module-version editor cells.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace IxleRia.RwDataGridView {
	/// <summary>
	/// A DataGridView that, with NoDataVisible set, shows NoDataText over MainBackgroundColor while it has no
	/// rows. It is double-buffered unless RwDisableDoubleBuffered is set.
	/// </summary>
	public class RwDataGridView : DataGridView {
		private string noDataText = "";
		private bool noDataVisible;
		private Color mainBackgroundColor = Color.Empty;

		public RwDataGridView() {
			DoubleBuffered = true;
		}

		public string NoDataText {
			get { return noDataText; }
			set { noDataText = value ?? ""; Invalidate(); }
		}

		public bool NoDataVisible {
			get { return noDataVisible; }
			set { noDataVisible = value; Invalidate(); }
		}

		public Color MainBackgroundColor {
			get { return mainBackgroundColor; }
			set { mainBackgroundColor = value; Invalidate(); }
		}

		public bool RwDisableDoubleBuffered {
			get { return !DoubleBuffered; }
			set { DoubleBuffered = !value; }
		}

		// The stand-in has no context menu of its own, so there is nothing for this to switch off.
		public bool ContextMenueStripEnabled { get; set; } = true;

		public void BeginInit() {
			((ISupportInitialize)this).BeginInit();
		}

		public void EndInit() {
			((ISupportInitialize)this).EndInit();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (!noDataVisible || Rows.Count > (NewRowIndex == 0 ? 1 : 0) || noDataText.Length == 0) return;
			int top = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
			Rectangle area = new Rectangle(0, top, ClientSize.Width, ClientSize.Height - top);
			if (!mainBackgroundColor.IsEmpty)
				using (SolidBrush brush = new SolidBrush(mainBackgroundColor)) e.Graphics.FillRectangle(brush, area);
			TextRenderer.DrawText(e.Graphics, noDataText, Font, area, SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}

		protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e) {
			base.OnRowsAdded(e);
			if (noDataVisible) Invalidate();
		}

		protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e) {
			base.OnRowsRemoved(e);
			if (noDataVisible) Invalidate();
		}

		/// <summary>As in .NET, a grid without MultiSelect keeps one row selected: Mono left the previous one selected too.</summary>
		protected override void SetSelectedRowCore(int rowIndex, bool selected) {
			if (selected && !MultiSelect) {
				foreach (DataGridViewRow row in SelectedRows.Cast<DataGridViewRow>().Where(row => row.Index != rowIndex).ToList())
					base.SetSelectedRowCore(row.Index, false);
			}
			base.SetSelectedRowCore(rowIndex, selected);
		}

		/// <summary>As in .NET, a cell selected in a FullRowSelect grid selects its row: Mono selected the cell alone.</summary>
		protected override void OnCellStateChanged(DataGridViewCellStateChangedEventArgs e) {
			base.OnCellStateChanged(e);
			if (e.StateChanged == DataGridViewElementStates.Selected && e.Cell.Selected && SelectionMode == DataGridViewSelectionMode.FullRowSelect && e.Cell.RowIndex >= 0 && !Rows[e.Cell.RowIndex].Selected)
				Rows[e.Cell.RowIndex].Selected = true;
		}

		/// <summary>As in .NET, an item picked in a combo cell's list becomes the cell's value: Mono's editor kept the value it started with.</summary>
		protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e) {
			base.OnEditingControlShowing(e);
			if (EditorCells.OnMono && e.Control is ComboBox combo) {
				combo.SelectionChangeCommitted -= ComboItemPicked;
				combo.SelectionChangeCommitted += ComboItemPicked;
			}
		}

		private void ComboItemPicked(object sender, EventArgs e) {
			ComboBox combo = (ComboBox)sender;
			if (CurrentCell is DataGridViewComboBoxCell cell)
				cell.Value = combo.ValueMember != "" ? combo.SelectedValue : combo.SelectedItem;
		}

		/// <summary>As in .NET, a combo cell over a table of items shows its item's text: Mono showed the value.</summary>
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) {
			base.OnCellFormatting(e);
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && this[e.ColumnIndex, e.RowIndex] is DataGridViewComboBoxCell cell && cell.DataSource is System.Data.DataTable items && e.Value != null) {
				foreach (System.Data.DataRow item in items.Rows) {
					if (Equals(item[cell.ValueMember], e.Value)) {
						e.Value = item[cell.DisplayMember];
						e.FormattingApplied = true;
						break;
					}
				}
			}
		}

		protected override DataGridViewRowCollection CreateRowsInstance() {
			return new RowCollection(this);
		}

		/// <summary>
		/// Mono adds a row before it sets the row's values, so the selection of a first row added raised
		/// SelectionChanged for a row without values; as in .NET, the values are set before the row is added.
		/// </summary>
		private class RowCollection : DataGridViewRowCollection {
			public RowCollection(DataGridView grid) : base(grid) { }

			public override int Add(params object[] values) {
				DataGridViewRow row = (DataGridViewRow)DataGridView.RowTemplate.Clone();
				row.CreateCells(DataGridView, values);
				return Add(row);
			}
		}
	}

	public class RwDataGridViewTextBoxBorderColumn : DataGridViewTextBoxColumn {
		public RwDataGridViewTextBoxBorderColumn() {
			CellTemplate = new RwDataGridViewTextBoxBorderCell();
		}
	}

	/// <summary>
	/// A text cell that draws a bar of BorderTop pixels along its top and BorderBottom pixels along its
	/// bottom, in its text colour (the drop-position mark of the column lists).
	/// </summary>
	public class RwDataGridViewTextBoxBorderCell : DataGridViewTextBoxCell {
		public int BorderTop { get; set; }
		public int BorderBottom { get; set; }

		public void Invalidate() {
			if (DataGridView != null && RowIndex >= 0 && ColumnIndex >= 0) DataGridView.InvalidateCell(this);
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
			object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			using (SolidBrush brush = new SolidBrush(cellStyle.ForeColor)) {
				if (BorderTop > 0) graphics.FillRectangle(brush, cellBounds.X, cellBounds.Y, cellBounds.Width, BorderTop);
				if (BorderBottom > 0) graphics.FillRectangle(brush, cellBounds.X, cellBounds.Bottom - BorderBottom, cellBounds.Width, BorderBottom);
			}
		}
	}

	/// <summary>
	/// A DateTime cell shown as a short date and edited with a DateTimePicker.
	/// </summary>
	public class RwDataGridViewDateTimePickerCell : DataGridViewTextBoxCell {
		public RwDataGridViewDateTimePickerCell() {
			Style.Format = "d";
		}

		public override Type EditType { get { return typeof(DateTimePickerEditingControl); } }
		public override Type ValueType { get { return typeof(DateTime); } }
		public override object DefaultNewRowValue { get { return DateTime.Now; } }

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
			if (!EditorCells.OnMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			DateTimePickerEditingControl picker = (DateTimePickerEditingControl)DataGridView.EditingControl;
			object value = GetValue(rowIndex);
			picker.Value = value is DateTime ? (DateTime)value : DateTime.Now;
		}
	}

	/// <summary>
	/// A number cell edited with a NumericUpDown. A format string in Style.Tag is used for display; "X…"
	/// shows and edits the number in hexadecimal.
	/// </summary>
	public class RwDataGridViewNumericUpDownCell : DataGridViewTextBoxCell {
		public override Type EditType { get { return typeof(NumericUpDownEditingControl); } }
		public override Type ValueType { get { return typeof(decimal); } }

		private string Format { get { return Style.Tag as string; } }
		private bool Hexadecimal { get { return Format != null && Format.StartsWith("X", StringComparison.OrdinalIgnoreCase); } }

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter,
			TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context) {
			if (value == null || value == DBNull.Value) return "";
			if (Hexadecimal) return Convert.ToInt64(value).ToString(Format, CultureInfo.CurrentCulture);
			return Convert.ToDecimal(value).ToString(Format, CultureInfo.CurrentCulture);
		}

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) {
			string text = Convert.ToString(formattedValue, CultureInfo.CurrentCulture).Trim();
			if (Hexadecimal) return (decimal)long.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			return decimal.Parse(text, NumberStyles.Number, CultureInfo.CurrentCulture);
		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
			if (!EditorCells.OnMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			NumericUpDownEditingControl upDown = (NumericUpDownEditingControl)DataGridView.EditingControl;
			upDown.Hexadecimal = Hexadecimal;
			upDown.Minimum = Hexadecimal ? 0 : int.MinValue;
			upDown.Maximum = int.MaxValue;
			object value = GetValue(rowIndex);
			decimal number = value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
			upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, number));
		}
	}

	/// <summary>
	/// A module version number: the int holds the major version in its high byte and the minor version in
	/// its low byte, shown and typed as "major.minor" (a plain number is taken as it is).
	/// </summary>
	public class RwDataGridViewModulVersionCell : DataGridViewTextBoxCell {
		public override Type ValueType { get { return typeof(int); } }

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter,
			TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context) {
			if (value == null || value == DBNull.Value) return "";
			int version = Convert.ToInt32(value);
			return (version >> 8) + "." + (version & 0xFF);
		}

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) {
			string[] parts = Convert.ToString(formattedValue, CultureInfo.InvariantCulture).Trim().Split('.');
			if (parts.Length == 1) return int.Parse(parts[0], CultureInfo.InvariantCulture);
			return (int.Parse(parts[0], CultureInfo.InvariantCulture) << 8) | (int.Parse(parts[1], CultureInfo.InvariantCulture) & 0xFF);
		}
	}

	internal class DateTimePickerEditingControl : DateTimePicker, IDataGridViewEditingControl {
		public DateTimePickerEditingControl() {
			Format = DateTimePickerFormat.Short;
		}

		public DataGridView EditingControlDataGridView { get; set; }
		public int EditingControlRowIndex { get; set; }
		public bool EditingControlValueChanged { get; set; }
		public Cursor EditingPanelCursor { get { return Cursor; } }
		public bool RepositionEditingControlOnValueChange { get { return false; } }

		public object EditingControlFormattedValue {
			get { return Value.ToString("d", CultureInfo.CurrentCulture); }
			set { if (value is string && DateTime.TryParse((string)value, out DateTime date)) Value = date; }
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) {
			return EditingControlFormattedValue;
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
			Font = dataGridViewCellStyle.Font;
		}

		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey) {
			return EditingKeys.Wanted(keyData, dataGridViewWantsInputKey);
		}

		public void PrepareEditingControlForEdit(bool selectAll) {
		}

		protected override void OnValueChanged(EventArgs eventargs) {
			EditingControlValueChanged = true;
			EditingControlDataGridView?.NotifyCurrentCellDirty(true);
			base.OnValueChanged(eventargs);
		}
	}

	internal class NumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl {
		public DataGridView EditingControlDataGridView { get; set; }
		public int EditingControlRowIndex { get; set; }
		public bool EditingControlValueChanged { get; set; }
		public Cursor EditingPanelCursor { get { return Cursor; } }
		public bool RepositionEditingControlOnValueChange { get { return false; } }

		/// <summary>The number as typed: text not yet taken into Value (Mono takes it only on leaving) is taken first.</summary>
		public object EditingControlFormattedValue {
			get {
				ValidateEditText();
				return Hexadecimal ? ((long)Value).ToString("X", CultureInfo.InvariantCulture) : Value.ToString(CultureInfo.CurrentCulture);
			}
			set {
				string text = Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
				long hex;
				decimal number;
				if (Hexadecimal && long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hex)) Value = Math.Max(Minimum, Math.Min(Maximum, hex));
				else if (!Hexadecimal && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)) Value = Math.Max(Minimum, Math.Min(Maximum, number));
			}
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) {
			return EditingControlFormattedValue;
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
			Font = dataGridViewCellStyle.Font;
		}

		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey) {
			return EditingKeys.Wanted(keyData, dataGridViewWantsInputKey);
		}

		public void PrepareEditingControlForEdit(bool selectAll) {
			if (selectAll) Select(0, Text.Length);
		}

		protected override void OnValueChanged(EventArgs e) {
			EditingControlValueChanged = true;
			EditingControlDataGridView?.NotifyCurrentCellDirty(true);
			base.OnValueChanged(e);
		}
	}

	internal static class EditorCells {
		/// <summary>
		/// On .NET, DataGridViewTextBoxCell.InitializeEditingControl hooks the cell's own editor into the grid. Mono's
		/// grid has done that already, and Mono's DataGridViewTextBoxCell would put its shared TextBox in its place.
		/// </summary>
		public static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;
	}

	internal static class EditingKeys {
		/// <summary>The editors keep the arrow, paging and Home/End keys; other keys go to the grid if it wants them.</summary>
		public static bool Wanted(Keys keyData, bool dataGridViewWantsInputKey) {
			switch (keyData & Keys.KeyCode) {
				case Keys.Left: case Keys.Up: case Keys.Down: case Keys.Right:
				case Keys.Home: case Keys.End: case Keys.PageDown: case Keys.PageUp:
					return true;
				default:
					return !dataGridViewWantsInputKey;
			}
		}
	}
}
