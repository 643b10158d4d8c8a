/*
 * Turns a DotNetBar combo box into a lookup over a DataTable, showing matching rows in a grid in a
 * custom popup instead of the native list. Assigning Dt builds the grid's columns from
 * DisplayField, binds the table and creates the popup host. Typing sets RowFilter on the table's
 * DefaultView, and the bound grid shows only those rows. Up and Down move the grid's current row;
 * Return or a click in the grid copies the SetColName value into Text and raises AfterSelector.
 * When IsExists is false, paste and the right-click menu are blocked, and on leaving, text that
 * matches no SetColName value exactly is cleared.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;

namespace MyControls
{
    public class MyComBox : ComboBoxEx
    {
        #region 属性与构造函数
        /// <summary>
        /// 内置的PopupControlHost对象
        /// </summary>
        PopupControlHost _PopupControlHost;

        /// <summary>
        /// 内置的LookupContext对象
        /// </summary>
        LookupContext _LookupContext;

        /// <summary>
        /// Set by any key other than Down, Up, Return or Tab, and cleared before Text is set in
        /// code, so only typing makes OnTextChanged filter and open the popup.
        /// </summary>
        private bool isInput;

        /// <summary>
        /// 是否显示表格
        /// </summary>
        private bool IsOpen;

        /// <summary>
        /// 是否允许不存在的数据
        /// </summary>
        private bool isExists;

        /// <summary>
        /// 是否粘贴
        /// </summary>
        private bool IsPaste;

        /// <summary>
        /// Comma-separated column names read by the Dt setter; the fallback default is applied only
        /// through the DisplayField setter, since the constructor stores an empty string directly.
        /// </summary>
        private string displayField;

        /// <summary>
        /// 设置取值列名
        /// </summary>
        private string setcolName;

        /// <summary>
        /// 设置过滤列名
        /// </summary>
        private string setFilterCol;

        /// <summary>
        /// 数据源
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// 弹出列表是否自动匹配输入框大小
        /// </summary>
        private bool popautosize;

        /// <summary>
        /// 是否允许不存在的数据
        /// </summary>
        [Category("N8"), Description("是否允许不存在的数据"), Browsable(true)]
        public bool IsExists
        {
            get { return isExists; }
            set { isExists = value; }
        }

        /// <summary>
        /// 显示的列
        /// </summary>
        [Category("N8"), Browsable(true), Description("下拉表格显示列用逗号隔开")]
        public string DisplayField
        {
            get { return displayField; }
            set
            {
                displayField = value;
                if (string.IsNullOrEmpty(displayField))
                {
                    displayField = "BIDNO,BIDNAME,CUSNAME";
                }
            }
        }

        /// <summary>
        /// 设置取值列名
        /// </summary>
        [Category("N8"), Description("设置取值列名"), Browsable(true)]
        public string SetColName
        {
            get { return setcolName; }
            set 
            {
                setcolName = value;
                if (string.IsNullOrEmpty(setcolName))
                {
                    setcolName = "BIDNO";
                }
            }
        }

        /// <summary>
        /// Comma-separated column names searched with LIKE while typing; an empty or null value
        /// falls back to "COMNAME,PIN" through this setter only.
        /// </summary>
        [Category("N8"), Browsable(true), Description("模糊查询关键字用逗号隔开")]
        public string SetFilterCol
        {
            get { return setFilterCol; }
            set { setFilterCol = value;
            if (string.IsNullOrEmpty(setFilterCol))
                {
                    setFilterCol = "COMNAME,PIN";
                }
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        [Category("N8"), Browsable(true), Description("数据源")]
        public DataTable Dt
        {
            get { return dt; }
            set
            {
                // DisplayField and PopAutosize are read here at assignment time, so they must be
                // set before Dt for the columns and popup width to take effect.
                dt = value;
                if (value != null)
                {
                    _LookupContext = new LookupContext();

                    if (popautosize)
                    {
                        _LookupContext.Size = new System.Drawing.Size(this.Size.Width, 136);
                    }

                    _LookupContext.Dgv.Columns.Clear();
                    _LookupContext.Dgv.AutoGenerateColumns = false;
                    string[] fields = displayField.Split(',');
                    int i = 0;
                    // One text column per DisplayField entry, bound by name to the table column of
                    // the same name.
                    foreach (string item in fields)
                    {
                        i++;
                        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                        column.Name = item;
                        column.DataPropertyName = item;
                        _LookupContext.Dgv.Columns.Add(column);
                        // Fill weights are relative, so the first three columns get 30:60:60 (the
                        // first is half as wide as each of the next two) under fill sizing; any
                        // further column keeps the default weight.
                        if (i == 1)
                        {
                            column.FillWeight = 30;
                        }
                        if (i == 2)
                        {
                            column.FillWeight = 60;
                        }
                        if (i == 3)
                        {
                            column.FillWeight = 60;
                        }
                    }
                    // A DataTable bound as a grid's DataSource is shown through its DefaultView,
                    // so each later RowFilter change on dt.DefaultView changes the rows in this
                    // grid.
                    _LookupContext.Dgv.DataSource = dt;
                    _LookupContext.Dgv.MouseClick += new MouseEventHandler(Dgv_MouseClick);
                    _PopupControlHost = new PopupControlHost(_LookupContext);
                    _PopupControlHost.OpenFocused = false;
                    _PopupControlHost.DropShadowEnabled = false;
                    // The popup does not close by itself; OnLeave and SetData call Close
                    // explicitly.
                    _PopupControlHost.AutoClose = false;
                    // Shrinks the native drop-down list to one pixel, so the popup host is what
                    // the user sees.
                    this.DropDownHeight = 1;
                    this.DropDownWidth = 1;

                }
            }
           

        }

        /// <summary>
        /// When true, the popup is as wide as the combo box and 136 pixels high, both when Dt is
        /// set and on each resize.
        /// </summary>
        [Category("N8"), Browsable(true), Description("是否自动大小")]
        public bool PopAutosize
        {
            get { return popautosize; }
            set { popautosize = value; }
        }

        /// <summary>
        /// A click anywhere in the grid takes the grid's current row, the same as pressing Return.
        /// </summary>
        void Dgv_MouseClick(object sender, MouseEventArgs e)
        {
            SetData();
        }
        #endregion

        #region 外部事件定义
        /// <summary>
        /// The event arguments carry row and column indexes and the selected row; SetData passes -1
        /// for both indexes.
        /// </summary>
        public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);
        /// <summary>
        /// 自定义事件，用户选中数据后触发该事件
        /// </summary>
        public event AfterSelectorEventHandler AfterSelector;

        /// <summary>
        /// 自定义事件参数（当前行索引、当前列索引、焦点行的数据）
        /// </summary>
        public class AfterSelectorEventArgs : EventArgs
        {
            private int _rowIndex;
            /// <summary>
            /// 获取或设置当前行索引
            /// </summary>
            public int RowIndex
            {
                get { return _rowIndex; }
                set { _rowIndex = value; }
            }

            private int _columnIndex;
            /// <summary>
            /// 获取或设置当前列索引
            /// </summary>
            public int ColumnIndex
            {
                get { return _columnIndex; }
                set { _columnIndex = value; }
            }

            private DataRowView _row;
            /// <summary>
            /// 获取或设置焦点行数据
            /// </summary>
            public DataRowView Row
            {
                get { return _row; }
                set { _row = value; }
            }

            /// <summary>
            /// Stores the three values as given, with no range checks.
            /// </summary>
            public AfterSelectorEventArgs(int rowIndex, int columnIndex, DataRowView currentrow)
            {
                _rowIndex = rowIndex;
                _columnIndex = columnIndex;
                _row = currentrow;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 匹配过滤设置值的转换
        /// </summary>
        private string GetRowFilterString(string arg_text)
        {
            string str = "";
            string[] strs = setFilterCol.Split(',');
            // Single quotes are doubled so typed text cannot end the RowFilter string literal,
            // e.g. O'Neil becomes O''Neil. LIKE's own characters [ ] * and % are each put in
            // brackets, so typed "a*b" is matched as text and not refused as a bad pattern.
            arg_text = arg_text.Replace("'", "''");
            arg_text = System.Text.RegularExpressions.Regex.Replace(arg_text, @"[\[\]*%]", "[$0]");
            // With SetFilterCol "COMNAME,PIN" and text "ab" this builds "or  COMNAME like '%ab%'or
            // PIN like '%ab%'", and the trim below leaves one LIKE term per column joined by or.
            foreach (string item in strs)
            {
                str = str + "or  " + item + " like '%" + arg_text + "%'";
            }
            // Every term is prefixed with "or  ", so the leading "or" is trimmed off; the two
            // spaces after it stop the trim before the first column name.
            str = str.Trim().TrimStart("or".ToCharArray());
            return str;

        }
        /// <summary>
        /// 精确匹配原值的转换
        /// </summary>
        private string GetRowFilterString()
        {
            // Exact match on the value column, e.g. Text A01 gives BIDNO='A01', with quotes
            // doubled as in the fuzzy filter; LIKE characters are not escaped because = compares
            // literally.
            string arg_text = this.Text.Replace("'", "''");
            string str = setcolName + "='" + arg_text + "'";
            return str;
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Marks the key press handled when the preceding KeyDown was Ctrl+V and IsExists is
            // false, so the pasted keystroke is swallowed.
            e.Handled = IsPaste;
            base.OnKeyPress(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!isExists)
            {
                // IsPaste changes only while IsExists is false; otherwise it keeps its last value,
                // which starts as false.
                if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
                {
                    IsPaste = true;
                }
                else
                {
                    IsPaste = false;
                };
            }

            switch (e.KeyCode)
            {
                case Keys.Down:
                    MoveDown();
                    break;
                case Keys.Return:
                    SetData();
                    // After the value is taken, a Tab keystroke moves focus to the next control,
                    // which also runs OnLeave.
                    SendKeys.Send("{TAB}");
                    break;
                case Keys.Up:
                    MoveUp();
                    break;
                // Tab is listed so that leaving the control does not count as typing.
                case Keys.Tab:
                    break;
                default:
                    //如果输入值，则isInput为true
                    isInput = true;
                    break;
            }

            base.OnKeyDown(e);
        }
        protected override void OnClick(EventArgs e)
        {
            // Selects all text on each click, so the next keystroke replaces the whole value.
            this.SelectAll();
            base.OnClick(e);
        }
        private void ShowPop()
        {
            int currentH = 0;
            // Height fits up to six rows at 21 pixels each plus 6, e.g. 4 rows give 90 pixels and
            // 0 rows give 6; more rows use a fixed 136 and scroll. The width is left unchanged.
            if (_LookupContext.Dgv.Rows.Count <= 6)
            {
                currentH = _LookupContext.Dgv.Rows.Count * 21+6;
            }
            else
            {
                currentH = 136;
            }
            _LookupContext.Size = new System.Drawing.Size(_LookupContext.Size.Width, currentH);
            _PopupControlHost.Show(this);
            // IsOpen is what MoveUp, MoveDown and SetData check to decide whether the grid
            // selection is live.
            IsOpen = true;
        }
        protected override void OnLeave(EventArgs e)
        {
            if (_PopupControlHost != null)
            {
                // Null before Dt has first been assigned, hence the check.
                _PopupControlHost.Close();
            }
            //解决不能输入重复数据每次焦点离开时对dt进行重新过滤避免多次查询影响性能
            if (isInput && dt!=null && !isExists)
            {
                // With the exact filter applied, an empty grid means the typed text is not a
                // SetColName value, so it is cleared. This filter is left in place on the view
                // after leaving.
                dt.DefaultView.RowFilter = GetRowFilterString();
                if (_LookupContext.Dgv.Rows.Count == 0)
                {
                    // isInput is cleared first so the Text change below does not filter and reopen
                    // the popup.
                    isInput = false;
                    this.Text = "";
                }
            }

            IsOpen = false;
            base.OnLeave(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            if (dt != null)
            {
                if (isInput)
                {
                    // Fuzzy filter on every keystroke; the popup opens only when at least one row
                    // matches and is otherwise left as it was.
                    dt.DefaultView.RowFilter = GetRowFilterString(this.Text);
                    if (_LookupContext.Dgv.Rows.Count > 0)
                    {
                        ShowPop();
                    }
                }
            }
            base.OnTextChanged(e);
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // Keeps the popup as wide as the resized combo box; the null check covers resizes
            // before Dt is set.
            if (popautosize && _LookupContext!=null)
            {
                _LookupContext.Size = new System.Drawing.Size(this.Size.Width, 136);
            }
            base.OnSizeChanged(e);
        }
        protected override void OnDropDown(EventArgs e)
        {
            if (dt != null)
            {
                // Opening with the arrow button clears any typed or exact filter, so all rows are
                // listed and the current text's row can be found.
                dt.DefaultView.RowFilter = "";
                ShowPop();
                if (this.Text != "")
                {
                    SetCurrentRow();
                }

                // Focus is returned to the combo box so typing and arrow keys keep reaching
                // OnKeyDown.
                this.Focus();
            }

            base.OnDropDown(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!isExists)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // An empty ContextMenu replaces the default one, so right-click offers no
                    // Paste while IsExists is false.
                    this.ContextMenu = new ContextMenu();
                }
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Releases the popup host and grid container created in the Dt setter, nulling them so
        /// OnLeave and OnSizeChanged skip them afterwards.
        /// </summary>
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
        /// 获取焦点
        /// </summary>
        private void SetCurrentRow()
        {
            // Linear scan of the grid's visible rows comparing the SetColName cell as text; the
            // first equal row becomes current, and with no match the current row is left
            // unchanged.
            for (int i = 0; i < _LookupContext.Dgv.Rows.Count; i++)
            {
                if (this.Text == _LookupContext.Dgv[setcolName, i].Value.ToString())
                {
                    _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[0, i];
                    return;
                }
            }
        }
        /// <summary>
        /// 设置值
        /// </summary>
        protected void SetData()
        {
            if (dt != null)
            {
                // The popup is closed even when nothing is chosen, e.g. Return with the popup
                // never opened.
                _PopupControlHost.Close();
                if (_LookupContext.Dgv.Rows.Count > 0)
                {
                    // Without an open popup the grid's current row may be stale, so Text is left
                    // as typed and no event is raised.
                    if (IsOpen)
                    {
                        // Cleared before setting Text so OnTextChanged does not refilter and
                        // reopen the popup.
                        isInput = false;
                        this.Text = _LookupContext.Dgv[setcolName, _LookupContext.Dgv.CurrentRow.Index].Value.ToString();
                        DataRowView drv = _LookupContext.Dgv.CurrentRow.DataBoundItem as DataRowView;
                        // Goes through the virtual RaiseAfterSelector, so a derived class can
                        // change what selection does.
                        RaiseAfterSelector(this, new AfterSelectorEventArgs(-1, -1, drv));
                    }
                    IsOpen = false;
                }
            }

        }
        private void MoveUp()
        {
            if (dt != null)
            {
                if (IsOpen)
                {
                    if (_LookupContext.Dgv.Rows.Count > 0)
                    {
                        // Stays on the first row instead of wrapping; the column index is kept so
                        // only the row changes.
                        if (_LookupContext.Dgv.CurrentCell.RowIndex > 0)
                        {
                            _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[_LookupContext.Dgv.CurrentCell.ColumnIndex, _LookupContext.Dgv.CurrentCell.RowIndex - 1];
                        }
                    }
                }

            }
        }
        private void MoveDown()
        {
            if (dt != null)
            {
                if (!IsOpen)
                {
                    // Down on a closed popup lists all rows and opens it on the current text's
                    // row, like the arrow button but without refocusing.
                    dt.DefaultView.RowFilter = "";
                    if (_LookupContext.Dgv.Rows.Count > 0)
                    {
                        ShowPop();
                        if (this.Text != "")
                        {
                            SetCurrentRow();
                        }

                    }
                }
                else
                {
                    if (_LookupContext.Dgv.Rows.Count > 0)
                    {
                        // Stops at the last row; RowCount - 1 is the highest valid index.
                        if (_LookupContext.Dgv.CurrentCell.RowIndex < _LookupContext.Dgv.RowCount - 1)
                        {
                            _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[_LookupContext.Dgv.CurrentCell.ColumnIndex, _LookupContext.Dgv.CurrentCell.RowIndex + 1];
                        }

                    }
                }
            }

        }
        /// <summary>
        /// 触发用户选择事件
        /// </summary>
        protected void OnAfterSelector(object sender, AfterSelectorEventArgs e)
        {
            // Does nothing when no handler is attached.
            if (AfterSelector != null)
            {
                AfterSelector(sender, e);
            }
        }

        /// <summary>
        /// 触发用户选择事件。（派生类与扩展人员可以重写本方法，以决定对自定义事件引发的处理）
        /// </summary>
        protected virtual void RaiseAfterSelector(object sender, AfterSelectorEventArgs e)
        {
            // Default hook that forwards to OnAfterSelector; an override can handle the selection
            // itself or skip the event.
            OnAfterSelector(sender, e);
        }

        public MyComBox()
        {
            // Free text is allowed by default, so OnLeave keeps unmatched text and paste and the
            // right-click menu work until IsExists is set to false.
            this.isExists = true;
            this.displayField = "";
            this.setcolName = "";
            this.setFilterCol = "";
            // The popup follows the combo box width unless PopAutosize is turned off.
            this.popautosize = true;
        }
        #endregion
    }

    /// <summary>
    /// A user control with a text box docked at the top and a read-only single-row-select grid
    /// filling the rest, both exposed as public fields.
    /// </summary>
    public class LookupColContext : UserControl
    {
        private System.ComponentModel.IContainer components;

        public LookupColContext()
        {
            InitializeComponent();
            // Only columns added in code appear, not one per column of the bound data.
            Dgv.AutoGenerateColumns = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Dgv = new System.Windows.Forms.DataGridView();
            this.TxtBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // Dgv
            // 
            this.Dgv.AllowUserToAddRows = false;
            this.Dgv.AllowUserToResizeColumns = false;
            this.Dgv.AllowUserToResizeRows = false;
            this.Dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.Dgv.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.Dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.Dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv.ColumnHeadersVisible = false;
            this.Dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv.GridColor = System.Drawing.SystemColors.ControlLightLight;
            this.Dgv.Location = new System.Drawing.Point(0, 21);
            this.Dgv.MultiSelect = false;
            this.Dgv.Name = "Dgv";
            this.Dgv.RowHeadersVisible = false;
            this.Dgv.RowTemplate.Height = 20;
            this.Dgv.RowTemplate.ReadOnly = true;
            this.Dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv.Size = new System.Drawing.Size(270, 130);
            this.Dgv.TabIndex = 4;
            // 
            // TxtBox
            // 
            this.TxtBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.TxtBox.Location = new System.Drawing.Point(0, 0);
            this.TxtBox.Name = "TxtBox";
            this.TxtBox.Size = new System.Drawing.Size(270, 21);
            this.TxtBox.TabIndex = 5;
            // 
            // LookupColContext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Dgv);
            this.Controls.Add(this.TxtBox);
            this.Name = "LookupColContext";
            this.Size = new System.Drawing.Size(270, 151);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Public so the owning control can add columns, bind data and attach handlers directly.
        /// </summary>
        public DataGridView Dgv;
        public TextBox TxtBox;
    }
}
