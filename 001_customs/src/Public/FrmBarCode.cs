using System;
using System.Drawing;
using System.Windows.Forms;
using customs;

namespace Customs.Public
{
    /// <summary>
    /// Printing a bar code (条码生成 / 条码打印): the text to encode, the code's image and a print
    /// button.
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
