namespace customs
{
    partial class FrmSeTipTimer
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
            this.myPanel1 = new MyControls.MyPanel();
            this.Btn_close = new MyControls.MyButton();
            this.Btn_ok = new MyControls.MyButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RBt5h = new System.Windows.Forms.RadioButton();
            this.RBt50m = new System.Windows.Forms.RadioButton();
            this.RBt50s = new System.Windows.Forms.RadioButton();
            this.RBt3h = new System.Windows.Forms.RadioButton();
            this.RBt1h = new System.Windows.Forms.RadioButton();
            this.RBt20m = new System.Windows.Forms.RadioButton();
            this.RBt10m = new System.Windows.Forms.RadioButton();
            this.RBt40s = new System.Windows.Forms.RadioButton();
            this.RBt20s = new System.Windows.Forms.RadioButton();
            this.myPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.myPanel1.Controls.Add(this.Btn_close);
            this.myPanel1.Controls.Add(this.Btn_ok);
            this.myPanel1.Controls.Add(this.groupBox1);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.ForeColor = System.Drawing.Color.Black;
            this.myPanel1.Location = new System.Drawing.Point(1, 26);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.ShowBorder = true;
            this.myPanel1.Size = new System.Drawing.Size(375, 174);
            this.myPanel1.TabIndex = 0;
            // 
            // Btn_close
            // 
            this.Btn_close.BackColor = System.Drawing.Color.Transparent;
            this.Btn_close.Location = new System.Drawing.Point(242, 140);
            this.Btn_close.Name = "Btn_close";
            this.Btn_close.Size = new System.Drawing.Size(75, 23);
            this.Btn_close.TabIndex = 2;
            this.Btn_close.Text = "取消";
            this.Btn_close.UseVisualStyleBackColor = true;
            this.Btn_close.Click += new System.EventHandler(this.Btn_close_Click);
            // 
            // Btn_ok
            // 
            this.Btn_ok.BackColor = System.Drawing.Color.Transparent;
            this.Btn_ok.Location = new System.Drawing.Point(158, 140);
            this.Btn_ok.Name = "Btn_ok";
            this.Btn_ok.Size = new System.Drawing.Size(75, 23);
            this.Btn_ok.TabIndex = 2;
            this.Btn_ok.Text = "确定";
            this.Btn_ok.UseVisualStyleBackColor = true;
            this.Btn_ok.Click += new System.EventHandler(this.Btn_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.RBt5h);
            this.groupBox1.Controls.Add(this.RBt50m);
            this.groupBox1.Controls.Add(this.RBt50s);
            this.groupBox1.Controls.Add(this.RBt3h);
            this.groupBox1.Controls.Add(this.RBt1h);
            this.groupBox1.Controls.Add(this.RBt20m);
            this.groupBox1.Controls.Add(this.RBt10m);
            this.groupBox1.Controls.Add(this.RBt40s);
            this.groupBox1.Controls.Add(this.RBt20s);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 122);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // RBt5h
            // 
            this.RBt5h.AutoSize = true;
            this.RBt5h.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt5h.Location = new System.Drawing.Point(246, 85);
            this.RBt5h.Name = "RBt5h";
            this.RBt5h.Size = new System.Drawing.Size(58, 16);
            this.RBt5h.TabIndex = 0;
            this.RBt5h.TabStop = true;
            this.RBt5h.Text = "5小时";
            this.RBt5h.UseVisualStyleBackColor = true;
            // 
            // RBt50m
            // 
            this.RBt50m.AutoSize = true;
            this.RBt50m.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt50m.Location = new System.Drawing.Point(140, 85);
            this.RBt50m.Name = "RBt50m";
            this.RBt50m.Size = new System.Drawing.Size(64, 16);
            this.RBt50m.TabIndex = 0;
            this.RBt50m.TabStop = true;
            this.RBt50m.Text = "50分钟";
            this.RBt50m.UseVisualStyleBackColor = true;
            // 
            // RBt50s
            // 
            this.RBt50s.AutoSize = true;
            this.RBt50s.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt50s.Location = new System.Drawing.Point(32, 85);
            this.RBt50s.Name = "RBt50s";
            this.RBt50s.Size = new System.Drawing.Size(52, 16);
            this.RBt50s.TabIndex = 0;
            this.RBt50s.TabStop = true;
            this.RBt50s.Text = "50秒";
            this.RBt50s.UseVisualStyleBackColor = true;
            // 
            // RBt3h
            // 
            this.RBt3h.AutoSize = true;
            this.RBt3h.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt3h.Location = new System.Drawing.Point(246, 56);
            this.RBt3h.Name = "RBt3h";
            this.RBt3h.Size = new System.Drawing.Size(58, 16);
            this.RBt3h.TabIndex = 0;
            this.RBt3h.TabStop = true;
            this.RBt3h.Text = "3小时";
            this.RBt3h.UseVisualStyleBackColor = true;
            // 
            // RBt1h
            // 
            this.RBt1h.AutoSize = true;
            this.RBt1h.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt1h.Location = new System.Drawing.Point(246, 27);
            this.RBt1h.Name = "RBt1h";
            this.RBt1h.Size = new System.Drawing.Size(58, 16);
            this.RBt1h.TabIndex = 0;
            this.RBt1h.TabStop = true;
            this.RBt1h.Text = "1小时";
            this.RBt1h.UseVisualStyleBackColor = true;
            // 
            // RBt20m
            // 
            this.RBt20m.AutoSize = true;
            this.RBt20m.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt20m.Location = new System.Drawing.Point(140, 56);
            this.RBt20m.Name = "RBt20m";
            this.RBt20m.Size = new System.Drawing.Size(64, 16);
            this.RBt20m.TabIndex = 0;
            this.RBt20m.TabStop = true;
            this.RBt20m.Text = "20分钟";
            this.RBt20m.UseVisualStyleBackColor = true;
            // 
            // RBt10m
            // 
            this.RBt10m.AutoSize = true;
            this.RBt10m.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt10m.Location = new System.Drawing.Point(140, 27);
            this.RBt10m.Name = "RBt10m";
            this.RBt10m.Size = new System.Drawing.Size(64, 16);
            this.RBt10m.TabIndex = 0;
            this.RBt10m.TabStop = true;
            this.RBt10m.Text = "10分钟";
            this.RBt10m.UseVisualStyleBackColor = true;
            // 
            // RBt40s
            // 
            this.RBt40s.AutoSize = true;
            this.RBt40s.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt40s.Location = new System.Drawing.Point(32, 56);
            this.RBt40s.Name = "RBt40s";
            this.RBt40s.Size = new System.Drawing.Size(52, 16);
            this.RBt40s.TabIndex = 0;
            this.RBt40s.TabStop = true;
            this.RBt40s.Text = "40秒";
            this.RBt40s.UseVisualStyleBackColor = true;
            // 
            // RBt20s
            // 
            this.RBt20s.AutoSize = true;
            this.RBt20s.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBt20s.Location = new System.Drawing.Point(32, 27);
            this.RBt20s.Name = "RBt20s";
            this.RBt20s.Size = new System.Drawing.Size(52, 16);
            this.RBt20s.TabIndex = 0;
            this.RBt20s.TabStop = true;
            this.RBt20s.Text = "20秒";
            this.RBt20s.UseVisualStyleBackColor = true;
            // 
            // FrmSeTipTimer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(377, 201);
            this.Controls.Add(this.myPanel1);
            this.Name = "FrmSeTipTimer";
            this.Text = "提示时间设置";
            this.Load += new System.EventHandler(this.FrmSeTipTimer_Load);
            this.myPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private MyControls.MyPanel myPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RBt50s;
        private System.Windows.Forms.RadioButton RBt40s;
        private System.Windows.Forms.RadioButton RBt20s;
        private System.Windows.Forms.RadioButton RBt5h;
        private System.Windows.Forms.RadioButton RBt50m;
        private System.Windows.Forms.RadioButton RBt3h;
        private System.Windows.Forms.RadioButton RBt1h;
        private System.Windows.Forms.RadioButton RBt20m;
        private System.Windows.Forms.RadioButton RBt10m;
        private MyControls.MyButton Btn_close;
        private MyControls.MyButton Btn_ok;
    }
}
