/*
 * A dialog for editing how another DataGridView shows its columns: caption, width, visibility and
 * order. The constructor takes the target grid and builds a settings file path from its form and
 * grid names. On load, the dialog either reads that file or builds one row per visible, captioned
 * column of the target grid. The resulting table is bound to MainList and sorted by Order. Up and
 * Down swap Order values between neighbouring rows, Save writes the table to the file, and Restore
 * deletes the file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using System.ComponentModel;

namespace MyControls
{
    public class FrmSetCol : Form
    {
        private DataGridView MyView;
        /// <summary>
        /// One row per configurable column, with the fields ColText, ColName, ColVisible, Order and
        /// ColWidth. The designer columns of MainList bind to these fields by DataPropertyName.
        /// </summary>
        private DataTable Mytable = new DataTable("SetCol");
        private string FilePath = Path.Combine(Application.StartupPath, "Saved");
        private string FileName = "";

        private IContainer components;
        public MyDataGridView MainList;
        private GroupBox MyGrid;
        private MyButton Btn_Up;
        private MyButton Btn_Down;
        private MyButton Btn_Ok;
        private MyButton Btn_Retstore;
        private MyButton Btn_Close;
        private DataGridViewTextBoxColumn ColText;
        private DataGridViewTextBoxColumn ColWidth;
        private DataGridViewCheckBoxColumn ColVisible;
        private DataGridViewTextBoxColumn ColName;
        private DataGridViewTextBoxColumn Order;
        private DataGridViewTextBoxColumn Column;

        public FrmSetCol(DataGridView argView)
        {
            InitializeComponent(); //初始化窗口控件
            MyView = argView;
            // For example, form "FrmMain" and grid "dgv1" give Saved\_FrmMaindgv1.ini beside the
            // executable. FindForm() returns null when the grid is not on a form, and this line
            // then throws.
            FileName = Path.Combine(FilePath, "_" + argView.FindForm().Name + argView.Name + ".ini"); //配置文件路径及名称
        }

        private void FrmSetCol_Load(object sender, EventArgs e)
        {
            if (File.Exists(FileName))
            {
                Mytable.ReadXml(FileName); //已有初始化配置，读取配置
                // Files saved without a width field get one here, filled from the target grid's
                // current widths.
                if (!Mytable.Columns.Contains("ColWidth")) //初始化配置时不存在 ColWidth 字段时执行
                {
                    int iColWidth = 0; string sColName = "";
                    Mytable.Columns.Add("ColWidth", Type.GetType("System.Int32")); //追加 ColWidth 字段
                    foreach (DataGridViewColumn dgvc in MyView.Columns) //读取 DataGridView 列宽度
                    {
                        sColName = dgvc.Name;
                        iColWidth = dgvc.Width;
                        // Doubling single quotes escapes them in the filter expression, so O'Neil
                        // is matched as 'O''Neil'. A grid column with no matching row is skipped,
                        // and rows with no matching grid column keep a null width.
                        DataRow[] rows = Mytable.Select("ColName='" + sColName.Replace("'", "''") + "'"); //按列名进行 DataTable 匹配记录查询
                        if (rows.Length > 0) rows[0]["ColWidth"] = iColWidth; //匹配记录长度大于 0 时给 DataTable 追加的 ColWidth 字段赋当前列宽度
                    }
                }
            }
            else CreateTable(Mytable); //初次初始化配置时执行
            // Only the designer columns are shown, so the table's fields need not line up with the
            // grid.
            MainList.AutoGenerateColumns = false; //系统不自行创建
            MainList.DataSource = Mytable; //绑定数据源
            //设置 Mytable.DefaultView 排序,就是 MainList.Rows 的序号
            Mytable.DefaultView.Sort = "Order"; //按 "序号" 值排序（升序）
        }

        private void CreateTable(DataTable arg_table)
        {
            string sName = "", sColName = "";
            int iDisplayIndex = 0, iWidth = 0;
            arg_table.Columns.Add("ColText", Type.GetType("System.String")); //列名称
            arg_table.Columns.Add("ColName", Type.GetType("System.String")); //列名
            arg_table.Columns.Add("ColVisible", Type.GetType("System.Int32")); //列是否显示
            arg_table.Columns.Add("Order", Type.GetType("System.Int32")); //显示顺序
            arg_table.Columns.Add("ColWidth", Type.GetType("System.Int32")); //新增加 列宽度

            foreach (DataGridViewColumn dgvc in MyView.Columns) //读取 Control.ControlCollection 对象元素
            {
                sName = dgvc.HeaderText;
                sColName = dgvc.Name;
                iDisplayIndex = dgvc.DisplayIndex;
                iWidth = dgvc.Width;
                // Hidden columns and columns with an empty header get no row, so they never appear
                // in the dialog or in a saved file.
                if (dgvc.Visible && sName != "") //控件列可视 且 列标题非空时执行
                {
                    DataRow dr = arg_table.NewRow();
                    dr["ColText"] = sName;
                    dr["ColName"] = sColName;
                    dr["ColVisible"] = 1;
                    // Order takes DisplayIndex, so skipped columns can leave gaps, such as 0, 2,
                    // 3. Only the relative order matters for sorting.
                    dr["Order"] = iDisplayIndex;
                    dr["ColWidth"] = iWidth;
                    arg_table.Rows.Add(dr);
                }
            }
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                //如果目录不存在则创建这个目录
                DirectoryInfo info = new DirectoryInfo(FilePath);
                if (!info.Exists) info.Create();
                // The schema is written with the data so that ReadXml in FrmSetCol_Load gets back
                // the column types along with the rows.
                Mytable.WriteXml(FileName, XmlWriteMode.WriteSchema); //按要求保存
                MessageBox.Show("保存 成功 !", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存 失败 !\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void MainList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //解决问题： 只要是方法中定义类，都是实例化，用完后需要资源释放机制，在c#用statement/using, 即statement(实例化类){实例化类的方法}, 自动调用dispose（）方法释放；
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                // Draws a 1-based row number in the row header, 10 pixels right and 6 pixels down
                // from the row's corner.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
            }
        }

        private void Btn_Retstore_Click(object sender, EventArgs e)  //删除保存的配置文件
        {
            if (MessageBox.Show("恢复默认设置吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (File.Exists(FileName))
                {
                    // The target grid is not touched here; without the file, the next load
                    // rebuilds the table from the grid through CreateTable.
                    File.Delete(FileName);
                    MessageBox.Show("已恢复默认设置\r\n重启窗体生效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                    return;
                }
                MessageBox.Show("未发现保存的自定义设置, 不需恢复默认设置", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_Up_Click(object sender, System.EventArgs e)
        {
           MoveUp();
        }

        private void Btn_Down_Click(object sender, System.EventArgs e)
        {
            MoveDown();
        }

        private void SetOrder()       //设置序号
        {
            for (int i = 0; i < MainList.RowCount; i++)
            {
                MainList["Order", i].Value = i;
            }
        }

        private void MoveUp()
        {
            if (MainList.CurrentRow == null) return;
            int iRow = MainList.CurrentRow.Index;
            // Bound rows wrap a DataRowView, which leads back to the underlying DataRow.
            DataRow dr = ((System.Data.DataRowView)MainList.Rows[iRow].DataBoundItem).Row;
            // The values are swapped as strings, and the DataTable converts them back to Int32 on
            // assignment. For example, if the current row at index 1 has Order 3 and the row above
            // has Order 2, they swap to 2 and 3. The sorted view then moves the current row to
            // index 0.
            string order = dr["Order"].ToString();
            int m = iRow - 1;
            // On the first row, m is -1 and nothing changes.
            if (m > -1)
            {
                DataRow dr1 = ((System.Data.DataRowView)MainList.Rows[m].DataBoundItem).Row;
                string order1 = dr1["Order"].ToString();
                dr1["Order"] = order;
             
                dr["Order"] = order1;
                dr.EndEdit();
                dr1.EndEdit();
            }

        }

        private void MoveDown()
        {
            if (MainList.CurrentRow == null) return;
            int iRow = MainList.CurrentRow.Index;
            DataRow dr = ((System.Data.DataRowView)MainList.Rows[iRow].DataBoundItem).Row;
            string order = dr["Order"].ToString();
            int m = iRow + 1;
            // On the last row, m equals Rows.Count and nothing changes.
            if (m < MainList.Rows.Count)
            {
                DataRow dr1 = ((System.Data.DataRowView)MainList.Rows[m].DataBoundItem).Row;
                string order1 = dr1["Order"].ToString();
                dr1["Order"] = order;
                dr["Order"] = order1;
                dr.EndEdit();
                dr1.EndEdit();
            }

        }

        /// <summary>
        /// Frees the designer component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds MainList with bound columns for caption, width and visibility. ColName and Order
        /// are bound but hidden, and the last column is an unbound read-only filler set to Fill.
        /// The check box maps between the strings "1" and "0" and the integer ColVisible field.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle orderStyle = new DataGridViewCellStyle();
            MainList = new MyDataGridView();
            MyGrid = new GroupBox();
            Btn_Up = new MyButton();
            Btn_Down = new MyButton();
            Btn_Ok = new MyButton();
            Btn_Retstore = new MyButton();
            Btn_Close = new MyButton();
            ColText = new DataGridViewTextBoxColumn();
            ColWidth = new DataGridViewTextBoxColumn();
            ColVisible = new DataGridViewCheckBoxColumn();
            ColName = new DataGridViewTextBoxColumn();
            Order = new DataGridViewTextBoxColumn();
            Column = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)MainList).BeginInit();
            MyGrid.SuspendLayout();
            this.SuspendLayout();
            //
            // MainList
            //
            MainList.AllowUserToAddRows = false;
            MainList.AllowUserToOrderColumns = true;
            alternatingStyle.BackColor = SystemColors.Window;
            MainList.AlternatingRowsDefaultCellStyle = alternatingStyle;
            MainList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MainList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            MainList.BackgroundColor = Color.White;
            MainList.BorderStyle = BorderStyle.None;
            MainList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(237, 244, 249);
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            MainList.ColumnHeadersDefaultCellStyle = headerStyle;
            MainList.ColumnHeadersHeight = 27;
            MainList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            MainList.Columns.AddRange(new DataGridViewColumn[] {
                ColText,
                ColWidth,
                ColVisible,
                ColName,
                Order,
                Column});
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.ControlText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            MainList.DefaultCellStyle = defaultStyle;
            MainList.EditMode = DataGridViewEditMode.EditOnEnter;
            MainList.EnableHeadersVisualStyles = false;
            MainList.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            MainList.GridColor = Color.Silver;
            MainList.HighlightSelectedColumnHeaders = false;
            MainList.Location = new Point(3, 8);
            MainList.MultiSelect = false;
            MainList.Name = "MainList";
            MainList.Numno = false;
            MainList.PaintEnhancedSelection = false;
            MainList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = Color.White;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(255, 213, 141);
            rowHeaderStyle.SelectionForeColor = Color.Black;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            MainList.RowHeadersDefaultCellStyle = rowHeaderStyle;
            MainList.RowHeadersWidth = 40;
            rowsStyle.ForeColor = Color.Black;
            rowsStyle.SelectionBackColor = Color.FromArgb(255, 213, 141);
            rowsStyle.SelectionForeColor = Color.Black;
            MainList.RowsDefaultCellStyle = rowsStyle;
            MainList.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            MainList.RowTemplate.Height = 23;
            MainList.SelectColName = "";
            MainList.SelectedIndex = -1;
            MainList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MainList.ShowGridLine = true;
            MainList.ShowRect = false;
            MainList.Size = new Size(629, 307);
            MainList.StripeEvenColor = Color.Empty;
            MainList.StripeOddColor = SystemColors.Window;
            MainList.TabIndex = 333;
            MainList.TabStop = false;
            MainList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(MainList_RowPostPaint);
            //
            // MyGrid
            //
            MyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MyGrid.Controls.Add(MainList);
            MyGrid.Location = new Point(10, 2);
            MyGrid.Name = "MyGrid";
            MyGrid.Size = new Size(635, 318);
            MyGrid.TabIndex = 334;
            MyGrid.TabStop = false;
            //
            // Btn_Up
            //
            Btn_Up.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Up.BackColor = Color.Transparent;
            Btn_Up.Location = new Point(341, 329);
            Btn_Up.Name = "Btn_Up";
            Btn_Up.Size = new Size(58, 25);
            Btn_Up.TabIndex = 335;
            Btn_Up.TabStop = false;
            Btn_Up.Text = "上移";
            Btn_Up.UseVisualStyleBackColor = true;
            Btn_Up.Click += new EventHandler(Btn_Up_Click);
            //
            // Btn_Down
            //
            Btn_Down.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Down.BackColor = Color.Transparent;
            Btn_Down.Location = new Point(402, 329);
            Btn_Down.Name = "Btn_Down";
            Btn_Down.Size = new Size(58, 25);
            Btn_Down.TabIndex = 335;
            Btn_Down.TabStop = false;
            Btn_Down.Text = "下移";
            Btn_Down.UseVisualStyleBackColor = true;
            Btn_Down.Click += new EventHandler(Btn_Down_Click);
            //
            // Btn_Ok
            //
            Btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Ok.BackColor = Color.Transparent;
            Btn_Ok.Location = new Point(463, 329);
            Btn_Ok.Name = "Btn_Ok";
            Btn_Ok.Size = new Size(58, 25);
            Btn_Ok.TabIndex = 335;
            Btn_Ok.Text = "保存";
            Btn_Ok.UseVisualStyleBackColor = true;
            Btn_Ok.Click += new EventHandler(Btn_Ok_Click);
            //
            // Btn_Retstore
            //
            Btn_Retstore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Retstore.BackColor = Color.Transparent;
            Btn_Retstore.Location = new Point(524, 329);
            Btn_Retstore.Name = "Btn_Retstore";
            Btn_Retstore.Size = new Size(58, 25);
            Btn_Retstore.TabIndex = 335;
            Btn_Retstore.TabStop = false;
            Btn_Retstore.Text = "恢复默认";
            Btn_Retstore.UseVisualStyleBackColor = true;
            Btn_Retstore.Click += new EventHandler(Btn_Retstore_Click);
            //
            // Btn_Close
            //
            Btn_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Close.BackColor = Color.Transparent;
            Btn_Close.Location = new Point(585, 329);
            Btn_Close.Name = "Btn_Close";
            Btn_Close.Size = new Size(58, 25);
            Btn_Close.TabIndex = 335;
            Btn_Close.TabStop = false;
            Btn_Close.Text = "关闭";
            Btn_Close.UseVisualStyleBackColor = true;
            Btn_Close.Click += new EventHandler(Btn_Close_Click);
            //
            // ColText
            //
            ColText.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColText.DataPropertyName = "ColText";
            ColText.FillWeight = 50F;
            ColText.HeaderText = "列名";
            ColText.Name = "ColText";
            ColText.ReadOnly = true;
            ColText.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColText.Width = 168;
            //
            // ColWidth
            //
            ColWidth.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColWidth.DataPropertyName = "ColWidth";
            ColWidth.HeaderText = "宽度";
            ColWidth.Name = "ColWidth";
            ColWidth.Width = 68;
            //
            // ColVisible
            //
            ColVisible.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColVisible.DataPropertyName = "ColVisible";
            ColVisible.FalseValue = "0";
            ColVisible.FillWeight = 40F;
            // Mono's check box cells refuse Popup and throw.
            if (Type.GetType("Mono.Runtime") == null) ColVisible.FlatStyle = FlatStyle.Popup;
            ColVisible.HeaderText = "显示";
            ColVisible.Name = "ColVisible";
            ColVisible.Resizable = DataGridViewTriState.True;
            ColVisible.TrueValue = "1";
            ColVisible.Width = 50;
            //
            // ColName
            //
            ColName.DataPropertyName = "ColName";
            ColName.HeaderText = "ColName";
            ColName.Name = "ColName";
            ColName.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColName.Visible = false;
            //
            // Order
            //
            Order.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Order.DataPropertyName = "Order";
            orderStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            orderStyle.ForeColor = Color.Blue;
            orderStyle.NullValue = null;
            Order.DefaultCellStyle = orderStyle;
            Order.FillWeight = 30F;
            Order.HeaderText = "Order";
            Order.Name = "Order";
            Order.SortMode = DataGridViewColumnSortMode.NotSortable;
            Order.Visible = false;
            Order.Width = 37;
            //
            // Column
            //
            Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column.HeaderText = "";
            Column.Name = "Column";
            Column.ReadOnly = true;
            //
            // FrmSetCol
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(655, 365);
            this.Controls.Add(Btn_Close);
            this.Controls.Add(Btn_Retstore);
            this.Controls.Add(Btn_Ok);
            this.Controls.Add(Btn_Down);
            this.Controls.Add(Btn_Up);
            this.Controls.Add(MyGrid);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Name = "FrmSetCol";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置显示列";
            this.Load += new EventHandler(FrmSetCol_Load);
            ((ISupportInitialize)MainList).EndInit();
            MyGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
