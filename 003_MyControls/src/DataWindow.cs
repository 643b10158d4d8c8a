/*
 * Turns a ComboBox into a typed lookup over a DataTable, in which a popup grid bound to the table,
 * built when Dt is set, stands in for the native drop-down. Typing filters the table's DefaultView
 * by the filter columns and opens the popup when rows match, and Down and Up move the grid's
 * current row. Enter, Tab and clicks on the grid call SetData, which, if the popup is open, writes
 * the current row's value-column text into the box and raises AfterSelector. With no table and
 * IsDateTime set, the drop-down opens a FrmDate form instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using fSxStKlmqHyEdGRUYu;

namespace MyControls
{
	public class DataWindow : ComboBox
	{
		public class AfterSelectorEventArgs : EventArgs
		{
			private int _rowIndex;

			private int _columnIndex;

			private DataRowView _row;

			public int RowIndex
			{
				get
				{
					return _rowIndex;
				}
				set
				{
					_rowIndex = value;
				}
			}

			public int ColumnIndex
			{
				get
				{
					return _columnIndex;
				}
				set
				{
					_columnIndex = value;
				}
			}

			public DataRowView Row
			{
				get
				{
					return _row;
				}
				set
				{
					_row = value;
				}
			}

			public AfterSelectorEventArgs(int rowIndex, int columnIndex, DataRowView currentrow)
			{
				_rowIndex = rowIndex;
				_columnIndex = columnIndex;
				_row = currentrow;
			}
		}

		public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);

		private bool DataChanged;

		private PopupControlHost _PopupControlHost;

		private LookupContext _LookupContext;

		/// <summary>
		/// isInput turns text changes into filtering. It is set by ordinary keys and cleared before
		/// the code writes Text itself, so those writes do not refilter or reopen the popup.
		/// </summary>
		private bool isInput;

		private bool IsOpen;

		private bool isDateTime;

		private bool IsPaste;

		private bool isExists;

		private string displayField;

		private string setcolName;

		private string setFilterCol;

		private DataTable dt;

		private bool popautosize;

		[Browsable(false)]
		[Category("N8")]
		[Description("是否允许下拉选择日期")]
		public bool IsDateTime
		{
			get
			{
				return isDateTime;
			}
			set
			{
				isDateTime = value;
			}
		}

		[Category("N8")]
		[Description("是否允许不存在的数据")]
		[Browsable(true)]
		public bool IsExists
		{
			get
			{
				return isExists;
			}
			set
			{
				isExists = value;
			}
		}

		[Category("N8")]
		[Description("下拉表格显示列用逗号隔开")]
		[Browsable(true)]
		public string DisplayField
		{
			get
			{
				return displayField;
			}
			set
			{
				displayField = value;
				// An empty value is replaced by a fixed default. SetColName and SetFilterCol do
				// the same with their own defaults.
				if (string.IsNullOrEmpty(displayField))
				{
					displayField = m4bpguG5abU260W8Ln.iAGT7PZUW(552);
				}
			}
		}

		[Category("N8")]
		[Browsable(true)]
		[Description("设置取值列名")]
		public string SetColName
		{
			get
			{
				return setcolName;
			}
			set
			{
				setcolName = value;
				if (string.IsNullOrEmpty(setcolName))
				{
					setcolName = m4bpguG5abU260W8Ln.iAGT7PZUW(598);
				}
			}
		}

		[Category("N8")]
		[Description("模糊查询关键字用逗号隔开")]
		[Browsable(true)]
		public string SetFilterCol
		{
			get
			{
				return setFilterCol;
			}
			set
			{
				setFilterCol = value;
				if (string.IsNullOrEmpty(setFilterCol))
				{
					setFilterCol = m4bpguG5abU260W8Ln.iAGT7PZUW(624);
				}
			}
		}

		[Category("N8")]
		[Browsable(true)]
		[Description("数据源")]
		public DataTable Dt
		{
			get
			{
				return dt;
			}
			set
			{
				dt = value;
				if (value == null)
				{
					return;
				}
				// The popup grid is built from displayField and popautosize at this moment, so
				// DisplayField and PopAutosize must be set before Dt. With the constructor's empty
				// displayField, the Split yields one column with an empty name.
				_LookupContext = new LookupContext();
				if (popautosize)
				{
					_LookupContext.Size = new Size(base.Size.Width, 136);
				}
				_LookupContext.Dgv.Columns.Clear();
				_LookupContext.Dgv.AutoGenerateColumns = false;
				string[] names = displayField.Split(',');
				int position = 0;
				foreach (string name in names)
				{
					position++;
					DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
					column.Name = name;
					column.DataPropertyName = name;
					_LookupContext.Dgv.Columns.Add(column);
					if (position == 1)
					{
						column.FillWeight = 30f;
					}
					if (position == 2)
					{
						column.FillWeight = 60f;
					}
					if (position == 3)
					{
						column.FillWeight = 60f;
					}
				}
				// Binding a DataTable shows its DefaultView, so the RowFilter assignments
				// elsewhere decide which rows the popup lists and what Dgv.Rows.Count returns.
				_LookupContext.Dgv.DataSource = dt;
				_LookupContext.Dgv.MouseClick += Dgv_MouseClick;
				_PopupControlHost = new PopupControlHost(_LookupContext);
				_PopupControlHost.OpenFocused = false;
				_PopupControlHost.DropShadowEnabled = false;
				_PopupControlHost.AutoClose = false;
				// Shrinks the native drop-down to one pixel so only the popup grid is seen.
				base.DropDownHeight = 1;
				base.DropDownWidth = 1;
			}
		}

		[Category("N8")]
		[Description("是否自动大小")]
		[Browsable(true)]
		public bool PopAutosize
		{
			get
			{
				return popautosize;
			}
			set
			{
				popautosize = value;
			}
		}

		private void Dgv_MouseClick(object sender, MouseEventArgs e)
		{
			SetData();
		}

		public event AfterSelectorEventHandler AfterSelector;

		/// <summary>
		/// Escapes the typed text and appends one clause per comma-separated filter column. Spaces
		/// and a fixed set of trailing characters are then trimmed from the end.
		/// </summary>
		private string GetRowFilterString(string arg_text)
		{
			string filter = "";
			string[] columns = setFilterCol.Split(',');
			arg_text = arg_text.Replace(m4bpguG5abU260W8Ln.iAGT7PZUW(678), m4bpguG5abU260W8Ln.iAGT7PZUW(684));
			foreach (string column in columns)
			{
				filter = filter + m4bpguG5abU260W8Ln.iAGT7PZUW(692) + column + m4bpguG5abU260W8Ln.iAGT7PZUW(712) + arg_text + m4bpguG5abU260W8Ln.iAGT7PZUW(766);
			}
			return filter.Trim().TrimEnd(m4bpguG5abU260W8Ln.iAGT7PZUW(782).ToCharArray());
		}

		/// <summary>
		/// Builds a filter on the value column alone around the escaped current text. OnLeave uses
		/// it to test whether the text names an existing row.
		/// </summary>
		private string GetRowFilterString()
		{
			string escapedText = base.Text.Replace(m4bpguG5abU260W8Ln.iAGT7PZUW(678), m4bpguG5abU260W8Ln.iAGT7PZUW(684));
			return setcolName + m4bpguG5abU260W8Ln.iAGT7PZUW(790) + escapedText + m4bpguG5abU260W8Ln.iAGT7PZUW(678);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// While OnKeyDown has flagged the Control-key combination, which it does only when
			// IsExists is false, the key press is marked handled and no character is entered.
			e.Handled = IsPaste;
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (!isExists)
			{
				if (e.Control && e.KeyCode.ToString().ToUpper() == m4bpguG5abU260W8Ln.iAGT7PZUW(798))
				{
					IsPaste = true;
				}
				else
				{
					IsPaste = false;
				}
			}
			// Every key other than Down, Up, Return and Tab, Right included, sets isInput so the
			// resulting text change is filtered.
			switch (e.KeyCode)
			{
			case Keys.Down:
				MoveDown();
				break;
			case Keys.Return:
				SetData();
				SendKeys.Send(m4bpguG5abU260W8Ln.iAGT7PZUW(804));
				break;
			case Keys.Up:
				MoveUp();
				break;
			case Keys.Tab:
				SetData();
				break;
			case Keys.Right:
			default:
				isInput = true;
				break;
			}
			base.OnKeyDown(e);
		}

		private void ShowPop()
		{
			// Height grows 21 pixels per row plus 6, up to six rows. Four rows give 4*21+6 = 90;
			// seven or more use a fixed 136.
			int height = 0;
			if (_LookupContext.Dgv.Rows.Count <= 6)
			{
				height = _LookupContext.Dgv.Rows.Count * 21 + 6;
			}
			else
			{
				height = 136;
			}
			_LookupContext.Size = new Size(_LookupContext.Size.Width, height);
			_PopupControlHost.Show(this);
			IsOpen = true;
		}

		protected override void OnLeave(EventArgs e)
		{
			// The popup has AutoClose off, so it is closed here explicitly.
			if (_PopupControlHost != null)
			{
				_PopupControlHost.Close();
			}
			if (DataChanged && dt != null && base.Text != "")
			{
				if (!isExists)
				{
					dt.DefaultView.RowFilter = GetRowFilterString();
					// No row equals the text, so isInput is cleared first and emptying Text does
					// not start a new filter. Otherwise SetData commits the grid's current row if
					// the popup had been opened.
					if (_LookupContext.Dgv.Rows.Count == 0)
					{
						isInput = false;
						base.Text = "";
					}
					else
					{
						SetData();
					}
				}
				DataChanged = false;
			}
			IsOpen = false;
			isInput = false;
			base.OnLeave(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (dt != null && isInput)
			{
				dt.DefaultView.RowFilter = GetRowFilterString(base.Text);
				// DataChanged is set even when nothing matches, so OnLeave still checks the text.
				if (_LookupContext.Dgv.Rows.Count > 0)
				{
					ShowPop();
				}
				DataChanged = true;
			}
			base.OnTextChanged(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			if (popautosize && _LookupContext != null)
			{
				_LookupContext.Size = new Size(base.Size.Width, 136);
			}
			base.OnSizeChanged(e);
		}

		protected override void OnDropDown(EventArgs e)
		{
			if (dt != null)
			{
				// Opening the list clears any typed filter so the whole table shows, then selects
				// the row equal to the text. Focus keeps typing in the box, since the popup opens
				// unfocused.
				dt.DefaultView.RowFilter = "";
				ShowPop();
				if (base.Text != "")
				{
					SetCurrentRow();
				}
				Focus();
			}
			else if (IsDateTime)
			{
				string format = m4bpguG5abU260W8Ln.iAGT7PZUW(818);
				base.DropDownHeight = 1;
				FrmDate frmDate = new FrmDate(this, format);
				Point point = base.Parent.PointToScreen(base.Location);
				int x = point.X;
				int y = point.Y + base.Height;
				// Flips the form at the primary screen's working area. At x 900 with box width
				// 100, form width 300 and a 1024-wide area, 1200 > 1024 gives x = 700, aligning
				// right edges. Vertically it opens above the box.
				if (point.X + frmDate.Width > Screen.PrimaryScreen.WorkingArea.Width)
				{
					x = point.X - frmDate.Width + base.Width;
				}
				if (point.Y + base.Height + frmDate.Height > Screen.PrimaryScreen.WorkingArea.Height)
				{
					y = point.Y - frmDate.Height;
				}
				frmDate.Location = new Point(x, y);
				frmDate.Owner = FindForm();
				frmDate.Show();
			}
			base.OnDropDown(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!isExists && e.Button == MouseButtons.Right)
			{
				// With IsExists false, a right-click installs an empty ContextMenu before the base
				// handler runs, replacing the default one.
				base.ContextMenu = new ContextMenu();
			}
			base.OnMouseDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_PopupControlHost != null)
				{
					_PopupControlHost.Dispose();
					_PopupControlHost = null;
				}
				if (_LookupContext != null)
				{
					_LookupContext.Dispose();
					_LookupContext = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Makes current, in column 0, the first row whose value-column text equals Text. With no
		/// match the current cell stays unchanged.
		/// </summary>
		private void SetCurrentRow()
		{
			for (int i = 0; i < _LookupContext.Dgv.Rows.Count; i++)
			{
				if (base.Text == _LookupContext.Dgv[setcolName, i].Value.ToString())
				{
					_LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[0, i];
					break;
				}
			}
		}

		protected void SetData()
		{
			if (dt == null)
			{
				return;
			}
			if (_PopupControlHost != null)
			{
				_PopupControlHost.Close();
			}
			// With rows present, text is written and AfterSelector raised only if the popup was
			// shown. With none, input stops, and the text is cleared when IsExists is false.
			if (_LookupContext.Dgv.Rows.Count > 0)
			{
				if (IsOpen)
				{
					isInput = false;
					base.Text = _LookupContext.Dgv[setcolName, _LookupContext.Dgv.CurrentRow.Index].Value.ToString();
					DataChanged = false;
					DataRowView row = _LookupContext.Dgv.CurrentRow.DataBoundItem as DataRowView;
					RaiseAfterSelector(this, new AfterSelectorEventArgs(-1, -1, row));
				}
				IsOpen = false;
			}
			else
			{
				isInput = false;
				if (!isExists)
				{
					base.Text = "";
				}
			}
		}

		private void MoveUp()
		{
			if (dt != null && IsOpen && _LookupContext.Dgv.Rows.Count > 0 && _LookupContext.Dgv.CurrentCell.RowIndex > 0)
			{
				_LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[_LookupContext.Dgv.CurrentCell.ColumnIndex, _LookupContext.Dgv.CurrentCell.RowIndex - 1];
			}
		}

		private void MoveDown()
		{
			if (dt == null)
			{
				return;
			}
			// A Down with the popup closed only opens it on the unfiltered table. Later presses
			// advance one row, stopping at the last.
			if (!IsOpen)
			{
				dt.DefaultView.RowFilter = "";
				if (_LookupContext.Dgv.Rows.Count > 0)
				{
					ShowPop();
					if (base.Text != "")
					{
						SetCurrentRow();
					}
				}
			}
			else if (dt != null && IsOpen && _LookupContext.Dgv.Rows.Count > 0 && _LookupContext.Dgv.CurrentCell.RowIndex < _LookupContext.Dgv.RowCount - 1)
			{
				_LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[_LookupContext.Dgv.CurrentCell.ColumnIndex, _LookupContext.Dgv.CurrentCell.RowIndex + 1];
			}
		}

		protected void OnAfterSelector(object sender, AfterSelectorEventArgs e)
		{
			if (this.AfterSelector != null)
			{
				this.AfterSelector(sender, e);
			}
		}

		protected virtual void RaiseAfterSelector(object sender, AfterSelectorEventArgs e)
		{
			OnAfterSelector(sender, e);
		}

		public DataWindow()
		{
			// Fields are set directly, skipping the setters' empty-value defaults. IsExists starts
			// true, so unmatched text is kept.
			isExists = true;
			displayField = "";
			setcolName = "";
			setFilterCol = "";
		}
	}
}
