/*
 * Lets the user pick or type a file path, reads the whole file into memory and sends its bytes to
 * the server in one call. The dialog ends with DialogResult.OK only after that call returns
 * without error; any failure keeps it open and shows the exception's message.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Customs.Public;
using customs_bll;

namespace customs.setsystem
{
    /// <summary>
    /// Uploading a new program file (UserSystem's 升级文件, "proceed with the update"): 浏览 picks the
    /// file, 上传 sends its bytes with CallService.InsertUpdateFile, which keeps it on the server as
    /// the program's next version (GetVersion counts up; FrmUrlDown downloads it), and closes.
    /// An empty file name is refused; a failed upload shows its error.
    /// </summary>
    public class FrmFileup : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_File;
        private MyControls.MyButton Btn_Browse;
        private MyControls.MyButton Btn_Up;
        private MyControls.MyButton Btn_Cancel;

        public FrmFileup()
        {
            InitializeComponent();
        }

        private void Btn_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Txt_File.Text = dlg.FileName;
                }
            }
        }

        private void Btn_Up_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, and the trimmed text is also the path that
            // gets read.
            if (Txt_File.Text.Trim().Length == 0)
            {
                BaseOp.Msg("请选择文件");
                return;
            }
            try
            {
                // A missing or unreadable file makes ReadAllBytes throw into the same catch, so it
                // is reported as a failed upload without the server being called.
                new CallService().InsertUpdateFile(File.ReadAllBytes(Txt_File.Text.Trim()));
            }
            catch (Exception ex)
            {
                BaseOp.Msg("上传失败：" + ex.Message);
                return;
            }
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
            this.Txt_File = new MyControls.MyTextBox { Name = "Txt_File", Location = new Point(80, 25), Size = new Size(260, 21), TabIndex = 0 };
            this.Btn_Browse = new MyControls.MyButton { Name = "Btn_Browse", Location = new Point(350, 23), Size = new Size(60, 26), TabIndex = 1, Text = "浏览" };
            this.Btn_Up = new MyControls.MyButton { Name = "Btn_Up", Location = new Point(240, 70), Size = new Size(80, 26), TabIndex = 2, Text = "上传" };
            this.Btn_Cancel = new MyControls.MyButton { Name = "Btn_Cancel", Location = new Point(330, 70), Size = new Size(80, 26), TabIndex = 3, Text = "取消" };
            this.Btn_Browse.Click += new EventHandler(this.Btn_Browse_Click);
            this.Btn_Up.Click += new EventHandler(this.Btn_Up_Click);
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(20, 27), Size = new Size(55, 20), Text = "文件" }, this.Txt_File,
                this.Btn_Browse, this.Btn_Up, this.Btn_Cancel });
            this.ClientSize = new Size(440, 140);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmFileup";
            this.Text = "程序更新";
        }
    }
}
