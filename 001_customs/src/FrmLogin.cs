/*
 * Checks the user number, builds the service address from the saved settings and asks the server
 * to log in; the returned count chooses between a refusal, the unregistered message and success.
 * On success it loads the organisation info and the workgroup's rights, records the host name and
 * IPv4 address in Var, and hands the application context to FrmFrame before closing itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// The login window, the program's first main form (Program.context): user number and
    /// password; buttons open the server settings (FrmSetUrl) and the service IP (FrmRegIp).
    /// </summary>
    public class FrmLogin : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_UserNo;
        private MyControls.MyTextBox Txt_Pwd;
        private MyControls.MyButton Btn_Login;
        private MyControls.MyButton Btn_Cancel;
        private MyControls.MyButton Btn_SetUrl;
        private MyControls.MyButton Btn_RegIp;

        public FrmLogin()
        {
            InitializeComponent();
        }

        private void Btn_Login_Click(object sender, EventArgs e)
        {
            if (Txt_UserNo.Text.Trim() == "")
            {
                BaseOp.Msg("请输入用户编号!");
                this.ActiveControl = Txt_UserNo;
                return;
            }
            // Var.url must hold the address before Login is called.
            ReadServer();
            CallService cs = new CallService();
            int count;
            try
            {
                count = cs.Login(Txt_UserNo.Text.Trim(), Txt_Pwd.Text);
            }
            catch (WebException)
            {
                BaseOp.Msg("无法链接到服务器，请检查服务器设置!");
                return;
            }
            if (count == 0)
            {
                BaseOp.Msg("用户编号或密码错误!");
                this.ActiveControl = Txt_Pwd;
                return;
            }
            // The licence check: the server is not registered.
            if (count == 99)
            {
                BaseOp.Msg("系统未注册，请与服务商联系!");
                return;
            }
            cs.GetOrgInfo();
            // LoadRights filters by Var.Workgroupid, which must already hold the user's workgroup
            // when it runs.
            LoadRights(cs);
            Var.Computername = Dns.GetHostName();
            // Takes the first IPv4 address of this host; if there is none, ComputerIp becomes an
            // empty string.
            IPAddress ip = Dns.GetHostAddresses(Var.Computername).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            Var.ComputerIp = ip == null ? "" : ip.ToString();
            // The main window takes the context over the way FrmFrame's logout hands it back.
            FrmFrame f = new FrmFrame();
            // The context's main form is switched before this window closes, so closing the login
            // does not end the program.
            Program.context.MainForm = f;
            this.Hide();
            f.Show();
            this.Close();
        }

        /// <summary>
        /// The rights of the user's workgroup into Var.Roletable: one row per button Name it grants
        /// (column menuname), as SetItemRole reads them.
        /// </summary>
        private static void LoadRights(CallService cs)
        {
            DataTable rights = cs.GetDt("select workgroupid, menuname from uf_tab_workgroup_right");
            // Clone copies the columns only, so Roletable starts empty; a workgroup with no rights
            // leaves it empty but with its columns.
            Var.Roletable = rights.Clone();
            foreach (DataRow row in rights.Rows)
            {
                // All rights rows are fetched and filtered here; a NULL workgroupid would make
                // Convert.ToInt64 throw.
                if (Convert.ToInt64(row["workgroupid"]) == Var.Workgroupid)
                {
                    Var.Roletable.ImportRow(row);
                }
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>The web service's path on the server, as in 002's Settings default.</summary>
        private const string ServicePath = "/CustomsDbService/customservice.asmx";

        /// <summary>
        /// Var.url from the server's address as FrmSetUrl saves it ([Config] Url and Port), read
        /// each time the login window calls the server, so that a new address counts at once.
        /// </summary>
        private static void ReadServer()
        {
            string url = BaseOp.ReadIniData("Config", "Url", "");
            string port = BaseOp.ReadIniData("Config", "Port", "");
            url = url.Length > 0 ? BaseOp.Decryptdes(url, "CHANGEME") : url;
            port = port.Length > 0 ? ":" + BaseOp.Decryptdes(port, "CHANGEME") : port;
            Var.url = (url.Contains("http://") ? url : "http://" + url) + port + ServicePath;
        }

        private void Btn_SetUrl_Click(object sender, EventArgs e)
        {
            using (FrmSetUrl frm = new FrmSetUrl())
            {
                frm.ShowDialog();
            }
        }

        private void Btn_RegIp_Click(object sender, EventArgs e)
        {
            // Sets Var.url from the saved settings before FrmRegIp opens.
            ReadServer();
            using (FrmRegIp frm = new FrmRegIp())
            {
                frm.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Txt_UserNo = new MyControls.MyTextBox { Name = "Txt_UserNo", Location = new Point(115, 28), Size = new Size(170, 21), TabIndex = 0 };
            this.Txt_Pwd = new MyControls.MyTextBox { Name = "Txt_Pwd", Location = new Point(115, 64), Size = new Size(170, 21), TabIndex = 1, PasswordChar = '*' };
            this.Btn_Login = new MyControls.MyButton { Name = "Btn_Login", Location = new Point(115, 104), Size = new Size(80, 26), TabIndex = 2, Text = "登录" };
            this.Btn_Cancel = new MyControls.MyButton { Name = "Btn_Cancel", Location = new Point(205, 104), Size = new Size(80, 26), TabIndex = 3, Text = "取消" };
            this.Btn_SetUrl = new MyControls.MyButton { Name = "Btn_SetUrl", Location = new Point(40, 150), Size = new Size(110, 26), TabIndex = 4, Text = "设置服务器" };
            this.Btn_RegIp = new MyControls.MyButton { Name = "Btn_RegIp", Location = new Point(175, 150), Size = new Size(110, 26), TabIndex = 5, Text = "服务IP设置" };
            this.Btn_Login.Click += new EventHandler(this.Btn_Login_Click);
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            this.Btn_SetUrl.Click += new EventHandler(this.Btn_SetUrl_Click);
            this.Btn_RegIp.Click += new EventHandler(this.Btn_RegIp_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(40, 30), Size = new Size(70, 20), Text = "用户编号" }, this.Txt_UserNo,
                new Label { Location = new Point(40, 66), Size = new Size(70, 20), Text = "密    码" }, this.Txt_Pwd,
                this.Btn_Login, this.Btn_Cancel, this.Btn_SetUrl, this.Btn_RegIp });
            this.AcceptButton = this.Btn_Login;
            this.ClientSize = new Size(330, 220);
            this.Controls.Add(this.MyPanel);
            this.Name = "FrmLogin";
            this.ShowInTaskbar = true;
            this.Text = "用户登录";
        }
    }
}
