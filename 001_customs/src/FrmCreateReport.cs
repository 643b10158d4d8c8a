using System;
using System.Drawing;
using System.Windows.Forms;

namespace customs
{
    /// <summary>
    /// Making a report (UserSystem's 制作报表): a name, a query over a document id, a document id
    /// to try it on, and a grid for the rows it gives.
    /// </summary>
    public class FrmCreateReport : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_Name;
        private MyControls.MyTextBox Txt_Sql;
        private MyControls.MyTextBox Txt_Id;
        private MyControls.MyButton Btn_Try;
        private MyControls.MyButton Btn_Save;
        private MyControls.MyButton Btn_Close;
        private DataGridView Dgv_Result;

        public FrmCreateReport()
        {
            InitializeComponent();
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Txt_Name = new MyControls.MyTextBox { Name = "Txt_Name", Location = new Point(80, 15), Size = new Size(250, 21), TabIndex = 0 };
            this.Txt_Sql = new MyControls.MyTextBox { Name = "Txt_Sql", Location = new Point(80, 45), Size = new Size(560, 110), TabIndex = 1, Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.Txt_Id = new MyControls.MyTextBox { Name = "Txt_Id", Location = new Point(80, 165), Size = new Size(120, 21), TabIndex = 2 };
            this.Btn_Try = new MyControls.MyButton { Name = "Btn_Try", Location = new Point(210, 163), Size = new Size(80, 26), TabIndex = 3, Text = "试运行" };
            this.Btn_Save = new MyControls.MyButton { Name = "Btn_Save", Location = new Point(470, 163), Size = new Size(80, 26), TabIndex = 4, Text = "保存" };
            this.Btn_Close = new MyControls.MyButton { Name = "Btn_Close", Location = new Point(560, 163), Size = new Size(80, 26), TabIndex = 5, Text = "关闭" };
            this.Dgv_Result = new DataGridView { Name = "Dgv_Result", Location = new Point(20, 200), Size = new Size(620, 220), TabIndex = 6, ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, BackgroundColor = Color.White };
            this.Btn_Close.Click += new EventHandler(this.Btn_Close_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(20, 17), Size = new Size(55, 20), Text = "名称" }, this.Txt_Name,
                new Label { Location = new Point(20, 47), Size = new Size(55, 20), Text = "查询" }, this.Txt_Sql,
                new Label { Location = new Point(20, 167), Size = new Size(55, 20), Text = "单据ID" }, this.Txt_Id,
                this.Btn_Try, this.Btn_Save, this.Btn_Close, this.Dgv_Result });
            this.ClientSize = new Size(662, 460);
            this.Controls.Add(this.MyPanel);
            this.Name = "FrmCreateReport";
            this.Text = "制作报表";
        }
    }
}
