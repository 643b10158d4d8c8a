using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Customs
{
    /// <summary>
    /// The clearance data not yet retrieved (UserCs' 通关资料), opened in a tab of the main
    /// window: a grid of declarations. Takes the customs module's system settings
    /// (customs.Global_Var.CsSetSystem).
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

        private void InitializeComponent()
        {
            this.Dgv_List = new DataGridView { Name = "Dgv_List", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, BackgroundColor = Color.White };
            this.BackColor = Color.FromArgb(237, 244, 249);
            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.Dgv_List);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmNotRetrieve";
            this.Text = "通关资料";
        }
    }
}
