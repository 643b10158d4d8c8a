namespace customs
{
    partial class UserBaseData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserBaseData));
            this.MyFlowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.FrmSyscode = new MyControls.MyFlatButton();
            this.FrmSetfee = new MyControls.MyFlatButton();
            this.FrmCsFee = new MyControls.MyFlatButton();
            this.FrmGoodsList = new MyControls.MyFlatButton();
            this.FrmDeclareList = new MyControls.MyFlatButton();
            this.FrmCheckCode = new MyControls.MyFlatButton();
            this.FrmInstitutionalization = new MyControls.MyFlatButton();
            this.MyFlowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyFlowButtons
            // 
            this.MyFlowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MyFlowButtons.AutoScroll = true;
            this.MyFlowButtons.Controls.Add(this.FrmSyscode);
            this.MyFlowButtons.Controls.Add(this.FrmSetfee);
            this.MyFlowButtons.Controls.Add(this.FrmCsFee);
            this.MyFlowButtons.Controls.Add(this.FrmGoodsList);
            this.MyFlowButtons.Controls.Add(this.FrmDeclareList);
            this.MyFlowButtons.Controls.Add(this.FrmCheckCode);
            this.MyFlowButtons.Controls.Add(this.FrmInstitutionalization);
            this.MyFlowButtons.Location = new System.Drawing.Point(34, 66);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new System.Drawing.Size(872, 563);
            this.MyFlowButtons.TabIndex = 3;
            // 
            // FrmSyscode
            // 
            this.FrmSyscode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmSyscode.BackColor = System.Drawing.Color.Transparent;
            this.FrmSyscode.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmSyscode.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmSyscode.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmSyscode.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmSyscode.Font = new System.Drawing.Font("", 10F);
            this.FrmSyscode.Image = ((System.Drawing.Image)(resources.GetObject("FrmSyscode.Image")));
            this.FrmSyscode.ImageHeight = 48;
            this.FrmSyscode.ImageTextSpace = 10;
            this.FrmSyscode.ImageWidth = 48;
            this.FrmSyscode.Location = new System.Drawing.Point(30, 20);
            this.FrmSyscode.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmSyscode.Name = "FrmSyscode";
            this.FrmSyscode.Size = new System.Drawing.Size(92, 100);
            this.FrmSyscode.TabIndex = 2;
            this.FrmSyscode.Tag = "";
            this.FrmSyscode.Text = "";
            this.FrmSyscode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmSyscode.UseVisualStyleBackColor = false;
            this.FrmSyscode.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmSetfee
            // 
            this.FrmSetfee.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmSetfee.BackColor = System.Drawing.Color.Transparent;
            this.FrmSetfee.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmSetfee.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmSetfee.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmSetfee.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmSetfee.Font = new System.Drawing.Font("", 10F);
            this.FrmSetfee.Image = ((System.Drawing.Image)(resources.GetObject("FrmSetfee.Image")));
            this.FrmSetfee.ImageHeight = 48;
            this.FrmSetfee.ImageTextSpace = 10;
            this.FrmSetfee.ImageWidth = 48;
            this.FrmSetfee.Location = new System.Drawing.Point(182, 20);
            this.FrmSetfee.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmSetfee.Name = "FrmSetfee";
            this.FrmSetfee.Size = new System.Drawing.Size(92, 100);
            this.FrmSetfee.TabIndex = 5;
            this.FrmSetfee.Tag = "";
            this.FrmSetfee.Text = "";
            this.FrmSetfee.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmSetfee.UseVisualStyleBackColor = false;
            this.FrmSetfee.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmCsFee
            // 
            this.FrmCsFee.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCsFee.BackColor = System.Drawing.Color.Transparent;
            this.FrmCsFee.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmCsFee.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCsFee.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmCsFee.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCsFee.Font = new System.Drawing.Font("", 10F);
            this.FrmCsFee.Image = ((System.Drawing.Image)(resources.GetObject("FrmCsFee.Image")));
            this.FrmCsFee.ImageHeight = 48;
            this.FrmCsFee.ImageTextSpace = 10;
            this.FrmCsFee.ImageWidth = 48;
            this.FrmCsFee.Location = new System.Drawing.Point(334, 20);
            this.FrmCsFee.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmCsFee.Name = "FrmCsFee";
            this.FrmCsFee.Size = new System.Drawing.Size(92, 100);
            this.FrmCsFee.TabIndex = 5;
            this.FrmCsFee.Tag = "";
            this.FrmCsFee.Text = "";
            this.FrmCsFee.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCsFee.UseVisualStyleBackColor = false;
            this.FrmCsFee.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmGoodsList
            // 
            this.FrmGoodsList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmGoodsList.BackColor = System.Drawing.Color.Transparent;
            this.FrmGoodsList.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmGoodsList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmGoodsList.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmGoodsList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmGoodsList.Font = new System.Drawing.Font("", 10F);
            this.FrmGoodsList.Image = ((System.Drawing.Image)(resources.GetObject("FrmGoodsList.Image")));
            this.FrmGoodsList.ImageHeight = 48;
            this.FrmGoodsList.ImageTextSpace = 10;
            this.FrmGoodsList.ImageWidth = 48;
            this.FrmGoodsList.Location = new System.Drawing.Point(486, 20);
            this.FrmGoodsList.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmGoodsList.Name = "FrmGoodsList";
            this.FrmGoodsList.Size = new System.Drawing.Size(92, 100);
            this.FrmGoodsList.TabIndex = 8;
            this.FrmGoodsList.Tag = "";
            this.FrmGoodsList.Text = "";
            this.FrmGoodsList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmGoodsList.UseVisualStyleBackColor = false;
            this.FrmGoodsList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmDeclareList
            // 
            this.FrmDeclareList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmDeclareList.BackColor = System.Drawing.Color.Transparent;
            this.FrmDeclareList.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmDeclareList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmDeclareList.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmDeclareList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmDeclareList.Font = new System.Drawing.Font("", 10F);
            this.FrmDeclareList.Image = ((System.Drawing.Image)(resources.GetObject("FrmDeclareList.Image")));
            this.FrmDeclareList.ImageHeight = 48;
            this.FrmDeclareList.ImageTextSpace = 10;
            this.FrmDeclareList.ImageWidth = 48;
            this.FrmDeclareList.Location = new System.Drawing.Point(638, 20);
            this.FrmDeclareList.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmDeclareList.Name = "FrmDeclareList";
            this.FrmDeclareList.Size = new System.Drawing.Size(92, 100);
            this.FrmDeclareList.TabIndex = 16;
            this.FrmDeclareList.Tag = "";
            this.FrmDeclareList.Text = "";
            this.FrmDeclareList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmDeclareList.UseVisualStyleBackColor = false;
            this.FrmDeclareList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmCheckCode
            // 
            this.FrmCheckCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCheckCode.BackColor = System.Drawing.Color.Transparent;
            this.FrmCheckCode.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmCheckCode.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCheckCode.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmCheckCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCheckCode.Font = new System.Drawing.Font("", 10F);
            this.FrmCheckCode.Image = ((System.Drawing.Image)(resources.GetObject("FrmCheckCode.Image")));
            this.FrmCheckCode.ImageHeight = 48;
            this.FrmCheckCode.ImageTextSpace = 10;
            this.FrmCheckCode.ImageWidth = 48;
            this.FrmCheckCode.Location = new System.Drawing.Point(30, 160);
            this.FrmCheckCode.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmCheckCode.Name = "FrmCheckCode";
            this.FrmCheckCode.Size = new System.Drawing.Size(92, 100);
            this.FrmCheckCode.TabIndex = 16;
            this.FrmCheckCode.Tag = "";
            this.FrmCheckCode.Text = "";
            this.FrmCheckCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCheckCode.UseVisualStyleBackColor = false;
            this.FrmCheckCode.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmInstitutionalization
            // 
            this.FrmInstitutionalization.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmInstitutionalization.BackColor = System.Drawing.Color.Transparent;
            this.FrmInstitutionalization.BaseColor = System.Drawing.Color.FromArgb(10, 66, 204, 255);
            this.FrmInstitutionalization.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmInstitutionalization.BorderColor = System.Drawing.Color.FromArgb(119, 162, 199);
            this.FrmInstitutionalization.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmInstitutionalization.Font = new System.Drawing.Font("", 10F);
            this.FrmInstitutionalization.Image = ((System.Drawing.Image)(resources.GetObject("FrmInstitutionalization.Image")));
            this.FrmInstitutionalization.ImageHeight = 48;
            this.FrmInstitutionalization.ImageTextSpace = 10;
            this.FrmInstitutionalization.ImageWidth = 48;
            this.FrmInstitutionalization.Location = new System.Drawing.Point(182, 160);
            this.FrmInstitutionalization.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmInstitutionalization.Name = "FrmInstitutionalization";
            this.FrmInstitutionalization.Size = new System.Drawing.Size(92, 100);
            this.FrmInstitutionalization.TabIndex = 1;
            this.FrmInstitutionalization.Tag = "";
            this.FrmInstitutionalization.Text = "";
            this.FrmInstitutionalization.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmInstitutionalization.UseVisualStyleBackColor = false;
            this.FrmInstitutionalization.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // UserBaseData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "UserBaseData";
            this.Size = new System.Drawing.Size(1109, 651);
            this.Load += new System.EventHandler(this.UserBaseData_Load);
            this.MyFlowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel MyFlowButtons;
        private MyControls.MyFlatButton FrmGoodsList;
        private MyControls.MyFlatButton FrmSetfee;
        private MyControls.MyFlatButton FrmSyscode;
        private MyControls.MyFlatButton FrmInstitutionalization;
        private MyControls.MyFlatButton FrmCsFee;
        private MyControls.MyFlatButton FrmDeclareList;
        private MyControls.MyFlatButton FrmCheckCode;
    }
}
