/*
 * Unlocking compares the typed text with Var.userpwd, the password that FrmModifyPassWord keeps
 * current. A match sets unlocked and closes the form; a miss clears the box and shows the error in
 * the tip label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// The lock over the main window (the caption bar's Btn_Lock): a modal window with no close
    /// button, a password box and an unlock button.
    /// </summary>
    public class FrmSetMyWork : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyLabel Lbl_Tip;
        private MyControls.MyTextBox Txt_Pwd;
        private MyControls.MyButton Btn_Unlock;

        public FrmSetMyWork()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only by a correct password, just before Close, so the closing handler lets that
        /// close through.
        /// </summary>
        private bool unlocked;

        private void Btn_Unlock_Click(object sender, EventArgs e)
        {
            if (Txt_Pwd.Text != Var.userpwd)
            {
                Lbl_Tip.Text = "密码错误，请重新输入";
                // The wrong entry is cleared so the next try starts empty.
                Txt_Pwd.Text = "";
                this.ActiveControl = Txt_Pwd;
                return;
            }
            unlocked = true;
            this.Close();
        }

        // Only the user's password closes the lock (Alt+F4 does not); the program's exit still does.
        private void FrmSetMyWork_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !unlocked && e.CloseReason == CloseReason.UserClosing;
        }

        private void InitializeComponent()
        {
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Lbl_Tip = new MyControls.MyLabel { Name = "Lbl_Tip", Location = new Point(30, 20), Size = new Size(270, 24), Text = "系统已锁定，请输入密码解锁" };
            this.Txt_Pwd = new MyControls.MyTextBox { Name = "Txt_Pwd", Location = new Point(95, 56), Size = new Size(190, 21), TabIndex = 0, PasswordChar = '*' };
            this.Btn_Unlock = new MyControls.MyButton { Name = "Btn_Unlock", Location = new Point(205, 94), Size = new Size(80, 26), TabIndex = 1, Text = "解锁" };
            this.Btn_Unlock.Click += new EventHandler(this.Btn_Unlock_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                this.Lbl_Tip, new Label { Location = new Point(30, 58), Size = new Size(60, 20), Text = "密码" }, this.Txt_Pwd, this.Btn_Unlock });
            this.AcceptButton = this.Btn_Unlock;
            this.ClientSize = new Size(320, 160);
            this.Controls.Add(this.MyPanel);
            this.ControlBox = false;
            this.Name = "FrmSetMyWork";
            this.Text = "系统锁定";
            this.FormClosing += new FormClosingEventHandler(this.FrmSetMyWork_FormClosing);
        }
    }
}
