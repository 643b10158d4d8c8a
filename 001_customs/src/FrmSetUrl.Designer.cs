namespace customs
{
    partial class FrmSetUrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_port = new MyControls.MyTextBox();
            this.txt_url = new MyControls.MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mybutton1 = new MyControls.MyButton();
            this.mybutton2 = new MyControls.MyButton();
            this.BackPanel = new MyControls.MyPanel();
            this.Btn_Connect = new MyControls.MyButton();
            this.groupBox1.SuspendLayout();
            this.BackPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.txt_port);
            this.groupBox1.Controls.Add(this.txt_url);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 91);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txt_port
            // 
            this.txt_port.Border.Class = "TextBoxBorder";
            this.txt_port.Location = new System.Drawing.Point(67, 54);
            this.txt_port.Name = "txt_port";
            this.txt_port.Number = false;
            this.txt_port.Size = new System.Drawing.Size(241, 21);
            this.txt_port.TabIndex = 1;
            // 
            // txt_url
            // 
            this.txt_url.Border.Class = "TextBoxBorder";
            this.txt_url.Location = new System.Drawing.Point(67, 19);
            this.txt_url.Name = "txt_url";
            this.txt_url.Number = false;
            this.txt_url.Size = new System.Drawing.Size(241, 21);
            this.txt_url.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "端  口：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "服务器：";
            // 
            // mybutton1
            // 
            this.mybutton1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.mybutton1.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.mybutton1.ForeColor = System.Drawing.Color.Black;
            this.mybutton1.Location = new System.Drawing.Point(198, 103);
            this.mybutton1.Name = "mybutton1";
            this.mybutton1.Size = new System.Drawing.Size(58, 23);
            this.mybutton1.TabIndex = 3;
            this.mybutton1.Text = "确定";
            this.mybutton1.UseVisualStyleBackColor = false;
            this.mybutton1.Click += new System.EventHandler(this.mybutton1_Click);
            // 
            // mybutton2
            // 
            this.mybutton2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.mybutton2.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.mybutton2.ForeColor = System.Drawing.Color.Black;
            this.mybutton2.Location = new System.Drawing.Point(260, 103);
            this.mybutton2.Name = "mybutton2";
            this.mybutton2.Size = new System.Drawing.Size(58, 23);
            this.mybutton2.TabIndex = 4;
            this.mybutton2.Text = "取消";
            this.mybutton2.UseVisualStyleBackColor = false;
            this.mybutton2.Click += new System.EventHandler(this.mybutton2_Click);
            // 
            // BackPanel
            // 
            this.BackPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackPanel.Controls.Add(this.mybutton2);
            this.BackPanel.Controls.Add(this.groupBox1);
            this.BackPanel.Controls.Add(this.Btn_Connect);
            this.BackPanel.Controls.Add(this.mybutton1);
            this.BackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackPanel.ForeColor = System.Drawing.Color.Black;
            this.BackPanel.Location = new System.Drawing.Point(1, 26);
            this.BackPanel.Name = "BackPanel";
            this.BackPanel.ShowBorder = true;
            this.BackPanel.Size = new System.Drawing.Size(349, 137);
            this.BackPanel.TabIndex = 5;
            // 
            // Btn_Connect
            // 
            this.Btn_Connect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_Connect.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.Btn_Connect.ForeColor = System.Drawing.Color.Black;
            this.Btn_Connect.Location = new System.Drawing.Point(21, 103);
            this.Btn_Connect.Name = "Btn_Connect";
            this.Btn_Connect.Size = new System.Drawing.Size(78, 23);
            this.Btn_Connect.TabIndex = 5;
            this.Btn_Connect.Text = "测试连接";
            this.Btn_Connect.UseVisualStyleBackColor = false;
            this.Btn_Connect.Click += new System.EventHandler(this.Btn_Connect_Click);
            // 
            // FrmSetUrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(351, 164);
            this.Controls.Add(this.BackPanel);
            this.MinimizeBox = false;
            this.Name = "FrmSetUrl";
            this.Text = "设置服务器";
            this.Load += new System.EventHandler(this.FrmSetUrl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.BackPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private MyControls.MyTextBox txt_port;
        private MyControls.MyTextBox txt_url;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private MyControls.MyButton mybutton1;
        private MyControls.MyButton mybutton2;
        private MyControls.MyPanel BackPanel;
        private MyControls.MyButton Btn_Connect;
    }
}
