/*
 * A Sunny UI grid that adds a right-click menu, Enter-as-Tab navigation, optional row numbers and
 * marking of a flag column over a range of rows. A right mouse-up stores the click point in
 * IntX/IntY, and the copy, hide, freeze and unfreeze handlers later hit-test that stored point to
 * find their cell or column. BgRow and KeyShift are shared by the key handlers and OnCellClick.
 * Together they mark rows between successive Shift+clicks, with BgRow at -1 meaning no range has
 * started. The layout dialog is followed by SetCol, which reapplies visibility, order and width
 * from an ini file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;


namespace MyControls
{
    /// <summary>
    /// 带右键菜单的表格控件
    /// </summary>
    public class MyDataGridView : UIDataGridView
    {
        private bool _highlightSelectedColumnHeaders = false;
        public bool HighlightSelectedColumnHeaders
        {
            get { return _highlightSelectedColumnHeaders; }
            set { _highlightSelectedColumnHeaders = value; }
        }
        private bool _paintEnhancedSelection;
        public bool PaintEnhancedSelection
        {
            get { return _paintEnhancedSelection; }
            set { _paintEnhancedSelection = value; }
        }

        private int IntX;//鼠标右键X位置
        private int IntY;//鼠标右键Y位置
        /// <summary>
        /// Start row index of a Shift range in OnCellClick; -1 means no start row is set yet. It is
        /// reset to -1 in the constructor and when Shift is released.
        /// </summary>
        int BgRow;
        /// <summary>
        /// True from Shift key down until Shift key up; only then do cell clicks mark rows.
        /// </summary>
        bool KeyShift;
        /// <summary>
        /// When true, OnRowPostPaint draws a 1-based row number on each row.
        /// </summary>
        private bool numno = false;
        [Description("是否自动产生序号")]
        public bool Numno
        {
            get { return numno; }
            set { numno = value; }
        }
        #region 根据键盘和鼠标绘制选定行条件

        /// <summary>
        /// Column whose cells are set to 1 by Shift range marking and by the multi-select dialog.
        /// An empty name turns off Shift marking.
        /// </summary>
        string selectColName = "";
        /// <summary>
        /// 字段名称
        /// </summary>
        [Browsable(true)]
        [Description("选择字段名称")]
        public string SelectColName
        {
            get { return selectColName; }
            set { selectColName = value; }
        }
        #endregion

        /// <summary>
        /// 设置列顺序和显示宽度
        /// </summary>
        public void SetCol()
        {
            try
            {
                // The layout file is the one FrmSetCol saves, per form and grid name under Saved
                // beside the executable. For example, form FrmOrder with grid dgv1 reads
                // Saved\_FrmOrderdgv1.ini. FindForm() is null until the grid is on a form, which
                // throws into the catch.
                string filename = System.IO.Path.Combine(Application.StartupPath, "Saved", "_" + this.FindForm().Name + this.Name + ".ini");
                if (System.IO.File.Exists(filename))
                {
                    DataTable dt = new DataTable("SetCol");
                    dt.ReadXml(filename);//导出XML到datatable
                    string strColName = "";
                    int idn = 0, vi = 0, wi = 0;
                    DataRow[] drs = null;
                    foreach (DataGridViewColumn dc in this.Columns)
                    {
                        strColName = dc.Name;
                        // Quotes are doubled so a column name containing an apostrophe stays a
                        // valid filter literal, e.g. O'Brien becomes 'O''Brien'.
                        drs = dt.Select("ColName='" + strColName.Replace("'", "''") + "'");
                        if (drs.Length > 0)
                        {
                            // ColVisible holds 0 for hidden. Any other integer shows the column.
                            vi = int.Parse(drs[0]["ColVisible"].ToString());
                            if (vi == 0)
                            {
                                dc.Visible = false;
                            }
                            else
                            {
                                dc.Visible = true;
                            }
                            // A parse failure here or an out-of-range display index throws into
                            // the catch, so columns later in the loop keep their current layout.
                            idn = int.Parse(drs[0]["Order"].ToString());
                            dc.DisplayIndex = idn;
                            // ColWidth is optional so layout files without widths still load. A
                            // null or tiny width (2 or less) leaves the current width unchanged.
                            if (dt.Columns.Contains("ColWidth"))
                            {
                                wi = drs[0]["ColWidth"] == DBNull.Value ? 0 : int.Parse(drs[0]["ColWidth"].ToString());
                                if (wi > 2)
                                {
                                    dc.Width = wi;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// 	回车键转为Tab键
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true after sending Tab stops the base grid from also handling Enter in its
            // usual way.
            if (keyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }

            // While Shift is held, cell clicks mark a range of rows in SelectColName.
            if (e.KeyCode == Keys.ShiftKey)
            {
                KeyShift = true;
                this.Cursor = Cursors.Hand;
            }

            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Resetting BgRow means the next Shift+click sequence starts a new range instead of
            // continuing the old one.
            if (e.KeyCode == Keys.ShiftKey)
            {
                KeyShift = false;
                BgRow = -1;
                this.Cursor = Cursors.Default;
            }
            base.OnKeyUp(e);
        }
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            // All three conditions must hold; otherwise the click passes straight to the base
            // handler.
            if (selectColName != "" && this.Rows.Count > 0 && KeyShift)
            {
                if (BgRow == -1)
                {
                    // The first click while Shift is held only records the anchor row.
                    BgRow = this.CurrentRow.Index;
                }
                else
                {
                    // Rows from the anchor up to, but not including, the clicked row get 1, then
                    // the clicked row becomes the new anchor. For example, anchor 2 then a click
                    // on 5 marks rows 2, 3 and 4, and a later click on 7 marks 5 and 6. A click
                    // above the anchor marks nothing but still moves the anchor.
                    int EdRow = this.CurrentRow.Index;
                    for (int i = BgRow; i < EdRow; i++)
                    {
                        this[selectColName, i].Value = 1;
                    }
                    BgRow = EdRow;
                }
            }
            base.OnCellClick(e);
        }

        public MyDataGridView()
        {
            // InitializeComponent must run first because it creates MyContextMenuStrip; assigning
            // the menu before that would attach null.
            InitializeComponent();
            // With auto-generation off, only columns added to the grid explicitly are shown when a
            // data source is bound.
            this.AutoGenerateColumns = false;
            this.AllowUserToOrderColumns = true;
            this.ContextMenuStrip = MyContextMenuStrip;
            BgRow = -1;
            this.GridColor = Color.Silver;
        }
        #region
        /// <summary>
        /// 复制工具--实现
        /// </summary>
        private void ItemCopy_Click(object sender, EventArgs e)
        {
            if (this.Rows.Count > 0)
            {
                try
                {
                    // The stored right-click point is hit-tested. A point outside any cell gives
                    // -1 indexes, so the indexer throws and the catch makes the copy do nothing.
                    int IRow = this.HitTest(IntX, IntY).RowIndex;
                    int ICol = this.HitTest(IntX, IntY).ColumnIndex;
                    string content = this[ICol, IRow].FormattedValue.ToString();
                    // Passing true keeps the text on the clipboard after the application exits.
                    Clipboard.SetDataObject(content, true);
                    IDataObject iData = Clipboard.GetDataObject();
                }
                catch (Exception)
                {
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only the right button updates the point, so left clicks do not move the target of
            // the menu commands.
            if (e.Button == MouseButtons.Right)
            {
                IntX = e.X;
                IntY = e.Y;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 隐藏列--实现
        /// </summary>
        private void ItemCut_Click(object sender, EventArgs e)
        {
            if (this.Rows.Count > 0)
            {
                try
                {
                    // A right-click on a column header still yields a valid column index. Empty
                    // space yields -1, which throws into the catch.
                    int ICol = this.HitTest(IntX, IntY).ColumnIndex;
                    this.Columns[ICol].Visible = false;
                }
                catch (Exception)
                {
                }
            }

        }
        /// <summary>
        /// 设置显示列
        /// </summary>
        private void ItemDel_Click(object sender, EventArgs e)
        {
            // SetCol runs after the dialog closes whatever its result, reloading the layout file
            // so the grid matches what was saved.
            using (FrmSetCol f = new FrmSetCol(this))
            {
                f.ShowDialog();
                SetCol();
            }
        }
        /// <summary>
        /// 参考栏位--实现
        /// </summary>
        private void ItemPase_Click(object sender, EventArgs e)
        {
            // Shown modeless with the form as owner so it stays above the form. It is not disposed
            // here.
            InputBox f = new InputBox(this);
            f.Owner = this.FindForm();
            f.Show();
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            if (numno)
            {
                using (SolidBrush b = new SolidBrush(Color.Black))
                {
                    // The number is drawn 10 and 6 pixels in from the row's top-left corner, in
                    // black, using the row's inherited font.
                    e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
                }
            }
            base.OnRowPostPaint(e);
        }


        /// <summary>
        /// 返回sql 筛选条件语句过滤不查询用
        /// </summary>
        /// <returns></returns>
        public string ReturnWhere()
        {
            // Stays empty when the filter dialog is cancelled.
            string strsql = "";
            using (FrmSetFilter f = new FrmSetFilter(this, false))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    strsql = f.strWhere;
                }
            }
            return strsql;
        }
        /// <summary>
        /// 筛选结果--实现
        /// </summary>
        private void ItemFilter_Click(object sender, EventArgs e)
        {
            // The dialog's result is not read here; unlike ReturnWhere, nothing is returned to the
            // caller.
            using (FrmSetFilter f = new FrmSetFilter(this, true))
            {
                f.ShowDialog();
            }
        }
        /// <summary>
        /// 复选--实现
        /// </summary>
        private void ItemMulSelect_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmMulSelect f = new FrmMulSelect())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // These locals hide the BgRow field, so the Shift-range anchor is not
                        // changed by this dialog.
                        int BgRow, EdRow;
                        BgRow = f.BgRow;
                        EdRow = f.EdRow;
                        for (int i = 0; i < this.Rows.Count; i++)
                        {
                            // The dialog's rows are 1-based and inclusive. For example, 3 and 5
                            // mark row indexes 2, 3 and 4. An empty SelectColName makes the
                            // indexer throw into the catch.
                            if (i >= BgRow - 1 && i <= EdRow - 1)
                            {
                                this[SelectColName, i].Value = 1;
                            }
                        }
                        // Commits any cell still in edit mode so the marked values are not lost.
                        this.EndEdit();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        public void ItemDz_Click(object sender, EventArgs e)
        {
            try
            {
                int ICol = this.HitTest(IntX, IntY).ColumnIndex;
                // In a DataGridView, freezing a column also freezes every column to its left in
                // display order, so they stay fixed when scrolling horizontally.
                this.Columns[ICol].Frozen = true;
            }
            catch (Exception)
            {
            }
        }
        public void ItemJd_Click(object sender, EventArgs e)
        {
            try
            {
                int ICol = this.HitTest(IntX, IntY).ColumnIndex;
                this.Columns[ICol].Frozen = false;
            }
            catch (Exception)
            {
            }
        }

        #endregion





        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, so disposing it also frees the menu and its items.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the eight-item context menu, wires each item to its handler, and sets header, row
        /// and stripe styles with a fixed row height of 23.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.MyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemMulSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemDz = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemJd = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemPase = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MyContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MyContextMenuStrip
            // 
            this.MyContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemCopy,
            this.ItemMulSelect,
            this.ItemCut,
            this.ItemDz,
            this.ItemJd,
            this.ItemPase,
            this.ItemFilter,
            this.ItemDel});
            this.MyContextMenuStrip.Name = "MyContextMenuStrip";
            this.MyContextMenuStrip.Size = new System.Drawing.Size(95, 180);
            // 
            // ItemCopy
            // 
            this.ItemCopy.Name = "ItemCopy";
            this.ItemCopy.Size = new System.Drawing.Size(94, 22);
            this.ItemCopy.Text = "复制";
            this.ItemCopy.Click += new System.EventHandler(this.ItemCopy_Click);
            // 
            // ItemMulSelect
            // 
            this.ItemMulSelect.Name = "ItemMulSelect";
            this.ItemMulSelect.Size = new System.Drawing.Size(94, 22);
            this.ItemMulSelect.Text = "复选";
            this.ItemMulSelect.Click += new System.EventHandler(this.ItemMulSelect_Click);
            // 
            // ItemCut
            // 
            this.ItemCut.Name = "ItemCut";
            this.ItemCut.Size = new System.Drawing.Size(94, 22);
            this.ItemCut.Text = "隐藏该列";
            this.ItemCut.Click += new System.EventHandler(this.ItemCut_Click);
            // 
            // ItemDz
            // 
            this.ItemDz.Name = "ItemDz";
            this.ItemDz.Size = new System.Drawing.Size(94, 22);
            this.ItemDz.Text = "锁定列";
            this.ItemDz.Click += new System.EventHandler(this.ItemDz_Click);
            // 
            // ItemJd
            // 
            this.ItemJd.Name = "ItemJd";
            this.ItemJd.Size = new System.Drawing.Size(94, 22);
            this.ItemJd.Text = "解锁列";
            this.ItemJd.Click += new System.EventHandler(this.ItemJd_Click);
            // 
            // ItemPase
            // 
            this.ItemPase.Name = "ItemPase";
            this.ItemPase.Size = new System.Drawing.Size(94, 22);
            this.ItemPase.Text = "参考栏位";
            this.ItemPase.Click += new System.EventHandler(this.ItemPase_Click);
            // 
            // ItemFilter
            // 
            this.ItemFilter.Name = "ItemFilter";
            this.ItemFilter.Size = new System.Drawing.Size(94, 22);
            this.ItemFilter.Text = "筛选结果";
            this.ItemFilter.Click += new System.EventHandler(this.ItemFilter_Click);
            // 
            // ItemDel
            // 
            this.ItemDel.Name = "ItemDel";
            this.ItemDel.Size = new System.Drawing.Size(94, 22);
            this.ItemDel.Text = "设置列头";
            this.ItemDel.Click += new System.EventHandler(this.ItemDel_Click);
            // 
            // MyDataGridView
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            this.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnHeadersHeight = 27;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.RowHeight = 23;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RowTemplate.Height = 23;
            this.StripeEvenColor = System.Drawing.SystemColors.Window;
            this.StripeOddColor = System.Drawing.SystemColors.Window;
            this.MyContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 内部组件

        /// <summary>
        /// Container passed to the context menu's constructor, which ties the menu's lifetime to
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 右键菜单--设计
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip MyContextMenuStrip;
        /// <summary>
        /// 复制功能
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ItemCopy;
        /// <summary> 
        /// 	隐藏该列
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ItemCut;
        /// <summary>
        /// 参考栏位
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ItemPase;
        /// <summary> 
        /// 设置列头
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ItemDel;
        /// <summary>
        /// 筛选结果
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ItemFilter;
        /// <summary>
        /// 复选
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ItemMulSelect;
        /// <summary>
        /// 冻结
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ItemDz;
        /// <summary>
        /// 解冻
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ItemJd;


        #endregion
    }
}
