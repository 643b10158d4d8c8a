namespace customs
{
    partial class FrmSetOrgInfo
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
            this.label1 = new System.Windows.Forms.Label();
            this.Company = new MyControls.MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.EndDate = new MyControls.MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Result = new MyControls.MyTextBox();
            this.myButton1 = new MyControls.MyButton();
            this.myButton2 = new MyControls.MyButton();
            this.myButton3 = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "公司代码：";
            // 
            // Company
            // 
            this.Company.Border.Class = "TextBoxBorder";
            this.Company.Location = new System.Drawing.Point(100, 52);
            this.Company.Name = "Company";
            this.Company.Number = false;
            this.Company.Size = new System.Drawing.Size(237, 21);
            this.Company.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "截止日期：";
            // 
            // EndDate
            // 
            this.EndDate.Border.Class = "TextBoxBorder";
            this.EndDate.Location = new System.Drawing.Point(100, 80);
            this.EndDate.Name = "EndDate";
            this.EndDate.Number = false;
            this.EndDate.Size = new System.Drawing.Size(237, 21);
            this.EndDate.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "验证字符：";
            // 
            // Result
            // 
            this.Result.Border.Class = "TextBoxBorder";
            this.Result.Location = new System.Drawing.Point(100, 108);
            this.Result.Name = "Result";
            this.Result.Number = false;
            this.Result.Size = new System.Drawing.Size(237, 21);
            this.Result.TabIndex = 2;
            // 
            // myButton1
            // 
            this.myButton1.BackColor = System.Drawing.Color.Transparent;
            this.myButton1.Location = new System.Drawing.Point(114, 147);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(71, 23);
            this.myButton1.TabIndex = 3;
            this.myButton1.Text = "生成";
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // myButton2
            // 
            this.myButton2.BackColor = System.Drawing.Color.Transparent;
            this.myButton2.Location = new System.Drawing.Point(262, 147);
            this.myButton2.Name = "myButton2";
            this.myButton2.Size = new System.Drawing.Size(71, 23);
            this.myButton2.TabIndex = 4;
            this.myButton2.TabStop = false;
            this.myButton2.Text = "关闭";
            this.myButton2.UseVisualStyleBackColor = true;
            this.myButton2.Click += new System.EventHandler(this.myButton2_Click);
            // 
            // myButton3
            // 
            this.myButton3.BackColor = System.Drawing.Color.Transparent;
            this.myButton3.Location = new System.Drawing.Point(188, 147);
            this.myButton3.Name = "myButton3";
            this.myButton3.Size = new System.Drawing.Size(71, 23);
            this.myButton3.TabIndex = 3;
            this.myButton3.Text = "解析";
            this.myButton3.UseVisualStyleBackColor = true;
            this.myButton3.Click += new System.EventHandler(this.myButton3_Click);
            // 
            // FrmSetOrgInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(380, 192);
            this.Controls.Add(this.myButton2);
            this.Controls.Add(this.myButton3);
            this.Controls.Add(this.myButton1);
            this.Controls.Add(this.Result);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Company);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "FrmSetOrgInfo";
            this.Text = "设置机构信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private MyControls.MyTextBox Company;
        private System.Windows.Forms.Label label2;
        private MyControls.MyTextBox EndDate;
        private System.Windows.Forms.Label label3;
        private MyControls.MyTextBox Result;
        private MyControls.MyButton myButton1;
        private MyControls.MyButton myButton2;
        private MyControls.MyButton myButton3;
    }
}
