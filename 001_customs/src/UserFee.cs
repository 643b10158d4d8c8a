/*
 * Hosts a finance menu: a scrolling grid of large icon buttons in MyFlowButtons and a
 * right-anchored column of report buttons in MyDataPanel. Every button's Click goes to
 * ButtonItem_Click, which passes the sender and event args to BaseOp.ButtonItem_Click, so this
 * control holds no per-button logic. On Load, SetItemRole.ItemRole is applied to both panels after
 * InitializeComponent has filled them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Customs.FeeManage;
using Customs.CustomsManage;
using Customs.Public;
using MyControls;
using Customs.SetSystem;
using Customs.Archive;

namespace customs
{
    public partial class UserFee : UserControl
    {
        public UserFee()
        {
            // InitPath.InitPaths runs before InitializeComponent, so whatever it prepares exists
            // before any child control is created.
            InitPath.InitPaths();
            InitializeComponent();
        }

       
        private void UserFee_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor has added every button to both panels, so ItemRole
            // receives fully populated containers.
            SetItemRole.ItemRole(this.MyFlowButtons);
            SetItemRole.ItemRole(this.MyDataPanel);
            
          
        }

        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // One handler serves all buttons; the clicked button reaches BaseOp only through
            // sender.
            BaseOp.ButtonItem_Click(sender, e);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The generated InitializeComponent shown never assigns components, so it can remain
            // null and must be checked.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserFee));
            this.MyFlowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.FrmManage = new MyControls.MyFlatButton();
            this.FrmCustomsList = new MyControls.MyFlatButton();
            this.FrmAamT = new MyControls.MyFlatButton();
            this.FrmFeeStatusList = new MyControls.MyFlatButton();
            this.FrmBillIn = new MyControls.MyFlatButton();
            this.FrmBllOut = new MyControls.MyFlatButton();
            this.FrmFeeIn = new MyControls.MyFlatButton();
            this.FrmFeeOut = new MyControls.MyFlatButton();
            this.FrmOtherFee = new MyControls.MyFlatButton();
            this.FrmTurnMoneyList = new MyControls.MyFlatButton();
            this.FrmBorrowList = new MyControls.MyFlatButton();
            this.FrmReturnList = new MyControls.MyFlatButton();
            this.FrmFeeAudingList = new MyControls.MyFlatButton();
            this.FrmCurrency = new MyControls.MyFlatButton();
            this.FrmBankAccount = new MyControls.MyFlatButton();
            this.FrmRetrieveName = new MyControls.MyFlatButton();
            this.FrmPayName = new MyControls.MyFlatButton();
            this.FrmPayForFeeList = new MyControls.MyFlatButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Pic_Line = new System.Windows.Forms.PictureBox();
            this.FrmUserFeeReport = new MyControls.MyFlatButton();
            this.FrmBorrowSumReport = new MyControls.MyFlatButton();
            this.FrmBorrowReport = new MyControls.MyFlatButton();
            this.FrmAccount_Log = new MyControls.MyFlatButton();
            this.FrmNetProfits = new MyControls.MyFlatButton();
            this.FrmProfits = new MyControls.MyFlatButton();
            this.FrmPaySumQry = new MyControls.MyFlatButton();
            this.FrmSupplieRptQry = new MyControls.MyFlatButton();
            this.FrmFinancialQry_custom = new MyControls.MyFlatButton();
            this.FrmReceiveSumQry = new MyControls.MyFlatButton();
            this.FrmFinancialQry = new MyControls.MyFlatButton();
            this.FrmClientRptQry = new MyControls.MyFlatButton();
            this.MyDataPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.MyFlowButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.MyFlowButtons.Controls.Add(this.FrmManage);
            this.MyFlowButtons.Controls.Add(this.FrmCustomsList);
            this.MyFlowButtons.Controls.Add(this.FrmAamT);
            this.MyFlowButtons.Controls.Add(this.FrmFeeStatusList);
            this.MyFlowButtons.Controls.Add(this.FrmBillIn);
            this.MyFlowButtons.Controls.Add(this.FrmBllOut);
            this.MyFlowButtons.Controls.Add(this.FrmFeeIn);
            this.MyFlowButtons.Controls.Add(this.FrmFeeOut);
            this.MyFlowButtons.Controls.Add(this.FrmOtherFee);
            this.MyFlowButtons.Controls.Add(this.FrmTurnMoneyList);
            this.MyFlowButtons.Controls.Add(this.FrmBorrowList);
            this.MyFlowButtons.Controls.Add(this.FrmReturnList);
            this.MyFlowButtons.Controls.Add(this.FrmFeeAudingList);
            this.MyFlowButtons.Controls.Add(this.FrmCurrency);
            this.MyFlowButtons.Controls.Add(this.FrmBankAccount);
            this.MyFlowButtons.Controls.Add(this.FrmRetrieveName);
            this.MyFlowButtons.Controls.Add(this.FrmPayName);
            this.MyFlowButtons.Controls.Add(this.FrmPayForFeeList);
            this.MyFlowButtons.Location = new System.Drawing.Point(34, 66);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new System.Drawing.Size(925, 522);
            this.MyFlowButtons.TabIndex = 3;
            // 
            // FrmManage
            // 
            this.FrmManage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmManage.BackColor = System.Drawing.Color.Transparent;
            this.FrmManage.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmManage.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmManage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmManage.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmManage.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmManage.Image = ((System.Drawing.Image)(resources.GetObject("FrmManage.Image")));
            this.FrmManage.ImageHeight = 48;
            this.FrmManage.ImageTextSpace = 10;
            this.FrmManage.ImageWidth = 48;
            this.FrmManage.Location = new System.Drawing.Point(30, 20);
            this.FrmManage.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmManage.Name = "FrmManage";
            this.FrmManage.Size = new System.Drawing.Size(102, 104);
            this.FrmManage.TabIndex = 7;
            this.FrmManage.Tag = "120401";
            this.FrmManage.Text = "票数管理";
            this.FrmManage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmManage.UseVisualStyleBackColor = false;
            this.FrmManage.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmCustomsList
            // 
            this.FrmCustomsList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCustomsList.BackColor = System.Drawing.Color.Transparent;
            this.FrmCustomsList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmCustomsList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCustomsList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmCustomsList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCustomsList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmCustomsList.Image = ((System.Drawing.Image)(resources.GetObject("FrmCustomsList.Image")));
            this.FrmCustomsList.ImageHeight = 48;
            this.FrmCustomsList.ImageTextSpace = 10;
            this.FrmCustomsList.ImageWidth = 48;
            this.FrmCustomsList.Location = new System.Drawing.Point(182, 20);
            this.FrmCustomsList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmCustomsList.Name = "FrmCustomsList";
            this.FrmCustomsList.Size = new System.Drawing.Size(102, 104);
            this.FrmCustomsList.TabIndex = 7;
            this.FrmCustomsList.Tag = "130206";
            this.FrmCustomsList.Text = "海关汇率";
            this.FrmCustomsList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCustomsList.UseVisualStyleBackColor = false;
            this.FrmCustomsList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmAamT
            // 
            this.FrmAamT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmAamT.BackColor = System.Drawing.Color.Transparent;
            this.FrmAamT.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmAamT.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmAamT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmAamT.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmAamT.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmAamT.Image = ((System.Drawing.Image)(resources.GetObject("FrmAamT.Image")));
            this.FrmAamT.ImageHeight = 48;
            this.FrmAamT.ImageTextSpace = 10;
            this.FrmAamT.ImageWidth = 48;
            this.FrmAamT.Location = new System.Drawing.Point(334, 20);
            this.FrmAamT.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmAamT.Name = "FrmAamT";
            this.FrmAamT.Size = new System.Drawing.Size(102, 104);
            this.FrmAamT.TabIndex = 7;
            this.FrmAamT.Tag = "120402";
            this.FrmAamT.Text = "汇总办理";
            this.FrmAamT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmAamT.UseVisualStyleBackColor = false;
            this.FrmAamT.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmFeeStatusList
            // 
            this.FrmFeeStatusList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmFeeStatusList.BackColor = System.Drawing.Color.Transparent;
            this.FrmFeeStatusList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmFeeStatusList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmFeeStatusList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmFeeStatusList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmFeeStatusList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmFeeStatusList.Image = ((System.Drawing.Image)(resources.GetObject("FrmFeeStatusList.Image")));
            this.FrmFeeStatusList.ImageHeight = 48;
            this.FrmFeeStatusList.ImageTextSpace = 10;
            this.FrmFeeStatusList.ImageWidth = 48;
            this.FrmFeeStatusList.Location = new System.Drawing.Point(486, 20);
            this.FrmFeeStatusList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmFeeStatusList.Name = "FrmFeeStatusList";
            this.FrmFeeStatusList.Size = new System.Drawing.Size(102, 104);
            this.FrmFeeStatusList.TabIndex = 7;
            this.FrmFeeStatusList.Tag = "120403";
            this.FrmFeeStatusList.Text = "办理状况";
            this.FrmFeeStatusList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmFeeStatusList.UseVisualStyleBackColor = false;
            this.FrmFeeStatusList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmBillIn
            // 
            this.FrmBillIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmBillIn.BackColor = System.Drawing.Color.Transparent;
            this.FrmBillIn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmBillIn.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmBillIn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmBillIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmBillIn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmBillIn.Image = ((System.Drawing.Image)(resources.GetObject("FrmBillIn.Image")));
            this.FrmBillIn.ImageHeight = 48;
            this.FrmBillIn.ImageTextSpace = 10;
            this.FrmBillIn.ImageWidth = 48;
            this.FrmBillIn.Location = new System.Drawing.Point(638, 20);
            this.FrmBillIn.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmBillIn.Name = "FrmBillIn";
            this.FrmBillIn.Size = new System.Drawing.Size(102, 104);
            this.FrmBillIn.TabIndex = 6;
            this.FrmBillIn.Tag = "120404";
            this.FrmBillIn.Text = "入库票数";
            this.FrmBillIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmBillIn.UseVisualStyleBackColor = false;
            this.FrmBillIn.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmBllOut
            // 
            this.FrmBllOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmBllOut.BackColor = System.Drawing.Color.Transparent;
            this.FrmBllOut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmBllOut.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmBllOut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmBllOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmBllOut.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmBllOut.Image = ((System.Drawing.Image)(resources.GetObject("FrmBllOut.Image")));
            this.FrmBllOut.ImageHeight = 48;
            this.FrmBllOut.ImageTextSpace = 10;
            this.FrmBllOut.ImageWidth = 48;
            this.FrmBllOut.Location = new System.Drawing.Point(790, 20);
            this.FrmBllOut.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmBllOut.Name = "FrmBllOut";
            this.FrmBllOut.Size = new System.Drawing.Size(102, 104);
            this.FrmBllOut.TabIndex = 6;
            this.FrmBllOut.Tag = "120405";
            this.FrmBllOut.Text = "出库票数";
            this.FrmBllOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmBllOut.UseVisualStyleBackColor = false;
            this.FrmBllOut.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmFeeIn
            // 
            this.FrmFeeIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmFeeIn.BackColor = System.Drawing.Color.Transparent;
            this.FrmFeeIn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmFeeIn.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmFeeIn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmFeeIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmFeeIn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmFeeIn.Image = ((System.Drawing.Image)(resources.GetObject("FrmFeeIn.Image")));
            this.FrmFeeIn.ImageHeight = 48;
            this.FrmFeeIn.ImageTextSpace = 10;
            this.FrmFeeIn.ImageWidth = 48;
            this.FrmFeeIn.Location = new System.Drawing.Point(30, 164);
            this.FrmFeeIn.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmFeeIn.Name = "FrmFeeIn";
            this.FrmFeeIn.Size = new System.Drawing.Size(102, 104);
            this.FrmFeeIn.TabIndex = 6;
            this.FrmFeeIn.Tag = "120406";
            this.FrmFeeIn.Text = "费用收入";
            this.FrmFeeIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmFeeIn.UseVisualStyleBackColor = false;
            this.FrmFeeIn.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmFeeOut
            // 
            this.FrmFeeOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmFeeOut.BackColor = System.Drawing.Color.Transparent;
            this.FrmFeeOut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmFeeOut.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmFeeOut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmFeeOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmFeeOut.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmFeeOut.Image = ((System.Drawing.Image)(resources.GetObject("FrmFeeOut.Image")));
            this.FrmFeeOut.ImageHeight = 48;
            this.FrmFeeOut.ImageTextSpace = 10;
            this.FrmFeeOut.ImageWidth = 48;
            this.FrmFeeOut.Location = new System.Drawing.Point(182, 164);
            this.FrmFeeOut.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmFeeOut.Name = "FrmFeeOut";
            this.FrmFeeOut.Size = new System.Drawing.Size(102, 104);
            this.FrmFeeOut.TabIndex = 9;
            this.FrmFeeOut.Tag = "120407";
            this.FrmFeeOut.Text = "费用支出";
            this.FrmFeeOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmFeeOut.UseVisualStyleBackColor = false;
            this.FrmFeeOut.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmOtherFee
            // 
            this.FrmOtherFee.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmOtherFee.BackColor = System.Drawing.Color.Transparent;
            this.FrmOtherFee.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmOtherFee.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmOtherFee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmOtherFee.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmOtherFee.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmOtherFee.Image = ((System.Drawing.Image)(resources.GetObject("FrmOtherFee.Image")));
            this.FrmOtherFee.ImageHeight = 48;
            this.FrmOtherFee.ImageTextSpace = 10;
            this.FrmOtherFee.ImageWidth = 48;
            this.FrmOtherFee.Location = new System.Drawing.Point(334, 164);
            this.FrmOtherFee.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmOtherFee.Name = "FrmOtherFee";
            this.FrmOtherFee.Size = new System.Drawing.Size(102, 104);
            this.FrmOtherFee.TabIndex = 8;
            this.FrmOtherFee.Tag = "120408";
            this.FrmOtherFee.Text = "其它费用";
            this.FrmOtherFee.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmOtherFee.UseVisualStyleBackColor = false;
            this.FrmOtherFee.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmTurnMoneyList
            // 
            this.FrmTurnMoneyList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmTurnMoneyList.BackColor = System.Drawing.Color.Transparent;
            this.FrmTurnMoneyList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmTurnMoneyList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmTurnMoneyList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmTurnMoneyList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmTurnMoneyList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmTurnMoneyList.Image = ((System.Drawing.Image)(resources.GetObject("FrmTurnMoneyList.Image")));
            this.FrmTurnMoneyList.ImageHeight = 48;
            this.FrmTurnMoneyList.ImageTextSpace = 10;
            this.FrmTurnMoneyList.ImageWidth = 48;
            this.FrmTurnMoneyList.Location = new System.Drawing.Point(486, 164);
            this.FrmTurnMoneyList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmTurnMoneyList.Name = "FrmTurnMoneyList";
            this.FrmTurnMoneyList.Size = new System.Drawing.Size(102, 104);
            this.FrmTurnMoneyList.TabIndex = 5;
            this.FrmTurnMoneyList.Tag = "120410";
            this.FrmTurnMoneyList.Text = "转账办理";
            this.FrmTurnMoneyList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmTurnMoneyList.UseVisualStyleBackColor = false;
            this.FrmTurnMoneyList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmBorrowList
            // 
            this.FrmBorrowList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmBorrowList.BackColor = System.Drawing.Color.Transparent;
            this.FrmBorrowList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmBorrowList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmBorrowList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmBorrowList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmBorrowList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmBorrowList.Image = ((System.Drawing.Image)(resources.GetObject("FrmBorrowList.Image")));
            this.FrmBorrowList.ImageHeight = 48;
            this.FrmBorrowList.ImageTextSpace = 10;
            this.FrmBorrowList.ImageWidth = 48;
            this.FrmBorrowList.Location = new System.Drawing.Point(638, 164);
            this.FrmBorrowList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmBorrowList.Name = "FrmBorrowList";
            this.FrmBorrowList.Size = new System.Drawing.Size(102, 104);
            this.FrmBorrowList.TabIndex = 2;
            this.FrmBorrowList.Tag = "120411";
            this.FrmBorrowList.Text = "员工进度";
            this.FrmBorrowList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmBorrowList.UseVisualStyleBackColor = false;
            this.FrmBorrowList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmReturnList
            // 
            this.FrmReturnList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmReturnList.BackColor = System.Drawing.Color.Transparent;
            this.FrmReturnList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmReturnList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmReturnList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmReturnList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmReturnList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmReturnList.Image = ((System.Drawing.Image)(resources.GetObject("FrmReturnList.Image")));
            this.FrmReturnList.ImageHeight = 48;
            this.FrmReturnList.ImageTextSpace = 10;
            this.FrmReturnList.ImageWidth = 48;
            this.FrmReturnList.Location = new System.Drawing.Point(790, 164);
            this.FrmReturnList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmReturnList.Name = "FrmReturnList";
            this.FrmReturnList.Size = new System.Drawing.Size(102, 104);
            this.FrmReturnList.TabIndex = 1;
            this.FrmReturnList.Tag = "120412";
            this.FrmReturnList.Text = "退款查询";
            this.FrmReturnList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmReturnList.UseVisualStyleBackColor = false;
            this.FrmReturnList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmFeeAudingList
            // 
            this.FrmFeeAudingList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmFeeAudingList.BackColor = System.Drawing.Color.Transparent;
            this.FrmFeeAudingList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmFeeAudingList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmFeeAudingList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmFeeAudingList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmFeeAudingList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmFeeAudingList.Image = ((System.Drawing.Image)(resources.GetObject("FrmFeeAudingList.Image")));
            this.FrmFeeAudingList.ImageHeight = 48;
            this.FrmFeeAudingList.ImageTextSpace = 10;
            this.FrmFeeAudingList.ImageWidth = 48;
            this.FrmFeeAudingList.Location = new System.Drawing.Point(30, 308);
            this.FrmFeeAudingList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmFeeAudingList.Name = "FrmFeeAudingList";
            this.FrmFeeAudingList.Size = new System.Drawing.Size(102, 104);
            this.FrmFeeAudingList.TabIndex = 4;
            this.FrmFeeAudingList.Tag = "120414";
            this.FrmFeeAudingList.Text = "费用审批";
            this.FrmFeeAudingList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmFeeAudingList.UseVisualStyleBackColor = false;
            this.FrmFeeAudingList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmCurrency
            // 
            this.FrmCurrency.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCurrency.BackColor = System.Drawing.Color.Transparent;
            this.FrmCurrency.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmCurrency.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCurrency.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmCurrency.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCurrency.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmCurrency.Image = ((System.Drawing.Image)(resources.GetObject("FrmCurrency.Image")));
            this.FrmCurrency.ImageHeight = 48;
            this.FrmCurrency.ImageTextSpace = 10;
            this.FrmCurrency.ImageWidth = 48;
            this.FrmCurrency.Location = new System.Drawing.Point(182, 308);
            this.FrmCurrency.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmCurrency.Name = "FrmCurrency";
            this.FrmCurrency.Size = new System.Drawing.Size(102, 104);
            this.FrmCurrency.TabIndex = 4;
            this.FrmCurrency.Tag = "120415";
            this.FrmCurrency.Text = "币种汇率";
            this.FrmCurrency.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCurrency.UseVisualStyleBackColor = false;
            this.FrmCurrency.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmBankAccount
            // 
            this.FrmBankAccount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmBankAccount.BackColor = System.Drawing.Color.Transparent;
            this.FrmBankAccount.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmBankAccount.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmBankAccount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmBankAccount.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmBankAccount.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmBankAccount.Image = ((System.Drawing.Image)(resources.GetObject("FrmBankAccount.Image")));
            this.FrmBankAccount.ImageHeight = 48;
            this.FrmBankAccount.ImageTextSpace = 10;
            this.FrmBankAccount.ImageWidth = 48;
            this.FrmBankAccount.Location = new System.Drawing.Point(334, 308);
            this.FrmBankAccount.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmBankAccount.Name = "FrmBankAccount";
            this.FrmBankAccount.Size = new System.Drawing.Size(102, 104);
            this.FrmBankAccount.TabIndex = 1;
            this.FrmBankAccount.Tag = "120416";
            this.FrmBankAccount.Text = "银行账户";
            this.FrmBankAccount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmBankAccount.UseVisualStyleBackColor = false;
            this.FrmBankAccount.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmRetrieveName
            // 
            this.FrmRetrieveName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmRetrieveName.BackColor = System.Drawing.Color.Transparent;
            this.FrmRetrieveName.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmRetrieveName.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmRetrieveName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmRetrieveName.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmRetrieveName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmRetrieveName.Image = ((System.Drawing.Image)(resources.GetObject("FrmRetrieveName.Image")));
            this.FrmRetrieveName.ImageHeight = 48;
            this.FrmRetrieveName.ImageTextSpace = 10;
            this.FrmRetrieveName.ImageWidth = 48;
            this.FrmRetrieveName.Location = new System.Drawing.Point(486, 308);
            this.FrmRetrieveName.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmRetrieveName.Name = "FrmRetrieveName";
            this.FrmRetrieveName.Size = new System.Drawing.Size(102, 104);
            this.FrmRetrieveName.TabIndex = 7;
            this.FrmRetrieveName.Tag = "120417";
            this.FrmRetrieveName.Text = "收款单位";
            this.FrmRetrieveName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmRetrieveName.UseVisualStyleBackColor = false;
            this.FrmRetrieveName.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmPayName
            // 
            this.FrmPayName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmPayName.BackColor = System.Drawing.Color.Transparent;
            this.FrmPayName.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmPayName.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmPayName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmPayName.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmPayName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmPayName.Image = ((System.Drawing.Image)(resources.GetObject("FrmPayName.Image")));
            this.FrmPayName.ImageHeight = 48;
            this.FrmPayName.ImageTextSpace = 10;
            this.FrmPayName.ImageWidth = 48;
            this.FrmPayName.Location = new System.Drawing.Point(638, 308);
            this.FrmPayName.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmPayName.Name = "FrmPayName";
            this.FrmPayName.Size = new System.Drawing.Size(102, 104);
            this.FrmPayName.TabIndex = 7;
            this.FrmPayName.Tag = "120418";
            this.FrmPayName.Text = "付款单位";
            this.FrmPayName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmPayName.UseVisualStyleBackColor = false;
            this.FrmPayName.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmPayForFeeList
            // 
            this.FrmPayForFeeList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmPayForFeeList.BackColor = System.Drawing.Color.Transparent;
            this.FrmPayForFeeList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmPayForFeeList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmPayForFeeList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmPayForFeeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmPayForFeeList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmPayForFeeList.Image = ((System.Drawing.Image)(resources.GetObject("FrmPayForFeeList.Image")));
            this.FrmPayForFeeList.ImageHeight = 48;
            this.FrmPayForFeeList.ImageTextSpace = 10;
            this.FrmPayForFeeList.ImageWidth = 48;
            this.FrmPayForFeeList.Location = new System.Drawing.Point(790, 308);
            this.FrmPayForFeeList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmPayForFeeList.Name = "FrmPayForFeeList";
            this.FrmPayForFeeList.Size = new System.Drawing.Size(102, 104);
            this.FrmPayForFeeList.TabIndex = 7;
            this.FrmPayForFeeList.Tag = "120401";
            this.FrmPayForFeeList.Text = "代申请费";
            this.FrmPayForFeeList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmPayForFeeList.UseVisualStyleBackColor = false;
            this.FrmPayForFeeList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1043, 76);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label1.Location = new System.Drawing.Point(1086, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "财务统计";
            // 
            // Pic_Line
            // 
            this.Pic_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pic_Line.Image = ((System.Drawing.Image)(resources.GetObject("Pic_Line.Image")));
            this.Pic_Line.Location = new System.Drawing.Point(997, 62);
            this.Pic_Line.Name = "Pic_Line";
            this.Pic_Line.Size = new System.Drawing.Size(3, 483);
            this.Pic_Line.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_Line.TabIndex = 38;
            this.Pic_Line.TabStop = false;
            // 
            // FrmUserFeeReport
            // 
            this.FrmUserFeeReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmUserFeeReport.BackColor = System.Drawing.Color.Transparent;
            this.FrmUserFeeReport.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmUserFeeReport.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmUserFeeReport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmUserFeeReport.Location = new System.Drawing.Point(3, 3);
            this.FrmUserFeeReport.Name = "FrmUserFeeReport";
            this.FrmUserFeeReport.Size = new System.Drawing.Size(185, 22);
            this.FrmUserFeeReport.TabIndex = 19;
            this.FrmUserFeeReport.Tag = "120426";
            this.FrmUserFeeReport.Text = " 账户日报表";
            this.FrmUserFeeReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmUserFeeReport.UseVisualStyleBackColor = true;
            this.FrmUserFeeReport.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmBorrowSumReport
            // 
            this.FrmBorrowSumReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmBorrowSumReport.BackColor = System.Drawing.Color.Transparent;
            this.FrmBorrowSumReport.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmBorrowSumReport.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmBorrowSumReport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmBorrowSumReport.Location = new System.Drawing.Point(3, 311);
            this.FrmBorrowSumReport.Name = "FrmBorrowSumReport";
            this.FrmBorrowSumReport.Size = new System.Drawing.Size(185, 22);
            this.FrmBorrowSumReport.TabIndex = 7;
            this.FrmBorrowSumReport.Tag = "120425";
            this.FrmBorrowSumReport.Text = " 员工借款统计表";
            this.FrmBorrowSumReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmBorrowSumReport.UseVisualStyleBackColor = true;
            this.FrmBorrowSumReport.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmBorrowReport
            // 
            this.FrmBorrowReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmBorrowReport.BackColor = System.Drawing.Color.Transparent;
            this.FrmBorrowReport.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmBorrowReport.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmBorrowReport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmBorrowReport.Location = new System.Drawing.Point(3, 283);
            this.FrmBorrowReport.Name = "FrmBorrowReport";
            this.FrmBorrowReport.Size = new System.Drawing.Size(185, 22);
            this.FrmBorrowReport.TabIndex = 7;
            this.FrmBorrowReport.Tag = "120424";
            this.FrmBorrowReport.Text = " 员工借款明细表";
            this.FrmBorrowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmBorrowReport.UseVisualStyleBackColor = true;
            this.FrmBorrowReport.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmAccount_Log
            // 
            this.FrmAccount_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmAccount_Log.BackColor = System.Drawing.Color.Transparent;
            this.FrmAccount_Log.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmAccount_Log.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmAccount_Log.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmAccount_Log.Location = new System.Drawing.Point(3, 255);
            this.FrmAccount_Log.Name = "FrmAccount_Log";
            this.FrmAccount_Log.Size = new System.Drawing.Size(185, 22);
            this.FrmAccount_Log.TabIndex = 7;
            this.FrmAccount_Log.Tag = "120428";
            this.FrmAccount_Log.Text = " 账户日志统计表";
            this.FrmAccount_Log.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmAccount_Log.UseVisualStyleBackColor = true;
            this.FrmAccount_Log.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmNetProfits
            // 
            this.FrmNetProfits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmNetProfits.BackColor = System.Drawing.Color.Transparent;
            this.FrmNetProfits.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmNetProfits.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmNetProfits.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmNetProfits.Location = new System.Drawing.Point(3, 227);
            this.FrmNetProfits.Name = "FrmNetProfits";
            this.FrmNetProfits.Size = new System.Drawing.Size(185, 22);
            this.FrmNetProfits.TabIndex = 7;
            this.FrmNetProfits.Tag = "120423";
            this.FrmNetProfits.Text = " 净利润结算表";
            this.FrmNetProfits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmNetProfits.UseVisualStyleBackColor = true;
            this.FrmNetProfits.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmProfits
            // 
            this.FrmProfits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmProfits.BackColor = System.Drawing.Color.Transparent;
            this.FrmProfits.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmProfits.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmProfits.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmProfits.Location = new System.Drawing.Point(3, 199);
            this.FrmProfits.Name = "FrmProfits";
            this.FrmProfits.Size = new System.Drawing.Size(185, 22);
            this.FrmProfits.TabIndex = 7;
            this.FrmProfits.Tag = "130206";
            this.FrmProfits.Text = " 利润统计表";
            this.FrmProfits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmProfits.UseVisualStyleBackColor = true;
            this.FrmProfits.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmPaySumQry
            // 
            this.FrmPaySumQry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmPaySumQry.BackColor = System.Drawing.Color.Transparent;
            this.FrmPaySumQry.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmPaySumQry.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmPaySumQry.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmPaySumQry.Location = new System.Drawing.Point(3, 171);
            this.FrmPaySumQry.Name = "FrmPaySumQry";
            this.FrmPaySumQry.Size = new System.Drawing.Size(185, 22);
            this.FrmPaySumQry.TabIndex = 7;
            this.FrmPaySumQry.Tag = "120422";
            this.FrmPaySumQry.Text = " 付款统计表";
            this.FrmPaySumQry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmPaySumQry.UseVisualStyleBackColor = true;
            this.FrmPaySumQry.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmSupplieRptQry
            // 
            this.FrmSupplieRptQry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmSupplieRptQry.BackColor = System.Drawing.Color.Transparent;
            this.FrmSupplieRptQry.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmSupplieRptQry.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmSupplieRptQry.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmSupplieRptQry.Location = new System.Drawing.Point(3, 143);
            this.FrmSupplieRptQry.Name = "FrmSupplieRptQry";
            this.FrmSupplieRptQry.Size = new System.Drawing.Size(185, 22);
            this.FrmSupplieRptQry.TabIndex = 7;
            this.FrmSupplieRptQry.Tag = "120421";
            this.FrmSupplieRptQry.Text = " 往来单位统计表";
            this.FrmSupplieRptQry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmSupplieRptQry.UseVisualStyleBackColor = true;
            this.FrmSupplieRptQry.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmFinancialQry_custom
            // 
            this.FrmFinancialQry_custom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmFinancialQry_custom.BackColor = System.Drawing.Color.Transparent;
            this.FrmFinancialQry_custom.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmFinancialQry_custom.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmFinancialQry_custom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmFinancialQry_custom.Location = new System.Drawing.Point(3, 115);
            this.FrmFinancialQry_custom.Name = "FrmFinancialQry_custom";
            this.FrmFinancialQry_custom.Size = new System.Drawing.Size(185, 22);
            this.FrmFinancialQry_custom.TabIndex = 7;
            this.FrmFinancialQry_custom.Tag = "120420";
            this.FrmFinancialQry_custom.Text = " 费用统计表（客户）";
            this.FrmFinancialQry_custom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmFinancialQry_custom.UseVisualStyleBackColor = true;
            this.FrmFinancialQry_custom.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmReceiveSumQry
            // 
            this.FrmReceiveSumQry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmReceiveSumQry.BackColor = System.Drawing.Color.Transparent;
            this.FrmReceiveSumQry.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmReceiveSumQry.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmReceiveSumQry.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmReceiveSumQry.Location = new System.Drawing.Point(3, 87);
            this.FrmReceiveSumQry.Name = "FrmReceiveSumQry";
            this.FrmReceiveSumQry.Size = new System.Drawing.Size(185, 22);
            this.FrmReceiveSumQry.TabIndex = 7;
            this.FrmReceiveSumQry.Tag = "120419";
            this.FrmReceiveSumQry.Text = " 收款统计表";
            this.FrmReceiveSumQry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmReceiveSumQry.UseVisualStyleBackColor = true;
            this.FrmReceiveSumQry.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmFinancialQry
            // 
            this.FrmFinancialQry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmFinancialQry.BackColor = System.Drawing.Color.Transparent;
            this.FrmFinancialQry.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmFinancialQry.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmFinancialQry.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmFinancialQry.Location = new System.Drawing.Point(3, 59);
            this.FrmFinancialQry.Name = "FrmFinancialQry";
            this.FrmFinancialQry.Size = new System.Drawing.Size(185, 22);
            this.FrmFinancialQry.TabIndex = 7;
            this.FrmFinancialQry.Tag = "120405";
            this.FrmFinancialQry.Text = " 营业收入账";
            this.FrmFinancialQry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmFinancialQry.UseVisualStyleBackColor = true;
            this.FrmFinancialQry.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmClientRptQry
            // 
            this.FrmClientRptQry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrmClientRptQry.BackColor = System.Drawing.Color.Transparent;
            this.FrmClientRptQry.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmClientRptQry.BaseColorEnd = System.Drawing.Color.Silver;
            this.FrmClientRptQry.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FrmClientRptQry.Location = new System.Drawing.Point(3, 31);
            this.FrmClientRptQry.Name = "FrmClientRptQry";
            this.FrmClientRptQry.Size = new System.Drawing.Size(185, 22);
            this.FrmClientRptQry.TabIndex = 7;
            this.FrmClientRptQry.Tag = "120418";
            this.FrmClientRptQry.Text = " 客户账务报表";
            this.FrmClientRptQry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FrmClientRptQry.UseVisualStyleBackColor = true;
            this.FrmClientRptQry.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // MyDataPanel
            // 
            this.MyDataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MyDataPanel.Controls.Add(this.FrmUserFeeReport);
            this.MyDataPanel.Controls.Add(this.FrmClientRptQry);
            this.MyDataPanel.Controls.Add(this.FrmFinancialQry);
            this.MyDataPanel.Controls.Add(this.FrmReceiveSumQry);
            this.MyDataPanel.Controls.Add(this.FrmFinancialQry_custom);
            this.MyDataPanel.Controls.Add(this.FrmSupplieRptQry);
            this.MyDataPanel.Controls.Add(this.FrmPaySumQry);
            this.MyDataPanel.Controls.Add(this.FrmProfits);
            this.MyDataPanel.Controls.Add(this.FrmNetProfits);
            this.MyDataPanel.Controls.Add(this.FrmAccount_Log);
            this.MyDataPanel.Controls.Add(this.FrmBorrowReport);
            this.MyDataPanel.Controls.Add(this.FrmBorrowSumReport);
            this.MyDataPanel.Location = new System.Drawing.Point(1041, 109);
            this.MyDataPanel.Name = "MyDataPanel";
            this.MyDataPanel.Size = new System.Drawing.Size(196, 458);
            this.MyDataPanel.TabIndex = 39;
            // 
            // UserFee
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MyDataPanel);
            this.Controls.Add(this.Pic_Line);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "UserFee";
            this.Size = new System.Drawing.Size(1240, 607);
            this.Load += new System.EventHandler(this.UserFee_Load);
            this.MyFlowButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Line)).EndInit();
            this.MyDataPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        #endregion

        /// <summary>
        /// Button fields have no order requirement here; their panel membership and visual order
        /// come from the Controls.Add calls in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel MyFlowButtons;
        private MyFlatButton FrmFeeStatusList;
        private MyFlatButton FrmFeeIn;
        private MyFlatButton FrmFeeOut;
        private MyFlatButton FrmOtherFee;
        private MyFlatButton FrmTurnMoneyList;
        private MyFlatButton FrmBorrowList;
        private MyFlatButton FrmReturnList;
        private MyFlatButton FrmCurrency;
        private MyFlatButton FrmBankAccount;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private MyFlatButton FrmClientRptQry;
        private MyFlatButton FrmReceiveSumQry;
        private MyFlatButton FrmSupplieRptQry;
        private MyFlatButton FrmPaySumQry;
        private MyFlatButton FrmProfits;
        private MyFlatButton FrmNetProfits;
        private MyFlatButton FrmAccount_Log;
        private MyFlatButton FrmBorrowReport;
        private MyFlatButton FrmBorrowSumReport;
        private MyFlatButton FrmFinancialQry;
        private MyFlatButton FrmFinancialQry_custom;
        private MyFlatButton FrmRetrieveName;
        private MyFlatButton FrmPayName;
        private MyFlatButton FrmUserFeeReport;
        private PictureBox Pic_Line;
        private MyFlatButton FrmBillIn;
        private MyFlatButton FrmBllOut;
        private System.Windows.Forms.FlowLayoutPanel MyDataPanel;
        private MyFlatButton FrmManage;
        private MyFlatButton FrmAamT;
        private MyFlatButton FrmFeeAudingList;
        private MyFlatButton FrmPayForFeeList;
        private MyFlatButton FrmCustomsList;

       
    }
}
