namespace customs
{
    partial class FrmRegIp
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
            this.MyPanel = new MyControls.MyPanel();
            this.buttonX4 = new MyControls.MyButton();
            this.buttonX3 = new MyControls.MyButton();
            this.Txt_RegNo = new MyControls.MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Txt_Server = new MyControls.MyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyPanel
            // 
            this.MyPanel.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.MyPanel.Controls.Add(this.buttonX4);
            this.MyPanel.Controls.Add(this.buttonX3);
            this.MyPanel.Controls.Add(this.Txt_RegNo);
            this.MyPanel.Controls.Add(this.label3);
            this.MyPanel.Controls.Add(this.Txt_Server);
            this.MyPanel.Controls.Add(this.label1);
            this.MyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyPanel.ForeColor = System.Drawing.Color.Black;
            this.MyPanel.Location = new System.Drawing.Point(1, 26);
            this.MyPanel.Name = "MyPanel";
            this.MyPanel.ShowBorder = true;
            this.MyPanel.Size = new System.Drawing.Size(370, 124);
            this.MyPanel.TabIndex = 1;
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.buttonX4.Location = new System.Drawing.Point(287, 82);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(58, 25);
            this.buttonX4.TabIndex = 8;
            this.buttonX4.Text = "取消";
            this.buttonX4.UseVisualStyleBackColor = false;
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.buttonX3.Location = new System.Drawing.Point(224, 82);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(58, 25);
            this.buttonX3.TabIndex = 7;
            this.buttonX3.Text = "确定";
            this.buttonX3.UseVisualStyleBackColor = false;
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // Txt_RegNo
            // 
            this.Txt_RegNo.Border.Class = "TextBoxBorder";
            this.Txt_RegNo.Location = new System.Drawing.Point(89, 48);
            this.Txt_RegNo.Name = "Txt_RegNo";
            this.Txt_RegNo.Number = false;
            this.Txt_RegNo.Size = new System.Drawing.Size(256, 21);
            this.Txt_RegNo.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.label3.Location = new System.Drawing.Point(26, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "新服务IP：";
            // 
            // Txt_Server
            // 
            this.Txt_Server.Border.Class = "TextBoxBorder";
            this.Txt_Server.Location = new System.Drawing.Point(89, 18);
            this.Txt_Server.Name = "Txt_Server";
            this.Txt_Server.Number = false;
            this.Txt_Server.Size = new System.Drawing.Size(256, 21);
            this.Txt_Server.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.label1.Location = new System.Drawing.Point(26, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前服务IP：";
            // 
            // FrmRegIp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 151);
            this.Controls.Add(this.MyPanel);
            this.Name = "FrmRegIp";
            this.Text = "服务IP设置";
            this.Load += new System.EventHandler(this.FrmRegIp_Load);
            this.MyPanel.ResumeLayout(false);
            this.MyPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private MyControls.MyPanel MyPanel;
        private MyControls.MyButton buttonX4;
        private MyControls.MyButton buttonX3;
        private MyControls.MyTextBox Txt_RegNo;
        private System.Windows.Forms.Label label3;
        private MyControls.MyTextBox Txt_Server;
        private System.Windows.Forms.Label label1;
    }
}
