/*
 * Generation builds a new Code 128 writer sized to the picture box and puts its image there;
 * printing regenerates from the current text and previews that image. The picture box is the only
 * state the two buttons share: printing reads the image that generation left and stops when there
 * is none.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using customs;
using ZXing;
using ZXing.Common;

namespace Customs.Public
{
    /// <summary>
    /// Printing a bar code (条码生成 / 条码打印, "Printing bar code entry"): 生成 draws the typed text
    /// as a Code 128 barcode (ZXing.Net) with the text under it; 打印 does the same and shows the image
    /// in a print preview, from which it is printed. An empty text is refused; text Code 128 can't hold
    /// shows the encoder's error.
    /// </summary>
    public class FrmBarCode : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private MyControls.MyTextBox Txt_Code;
        private MyControls.MyButton Btn_Create;
        private MyControls.MyButton Btn_Print;
        private MyControls.MyButton Btn_Close;
        private PictureBox Pic_Code;

        public FrmBarCode()
        {
            InitializeComponent();
        }

        private void Btn_Create_Click(object sender, EventArgs e)
        {
            if (Txt_Code.Text.Trim().Length == 0)
            {
                BaseOp.Msg("请输入条码");
                return;
            }
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = Pic_Code.Width - 10, Height = Pic_Code.Height - 10, Margin = 10 }
            };
            try
            {
                // The trimmed text is encoded, so leading or trailing spaces are not part of the
                // code.
                Pic_Code.Image = writer.Write(Txt_Code.Text.Trim());
            }
            catch (ArgumentException ex)
            {
                BaseOp.Msg(ex.Message);
            }
        }

        private void Btn_Print_Click(object sender, EventArgs e)
        {
            // The image printed is the one of the text as it is now.
            Pic_Code.Image = null;
            Btn_Create_Click(sender, e);
            // A null image means generation failed or was refused, and its message has already
            // been shown, so nothing is previewed.
            if (Pic_Code.Image == null) return;
            using (PrintDocument doc = new PrintDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                // The image is drawn at its own size from the top-left corner of the page margins.
                doc.PrintPage += (s, pe) => pe.Graphics.DrawImage(Pic_Code.Image, pe.MarginBounds.Location);
                preview.Document = doc;
                preview.ShowDialog(this);
            }
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MyPanel = new MyControls.MyPanel { Name = "MyPanel", Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke, ForeColor = Color.Black, ShowBorder = true };
            this.Txt_Code = new MyControls.MyTextBox { Name = "Txt_Code", Location = new Point(80, 20), Size = new Size(230, 21), TabIndex = 0 };
            this.Btn_Create = new MyControls.MyButton { Name = "Btn_Create", Location = new Point(320, 18), Size = new Size(70, 26), TabIndex = 1, Text = "生成" };
            this.Pic_Code = new PictureBox { Name = "Pic_Code", Location = new Point(20, 56), Size = new Size(370, 120), BackColor = Color.White,
                SizeMode = PictureBoxSizeMode.CenterImage, BorderStyle = BorderStyle.FixedSingle };
            this.Btn_Print = new MyControls.MyButton { Name = "Btn_Print", Location = new Point(220, 188), Size = new Size(80, 26), TabIndex = 2, Text = "打印" };
            this.Btn_Close = new MyControls.MyButton { Name = "Btn_Close", Location = new Point(310, 188), Size = new Size(80, 26), TabIndex = 3, Text = "关闭" };
            this.Btn_Create.Click += new EventHandler(this.Btn_Create_Click);
            this.Btn_Print.Click += new EventHandler(this.Btn_Print_Click);
            this.Btn_Close.Click += new EventHandler(this.Btn_Close_Click);
            this.MyPanel.Controls.AddRange(new Control[] {
                new Label { Location = new Point(20, 22), Size = new Size(55, 20), Text = "条码" }, this.Txt_Code,
                this.Btn_Create, this.Pic_Code, this.Btn_Print, this.Btn_Close });
            this.ClientSize = new Size(412, 255);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmBarCode";
            this.Text = "条码生成";
        }
    }
}
