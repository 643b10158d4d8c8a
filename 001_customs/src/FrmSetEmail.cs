using System;
using System.Drawing;
using System.Windows.Forms;

namespace customs
{
    /// <summary>
    /// The mail account (设置邮箱): SMTP server, port, user, password and sender.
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
        }
    }
}
