/*
 * Send is the shared path: it reads the [Mail] settings on every call, builds the message and the
 * SMTP client, and reports failures itself, so callers only branch on its result. The form's send
 * button checks the recipient, then calls Send with the trimmed address and the untrimmed subject
 * and text.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Customs.Public;

namespace customs
{
    /// <summary>
    /// Sending a mail (发送邮件): to, subject and text, sent with System.Net.Mail through the
    /// account that FrmSetEmail keeps in OrderP.ini [Mail]. An empty recipient is refused; a
    /// failed send shows its error and the form stays; a sent mail closes it.
    /// </summary>
    public class FrmSendMail : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_To;
        private MyControls.MyTextBox Txt_Subject;
        private MyControls.MyTextBox Txt_Content;
        private MyControls.MyButton Btn_Send;
        private MyControls.MyButton Btn_Cancel;

        public FrmSendMail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends a plain-text mail through the [Mail] account (FrmFeedback sends the same way);
        /// true when sent, else the error is shown.
        /// </summary>
        public static bool Send(string arg_to, string arg_subject, string arg_text)
        {
            try
            {
                string pwd = BaseOp.ReadIniData("Mail", "Pwd", "");
                // Both the message and the client are disposed when the block ends, after the
                // send.
                using (MailMessage mail = new MailMessage(BaseOp.ReadIniData("Mail", "From", ""), arg_to, arg_subject, arg_text))
                using (SmtpClient smtp = new SmtpClient(BaseOp.ReadIniData("Mail", "Smtp", ""), int.Parse(BaseOp.ReadIniData("Mail", "Port", "25"))))
                {
                    // UTF-8 for the subject and body keeps Chinese text intact.
                    mail.SubjectEncoding = mail.BodyEncoding = Encoding.UTF8;
                    // An empty stored password is used as empty, without decryption.
                    smtp.Credentials = new NetworkCredential(BaseOp.ReadIniData("Mail", "User", ""), pwd.Length > 0 ? BaseOp.Decryptdes(pwd, "CHANGEME") : "");
                    smtp.Send(mail);
                }
                return true;
            }
            catch (Exception ex)
            {
                BaseOp.Msg("发送失败：" + ex.Message);
                return false;
            }
        }

        private void Btn_Send_Click(object sender, EventArgs e)
        {
            if (Txt_To.Text.Trim().Length == 0)
            {
                BaseOp.Msg("请输入收件人");
                return;
            }
            if (Send(Txt_To.Text.Trim(), Txt_Subject.Text, Txt_Content.Text))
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
            this.Txt_To = new MyControls.MyTextBox { Name = "Txt_To", Location = new Point(80, 20), Size = new Size(370, 21), TabIndex = 0 };
            this.Txt_Subject = new MyControls.MyTextBox { Name = "Txt_Subject", Location = new Point(80, 52), Size = new Size(370, 21), TabIndex = 1 };
            this.Txt_Content = new MyControls.MyTextBox { Name = "Txt_Content", Location = new Point(80, 84), Size = new Size(370, 160), TabIndex = 2, Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.Btn_Send = new MyControls.MyButton { Name = "Btn_Send", Location = new Point(280, 257), Size = new Size(80, 26), TabIndex = 3, Text = "发送" };
            this.Btn_Cancel = new MyControls.MyButton { Name = "Btn_Cancel", Location = new Point(370, 257), Size = new Size(80, 26), TabIndex = 4, Text = "取消" };
            this.Btn_Send.Click += new EventHandler(this.Btn_Send_Click);
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(20, 22), Size = new Size(55, 20), Text = "收件人" }, this.Txt_To,
                new Label { Location = new Point(20, 54), Size = new Size(55, 20), Text = "主题" }, this.Txt_Subject,
                new Label { Location = new Point(20, 86), Size = new Size(55, 20), Text = "内容" }, this.Txt_Content,
                this.Btn_Send, this.Btn_Cancel });
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new Size(480, 320);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmSendMail";
            this.Text = "发送邮件";
        }
    }
}
