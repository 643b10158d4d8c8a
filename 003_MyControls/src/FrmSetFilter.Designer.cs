namespace MyControls
{
    partial class FrmSetFilter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ColorPanel = new MyColorPanel();
            this.MainList = new MyDataGridView();
            this.Relate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LeftKh = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColText = new DataGridViewDataWindowColumn();
            this.OperateText = new DataGridViewDataWindowColumn();
            this.Value = new DataGridViewDataWindowColumn();
            this.RightKh = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_Close = new MyButton();
            this.Btn_Ok = new MyButton();
            this.Btn_ClearRow = new MyButton();
            this.Btn_Add = new MyButton();
            this.Btn_Del = new MyButton();
            this.ColorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainList)).BeginInit();
            this.SuspendLayout();
            // 
            // ColorPanel
            // 
            this.ColorPanel.Controls.Add(this.MainList);
            this.ColorPanel.Location = new System.Drawing.Point(12, 12);
            this.ColorPanel.Name = "ColorPanel";
            this.ColorPanel.Padding = new System.Windows.Forms.Padding(1);
            this.ColorPanel.Pathcolor = System.Drawing.Color.Transparent;
            this.ColorPanel.Pencolor = System.Drawing.Color.Silver;
            this.ColorPanel.Radius = 2;
            this.ColorPanel.Size = new System.Drawing.Size(525, 235);
            this.ColorPanel.TabIndex = 341;
            // 
            // MainList
            // 
            this.MainList.AllowUserToAddRows = false;
            this.MainList.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            this.MainList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.MainList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.MainList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.MainList.BackgroundColor = System.Drawing.Color.White;
            this.MainList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MainList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(237, 244, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MainList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.MainList.ColumnHeadersHeight = 27;
            this.MainList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.MainList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Relate,
            this.LeftKh,
            this.ColText,
            this.OperateText,
            this.Value,
            this.RightKh,
            this.ColName,
            this.OperateName,
            this.ColType});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.MainList.DefaultCellStyle = dataGridViewCellStyle3;
            this.MainList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.MainList.EnableHeadersVisualStyles = false;
            this.MainList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainList.GridColor = System.Drawing.Color.Silver;
            this.MainList.HighlightSelectedColumnHeaders = false;
            this.MainList.Location = new System.Drawing.Point(1, 1);
            this.MainList.MultiSelect = false;
            this.MainList.Name = "MainList";
            this.MainList.Numno = false;
            this.MainList.PaintEnhancedSelection = false;
            this.MainList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 213, 141);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MainList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.MainList.RowHeadersWidth = 40;
            this.MainList.RowHeight = 23;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(255, 213, 141);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.MainList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.MainList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainList.RowTemplate.Height = 23;
            this.MainList.SelectColName = "";
            this.MainList.SelectedIndex = -1;
            this.MainList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MainList.ShowGridLine = true;
            this.MainList.ShowRect = false;
            this.MainList.Size = new System.Drawing.Size(523, 233);
            this.MainList.StripeEvenColor = System.Drawing.Color.Empty;
            this.MainList.StripeOddColor = System.Drawing.SystemColors.Window;
            this.MainList.TabIndex = 336;
            this.MainList.TabStop = false;
            this.MainList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.MainList_CellEnter);
            this.MainList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.MainList_EditingControlShowing);
            this.MainList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.MainList_RowPostPaint);
            // 
            // Relate
            // 
            this.Relate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Relate.DataPropertyName = "Relate";
            this.Relate.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Relate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Relate.HeaderText = "关系";
            this.Relate.Items.AddRange(new object[] {
            " AND ",
            " OR "});
            this.Relate.Name = "Relate";
            this.Relate.Width = 58;
            // 
            // LeftKh
            // 
            this.LeftKh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.LeftKh.DataPropertyName = "LeftKh";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LeftKh.DefaultCellStyle = dataGridViewCellStyle6;
            this.LeftKh.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.LeftKh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LeftKh.HeaderText = "左括号";
            this.LeftKh.Items.AddRange(new object[] {
            "(",
            " "});
            this.LeftKh.Name = "LeftKh";
            this.LeftKh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LeftKh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.LeftKh.Width = 48;
            // 
            // ColText
            // 
            this.ColText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColText.DataPropertyName = "ColText";
            this.ColText.DisplayField = "";
            this.ColText.Dt = null;
            this.ColText.HeaderText = "字段";
            this.ColText.IsExists = true;
            this.ColText.Name = "ColText";
            this.ColText.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColText.SetColName = "";
            this.ColText.SetFilterCol = "";
            this.ColText.Width = 120;
            // 
            // OperateText
            // 
            this.OperateText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OperateText.DataPropertyName = "OperateText";
            this.OperateText.DisplayField = "";
            this.OperateText.Dt = null;
            this.OperateText.FillWeight = 40F;
            this.OperateText.HeaderText = "运算符";
            this.OperateText.IsExists = true;
            this.OperateText.Name = "OperateText";
            this.OperateText.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OperateText.SetColName = "";
            this.OperateText.SetFilterCol = "";
            this.OperateText.Width = 78;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value.DataPropertyName = "Value";
            this.Value.DisplayField = "";
            this.Value.Dt = null;
            this.Value.FillWeight = 50F;
            this.Value.HeaderText = "值";
            this.Value.IsExists = true;
            this.Value.Name = "Value";
            this.Value.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Value.SetColName = "";
            this.Value.SetFilterCol = "";
            // 
            // RightKh
            // 
            this.RightKh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RightKh.DataPropertyName = "RightKh";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RightKh.DefaultCellStyle = dataGridViewCellStyle7;
            this.RightKh.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.RightKh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RightKh.HeaderText = "右括号";
            this.RightKh.Items.AddRange(new object[] {
            ") ",
            " "});
            this.RightKh.Name = "RightKh";
            this.RightKh.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RightKh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RightKh.Width = 48;
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "ColName";
            this.ColName.HeaderText = "ColName";
            this.ColName.Name = "ColName";
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColName.Visible = false;
            // 
            // OperateName
            // 
            this.OperateName.DataPropertyName = "OperateName";
            this.OperateName.HeaderText = "OperateName";
            this.OperateName.Name = "OperateName";
            this.OperateName.Visible = false;
            // 
            // ColType
            // 
            this.ColType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColType.DataPropertyName = "ColType";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle8.NullValue = null;
            this.ColType.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColType.FillWeight = 30F;
            this.ColType.HeaderText = "ColType";
            this.ColType.Name = "ColType";
            this.ColType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColType.Visible = false;
            this.ColType.Width = 37;
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Close.ForeColor = System.Drawing.Color.Black;
            this.Btn_Close.Location = new System.Drawing.Point(480, 254);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(58, 25);
            this.Btn_Close.TabIndex = 339;
            this.Btn_Close.TabStop = false;
            this.Btn_Close.Text = "关闭";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Ok.ForeColor = System.Drawing.Color.Black;
            this.Btn_Ok.Location = new System.Drawing.Point(418, 254);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(58, 25);
            this.Btn_Ok.TabIndex = 340;
            this.Btn_Ok.Text = "确定";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // Btn_ClearRow
            // 
            this.Btn_ClearRow.BackColor = System.Drawing.Color.Transparent;
            this.Btn_ClearRow.ForeColor = System.Drawing.Color.Black;
            this.Btn_ClearRow.Location = new System.Drawing.Point(13, 254);
            this.Btn_ClearRow.Name = "Btn_ClearRow";
            this.Btn_ClearRow.Size = new System.Drawing.Size(58, 25);
            this.Btn_ClearRow.TabIndex = 337;
            this.Btn_ClearRow.TabStop = false;
            this.Btn_ClearRow.Text = "清空";
            this.Btn_ClearRow.UseVisualStyleBackColor = true;
            this.Btn_ClearRow.Click += new System.EventHandler(this.Btn_ClearRow_Click);
            // 
            // Btn_Add
            // 
            this.Btn_Add.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Add.ForeColor = System.Drawing.Color.Black;
            this.Btn_Add.Location = new System.Drawing.Point(254, 254);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(78, 25);
            this.Btn_Add.TabIndex = 337;
            this.Btn_Add.TabStop = false;
            this.Btn_Add.Text = "添加条件";
            this.Btn_Add.UseVisualStyleBackColor = true;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // Btn_Del
            // 
            this.Btn_Del.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Del.ForeColor = System.Drawing.Color.Black;
            this.Btn_Del.Location = new System.Drawing.Point(336, 254);
            this.Btn_Del.Name = "Btn_Del";
            this.Btn_Del.Size = new System.Drawing.Size(78, 25);
            this.Btn_Del.TabIndex = 338;
            this.Btn_Del.TabStop = false;
            this.Btn_Del.Text = "删除条件";
            this.Btn_Del.UseVisualStyleBackColor = true;
            this.Btn_Del.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // FrmSetFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(549, 287);
            this.Controls.Add(this.ColorPanel);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(this.Btn_ClearRow);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.Btn_Del);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置过滤条件";
            this.Load += new System.EventHandler(this.FrmSetFilter_Load);
            this.ColorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainList)).EndInit();
            this.ResumeLayout(false);
        }

        public MyDataGridView MainList;
        private MyButton Btn_Close;
        private MyButton Btn_Ok;
        private MyButton Btn_Add;
        private MyButton Btn_Del;
        private MyColorPanel ColorPanel;
        private MyButton Btn_ClearRow;
        private System.Windows.Forms.DataGridViewComboBoxColumn Relate;
        private System.Windows.Forms.DataGridViewComboBoxColumn LeftKh;
        private DataGridViewDataWindowColumn ColText;
        private DataGridViewDataWindowColumn OperateText;
        private DataGridViewDataWindowColumn Value;
        private System.Windows.Forms.DataGridViewComboBoxColumn RightKh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColType;
    }
}
