using System;
using System.Drawing;
using System.Windows.Forms;
using customs;

namespace Customs.Public
{
    /// <summary>
    /// Sealing accounts (UserSystem's 帐号封存): the users in a grid, with buttons to seal the
    /// chosen account or to reopen it.
    /// </summary>
    public class FrmSeal : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private DataGridView Dgv_User;
        private MyControls.MyButton Btn_Seal;
        private MyControls.MyButton Btn_Open;
        private MyControls.MyButton Btn_Close;

        public FrmSeal()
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
            this.Dgv_User = new DataGridView { Name = "Dgv_User", Location = new Point(15, 15), Size = new Size(470, 300), TabIndex = 0, ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White };
            this.Btn_Seal = new MyControls.MyButton { Name = "Btn_Seal", Location = new Point(225, 325), Size = new Size(80, 26), TabIndex = 1, Text = "封存" };
            this.Btn_Open = new MyControls.MyButton { Name = "Btn_Open", Location = new Point(315, 325), Size = new Size(80, 26), TabIndex = 2, Text = "启用" };
            this.Btn_Close = new MyControls.MyButton { Name = "Btn_Close", Location = new Point(405, 325), Size = new Size(80, 26), TabIndex = 3, Text = "关闭" };
            this.Btn_Close.Click += new EventHandler(this.Btn_Close_Click);
            this.MyPanel.Controls.AddRange(new Control[] { this.Dgv_User, this.Btn_Seal, this.Btn_Open, this.Btn_Close });
            this.ClientSize = new Size(502, 390);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmSeal";
            this.Text = "帐号封存";
        }
    }
}
