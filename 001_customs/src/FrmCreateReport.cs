using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Customs.Public;
using customs_bll;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// Making a report (UserSystem's 制作报表, "Create report"): a name, a query over a document id,
    /// a document id to try it on, and a grid for the rows it gives. A report is a query in which
    /// F__ID stands for the document's id, as CallService.CustomReport runs it. 试运行 runs the
    /// query on the id typed and shows the first result set; 保存 keeps the query as the text file
    /// &lt;name&gt;.sql in the report folder Var.RptPath (made by InitPath.InitPaths), overwriting one of
    /// that name. Empty fields and an id that is not a number are refused with a message; a query
    /// the server refuses shows the server's error.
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

        private void Btn_Try_Click(object sender, EventArgs e)
        {
            long id;
            if (this.Txt_Sql.Text.Trim() == "")
            {
                BaseOp.Msg("请输入查询语句");
                this.ActiveControl = this.Txt_Sql;
                return;
            }
            if (!long.TryParse(this.Txt_Id.Text.Trim(), out id))
            {
                BaseOp.Msg("请输入单据ID(数字)");
                this.ActiveControl = this.Txt_Id;
                return;
            }
            DataSet ds;
            try
            {
                ds = new CallService().CustomReport(id, this.Txt_Sql.Text);
            }
            catch (Exception ex)
            {
                BaseOp.Msg(ex.Message);
                return;
            }
            this.Dgv_Result.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            if (this.Txt_Name.Text.Trim() == "")
            {
                BaseOp.Msg("请输入报表名称");
                this.ActiveControl = this.Txt_Name;
                return;
            }
            if (this.Txt_Sql.Text.Trim() == "")
            {
                BaseOp.Msg("请输入查询语句");
                this.ActiveControl = this.Txt_Sql;
                return;
            }
            InitPath.InitPaths();
            File.WriteAllText(Path.Combine(Var.RptPath, this.Txt_Name.Text.Trim() + ".sql"), this.Txt_Sql.Text);
            BaseOp.Msg("保存成功");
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
            this.Btn_Try.Click += new EventHandler(this.Btn_Try_Click);
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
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
