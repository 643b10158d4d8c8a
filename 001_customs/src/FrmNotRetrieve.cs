using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using customs_bll;

namespace Customs
{
    /// <summary>
    /// The clearance data not yet retrieved (UserCs' 通关资料), opened in a tab of the main
    /// window: a grid of the declarations (pt_Customs_h, those not voided: valid_ind other than
    /// '80360', the void mark the declaration queries beside CustomsLogic.Isretrieve use) for which
    /// CustomsLogic.Isretrieve counts no valid OUT_CUSTOMS_RETRIEVE row, read when the form loads.
    /// Takes the customs module's system settings (customs.Global_Var.CsSetSystem), which it keeps
    /// and nothing here reads.
    /// </summary>
    public class FrmNotRetrieve : Form
    {
        private DataTable setSystem;
        private DataGridView Dgv_List;

        public FrmNotRetrieve(DataTable arg_setsystem)
        {
            setSystem = arg_setsystem;
            InitializeComponent();
        }

        private void FrmNotRetrieve_Load(object sender, EventArgs e)
        {
            CustomsLogic logic = new CustomsLogic();
            DataTable all = new CallService().GetDt("select * from pt_Customs_h order by Pt_Customsid");
            DataTable list = all.Clone();
            foreach (DataRow row in all.Rows)
            {
                if (row["valid_ind"].ToString() != "80360" && logic.Isretrieve(Convert.ToInt64(row["Pt_Customsid"])) == 0)
                {
                    list.ImportRow(row);
                }
            }
            this.Dgv_List.DataSource = list;
        }

        private void InitializeComponent()
        {
            this.Dgv_List = new DataGridView { Name = "Dgv_List", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, BackgroundColor = Color.White };
            this.BackColor = Color.FromArgb(237, 244, 249);
            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.Dgv_List);
            this.Load += new EventHandler(this.FrmNotRetrieve_Load);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmNotRetrieve";
            this.Text = "通关资料";
        }
    }
}
