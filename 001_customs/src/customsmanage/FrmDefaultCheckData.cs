using System;
using System.Drawing;
using System.Windows.Forms;

namespace customs.customsmanage
{
    /// <summary>
    /// Default data (UserCustoms' tile): the default values of an inspection (查验-基础数据下载),
    /// in a grid with a save button.
    /// </summary>
    public class FrmDefaultCheckData : FrmBase
    {
        private MyControls.MyPanel MyPanel;
        private DataGridView Dgv_Default;
        private MyControls.MyButton Btn_Save;
        private MyControls.MyButton Btn_Close;

        public FrmDefaultCheckData()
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
            this.Dgv_Default = new DataGridView { Name = "Dgv_Default", Location = new Point(15, 15), Size = new Size(570, 330), TabIndex = 0,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AllowUserToAddRows = false, BackgroundColor = Color.White };
            this.Btn_Save = new MyControls.MyButton { Name = "Btn_Save", Location = new Point(415, 355), Size = new Size(80, 26), TabIndex = 1, Text = "保存", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.Btn_Close = new MyControls.MyButton { Name = "Btn_Close", Location = new Point(505, 355), Size = new Size(80, 26), TabIndex = 2, Text = "关闭", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.Btn_Close.Click += new EventHandler(this.Btn_Close_Click);
            this.MyPanel.Controls.AddRange(new Control[] { this.Dgv_Default, this.Btn_Save, this.Btn_Close });
            this.ClientSize = new Size(602, 420);
            this.Controls.Add(this.MyPanel);
            this.Name = "FrmDefaultCheckData";
            this.Text = "查验-基础数据下载";
        }
    }
}
