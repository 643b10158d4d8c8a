/*
 * Checks the two new entries locally, then asks the server to change the password, and the server
 * checks the old one. Only when the server reports a changed row is Var.userpwd replaced and the
 * form closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// Changing the user's password (the caption bar's Btn_ModifyPwd): the old password, the new
    /// one and the new one again.
    /// </summary>
    public class FrmModifyPassWord : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_OldPwd;
        private MyControls.MyTextBox Txt_NewPwd;
        private MyControls.MyTextBox Txt_RePwd;
        private MyControls.MyButton Btn_Ok;
        private MyControls.MyButton Btn_Cancel;

        public FrmModifyPassWord()
        {
            InitializeComponent();
        }

        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            // The checks run in order: empty new password, mismatch, then the server. Each failure
            // keeps the form open and puts the focus on the field to correct.
            if (Txt_NewPwd.Text == "")
            {
                BaseOp.Msg("新密码不能为空!");
                this.ActiveControl = Txt_NewPwd;
                return;
            }
            if (Txt_NewPwd.Text != Txt_RePwd.Text)
            {
                BaseOp.Msg("两次输入的新密码不一致!");
                this.ActiveControl = Txt_RePwd;
                return;
            }
            // The server changes the password only where the old one matches: no row, wrong password.
            if (new CallService().ModfiyPwd(Txt_OldPwd.Text, Txt_NewPwd.Text) <= 0)
            {
                BaseOp.Msg("原密码错误!");
                this.ActiveControl = Txt_OldPwd;
                return;
            }
            // Var.userpwd is what FrmSetMyWork compares with to unlock, so the new password takes
            // effect there at once.
            Var.userpwd = Txt_NewPwd.Text;
            BaseOp.Msg("密码修改成功!");
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Txt_OldPwd = new MyControls.MyTextBox { Name = "Txt_OldPwd", Location = new Point(115, 25), Size = new Size(170, 21), TabIndex = 0, PasswordChar = '*' };
            this.Txt_NewPwd = new MyControls.MyTextBox { Name = "Txt_NewPwd", Location = new Point(115, 58), Size = new Size(170, 21), TabIndex = 1, PasswordChar = '*' };
            this.Txt_RePwd = new MyControls.MyTextBox { Name = "Txt_RePwd", Location = new Point(115, 91), Size = new Size(170, 21), TabIndex = 2, PasswordChar = '*' };
            this.Btn_Ok = new MyControls.MyButton { Name = "Btn_Ok", Location = new Point(115, 130), Size = new Size(80, 26), TabIndex = 3, Text = "确定" };
            this.Btn_Cancel = new MyControls.MyButton { Name = "Btn_Cancel", Location = new Point(205, 130), Size = new Size(80, 26), TabIndex = 4, Text = "取消" };
            this.Btn_Ok.Click += new EventHandler(this.Btn_Ok_Click);
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(30, 27), Size = new Size(80, 20), Text = "原密码" }, this.Txt_OldPwd,
                new Label { Location = new Point(30, 60), Size = new Size(80, 20), Text = "新密码" }, this.Txt_NewPwd,
                new Label { Location = new Point(30, 93), Size = new Size(80, 20), Text = "确认新密码" }, this.Txt_RePwd,
                this.Btn_Ok, this.Btn_Cancel });
            this.AcceptButton = this.Btn_Ok;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new Size(330, 200);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmModifyPassWord";
            this.Text = "修改密码";
        }
    }
}
