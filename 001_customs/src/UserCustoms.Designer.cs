namespace customs
{
    partial class UserCustoms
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCustoms));
            this.MyFlowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.FrmInCustoms = new MyControls.MyFlatButton();
            this.FrmInCustomsOut = new MyControls.MyFlatButton();
            this.FrmCustomsDownList = new MyControls.MyFlatButton();
            this.FrmInChecCustomsList = new MyControls.MyFlatButton();
            this.FrmOutChecCustomsList = new MyControls.MyFlatButton();
            this.FrmRoadBillList = new MyControls.MyFlatButton();
            this.FrmAutoImportExcel = new MyControls.MyFlatButton();
            this.FrmInCustomsXmlList = new MyControls.MyFlatButton();
            this.FrmContract = new MyControls.MyFlatButton();
            this.FrmCustomsDetail = new MyControls.MyFlatButton();
            this.FrmCustomsOperationList = new MyControls.MyFlatButton();
            this.FrmVerifyingIn = new MyControls.MyFlatButton();
            this.FrmInOutRelation = new MyControls.MyFlatButton();
            this.FrmMergeReportList = new MyControls.MyFlatButton();
            this.FrmChartShow = new MyControls.MyFlatButton();
            this.FrmDefaultData = new MyControls.MyFlatButton();
            this.FrmDefaultCheckData = new MyControls.MyFlatButton();
            this.FrmRoadDefault = new MyControls.MyFlatButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Pic_Line = new System.Windows.Forms.PictureBox();
            this.FrmSyscode = new MyControls.MyFlatButton();
            this.FrmGoodsList = new MyControls.MyFlatButton();
            this.FrmClientList = new MyControls.MyFlatButton();
            this.MyDataPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.MyFlowButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Line)).BeginInit();
            this.MyDataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyFlowButtons
            // 
            this.MyFlowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MyFlowButtons.AutoScroll = true;
            this.MyFlowButtons.Controls.Add(this.FrmInCustoms);
            this.MyFlowButtons.Controls.Add(this.FrmInCustomsOut);
            this.MyFlowButtons.Controls.Add(this.FrmCustomsDownList);
            this.MyFlowButtons.Controls.Add(this.FrmInChecCustomsList);
            this.MyFlowButtons.Controls.Add(this.FrmOutChecCustomsList);
            this.MyFlowButtons.Controls.Add(this.FrmRoadBillList);
            this.MyFlowButtons.Controls.Add(this.FrmAutoImportExcel);
            this.MyFlowButtons.Controls.Add(this.FrmInCustomsXmlList);
            this.MyFlowButtons.Controls.Add(this.FrmContract);
            this.MyFlowButtons.Controls.Add(this.FrmCustomsDetail);
            this.MyFlowButtons.Controls.Add(this.FrmCustomsOperationList);
            this.MyFlowButtons.Controls.Add(this.FrmVerifyingIn);
            this.MyFlowButtons.Controls.Add(this.FrmInOutRelation);
            this.MyFlowButtons.Controls.Add(this.FrmMergeReportList);
            this.MyFlowButtons.Controls.Add(this.FrmChartShow);
            this.MyFlowButtons.Controls.Add(this.FrmDefaultData);
            this.MyFlowButtons.Controls.Add(this.FrmDefaultCheckData);
            this.MyFlowButtons.Controls.Add(this.FrmRoadDefault);
            this.MyFlowButtons.Location = new System.Drawing.Point(34, 66);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new System.Drawing.Size(972, 549);
            this.MyFlowButtons.TabIndex = 3;
            // 
            // FrmInCustoms
            // 
            this.FrmInCustoms.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmInCustoms.BackColor = System.Drawing.Color.Transparent;
            this.FrmInCustoms.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmInCustoms.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmInCustoms.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmInCustoms.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmInCustoms.Font = new System.Drawing.Font("", 10F);
            this.FrmInCustoms.Image = ((System.Drawing.Image)(resources.GetObject("FrmInCustoms.Image")));
            this.FrmInCustoms.ImageHeight = 48;
            this.FrmInCustoms.ImageTextSpace = 10;
            this.FrmInCustoms.ImageWidth = 48;
            this.FrmInCustoms.Location = new System.Drawing.Point(30, 20);
            this.FrmInCustoms.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmInCustoms.Name = "FrmInCustoms";
            this.FrmInCustoms.Size = new System.Drawing.Size(102, 104);
            this.FrmInCustoms.TabIndex = 7;
            this.FrmInCustoms.Tag = "";
            this.FrmInCustoms.Text = "";
            this.FrmInCustoms.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmInCustoms.UseVisualStyleBackColor = false;
            this.FrmInCustoms.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmInCustomsOut
            // 
            this.FrmInCustomsOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmInCustomsOut.BackColor = System.Drawing.Color.Transparent;
            this.FrmInCustomsOut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmInCustomsOut.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmInCustomsOut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmInCustomsOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmInCustomsOut.Font = new System.Drawing.Font("", 10F);
            this.FrmInCustomsOut.Image = ((System.Drawing.Image)(resources.GetObject("FrmInCustomsOut.Image")));
            this.FrmInCustomsOut.ImageHeight = 48;
            this.FrmInCustomsOut.ImageTextSpace = 10;
            this.FrmInCustomsOut.ImageWidth = 48;
            this.FrmInCustomsOut.Location = new System.Drawing.Point(182, 20);
            this.FrmInCustomsOut.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmInCustomsOut.Name = "FrmInCustomsOut";
            this.FrmInCustomsOut.Size = new System.Drawing.Size(102, 104);
            this.FrmInCustomsOut.TabIndex = 6;
            this.FrmInCustomsOut.Tag = "";
            this.FrmInCustomsOut.Text = "";
            this.FrmInCustomsOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmInCustomsOut.UseVisualStyleBackColor = false;
            this.FrmInCustomsOut.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmCustomsDownList
            // 
            this.FrmCustomsDownList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCustomsDownList.BackColor = System.Drawing.Color.Transparent;
            this.FrmCustomsDownList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmCustomsDownList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCustomsDownList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmCustomsDownList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCustomsDownList.Font = new System.Drawing.Font("", 10F);
            this.FrmCustomsDownList.Image = ((System.Drawing.Image)(resources.GetObject("FrmCustomsDownList.Image")));
            this.FrmCustomsDownList.ImageHeight = 48;
            this.FrmCustomsDownList.ImageTextSpace = 10;
            this.FrmCustomsDownList.ImageWidth = 48;
            this.FrmCustomsDownList.Location = new System.Drawing.Point(334, 20);
            this.FrmCustomsDownList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmCustomsDownList.Name = "FrmCustomsDownList";
            this.FrmCustomsDownList.Size = new System.Drawing.Size(102, 104);
            this.FrmCustomsDownList.TabIndex = 6;
            this.FrmCustomsDownList.Tag = "";
            this.FrmCustomsDownList.Text = "";
            this.FrmCustomsDownList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCustomsDownList.UseVisualStyleBackColor = false;
            this.FrmCustomsDownList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmInChecCustomsList
            // 
            this.FrmInChecCustomsList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmInChecCustomsList.BackColor = System.Drawing.Color.Transparent;
            this.FrmInChecCustomsList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmInChecCustomsList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmInChecCustomsList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmInChecCustomsList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmInChecCustomsList.Font = new System.Drawing.Font("", 10F);
            this.FrmInChecCustomsList.Image = ((System.Drawing.Image)(resources.GetObject("FrmInChecCustomsList.Image")));
            this.FrmInChecCustomsList.ImageHeight = 48;
            this.FrmInChecCustomsList.ImageTextSpace = 10;
            this.FrmInChecCustomsList.ImageWidth = 48;
            this.FrmInChecCustomsList.Location = new System.Drawing.Point(486, 20);
            this.FrmInChecCustomsList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmInChecCustomsList.Name = "FrmInChecCustomsList";
            this.FrmInChecCustomsList.Size = new System.Drawing.Size(102, 104);
            this.FrmInChecCustomsList.TabIndex = 19;
            this.FrmInChecCustomsList.Tag = "";
            this.FrmInChecCustomsList.Text = "";
            this.FrmInChecCustomsList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmInChecCustomsList.UseVisualStyleBackColor = false;
            this.FrmInChecCustomsList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmOutChecCustomsList
            // 
            this.FrmOutChecCustomsList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmOutChecCustomsList.BackColor = System.Drawing.Color.Transparent;
            this.FrmOutChecCustomsList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmOutChecCustomsList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmOutChecCustomsList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmOutChecCustomsList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmOutChecCustomsList.Font = new System.Drawing.Font("", 10F);
            this.FrmOutChecCustomsList.Image = ((System.Drawing.Image)(resources.GetObject("FrmOutChecCustomsList.Image")));
            this.FrmOutChecCustomsList.ImageHeight = 48;
            this.FrmOutChecCustomsList.ImageTextSpace = 10;
            this.FrmOutChecCustomsList.ImageWidth = 48;
            this.FrmOutChecCustomsList.Location = new System.Drawing.Point(638, 20);
            this.FrmOutChecCustomsList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmOutChecCustomsList.Name = "FrmOutChecCustomsList";
            this.FrmOutChecCustomsList.Size = new System.Drawing.Size(102, 104);
            this.FrmOutChecCustomsList.TabIndex = 20;
            this.FrmOutChecCustomsList.Tag = "";
            this.FrmOutChecCustomsList.Text = "";
            this.FrmOutChecCustomsList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmOutChecCustomsList.UseVisualStyleBackColor = false;
            this.FrmOutChecCustomsList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmRoadBillList
            // 
            this.FrmRoadBillList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmRoadBillList.BackColor = System.Drawing.Color.Transparent;
            this.FrmRoadBillList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmRoadBillList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmRoadBillList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmRoadBillList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmRoadBillList.Font = new System.Drawing.Font("", 10F);
            this.FrmRoadBillList.Image = ((System.Drawing.Image)(resources.GetObject("FrmRoadBillList.Image")));
            this.FrmRoadBillList.ImageHeight = 48;
            this.FrmRoadBillList.ImageTextSpace = 10;
            this.FrmRoadBillList.ImageWidth = 48;
            this.FrmRoadBillList.Location = new System.Drawing.Point(790, 20);
            this.FrmRoadBillList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmRoadBillList.Name = "FrmRoadBillList";
            this.FrmRoadBillList.Size = new System.Drawing.Size(102, 104);
            this.FrmRoadBillList.TabIndex = 20;
            this.FrmRoadBillList.Tag = "";
            this.FrmRoadBillList.Text = "";
            this.FrmRoadBillList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmRoadBillList.UseVisualStyleBackColor = false;
            this.FrmRoadBillList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmAutoImportExcel
            // 
            this.FrmAutoImportExcel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmAutoImportExcel.BackColor = System.Drawing.Color.Transparent;
            this.FrmAutoImportExcel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmAutoImportExcel.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmAutoImportExcel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmAutoImportExcel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmAutoImportExcel.Font = new System.Drawing.Font("", 10F);
            this.FrmAutoImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("FrmAutoImportExcel.Image")));
            this.FrmAutoImportExcel.ImageHeight = 48;
            this.FrmAutoImportExcel.ImageTextSpace = 10;
            this.FrmAutoImportExcel.ImageWidth = 48;
            this.FrmAutoImportExcel.Location = new System.Drawing.Point(30, 164);
            this.FrmAutoImportExcel.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmAutoImportExcel.Name = "FrmAutoImportExcel";
            this.FrmAutoImportExcel.Size = new System.Drawing.Size(102, 104);
            this.FrmAutoImportExcel.TabIndex = 8;
            this.FrmAutoImportExcel.Tag = "";
            this.FrmAutoImportExcel.Text = "";
            this.FrmAutoImportExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmAutoImportExcel.UseVisualStyleBackColor = false;
            this.FrmAutoImportExcel.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmInCustomsXmlList
            // 
            this.FrmInCustomsXmlList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmInCustomsXmlList.BackColor = System.Drawing.Color.Transparent;
            this.FrmInCustomsXmlList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmInCustomsXmlList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmInCustomsXmlList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmInCustomsXmlList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmInCustomsXmlList.Font = new System.Drawing.Font("", 10F);
            this.FrmInCustomsXmlList.Image = ((System.Drawing.Image)(resources.GetObject("FrmInCustomsXmlList.Image")));
            this.FrmInCustomsXmlList.ImageHeight = 48;
            this.FrmInCustomsXmlList.ImageTextSpace = 10;
            this.FrmInCustomsXmlList.ImageWidth = 48;
            this.FrmInCustomsXmlList.Location = new System.Drawing.Point(182, 164);
            this.FrmInCustomsXmlList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmInCustomsXmlList.Name = "FrmInCustomsXmlList";
            this.FrmInCustomsXmlList.Size = new System.Drawing.Size(102, 104);
            this.FrmInCustomsXmlList.TabIndex = 1;
            this.FrmInCustomsXmlList.Tag = "";
            this.FrmInCustomsXmlList.Text = "";
            this.FrmInCustomsXmlList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmInCustomsXmlList.UseVisualStyleBackColor = false;
            this.FrmInCustomsXmlList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmContract
            // 
            this.FrmContract.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmContract.BackColor = System.Drawing.Color.Transparent;
            this.FrmContract.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmContract.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmContract.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmContract.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmContract.Font = new System.Drawing.Font("", 10F);
            this.FrmContract.Image = ((System.Drawing.Image)(resources.GetObject("FrmContract.Image")));
            this.FrmContract.ImageHeight = 48;
            this.FrmContract.ImageTextSpace = 10;
            this.FrmContract.ImageWidth = 48;
            this.FrmContract.Location = new System.Drawing.Point(334, 164);
            this.FrmContract.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmContract.Name = "FrmContract";
            this.FrmContract.Size = new System.Drawing.Size(102, 104);
            this.FrmContract.TabIndex = 1;
            this.FrmContract.Tag = "";
            this.FrmContract.Text = "";
            this.FrmContract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmContract.UseVisualStyleBackColor = false;
            this.FrmContract.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmCustomsDetail
            // 
            this.FrmCustomsDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCustomsDetail.BackColor = System.Drawing.Color.Transparent;
            this.FrmCustomsDetail.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmCustomsDetail.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCustomsDetail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmCustomsDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCustomsDetail.Font = new System.Drawing.Font("", 10F);
            this.FrmCustomsDetail.Image = ((System.Drawing.Image)(resources.GetObject("FrmCustomsDetail.Image")));
            this.FrmCustomsDetail.ImageHeight = 48;
            this.FrmCustomsDetail.ImageTextSpace = 10;
            this.FrmCustomsDetail.ImageWidth = 48;
            this.FrmCustomsDetail.Location = new System.Drawing.Point(486, 164);
            this.FrmCustomsDetail.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmCustomsDetail.Name = "FrmCustomsDetail";
            this.FrmCustomsDetail.Size = new System.Drawing.Size(102, 104);
            this.FrmCustomsDetail.TabIndex = 8;
            this.FrmCustomsDetail.Tag = "";
            this.FrmCustomsDetail.Text = "";
            this.FrmCustomsDetail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCustomsDetail.UseVisualStyleBackColor = false;
            this.FrmCustomsDetail.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmCustomsOperationList
            // 
            this.FrmCustomsOperationList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCustomsOperationList.BackColor = System.Drawing.Color.Transparent;
            this.FrmCustomsOperationList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmCustomsOperationList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCustomsOperationList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmCustomsOperationList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCustomsOperationList.Font = new System.Drawing.Font("", 10F);
            this.FrmCustomsOperationList.Image = ((System.Drawing.Image)(resources.GetObject("FrmCustomsOperationList.Image")));
            this.FrmCustomsOperationList.ImageHeight = 48;
            this.FrmCustomsOperationList.ImageTextSpace = 10;
            this.FrmCustomsOperationList.ImageWidth = 48;
            this.FrmCustomsOperationList.Location = new System.Drawing.Point(638, 164);
            this.FrmCustomsOperationList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmCustomsOperationList.Name = "FrmCustomsOperationList";
            this.FrmCustomsOperationList.Size = new System.Drawing.Size(102, 104);
            this.FrmCustomsOperationList.TabIndex = 4;
            this.FrmCustomsOperationList.Tag = "";
            this.FrmCustomsOperationList.Text = "";
            this.FrmCustomsOperationList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCustomsOperationList.UseVisualStyleBackColor = false;
            this.FrmCustomsOperationList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmVerifyingIn
            // 
            this.FrmVerifyingIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmVerifyingIn.BackColor = System.Drawing.Color.Transparent;
            this.FrmVerifyingIn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmVerifyingIn.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmVerifyingIn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmVerifyingIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmVerifyingIn.Font = new System.Drawing.Font("", 10F);
            this.FrmVerifyingIn.Image = ((System.Drawing.Image)(resources.GetObject("FrmVerifyingIn.Image")));
            this.FrmVerifyingIn.ImageHeight = 48;
            this.FrmVerifyingIn.ImageTextSpace = 10;
            this.FrmVerifyingIn.ImageWidth = 48;
            this.FrmVerifyingIn.Location = new System.Drawing.Point(790, 164);
            this.FrmVerifyingIn.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmVerifyingIn.Name = "FrmVerifyingIn";
            this.FrmVerifyingIn.Size = new System.Drawing.Size(102, 104);
            this.FrmVerifyingIn.TabIndex = 5;
            this.FrmVerifyingIn.Tag = "";
            this.FrmVerifyingIn.Text = "";
            this.FrmVerifyingIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmVerifyingIn.UseVisualStyleBackColor = false;
            this.FrmVerifyingIn.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmInOutRelation
            // 
            this.FrmInOutRelation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmInOutRelation.BackColor = System.Drawing.Color.Transparent;
            this.FrmInOutRelation.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmInOutRelation.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmInOutRelation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmInOutRelation.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmInOutRelation.Font = new System.Drawing.Font("", 10F);
            this.FrmInOutRelation.Image = ((System.Drawing.Image)(resources.GetObject("FrmInOutRelation.Image")));
            this.FrmInOutRelation.ImageHeight = 48;
            this.FrmInOutRelation.ImageTextSpace = 10;
            this.FrmInOutRelation.ImageWidth = 48;
            this.FrmInOutRelation.Location = new System.Drawing.Point(30, 308);
            this.FrmInOutRelation.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmInOutRelation.Name = "FrmInOutRelation";
            this.FrmInOutRelation.Size = new System.Drawing.Size(102, 104);
            this.FrmInOutRelation.TabIndex = 2;
            this.FrmInOutRelation.Tag = "";
            this.FrmInOutRelation.Text = "";
            this.FrmInOutRelation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmInOutRelation.UseVisualStyleBackColor = false;
            this.FrmInOutRelation.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmMergeReportList
            // 
            this.FrmMergeReportList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmMergeReportList.BackColor = System.Drawing.Color.Transparent;
            this.FrmMergeReportList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmMergeReportList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmMergeReportList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmMergeReportList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FrmMergeReportList.Font = new System.Drawing.Font("", 10F);
            this.FrmMergeReportList.Image = ((System.Drawing.Image)(resources.GetObject("FrmMergeReportList.Image")));
            this.FrmMergeReportList.ImageHeight = 48;
            this.FrmMergeReportList.ImageTextSpace = 10;
            this.FrmMergeReportList.ImageWidth = 48;
            this.FrmMergeReportList.Location = new System.Drawing.Point(182, 308);
            this.FrmMergeReportList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmMergeReportList.Name = "FrmMergeReportList";
            this.FrmMergeReportList.Size = new System.Drawing.Size(102, 104);
            this.FrmMergeReportList.TabIndex = 10;
            this.FrmMergeReportList.Tag = "";
            this.FrmMergeReportList.Text = "";
            this.FrmMergeReportList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmMergeReportList.UseVisualStyleBackColor = false;
            this.FrmMergeReportList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmChartShow
            // 
            this.FrmChartShow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmChartShow.BackColor = System.Drawing.Color.Transparent;
            this.FrmChartShow.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmChartShow.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmChartShow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmChartShow.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmChartShow.Font = new System.Drawing.Font("", 10F);
            this.FrmChartShow.Image = ((System.Drawing.Image)(resources.GetObject("FrmChartShow.Image")));
            this.FrmChartShow.ImageHeight = 48;
            this.FrmChartShow.ImageTextSpace = 10;
            this.FrmChartShow.ImageWidth = 48;
            this.FrmChartShow.Location = new System.Drawing.Point(334, 308);
            this.FrmChartShow.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmChartShow.Name = "FrmChartShow";
            this.FrmChartShow.Size = new System.Drawing.Size(102, 104);
            this.FrmChartShow.TabIndex = 11;
            this.FrmChartShow.Tag = "";
            this.FrmChartShow.Text = "";
            this.FrmChartShow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmChartShow.UseVisualStyleBackColor = false;
            this.FrmChartShow.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmDefaultData
            // 
            this.FrmDefaultData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmDefaultData.BackColor = System.Drawing.Color.Transparent;
            this.FrmDefaultData.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmDefaultData.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmDefaultData.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmDefaultData.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmDefaultData.Font = new System.Drawing.Font("", 10F);
            this.FrmDefaultData.Image = ((System.Drawing.Image)(resources.GetObject("FrmDefaultData.Image")));
            this.FrmDefaultData.ImageHeight = 48;
            this.FrmDefaultData.ImageTextSpace = 10;
            this.FrmDefaultData.ImageWidth = 48;
            this.FrmDefaultData.Location = new System.Drawing.Point(486, 308);
            this.FrmDefaultData.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmDefaultData.Name = "FrmDefaultData";
            this.FrmDefaultData.Size = new System.Drawing.Size(102, 104);
            this.FrmDefaultData.TabIndex = 8;
            this.FrmDefaultData.Tag = "";
            this.FrmDefaultData.Text = "";
            this.FrmDefaultData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmDefaultData.UseVisualStyleBackColor = false;
            this.FrmDefaultData.Click += new System.EventHandler(this.Btn_DefaultData_Click);
            // 
            // FrmDefaultCheckData
            // 
            this.FrmDefaultCheckData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmDefaultCheckData.BackColor = System.Drawing.Color.Transparent;
            this.FrmDefaultCheckData.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmDefaultCheckData.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmDefaultCheckData.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmDefaultCheckData.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmDefaultCheckData.Font = new System.Drawing.Font("", 10F);
            this.FrmDefaultCheckData.Image = ((System.Drawing.Image)(resources.GetObject("FrmDefaultCheckData.Image")));
            this.FrmDefaultCheckData.ImageHeight = 48;
            this.FrmDefaultCheckData.ImageTextSpace = 10;
            this.FrmDefaultCheckData.ImageWidth = 48;
            this.FrmDefaultCheckData.Location = new System.Drawing.Point(638, 308);
            this.FrmDefaultCheckData.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmDefaultCheckData.Name = "FrmDefaultCheckData";
            this.FrmDefaultCheckData.Size = new System.Drawing.Size(102, 104);
            this.FrmDefaultCheckData.TabIndex = 8;
            this.FrmDefaultCheckData.Tag = "";
            this.FrmDefaultCheckData.Text = "";
            this.FrmDefaultCheckData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmDefaultCheckData.UseVisualStyleBackColor = false;
            this.FrmDefaultCheckData.Click += new System.EventHandler(this.Btn_DefaultCheckDatanotctr_Click);
            // 
            // FrmRoadDefault
            // 
            this.FrmRoadDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmRoadDefault.BackColor = System.Drawing.Color.Transparent;
            this.FrmRoadDefault.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmRoadDefault.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmRoadDefault.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmRoadDefault.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmRoadDefault.Font = new System.Drawing.Font("", 10F);
            this.FrmRoadDefault.Image = ((System.Drawing.Image)(resources.GetObject("FrmRoadDefault.Image")));
            this.FrmRoadDefault.ImageHeight = 48;
            this.FrmRoadDefault.ImageTextSpace = 10;
            this.FrmRoadDefault.ImageWidth = 48;
            this.FrmRoadDefault.Location = new System.Drawing.Point(790, 308);
            this.FrmRoadDefault.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmRoadDefault.Name = "FrmRoadDefault";
            this.FrmRoadDefault.Size = new System.Drawing.Size(102, 104);
            this.FrmRoadDefault.TabIndex = 8;
            this.FrmRoadDefault.Tag = "";
            this.FrmRoadDefault.Text = "";
            this.FrmRoadDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmRoadDefault.UseVisualStyleBackColor = false;
            this.FrmRoadDefault.Click += new System.EventHandler(this.FrmRoadDefault_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1084, 80);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label2.Location = new System.Drawing.Point(1127, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 19);
            this.label2.TabIndex = 12;
            this.label2.Text = "";
            // 
            // Pic_Line
            // 
            this.Pic_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pic_Line.Image = ((System.Drawing.Image)(resources.GetObject("Pic_Line.Image")));
            this.Pic_Line.Location = new System.Drawing.Point(1011, 62);
            this.Pic_Line.Name = "Pic_Line";
            this.Pic_Line.Size = new System.Drawing.Size(3, 491);
            this.Pic_Line.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_Line.TabIndex = 39;
            this.Pic_Line.TabStop = false;
            // 
            // FrmSyscode
            // 
            this.FrmSyscode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmSyscode.BackColor = System.Drawing.Color.Transparent;
            this.FrmSyscode.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmSyscode.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmSyscode.Font = new System.Drawing.Font("", 10F);
            this.FrmSyscode.ForeColor = System.Drawing.Color.Black;
            this.FrmSyscode.Location = new System.Drawing.Point(3, 3);
            this.FrmSyscode.Name = "FrmSyscode";
            this.FrmSyscode.Size = new System.Drawing.Size(185, 24);
            this.FrmSyscode.TabIndex = 15;
            this.FrmSyscode.Tag = "";
            this.FrmSyscode.Text = "";
            this.FrmSyscode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmSyscode.UseVisualStyleBackColor = true;
            this.FrmSyscode.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmGoodsList
            // 
            this.FrmGoodsList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmGoodsList.BackColor = System.Drawing.Color.Transparent;
            this.FrmGoodsList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmGoodsList.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmGoodsList.Font = new System.Drawing.Font("", 10F);
            this.FrmGoodsList.ForeColor = System.Drawing.Color.Black;
            this.FrmGoodsList.Location = new System.Drawing.Point(3, 63);
            this.FrmGoodsList.Name = "FrmGoodsList";
            this.FrmGoodsList.Size = new System.Drawing.Size(185, 24);
            this.FrmGoodsList.TabIndex = 15;
            this.FrmGoodsList.Tag = "";
            this.FrmGoodsList.Text = "";
            this.FrmGoodsList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmGoodsList.UseVisualStyleBackColor = true;
            this.FrmGoodsList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmClientList
            // 
            this.FrmClientList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmClientList.BackColor = System.Drawing.Color.Transparent;
            this.FrmClientList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmClientList.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmClientList.Font = new System.Drawing.Font("", 10F);
            this.FrmClientList.ForeColor = System.Drawing.Color.Black;
            this.FrmClientList.Location = new System.Drawing.Point(3, 33);
            this.FrmClientList.Name = "FrmClientList";
            this.FrmClientList.Size = new System.Drawing.Size(185, 24);
            this.FrmClientList.TabIndex = 16;
            this.FrmClientList.Tag = "";
            this.FrmClientList.Text = "";
            this.FrmClientList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmClientList.UseVisualStyleBackColor = true;
            this.FrmClientList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // MyDataPanel
            // 
            this.MyDataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MyDataPanel.Controls.Add(this.FrmSyscode);
            this.MyDataPanel.Controls.Add(this.FrmClientList);
            this.MyDataPanel.Controls.Add(this.FrmGoodsList);
            this.MyDataPanel.Location = new System.Drawing.Point(1084, 117);
            this.MyDataPanel.Name = "MyDataPanel";
            this.MyDataPanel.Size = new System.Drawing.Size(196, 391);
            this.MyDataPanel.TabIndex = 40;
            // 
            // UserCustoms
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MyDataPanel);
            this.Controls.Add(this.Pic_Line);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "UserCustoms";
            this.Size = new System.Drawing.Size(1284, 615);
            this.Load += new System.EventHandler(this.UserCustoms_Load);
            this.MyFlowButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Line)).EndInit();
            this.MyDataPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel MyFlowButtons;
        private MyControls.MyFlatButton FrmInCustoms;
        private MyControls.MyFlatButton FrmInCustomsOut;
        private MyControls.MyFlatButton FrmVerifyingIn;
        private MyControls.MyFlatButton FrmInOutRelation;
        private MyControls.MyFlatButton FrmContract;
        private MyControls.MyFlatButton FrmCustomsOperationList;
        private System.Windows.Forms.PictureBox pictureBox2;
        private MyControls.MyFlatButton FrmGoodsList;
        private MyControls.MyFlatButton FrmClientList;
        private System.Windows.Forms.Label label2;
        private MyControls.MyFlatButton FrmSyscode;
        private System.Windows.Forms.PictureBox Pic_Line;
        private MyControls.MyFlatButton FrmCustomsDetail;
        private MyControls.MyFlatButton FrmAutoImportExcel;
        private MyControls.MyFlatButton FrmInCustomsXmlList;
        private MyControls.MyFlatButton FrmMergeReportList;
        private MyControls.MyFlatButton FrmChartShow;
        private MyControls.MyFlatButton FrmDefaultData;
        private MyControls.MyFlatButton FrmInChecCustomsList;
        private MyControls.MyFlatButton FrmOutChecCustomsList;
        private System.Windows.Forms.FlowLayoutPanel MyDataPanel;
        private MyControls.MyFlatButton FrmDefaultCheckData;
        private MyControls.MyFlatButton FrmRoadBillList;
        private MyControls.MyFlatButton FrmRoadDefault;
        private MyControls.MyFlatButton FrmCustomsDownList;
    }
}
