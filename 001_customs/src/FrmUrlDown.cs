/*
 * Load asks the server for the stored version as soon as the form opens. The download takes the
 * gzip bytes from CallService.Compress, decompresses them straight into the chosen file and closes
 * the form. Any error, from the server call to the file write, is shown and leaves the form open
 * for another try.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Customs.Public;
using customs_bll;

namespace customs
{
    /// <summary>
    /// Downloading the program file kept on the server (UserSystem's button1_Click, "Download
    /// program file"): the kept version (CallService.GetVersion), where to save it, and 下载, which
    /// fetches the file that FrmFileup uploaded (the server keeps it as Update/UpdateFile in its
    /// file store) with CallService.Compress, unpacks it there and closes. An empty path is
    /// refused; a failed download shows its error.
    /// </summary>
    public class FrmUrlDown : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_Path;
        private MyControls.MyButton Btn_Browse;
        private MyControls.MyButton Btn_Down;
        private MyControls.MyButton Btn_Cancel;
        private Label Lbl_Version;

        public FrmUrlDown()
        {
            InitializeComponent();
        }

        private void FrmUrlDown_Load(object sender, EventArgs e)
        {
            Lbl_Version.Text = "版本：" + new CallService().GetVersion();
        }

        private void Btn_Browse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // A cancelled dialog leaves the typed path as it was.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Txt_Path.Text = dlg.FileName;
                }
            }
        }

        private void Btn_Down_Click(object sender, EventArgs e)
        {
            if (Txt_Path.Text.Trim().Length == 0)
            {
                BaseOp.Msg("请选择保存位置");
                return;
            }
            try
            {
                // The whole file arrives in memory as one compressed byte array before anything is
                // written.
                byte[] data = new CallService().Compress("Update", "UpdateFile");
                using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                using (FileStream fs = new FileStream(Txt_Path.Text.Trim(), FileMode.Create))
                {
                    // CopyTo reads the decompressed stream to its end, so the saved file is the
                    // unpacked program file, not the gzip data.
                    zip.CopyTo(fs);
                }
            }
            catch (Exception ex)
            {
                BaseOp.Msg("下载失败：" + ex.Message);
                return;
            }
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Txt_Path = new MyControls.MyTextBox { Name = "Txt_Path", Location = new Point(80, 25), Size = new Size(260, 21), TabIndex = 0 };
            this.Btn_Browse = new MyControls.MyButton { Name = "Btn_Browse", Location = new Point(350, 23), Size = new Size(60, 26), TabIndex = 1, Text = "浏览" };
            this.Btn_Down = new MyControls.MyButton { Name = "Btn_Down", Location = new Point(240, 70), Size = new Size(80, 26), TabIndex = 2, Text = "下载" };
            this.Btn_Cancel = new MyControls.MyButton { Name = "Btn_Cancel", Location = new Point(330, 70), Size = new Size(80, 26), TabIndex = 3, Text = "取消" };
            this.Lbl_Version = new Label { Name = "Lbl_Version", Location = new Point(20, 75), Size = new Size(200, 20) };
            this.Btn_Browse.Click += new EventHandler(this.Btn_Browse_Click);
            this.Btn_Down.Click += new EventHandler(this.Btn_Down_Click);
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(20, 27), Size = new Size(55, 20), Text = "保存到" }, this.Txt_Path,
                this.Btn_Browse, this.Lbl_Version, this.Btn_Down, this.Btn_Cancel });
            this.ClientSize = new Size(440, 140);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmUrlDown";
            this.Text = "下载程序";
            this.Load += new EventHandler(this.FrmUrlDown_Load);
        }
    }
}
