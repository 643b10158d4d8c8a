/*
 * Checks that some text was typed, then hands three things to FrmSendMail.Send: the supplier
 * address from [Other] Email, the subject and the text. Send reads the [Mail] account itself and
 * shows any error. On success the form returns OK and closes. On failure it stays open with the
 * typed text kept, so the user can try again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Customs.Public;

namespace customs
{
    /// <summary>
    /// A message to the supplier (the main window's menu 信息反馈): subject and text, sent like
    /// FrmSendMail through the [Mail] account to the supplier's address, OrderP.ini [Other] Email
    /// (kept with the contact values FrmAbout shows). An empty text is refused; a sent message
    /// closes the form.
    /// </summary>
    public class FrmFeedback : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_Subject;
        private MyControls.MyTextBox Txt_Content;
        private MyControls.MyButton Btn_Send;
        private MyControls.MyButton Btn_Cancel;

        public FrmFeedback()
        {
            InitializeComponent();
        }

        private void Btn_Send_Click(object sender, EventArgs e)
        {
            // Only the text is required; an empty subject is sent as it is.
            if (Txt_Content.Text.Trim().Length == 0)
            {
                BaseOp.Msg("请输入反馈内容");
                return;
            }
            if (FrmSendMail.Send(BaseOp.ReadIniData("Other", "Email", ""), Txt_Subject.Text, Txt_Content.Text))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Txt_Subject = new MyControls.MyTextBox { Name = "Txt_Subject", Location = new Point(80, 20), Size = new Size(370, 21), TabIndex = 0 };
            this.Txt_Content = new MyControls.MyTextBox { Name = "Txt_Content", Location = new Point(80, 52), Size = new Size(370, 180), TabIndex = 1, Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.Btn_Send = new MyControls.MyButton { Name = "Btn_Send", Location = new Point(280, 245), Size = new Size(80, 26), TabIndex = 2, Text = "发送" };
            this.Btn_Cancel = new MyControls.MyButton { Name = "Btn_Cancel", Location = new Point(370, 245), Size = new Size(80, 26), TabIndex = 3, Text = "取消" };
            this.Btn_Send.Click += new EventHandler(this.Btn_Send_Click);
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(20, 22), Size = new Size(55, 20), Text = "主题" }, this.Txt_Subject,
                new Label { Location = new Point(20, 54), Size = new Size(55, 20), Text = "内容" }, this.Txt_Content,
                this.Btn_Send, this.Btn_Cancel });
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new Size(480, 310);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmFeedback";
            this.Text = "信息反馈";
        }
    }
}
