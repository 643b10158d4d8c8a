using System;
namespace MyControls
{
    partial class FrmMulSelect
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
            this.TxtEdRow = new MyControls.MyTextBox();
            this.myLabel2 = new MyControls.MyLabel();
            this.TxtBgRow = new MyControls.MyTextBox();
            this.myLabel1 = new MyControls.MyLabel();
            this.Btn_Close = new MyControls.MyButton();
            this.Btn_Ok = new MyControls.MyButton();
            this.SuspendLayout();
            // 
            // TxtEdRow
            // 
            this.TxtEdRow.Border.Class = "TextBoxBorder";
            this.TxtEdRow.Location = new System.Drawing.Point(89, 42);
            this.TxtEdRow.Name = "TxtEdRow";
            this.TxtEdRow.Number = true;
            this.TxtEdRow.Size = new System.Drawing.Size(162, 21);
            this.TxtEdRow.TabIndex = 338;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.BackColor = System.Drawing.Color.Transparent;
            this.myLabel2.Location = new System.Drawing.Point(42, 45);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowBordColor = false;
            this.myLabel2.Size = new System.Drawing.Size(41, 12);
            this.myLabel2.TabIndex = 341;
            this.myLabel2.Text = "终止行";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtBgRow
            // 
            this.TxtBgRow.Border.Class = "TextBoxBorder";
            this.TxtBgRow.Location = new System.Drawing.Point(89, 14);
            this.TxtBgRow.Name = "TxtBgRow";
            this.TxtBgRow.Number = true;
            this.TxtBgRow.Size = new System.Drawing.Size(162, 21);
            this.TxtBgRow.TabIndex = 337;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.BackColor = System.Drawing.Color.Transparent;
            this.myLabel1.Location = new System.Drawing.Point(42, 17);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowBordColor = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.TabIndex = 342;
            this.myLabel1.Text = "起始行";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Close.ForeColor = System.Drawing.Color.Black;
            this.Btn_Close.Location = new System.Drawing.Point(193, 73);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(58, 25);
            this.Btn_Close.TabIndex = 340;
            this.Btn_Close.TabStop = false;
            this.Btn_Close.Text = "取 消";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Ok.ForeColor = System.Drawing.Color.Black;
            this.Btn_Ok.Location = new System.Drawing.Point(131, 73);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(58, 25);
            this.Btn_Ok.TabIndex = 339;
            this.Btn_Ok.Text = "确 定";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // FrmMulSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(293, 110);
            this.Controls.Add(this.TxtEdRow);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.TxtBgRow);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmMulSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据区域";
            this.Load += new System.EventHandler(this.FrmMulSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MyTextBox TxtEdRow;
        private MyLabel myLabel2;
        private MyTextBox TxtBgRow;
        private MyLabel myLabel1;
        private MyButton Btn_Close;
        private MyButton Btn_Ok;
    }
}
