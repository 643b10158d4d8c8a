/*
 * Serves as a grid cell edited through a DataGridViewDataWindowEditingControl. When editing
 * begins, InitializeEditingControl takes the lookup settings from the owning
 * DataGridViewDataWindowColumn: value column, display fields, filter columns, IsExists and data
 * table. It assigns them to the grid's current editing control and loads the cell's value as its
 * text. On Mono the cell also attaches that control to the grid, applies the cell style and sets
 * its bounds itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MyControls
{
	public class DataGridViewDataWindowCell : DataGridViewTextBoxCell
	{
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			// Mono's DataGridViewTextBoxCell puts its own TextBox in as the editing control, whatever
			// EditType says, so there the DataWindow is joined to the grid here instead.
			bool mono = Type.GetType("Mono.Runtime") != null;
			if (!mono)
			{
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			}
			// The grid builds this control from EditType, and the settings come from OwningColumn.
			// The explicit cast below throws if the cell sits in a column of another type.
			DataGridViewDataWindowEditingControl editingControl = base.DataGridView.EditingControl as DataGridViewDataWindowEditingControl;
			DataGridViewDataWindowColumn column = (DataGridViewDataWindowColumn)OwningColumn;
			editingControl.SetColName = column.SetColName;
			editingControl.DisplayField = column.DisplayField;
			editingControl.SetFilterCol = column.SetFilterCol;
			editingControl.IsExists = column.IsExists;
			editingControl.Dt = column.Dt;
			if (mono)
			{
				editingControl.EditingControlDataGridView = base.DataGridView;
				editingControl.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
			}
			// A shared or template cell has RowIndex -1 and no value of its own to show. A null
			// Value shows as empty text.
			if (base.RowIndex >= 0)
			{
				editingControl.Text = (Value == null) ? "" : Value.ToString();
			}
		}

		public override void PositionEditingControl(bool setLocation, bool setSize, System.Drawing.Rectangle cellBounds, System.Drawing.Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
		{
			// Mono's DataGridViewTextBoxCell places only its own TextBox.
			if (Type.GetType("Mono.Runtime") != null)
			{
				base.DataGridView.EditingControl.Bounds = cellBounds;
				return;
			}
			base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
		}

		[Browsable(false)]
		public override Type EditType
		{
			get
			{
				// InitializeEditingControl relies on the grid creating this type.
				return typeof(DataGridViewDataWindowEditingControl);
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(string);
			}
		}

		private DataGridViewDataWindowEditingControl EditingDataWindow
		{
			get
			{
				return base.DataGridView.EditingControl as DataGridViewDataWindowEditingControl;
			}
		}

		public DataGridViewDataWindowCell()
		{
		}
	}
}
