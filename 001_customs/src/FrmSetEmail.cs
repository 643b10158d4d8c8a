/*
 * Load fills the boxes from [Mail], decrypting the stored password, and Save writes them back
 * under the same keys. The user sees the plain password while the file holds only its encrypted
 * form. Nothing is sent or tested here; the values take effect the next time FrmSendMail.Send
 * reads them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Customs.Public;

namespace customs
{
    /// <summary>
    /// The mail account (设置邮箱): SMTP server, port, user, password and sender, kept in
    /// OrderP.ini [Mail] (Smtp, Port, User, Pwd, From), where FrmSendMail and FrmFeedback read
    /// them. The password is kept the way FrmSetUrl keeps the address (Encryptdes with its key).
    /// Opening shows the kept values; saving writes them and closes; an empty server is refused.
    /// </summary>
    public class FrmSetEmail : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_Smtp;
        private MyControls.MyTextBox Txt_Port;
        private MyControls.MyTextBox Txt_User;
        private MyControls.MyTextBox Txt_Pwd;
        private MyControls.MyTextBox Txt_From;
        private MyControls.MyButton Btn_Save;
        private MyControls.MyButton Btn_Cancel;

        public FrmSetEmail()
        {
            InitializeComponent();
        }

        private void FrmSetEmail_Load(object sender, EventArgs e)
        {
            Txt_Smtp.Text = BaseOp.ReadIniData("Mail", "Smtp", "");
            // Port shows 25 when none is stored, the same default that Send reads.
            Txt_Port.Text = BaseOp.ReadIniData("Mail", "Port", "25");
            Txt_User.Text = BaseOp.ReadIniData("Mail", "User", "");
            string pwd = BaseOp.ReadIniData("Mail", "Pwd", "");
            // An empty stored password is shown empty instead of being decrypted.
            Txt_Pwd.Text = pwd.Length > 0 ? BaseOp.Decryptdes(pwd, "CHANGEME") : "";
            Txt_From.Text = BaseOp.ReadIniData("Mail", "From", "");
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Only the server is required; port, user, password and sender may be saved empty.
            if (Txt_Smtp.Text.Trim().Length == 0)
            {
                BaseOp.Msg("请输入SMTP服务器");
                return;
            }
            BaseOp.WriteIniData("Mail", "Smtp", Txt_Smtp.Text.Trim());
            BaseOp.WriteIniData("Mail", "Port", Txt_Port.Text.Trim());
            BaseOp.WriteIniData("Mail", "User", Txt_User.Text.Trim());
            // The password is not trimmed, so leading or trailing spaces are kept; an empty one is
            // written as empty.
            BaseOp.WriteIniData("Mail", "Pwd", Txt_Pwd.Text.Length > 0 ? BaseOp.Encryptdes(Txt_Pwd.Text, "CHANGEME") : "");
            BaseOp.WriteIniData("Mail", "From", Txt_From.Text.Trim());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Txt_Smtp = new MyControls.MyTextBox { Name = "Txt_Smtp", Location = new Point(110, 20), Size = new Size(200, 21), TabIndex = 0 };
            this.Txt_Port = new MyControls.MyTextBox { Name = "Txt_Port", Location = new Point(110, 52), Size = new Size(80, 21), TabIndex = 1, Number = true };
            this.Txt_User = new MyControls.MyTextBox { Name = "Txt_User", Location = new Point(110, 84), Size = new Size(200, 21), TabIndex = 2 };
            this.Txt_Pwd = new MyControls.MyTextBox { Name = "Txt_Pwd", Location = new Point(110, 116), Size = new Size(200, 21), TabIndex = 3, PasswordChar = '*' };
            this.Txt_From = new MyControls.MyTextBox { Name = "Txt_From", Location = new Point(110, 148), Size = new Size(200, 21), TabIndex = 4 };
            this.Btn_Save = new MyControls.MyButton { Name = "Btn_Save", Location = new Point(140, 188), Size = new Size(80, 26), TabIndex = 5, Text = "保存" };
            this.Btn_Cancel = new MyControls.MyButton { Name = "Btn_Cancel", Location = new Point(230, 188), Size = new Size(80, 26), TabIndex = 6, Text = "取消" };
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(20, 22), Size = new Size(85, 20), Text = "SMTP服务器" }, this.Txt_Smtp,
                new Label { Location = new Point(20, 54), Size = new Size(85, 20), Text = "端口" }, this.Txt_Port,
                new Label { Location = new Point(20, 86), Size = new Size(85, 20), Text = "用户名" }, this.Txt_User,
                new Label { Location = new Point(20, 118), Size = new Size(85, 20), Text = "密码" }, this.Txt_Pwd,
                new Label { Location = new Point(20, 150), Size = new Size(85, 20), Text = "发件人" }, this.Txt_From,
                this.Btn_Save, this.Btn_Cancel });
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new Size(340, 255);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmSetEmail";
            this.Text = "设置邮箱";
            this.Load += new EventHandler(this.FrmSetEmail_Load);
        }
    }
}
