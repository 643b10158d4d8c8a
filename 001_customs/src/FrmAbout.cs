/*
 * Shows a contact-details dialog whose phone, QQ and website labels start with designer defaults
 * and are overwritten on load by non-empty values from the "Other" section of the INI settings
 * read through BaseOp.ReadIniData. A tip label appears only when that section's CkSavelocalData
 * value is "1". Clicking the website label launches its current text.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Customs.Public;
using Customs_Bll.Public_Bll;

namespace customs
{
	public class FrmAbout : FrmBase
	{
		private System.ComponentModel.IContainer components;

        private MyControls.MyPanel MyPanel;
        private MyControls.MyLabel lbl_ShowTip;
        private MyControls.MyLabel myLabel1;
        private Label lblNet;
        private MyControls.MyLabel myLabel5;
        private MyControls.MyLabel lblQQ;
        private MyControls.MyLabel myLabel2;
        private MyControls.MyLabel lblTel;
        private MyControls.MyLabel myLabel4;

		public FrmAbout()
		{
			InitializeComponent();
		}

        private void lblNet_Click(object sender, EventArgs e)
        {
            // Uses the label's current text, so after load this is the configured WebSite value
            // whenever one was set.
            Process.Start(lblNet.Text);
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            string sData = BaseOp.ReadIniData("Other", "Tel", "");

            // An empty read keeps the designer text, e.g. a missing Tel leaves "10000000000"
            // shown.
            if (sData.Length > 0)
            {
                lblTel.Text = sData;
            }

            sData = BaseOp.ReadIniData("Other", "QQ", "");
            if (sData.Length > 0)
            {
                lblQQ.Text = sData;
            }

            sData = BaseOp.ReadIniData("Other", "WebSite", "");
            if (sData.Length > 0)
            {
                lblNet.Text = sData;
            }

            string _CkSavelocalData = BaseOp.ReadIniData("Other", "CkSavelocalData", "");


            // Any other value, including a missing key (default ""), hides the tip.
            if (_CkSavelocalData == "1")
            {
                lbl_ShowTip.Visible = true;
            }
            else
            {
                lbl_ShowTip.Visible = false;
            }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.MyPanel = new MyControls.MyPanel();
            this.lblNet = new System.Windows.Forms.Label();
            this.myLabel5 = new MyControls.MyLabel();
            this.lblQQ = new MyControls.MyLabel();
            this.myLabel2 = new MyControls.MyLabel();
            this.lblTel = new MyControls.MyLabel();
            this.myLabel4 = new MyControls.MyLabel();
            this.lbl_ShowTip = new MyControls.MyLabel();
            this.myLabel1 = new MyControls.MyLabel();
            this.MyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyPanel
            // 
            this.MyPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MyPanel.Controls.Add(this.lblNet);
            this.MyPanel.Controls.Add(this.myLabel5);
            this.MyPanel.Controls.Add(this.lblQQ);
            this.MyPanel.Controls.Add(this.myLabel2);
            this.MyPanel.Controls.Add(this.lblTel);
            this.MyPanel.Controls.Add(this.myLabel4);
            this.MyPanel.Controls.Add(this.lbl_ShowTip);
            this.MyPanel.Controls.Add(this.myLabel1);
            this.MyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyPanel.ForeColor = System.Drawing.Color.Black;
            this.MyPanel.Location = new System.Drawing.Point(1, 26);
            this.MyPanel.Name = "MyPanel";
            this.MyPanel.ShowBorder = true;
            this.MyPanel.Size = new System.Drawing.Size(587, 285);
            this.MyPanel.TabIndex = 13;
            // 
            // lblNet
            // 
            this.lblNet.AutoSize = true;
            this.lblNet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNet.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNet.ForeColor = System.Drawing.Color.Blue;
            this.lblNet.Location = new System.Drawing.Point(95, 214);
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(169, 19);
            this.lblNet.TabIndex = 28;
            this.lblNet.Text = "http://www.support.example";
            this.lblNet.Click += new System.EventHandler(this.lblNet_Click);
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.BackColor = System.Drawing.Color.Transparent;
            this.myLabel5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel5.Location = new System.Drawing.Point(42, 214);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowBordColor = false;
            this.myLabel5.Size = new System.Drawing.Size(48, 19);
            this.myLabel5.TabIndex = 27;
            this.myLabel5.Text = "网  址：";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQQ
            // 
            this.lblQQ.BackColor = System.Drawing.Color.Transparent;
            this.lblQQ.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQQ.ForeColor = System.Drawing.Color.Blue;
            this.lblQQ.Location = new System.Drawing.Point(95, 185);
            this.lblQQ.Name = "lblQQ";
            this.lblQQ.ShowBordColor = false;
            this.lblQQ.Size = new System.Drawing.Size(167, 19);
            this.lblQQ.TabIndex = 26;
            this.lblQQ.Text = "100000000";
            this.lblQQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.BackColor = System.Drawing.Color.Transparent;
            this.myLabel2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel2.Location = new System.Drawing.Point(42, 185);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowBordColor = false;
            this.myLabel2.Size = new System.Drawing.Size(44, 19);
            this.myLabel2.TabIndex = 23;
            this.myLabel2.Text = "QQ ：";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTel
            // 
            this.lblTel.BackColor = System.Drawing.Color.Transparent;
            this.lblTel.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTel.ForeColor = System.Drawing.Color.Blue;
            this.lblTel.Location = new System.Drawing.Point(95, 154);
            this.lblTel.Name = "lblTel";
            this.lblTel.ShowBordColor = false;
            this.lblTel.Size = new System.Drawing.Size(167, 19);
            this.lblTel.TabIndex = 24;
            this.lblTel.Text = "10000000000";
            this.lblTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.BackColor = System.Drawing.Color.Transparent;
            this.myLabel4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel4.Location = new System.Drawing.Point(42, 154);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowBordColor = false;
            this.myLabel4.Size = new System.Drawing.Size(48, 19);
            this.myLabel4.TabIndex = 25;
            this.myLabel4.Text = "电  话：";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ShowTip
            // 
            this.lbl_ShowTip.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ShowTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ShowTip.Location = new System.Drawing.Point(39, 78);
            this.lbl_ShowTip.Name = "lbl_ShowTip";
            this.lbl_ShowTip.ShowBordColor = false;
            this.lbl_ShowTip.Size = new System.Drawing.Size(508, 72);
            this.lbl_ShowTip.TabIndex = 10;
            this.lbl_ShowTip.Text = "如果您的客户端本地没有存储报关单数据，请先升级客户端。";
            this.lbl_ShowTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.BackColor = System.Drawing.Color.Transparent;
            this.myLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.Location = new System.Drawing.Point(39, 31);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowBordColor = false;
            this.myLabel1.Size = new System.Drawing.Size(158, 31);
            this.myLabel1.TabIndex = 7;
            this.myLabel1.Text = "联系方式：";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 312);
            this.Controls.Add(this.MyPanel);
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.Text = "客户服务中心";
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.MyPanel.ResumeLayout(false);
            this.MyPanel.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}

}
