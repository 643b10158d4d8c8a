/*
 * Shows every uf_tab_user row in a read-only, single-selection grid and changes only the selected
 * row's userstatus. Each button click edits the bound DataRow, sends the table through
 * CallService.SaveRow keyed on userid, and then accepts the changes locally.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using customs;
using customs_bll;

namespace Customs.Public
{
    /// <summary>
    /// Sealing accounts (UserSystem's 帐号封存, "Seal accounts"): the users (uf_tab_user) in a grid;
    /// 封存 sets the chosen account's userstatus to "0" (sealed), 启用 back to "1" (open, as the
    /// seeded user has it), each saved at once through CallService.SaveRow. The server refuses a
    /// sealed account's login.
    /// </summary>
    public class FrmSeal : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private DataGridView Dgv_User;
        private MyControls.MyButton Btn_Seal;
        private MyControls.MyButton Btn_Open;
        private MyControls.MyButton Btn_Close;

        /// <summary>
        /// Bound to Dgv_User, so edits made through the grid's rows land in this table, and this
        /// same table is what SaveRow receives.
        /// </summary>
        private DataTable users;

        public FrmSeal()
        {
            InitializeComponent();
        }

        private void FrmSeal_Load(object sender, EventArgs e)
        {
            // userid is fetched even though its column is hidden, because SaveRow uses it as the
            // key column.
            users = new CallService().GetDt("select userid, userno, username, userstatus from uf_tab_user");
            Dgv_User.DataSource = users;
            Dgv_User.Columns["userid"].Visible = false;
            Dgv_User.Columns["userno"].HeaderText = "帐号";
            Dgv_User.Columns["username"].HeaderText = "姓名";
            Dgv_User.Columns["userstatus"].HeaderText = "状态";
        }

        /// <summary>Saves the chosen account's status.</summary>
        private void SetStatus(string arg_status)
        {
            // An empty table leaves no current row, so the click does nothing and nothing is sent.
            if (Dgv_User.CurrentRow == null)
            {
                return;
            }
            ((DataRowView)Dgv_User.CurrentRow.DataBoundItem).Row["userstatus"] = arg_status;
            new CallService().SaveRow(users, "uf_tab_user", "userid");
            // Runs only after SaveRow returns; if SaveRow throws, the edited row stays Modified in
            // users.
            users.AcceptChanges();
        }

        private void Btn_Seal_Click(object sender, EventArgs e)
        {
            SetStatus("0");
        }

        private void Btn_Open_Click(object sender, EventArgs e)
        {
            SetStatus("1");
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
            this.Btn_Seal.Click += new EventHandler(this.Btn_Seal_Click);
            this.Btn_Open.Click += new EventHandler(this.Btn_Open_Click);
            this.Btn_Close.Click += new EventHandler(this.Btn_Close_Click);
            this.MyPanel.Controls.AddRange(new Control[] { this.Dgv_User, this.Btn_Seal, this.Btn_Open, this.Btn_Close });
            this.ClientSize = new Size(502, 390);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmSeal";
            this.Text = "帐号封存";
            this.Load += new EventHandler(this.FrmSeal_Load);
        }
    }
}
