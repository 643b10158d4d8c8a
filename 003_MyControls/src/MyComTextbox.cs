/*
 * A TextBox that drops a filterable grid of rows from an assigned DataTable below itself, and can
 * also limit typing to a signed decimal number. Assigning Dt builds the grid columns from
 * DisplayField, binds the table and wraps the grid in a popup host. Typed keys mark the text as
 * user input, so OnTextChanged filters the table's default view with LIKE over the SetFilterCol
 * columns and shows the popup when rows remain. Up and Down move the grid's current row, and Down
 * opens the full list when the popup is closed. Enter or a click on the grid copies that row's
 * SetColName column into the text and raises AfterSelector. With IsExists false, leaving the box
 * clears text that matches no row exactly, and paste is held back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Text;

using Sunny.UI;

namespace MyControls
{
    #region TextBox下拉框

    /// <summary>
    /// TextBox下拉框
    /// </summary>
    public class MyComTextBox : TextBox
    {

        /// <summary>
        /// Created together with _LookupContext in the Dt setter, so both stay null until a
        /// non-null table is assigned; the other methods guard on dt rather than on these two.
        /// </summary>
        private PopupControlHost _PopupControlHost;
        private LookupContext _LookupContext;
        /// <summary>
        /// Set by ShowPop and cleared by SetData and OnLeave; SetData copies a value only while it
        /// is set, and MoveDown uses it to choose between opening the list and moving down.
        /// </summary>
        private bool IsOpen;
        private bool isExists;
        private bool isEnter;
        /// <summary>
        /// Set by any key other than Up, Down, Return and Tab, and cleared before the code writes
        /// Text itself, so OnTextChanged and OnLeave act only on typed text.
        /// </summary>
        private bool isInput;
        /// <summary>
        /// True after Ctrl+V when a table is assigned and IsExists is false; OnKeyPress copies it
        /// into Handled.
        /// </summary>
        private bool IsPaste;
        private string displayField;
        private string setcolName;    //需要赋值的列名
        private string setFilterCol;
        private DataTable dt;
        /// <summary>
        /// Read when Dt is assigned and on every resize, so changing it later does not resize an
        /// existing popup until the next size change.
        /// </summary>
        private bool popautosize = true;

        /// <summary>
        /// IsExists starts true, so by default leaving the box does not check the text; SetColName
        /// starts empty, because the setter's fallback applies only to values that are actually
        /// assigned.
        /// </summary>
        public MyComTextBox()
        {
            isExists = true;
            isEnter = true;
            displayField = "";
            setcolName = "";
            setFilterCol = "";
        }

        /// <summary>
        /// 是否允许不存在的数据
        /// </summary>
        [Description("是否允许不存在的数据"), Category("N8"), Browsable(true)]
        public Boolean IsExists
        {
            get { return isExists; }
            set { isExists = value; }
        }

        /// <summary>
        /// 下拉表格显示列用逗号隔开
        /// </summary>
        [Browsable(true), Category("N8"), Description("下拉表格显示列用逗号隔开")]
        public String DisplayField
        {
            get { return displayField; }

            set
            {
                displayField = value;
                if (String.IsNullOrEmpty(displayField)) displayField = "";
            }
        }

        /// <summary>
        /// 设置取值列名
        /// </summary>
        [Browsable(true), Category("N8"), Description("设置取值列名")]
        public String SetColName
        {
            get { return setcolName; }

            set
            {
                setcolName = value;
                // A null or empty assignment is replaced by the fixed column name "untpname".
                if (String.IsNullOrEmpty(setcolName)) setcolName = "untpname";
            }
        }

        [Browsable(true), Category("N8"), Description("模糊查询关键字用逗号隔开")]
        public String SetFilterCol
        {
            get { return setFilterCol; }

            set
            {
                setFilterCol = value;
                if (String.IsNullOrEmpty(setFilterCol)) setFilterCol = "";
            }
        }

        [Browsable(true), Category("N8"), Description("数据源")]
        public DataTable Dt
        {
            get { return dt; }

            set
            {

                // The grid columns are built here from the current DisplayField, so DisplayField
                // must be set before Dt; changing it afterwards has no effect until Dt is assigned
                // again.
                dt = value;

                if (value != null)
                {
                    _LookupContext = new LookupContext();
                    if (popautosize)
                    {
                        _LookupContext.Size = new Size(this.Size.Width, 136);
                    }
                    //清除
                    _LookupContext.Dgv.Columns.Clear();
                    _LookupContext.Dgv.AutoGenerateColumns = false;
                    // Columns follow the DisplayField order; for "code,name,spec" the weights are
                    // 30, 60 and 60, and a fourth column keeps the grid's default weight.
                    string[] columnlist = displayField.Split(',');
                    int j = 0;
                    foreach (string name in columnlist)
                    {
                        j++;
                        var column = new DataGridViewTextBoxColumn();
                        column.Name = name;
                        column.DataPropertyName = name;
                        _LookupContext.Dgv.Columns.Add(column);
                        if (j == 1)
                        {
                            column.FillWeight = 30;   //第一列
                        }

                        if (j == 2)
                        {
                            column.FillWeight = 60;   //第二列
                        }
                        if (j == 3)
                        {
                            column.FillWeight = 60;    //第三列
                        }
                    }
                    // Binding a DataTable binds its DefaultView, so the RowFilter set in
                    // OnTextChanged, OnLeave and MoveDown changes the grid's rows, and those
                    // methods read Dgv.Rows.Count right after filtering.
                    _LookupContext.Dgv.DataSource = dt;
                    _LookupContext.Dgv.MouseClick += new MouseEventHandler(Dgv_MouseClick);
                    _PopupControlHost = new PopupControlHost(_LookupContext);
                    // The popup is set not to take focus, not to close by itself and to draw no
                    // shadow, so typing stays in the text box and the popup closes through the
                    // Close calls in SetData and OnLeave.
                    _PopupControlHost.OpenFocused = false;
                    _PopupControlHost.DropShadowEnabled = false;
                    _PopupControlHost.AutoClose = false;
                }
            }
        }

        [Browsable(true), Category("N8"), Description("是否自动大小")]
        public Boolean PopAutosize
        {
            get { return popautosize; }

            set
            {
                popautosize = value;

            }
        }


        /// <summary>
        /// 是否按回车键转移光标
        /// </summary>
        [Browsable(true), DefaultValue(true), Description("是否按回车键转移光标")]
        public Boolean IsEnter
        {
            get { return isEnter; }

            set
            {
                isEnter = value;

            }
        }

        /// <summary>
        /// A click in the grid commits the current row exactly as Enter does.
        /// </summary>
        private void Dgv_MouseClick(object sender, MouseEventArgs e)
        {
            SetData();
        }

        public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);
        /// <summary>
        /// 定义后选择处理事件
        /// </summary>
        public event AfterSelectorEventHandler AfterSelector;

        /// <summary>
        /// Builds an OR of LIKE tests, one per SetFilterCol column; for columns "code,name" and
        /// text "ab" it returns "code like '%ab%' or name like '%ab%' " with a harmless trailing
        /// space.
        /// </summary>
        private string GetRowFilterString(string arg_text)
        {
            //可以模糊查询多列
            string FilterText = "";



            string[] likecolumn = setFilterCol.Split(',');
            // Single quotes are doubled so typed text cannot end the string literal inside the
            // RowFilter expression. LIKE's own characters [ ] * and % are each put in brackets, so
            // typed "a*b" is matched as text and not refused as a bad pattern.
            arg_text = arg_text.Replace("'", "''");
            arg_text = System.Text.RegularExpressions.Regex.Replace(arg_text, @"[\[\]*%]", "[$0]");
            foreach (var column in likecolumn)
            {
                FilterText += column + " like '%" + arg_text + "%' or ";
            }

            // Trim drops the final space, then TrimEnd strips the trailing "o" and "r" characters
            // and stops at the space before them, which removes the dangling "or".
            FilterText = FilterText.Trim().TrimEnd("or".ToCharArray());
            return FilterText;
        }

        private string GetRowFilterString()
        {
            string FilterText = "";
            string escapedText = base.Text.Replace("'", "''");
            // An exact match on the key column, so "12" matches neither "A12" nor "123".
            FilterText = setcolName + "='" + escapedText + "'";

            return FilterText;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            this.SelectAll();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Handled is seeded from IsPaste; InputNumber only ever sets it to true, so it cannot
            // undo that block.
            e.Handled = IsPaste;
            if (number)
            {
                InputNumber(e);
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (dt != null && !isExists)
            {
                // IsPaste is updated only in this mode, so in other modes it keeps its last value,
                // which is false from the start.
                if (e.Control && e.KeyCode.ToString().ToUpper() == "V") IsPaste = true; else IsPaste = false;
            }

            // Return commits the row and then queues a Tab, which moves focus on and so runs
            // OnLeave.
            switch (e.KeyCode)
            {
                case Keys.Up: MoveUp(); break;
                case Keys.Down: MoveDown(); break;
                case Keys.Return: SetData(); SendKeys.Send("{TAB}"); break;                  //移动到下一个文本框
                case Keys.Tab: break;
                // Right falls through to default, so it counts as input like every other unlisted
                // key, modifier keys included.
                case Keys.Right: 
                default: isInput = true; break;
            }
            base.OnKeyDown(e);
        }

        private void ShowPop()
        {
            int mh = 0;
            // The popup fits up to six rows at 21 pixels each plus 6: three rows give 69 and six
            // give 132; seven or more rows cap it at 136 and the grid scrolls.
            if (_LookupContext.Dgv.Rows.Count <= 6)
            { mh = _LookupContext.Dgv.Rows.Count * 21 + 6; }
            else { mh = 136; }
            _LookupContext.Size = new Size(_LookupContext.Size.Width, mh);
            _PopupControlHost.Show(this); 
            IsOpen = true;

        }

        protected override void OnLeave(EventArgs e)
        {
            // A read-only box skips both the popup handling and the match check.
            if (this.ReadOnly) { base.OnLeave(e); return; }

            if (_PopupControlHost != null)
            {
                _PopupControlHost.Close();
            }

            if (isInput && dt != null && !isExists)
            {
                // Applying the filter here is what fills the grid's row count checked below. The
                // text counts as found when the key column of at least one row equals it exactly.
                dt.DefaultView.RowFilter = GetRowFilterString();
                if (_LookupContext.Dgv.Rows.Count == 0)
                {
                    // isInput is cleared before Text is written, so the TextChanged that follows
                    // does not refilter the table or reopen the popup.
                    isInput = false;
                    base.Text = "";
                }
            }
            IsOpen = false;
            base.OnLeave(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (this.ReadOnly) { base.OnTextChanged(e); return; }

            if (dt != null && isInput)
            {
                dt.DefaultView.RowFilter = GetRowFilterString(base.Text);
                // When the filter leaves no rows the popup is not shown, and IsOpen keeps its
                // earlier value.
                if (_LookupContext.Dgv.Rows.Count > 0) { ShowPop(); }
            }
            base.OnTextChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The popup follows the box's width; its height goes back to 136 until ShowPop sizes
            // it to the row count.
            if (popautosize && _LookupContext != null)
            {
                _LookupContext.Size = new Size(this.Size.Width, 136);
            }
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 独立点击事件处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A right click here assigns an empty context menu in place of the TextBox's own edit
            // menu, which keeps that route for pasting closed too.
            if (!isExists && dt != null && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.ContextMenu = new ContextMenu();
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The host is disposed before the context it wraps, and both fields are nulled so later
        /// calls see them as absent.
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
        /// Scans the rows in order and makes the first row whose SetColName value equals the text
        /// current, using column 0; if nothing matches, the current cell is left as it was.
        /// </summary>
        private void SetCurrentRow()
        {
            for (int i = 0; i < _LookupContext.Dgv.Rows.Count; i++)
            {

                if (base.Text == _LookupContext.Dgv[setcolName, i].Value.ToString())
                {
                    _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[0, i];
                    return;
                }
            }
        }

        protected void SetData()
        {
            // SetData is called by Enter and by grid clicks; it always closes the popup, but it
            // copies a value only when rows exist and the popup was open.
            if (this.ReadOnly) return;

            if (dt != null)
            {
                _PopupControlHost.Close();
                if (_LookupContext.Dgv.Rows.Count > 0)
                {
                    if (IsOpen)
                    {
                        // Cleared before Text is set, so the write does not refilter the table.
                        isInput = false;
                        base.Text = _LookupContext.Dgv[setcolName, _LookupContext.Dgv.CurrentRow.Index].Value.ToString();

                        DataRowView currentrow = _LookupContext.Dgv.CurrentRow.DataBoundItem as DataRowView;
                        // Only the row is passed; both indexes are -1.
                        RaiseAfterSelector(this, new AfterSelectorEventArgs(-1, -1, currentrow));
                    }
                    IsOpen = false;
                }
            }
        }

        private void MoveUp()
        {
            if (this.ReadOnly) return;

            if (dt != null && IsOpen)
            {
                if (_LookupContext.Dgv.Rows.Count > 0)
                {
                    // Stays on the current column and stops at the first row.
                    if (_LookupContext.Dgv.CurrentCell.RowIndex > 0)
                        _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[_LookupContext.Dgv.CurrentCell.ColumnIndex, _LookupContext.Dgv.CurrentCell.RowIndex - 1];
                }
            }


        }

        private void MoveDown()
        {
            if (this.ReadOnly) return;
            if (dt == null) return;
            if (!IsOpen)
            {
                // Opening from a closed state clears any typed filter, so the whole table is
                // listed.
                dt.DefaultView.RowFilter = "";
                if (_LookupContext.Dgv.Rows.Count > 0)
                {
                    ShowPop();
                    // When the box holds text, the row whose key equals that text is made current,
                    // so Down starts from the current value.
                    if (base.Text != "")
                    {
                        SetCurrentRow();
                    }
                }
            }
            else if (IsOpen)
            {
                if (_LookupContext.Dgv.Rows.Count > 0)
                {
                    // Stops at the last row instead of wrapping.
                    if (_LookupContext.Dgv.CurrentCell.RowIndex < (_LookupContext.Dgv.RowCount - 1))
                        _LookupContext.Dgv.CurrentCell = _LookupContext.Dgv[_LookupContext.Dgv.CurrentCell.ColumnIndex, _LookupContext.Dgv.CurrentCell.RowIndex + 1];
                }
            }
        }

        /// <summary>
        /// 引发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnAfterSelector(object sender, AfterSelectorEventArgs e)
        {
            // Invokes subscribers only when there is at least one.
            if (AfterSelector != null)
            {
                AfterSelector(sender, e);
            }
        }
        /// <summary>
        /// 引发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void RaiseAfterSelector(object sender, AfterSelectorEventArgs e)
        {
            // Virtual hook over OnAfterSelector, so a subclass can change how the event is raised.
            OnAfterSelector(sender, e);
        }


        /// <summary>
        /// 只能输入数字
        /// </summary>
        [Description("只能输入数字")]
        public Boolean Number
        {
            get { return number; }
            set { number = value; }
        }
        private bool number = false;

        /// <summary>
        /// Rejects every character except digits, Backspace (8), Enter (13), '-' and '.', then
        /// applies the rules below; for "12", a '-' with the caret at 0 gives "-12", and with the
        /// caret at 2 it is dropped.
        /// </summary>
        private void InputNumber(KeyPressEventArgs e)
        {
            if (this.ReadOnly) return;

            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                //对于Backspace，回车时写入0，-，小数点，允许输入
                if (e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != '-' && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            //负数限制：只能在第0个位置输入一次“－”
            //SelectionStart属性为新内容插入的控件Text属性的从0开始的索引。
            //Text.IndexOf返回文本框中文本首次出现的索引，如果查找的文本没有出现，则为-1。
            if (e.KeyChar == '-')
            {
                if (this.SelectionStart != 0 || this.Text.IndexOf('-') >= 0)
                {
                    e.Handled = true;
                }
            }
            //小数位限制：只能出现一个.
            if (e.KeyChar == '.' && this.Text.IndexOf('.') >= 0)
            {
                // A second '.' is dropped, wherever the caret is.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Data for AfterSelector; the control fills only Row, with the DataRowView behind the
        /// chosen grid row.
        /// </summary>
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
    }

    #endregion

    /// <summary>
    /// Switches a Graphics object to a text rendering hint, antialiasing by default, and puts the
    /// previous hint back on Dispose, so it is meant to wrap drawing in a using block.
    /// </summary>
    internal class TextRenderingHintGraphics : IDisposable
    {
        private Graphics _graphics;

        private TextRenderingHint _oldTextRenderingHint;

        public TextRenderingHintGraphics(Graphics graphics) : this(graphics, TextRenderingHint.AntiAlias)
        {
        }

        public TextRenderingHintGraphics(Graphics graphics, TextRenderingHint newTextRenderingHint)
        {
            _graphics = graphics;
            _oldTextRenderingHint = graphics.TextRenderingHint;
            _graphics.TextRenderingHint = newTextRenderingHint;
        }

        /// <summary>
        /// The old hint saved in the constructor is restored, so nesting works when the helpers are
        /// disposed in reverse order.
        /// </summary>
        public void Dispose()
        {
            _graphics.TextRenderingHint = _oldTextRenderingHint;
        }
    }
}
