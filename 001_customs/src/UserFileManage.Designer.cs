namespace customs
{
    partial class UserFileManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserFileManage));
            this.MyFlowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.FrmFileList = new MyControls.MyFlatButton();
            this.FrmUpdateFee = new MyControls.MyFlatButton();
            this.MyFlowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyFlowButtons
            // 
            this.MyFlowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.MyFlowButtons.AutoScroll = true;
            this.MyFlowButtons.Controls.Add(this.FrmFileList);
            this.MyFlowButtons.Controls.Add(this.FrmUpdateFee);
            this.MyFlowButtons.Location = new System.Drawing.Point(34, 66);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new System.Drawing.Size(880, 527);
            this.MyFlowButtons.TabIndex = 3;
            // 
            // FrmFileList
            // 
            this.FrmFileList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmFileList.BackColor = System.Drawing.Color.Transparent;
            this.FrmFileList.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmFileList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmFileList.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmFileList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmFileList.Font = new System.Drawing.Font("", 10F);
            this.FrmFileList.Image = ((System.Drawing.Image)(resources.GetObject("FrmFileList.Image")));
            this.FrmFileList.ImageHeight = 48;
            this.FrmFileList.ImageTextSpace = 10;
            this.FrmFileList.ImageWidth = 48;
            this.FrmFileList.Location = new System.Drawing.Point(30, 20);
            this.FrmFileList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmFileList.Name = "FrmFileList";
            this.FrmFileList.Size = new System.Drawing.Size(102, 100);
            this.FrmFileList.TabIndex = 6;
            this.FrmFileList.Tag = "";
            this.FrmFileList.Text = "";
            this.FrmFileList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmFileList.UseVisualStyleBackColor = false;
            this.FrmFileList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmUpdateFee
            // 
            this.FrmUpdateFee.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmUpdateFee.BackColor = System.Drawing.Color.Transparent;
            this.FrmUpdateFee.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmUpdateFee.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmUpdateFee.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmUpdateFee.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmUpdateFee.Font = new System.Drawing.Font("", 10F);
            this.FrmUpdateFee.Image = ((System.Drawing.Image)(resources.GetObject("FrmUpdateFee.Image")));
            this.FrmUpdateFee.ImageHeight = 48;
            this.FrmUpdateFee.ImageTextSpace = 10;
            this.FrmUpdateFee.ImageWidth = 48;
            this.FrmUpdateFee.Location = new System.Drawing.Point(182, 20);
            this.FrmUpdateFee.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmUpdateFee.Name = "FrmUpdateFee";
            this.FrmUpdateFee.Size = new System.Drawing.Size(102, 100);
            this.FrmUpdateFee.TabIndex = 9;
            this.FrmUpdateFee.Tag = "";
            this.FrmUpdateFee.Text = "";
            this.FrmUpdateFee.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmUpdateFee.UseVisualStyleBackColor = false;
            this.FrmUpdateFee.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // UserFileManage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "UserFileManage";
            this.Size = new System.Drawing.Size(936, 607);
            this.Load += new System.EventHandler(this.UserFileManage_Load);
            this.MyFlowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel MyFlowButtons;
        private MyControls.MyFlatButton FrmFileList;
        private MyControls.MyFlatButton FrmUpdateFee;
    }
}
