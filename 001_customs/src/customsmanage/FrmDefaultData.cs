using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using customs_bll;

namespace customs.customsmanage
{
    /// <summary>
    /// Default data (UserCustoms' 基础数据下载): the default values a new declaration takes, the
    /// row of DD_R_DEFAULT that GetDefaultData reads for type "D" (报关单) and copies into a new
    /// declaration's header (GetMainData) and its goods lines (GetDetailData). The table's rows are
    /// shown in the grid as they are stored (its key id read-only), edited there and saved with
    /// CallService.SaveRow on the key id; saving with nothing changed says so and sends nothing.
    /// </summary>
    public class FrmDefaultData : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private DataGridView Dgv_Default;
        private MyControls.MyButton Btn_Save;
        private MyControls.MyButton Btn_Close;
        private DataTable Defaults;
        private readonly string Table;

        public FrmDefaultData() : this("DD_R_DEFAULT", "FrmDefaultData", "基础数据下载")
        {
        }

        /// <summary>
        /// The same dialog over another xx_R_DEFAULT table (FrmDefaultCheckData, FrmRoadDefault).
        /// </summary>
        protected FrmDefaultData(string table, string name, string text)
        {
            this.Table = table;
            InitializeComponent();
            this.Name = name;
            this.Text = text;
        }

        private void FrmDefaultData_Load(object sender, EventArgs e)
        {
            this.Defaults = new CallService().GetDt("select * from " + this.Table);
            this.Dgv_Default.DataSource = this.Defaults;
            this.Dgv_Default.Columns["id"].ReadOnly = true;
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            this.Dgv_Default.EndEdit();
            this.BindingContext[this.Defaults].EndCurrentEdit();
            if (this.Defaults.GetChanges() == null)
            {
                BaseOp.Msg("没有修改的数据");
                return;
            }
            if (new CallService().SaveRow(this.Defaults, this.Table, "id") > 0)
            {
                this.Defaults.AcceptChanges();
                BaseOp.Msg("保存成功");
            }
            else
            {
                BaseOp.Msg("保存失败");
            }
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            // The panel takes its docked size before the anchored grid and buttons join it, or their
            // anchors keep the distances to the panel's default size and push them out of sight.
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Size = new Size(600, 393), Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Dgv_Default = new DataGridView { Name = "Dgv_Default", Location = new Point(15, 15), Size = new Size(570, 330), TabIndex = 0,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AllowUserToAddRows = false, BackgroundColor = Color.White };
            this.Btn_Save = new MyControls.MyButton { Name = "Btn_Save", Location = new Point(415, 355), Size = new Size(80, 26), TabIndex = 1, Text = "保存", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.Btn_Close = new MyControls.MyButton { Name = "Btn_Close", Location = new Point(505, 355), Size = new Size(80, 26), TabIndex = 2, Text = "关闭", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
            this.Btn_Close.Click += new EventHandler(this.Btn_Close_Click);
            this.Load += new EventHandler(this.FrmDefaultData_Load);
            this.MyPanel.Controls.AddRange(new Control[] { this.Dgv_Default, this.Btn_Save, this.Btn_Close });
            this.ClientSize = new Size(602, 420);
            this.Controls.Add(this.MyPanel);
        }
    }
}
