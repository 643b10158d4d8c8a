/*
 * A WinForms user control that shows six icon buttons in a scrolling flow panel and sends each
 * click to a tool. The email setup and send buttons open modal dialogs, the monitoring button
 * opens a web page, the barcode and seal buttons open modeless windows, and the download button
 * uses a shared handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using customs.FrmHelp.Internet;

using Customs.Public;
namespace customs
{
    public class UserHelpTool : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel MyFlowButtons;
        private MyControls.MyFlatButton Btn_1;
        private MyControls.MyFlatButton Btn_2;
        private MyControls.MyFlatButton Btn_3;
        private MyControls.MyFlatButton Btn_4;
        private MyControls.MyFlatButton Btn_BarCode;
        private MyControls.MyFlatButton Btn_seal;

        public UserHelpTool()
        {
            InitializeComponent();
        }
        private void UserHelpTool_Load(object sender, EventArgs e)
        {
           
        }
       
        /// <summary>
        /// Only Btn_3 is wired here; it passes itself as sender to BaseOp.ButtonItem_Click.
        /// </summary>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            BaseOp.ButtonItem_Click(sender, e);
        }

        #region 设置邮箱
        private void Btn_1_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes; a modal form is not disposed on close, so
            // the using block disposes it.
            using (FrmSetEmail frm = new FrmSetEmail())
            {
                frm.ShowDialog();
            }            

        }
        #endregion

        #region 发送邮件
        private void Btn_2_Click(object sender, EventArgs e)
        {
            using (FrmSendMail frm = new FrmSendMail())
            {
                frm.ShowDialog();
            }            

        }
        #endregion

        #region 监管位置
        private void Btn_4_Click(object sender, EventArgs e)
        {
            // Process.Start gives the joined URL to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start(GlobalVariable.WEB_ServerAddress +"/MonitorSite/index.aspx");
        }
        #endregion
       

        #region 条码生成
        private void Btn_BarCode_Click(object sender, EventArgs e)
        {
            FrmBarCode frm = new FrmBarCode();
            // The hosting form becomes the owner, so this modeless window stays above that form
            // and closes with it.
            frm.Owner = FindForm() ;
            frm.Show();
        }
        #endregion

        #region 印章管理
        private void Btn_seal_Click(object sender, EventArgs e)
        {
            FrmSeal frm = new FrmSeal();
            frm.Owner = FindForm();
            frm.Show();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserHelpTool));
            this.MyFlowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_1 = new MyControls.MyFlatButton();
            this.Btn_2 = new MyControls.MyFlatButton();
            this.Btn_3 = new MyControls.MyFlatButton();
            this.Btn_4 = new MyControls.MyFlatButton();
            this.Btn_BarCode = new MyControls.MyFlatButton();
            this.Btn_seal = new MyControls.MyFlatButton();
            this.MyFlowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyFlowButtons
            // 
            this.MyFlowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.MyFlowButtons.AutoScroll = true;
            this.MyFlowButtons.Controls.Add(this.Btn_1);
            this.MyFlowButtons.Controls.Add(this.Btn_2);
            this.MyFlowButtons.Controls.Add(this.Btn_3);
            this.MyFlowButtons.Controls.Add(this.Btn_4);
            this.MyFlowButtons.Controls.Add(this.Btn_BarCode);
            this.MyFlowButtons.Controls.Add(this.Btn_seal);
            this.MyFlowButtons.Location = new System.Drawing.Point(24, 29);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new System.Drawing.Size(909, 541);
            this.MyFlowButtons.TabIndex = 3;
            // 
            // Btn_1
            // 
            this.Btn_1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_1.BackColor = System.Drawing.Color.Transparent;
            this.Btn_1.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.Btn_1.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_1.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.Btn_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_1.Image = ((System.Drawing.Image)(resources.GetObject("Btn_1.Image")));
            this.Btn_1.ImageHeight = 48;
            this.Btn_1.ImageTextSpace = 10;
            this.Btn_1.ImageWidth = 48;
            this.Btn_1.Location = new System.Drawing.Point(30, 20);
            this.Btn_1.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_1.Name = "Btn_1";
            this.Btn_1.Size = new System.Drawing.Size(100, 102);
            this.Btn_1.TabIndex = 6;
            this.Btn_1.Tag = "";
            this.Btn_1.Text = "设置邮箱";
            this.Btn_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_1.UseVisualStyleBackColor = false;
            this.Btn_1.Click += new System.EventHandler(this.Btn_1_Click);
            // 
            // Btn_2
            // 
            this.Btn_2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_2.BackColor = System.Drawing.Color.Transparent;
            this.Btn_2.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.Btn_2.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_2.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.Btn_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_2.Image = ((System.Drawing.Image)(resources.GetObject("Btn_2.Image")));
            this.Btn_2.ImageHeight = 48;
            this.Btn_2.ImageTextSpace = 10;
            this.Btn_2.ImageWidth = 48;
            this.Btn_2.Location = new System.Drawing.Point(180, 20);
            this.Btn_2.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_2.Name = "Btn_2";
            this.Btn_2.Size = new System.Drawing.Size(100, 102);
            this.Btn_2.TabIndex = 9;
            this.Btn_2.Tag = "";
            this.Btn_2.Text = "发送邮件";
            this.Btn_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_2.UseVisualStyleBackColor = false;
            this.Btn_2.Click += new System.EventHandler(this.Btn_2_Click);
            // 
            // Btn_3
            // 
            this.Btn_3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_3.BackColor = System.Drawing.Color.Transparent;
            this.Btn_3.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.Btn_3.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_3.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.Btn_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_3.Image = ((System.Drawing.Image)(resources.GetObject("Btn_3.Image")));
            this.Btn_3.ImageHeight = 48;
            this.Btn_3.ImageTextSpace = 10;
            this.Btn_3.ImageWidth = 48;
            this.Btn_3.Location = new System.Drawing.Point(330, 20);
            this.Btn_3.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_3.Name = "Btn_3";
            this.Btn_3.Size = new System.Drawing.Size(100, 102);
            this.Btn_3.TabIndex = 8;
            this.Btn_3.Tag = "";
            this.Btn_3.Text = "下载文件";
            this.Btn_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_3.UseVisualStyleBackColor = false;
            this.Btn_3.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // Btn_4
            // 
            this.Btn_4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_4.BackColor = System.Drawing.Color.Transparent;
            this.Btn_4.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.Btn_4.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_4.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.Btn_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_4.Image = ((System.Drawing.Image)(resources.GetObject("Btn_4.Image")));
            this.Btn_4.ImageHeight = 48;
            this.Btn_4.ImageTextSpace = 10;
            this.Btn_4.ImageWidth = 48;
            this.Btn_4.Location = new System.Drawing.Point(480, 20);
            this.Btn_4.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_4.Name = "Btn_4";
            this.Btn_4.Size = new System.Drawing.Size(100, 102);
            this.Btn_4.TabIndex = 5;
            this.Btn_4.Tag = "";
            this.Btn_4.Text = "监管位置";
            this.Btn_4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_4.UseVisualStyleBackColor = false;
            this.Btn_4.Click += new System.EventHandler(this.Btn_4_Click);
            // 
            // Btn_BarCode
            // 
            this.Btn_BarCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_BarCode.BackColor = System.Drawing.Color.Transparent;
            this.Btn_BarCode.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.Btn_BarCode.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_BarCode.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.Btn_BarCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_BarCode.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_BarCode.Image = ((System.Drawing.Image)(resources.GetObject("Btn_BarCode.Image")));
            this.Btn_BarCode.ImageHeight = 48;
            this.Btn_BarCode.ImageTextSpace = 10;
            this.Btn_BarCode.ImageWidth = 48;
            this.Btn_BarCode.Location = new System.Drawing.Point(630, 20);
            this.Btn_BarCode.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_BarCode.Name = "Btn_BarCode";
            this.Btn_BarCode.Size = new System.Drawing.Size(100, 102);
            this.Btn_BarCode.TabIndex = 5;
            this.Btn_BarCode.Tag = "";
            this.Btn_BarCode.Text = "条码生成";
            this.Btn_BarCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_BarCode.UseVisualStyleBackColor = false;
            this.Btn_BarCode.Click += new System.EventHandler(this.Btn_BarCode_Click);
            // 
            // Btn_seal
            // 
            this.Btn_seal.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_seal.BackColor = System.Drawing.Color.Transparent;
            this.Btn_seal.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.Btn_seal.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_seal.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.Btn_seal.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_seal.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_seal.Image = ((System.Drawing.Image)(resources.GetObject("Btn_seal.Image")));
            this.Btn_seal.ImageHeight = 48;
            this.Btn_seal.ImageTextSpace = 10;
            this.Btn_seal.ImageWidth = 48;
            this.Btn_seal.Location = new System.Drawing.Point(780, 20);
            this.Btn_seal.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_seal.Name = "Btn_seal";
            this.Btn_seal.Size = new System.Drawing.Size(100, 102);
            this.Btn_seal.TabIndex = 5;
            this.Btn_seal.Tag = "";
            this.Btn_seal.Text = "印章管理";
            this.Btn_seal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_seal.UseVisualStyleBackColor = false;
            this.Btn_seal.Click += new System.EventHandler(this.Btn_seal_Click);
            // 
            // UserHelpTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "UserHelpTool";
            this.Size = new System.Drawing.Size(936, 607);
            this.Load += new System.EventHandler(this.UserHelpTool_Load);
            this.MyFlowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
