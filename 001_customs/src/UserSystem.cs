/*
 * A WinForms user control that shows a scrollable flow panel of icon buttons for administration
 * tasks. On load, the whole panel is handed to SetItemRole.ItemRole so the buttons can be adjusted
 * for the current user's role. Most buttons share ButtonItem_Click, which forwards the click to
 * BaseOp and carries a form type name in its Tag. The other buttons have their own handlers, which
 * run a database backup, open a modal dialog that is disposed when it closes, or open a modeless
 * window owned by the host form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseOp=Customs.Public.BaseOp;
namespace customs
{
    /// <summary>
    ///     System settings panel
    /// </summary>
    public class UserSystem : UserControl
    {
        #region
        /// <summary>
        ///     Define control
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Every button is placed in this panel, and it is the only object passed to the role
        /// setup, so a button added outside it will not be adjusted by role.
        /// </summary>
        private FlowLayoutPanel MyFlowButtons;
        private MyControls.MyFlatButton FrmCompany;
        private MyControls.MyFlatButton FrmWorkGroup;
        private MyControls.MyFlatButton FrmUsers;
        private MyControls.MyFlatButton FrmSetNo;
        private MyControls.MyFlatButton FrmRegComputeList;
        private MyControls.MyFlatButton FrmLog;
        private MyControls.MyFlatButton Btn_DatabaseBackup;
        private MyControls.MyFlatButton Btn_UpPrograme;
        private MyControls.MyFlatButton Btn_CreatReport;
        private MyControls.MyFlatButton FrmBillReport;
        private MyControls.MyFlatButton FrmExportList;
        private MyControls.MyFlatButton FrmImportList;
        private MyControls.MyFlatButton FrmUserLogin;
        /// <summary>
        /// The three buttons ending in notctr have their own click handlers rather than
        /// ButtonItem_Click.
        /// </summary>
        private MyControls.MyFlatButton Btn_1notctr;
        private MyControls.MyFlatButton Btn_BarCodenotctr;
        private MyControls.MyFlatButton Btn_sealnotctr;
        private MyControls.MyFlatButton FrmSysArg;
        private MyControls.MyFlatButton FrmSetAudit;
        private MyControls.MyFlatButton FrmUserCs;
        /// <summary>
        ///     constructed method
        /// </summary>
        public UserSystem()
        {
            // Creates the panel and buttons and subscribes UserSystem_Load, so MyFlowButtons
            // exists before the role setup runs.
            InitializeComponent();
        }
        #endregion

        #region
        /// <summary>
        ///     Setting form loading events
        /// </summary>
        private void UserSystem_Load(object sender, EventArgs e)
        {
            //Set up control items based on user roles
            Customs.Public.SetItemRole.ItemRole(MyFlowButtons);
        }
        /// <summary>
        /// Call Basic Form of Simple Business Add Edit Browse Navigate
        /// </summary>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // The sender is passed through unchanged, so the callee can tell which button was
            // clicked.
            BaseOp.ButtonItem_Click(sender, e);
        }
        /// <summary>
        ///     Manual Backup Database
        /// </summary>
        private void Btn_DatabaseBackup_Click(object sender, EventArgs e)
        {
            // The backup starts as soon as the button is clicked; no confirmation is asked for
            // here.
            BaseOp.BackupDataBase();
        }
        /// <summary>
        /// proceed with the update
        /// </summary>
        private void Btn_UpPrograme_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the window closes, and the using block then disposes it.
            using (var frmFileup = new setsystem.FrmFileup())
            {
                frmFileup.ShowDialog();
            }
        }
        /// <summary>
        ///     Create report
        /// </summary>
        private void Btn_CreatReport_Click(object sender, EventArgs e)
        {
            var frm = new FrmCreateReport();
            // Because the host form is the owner, the window stays above it and is minimized or
            // closed along with it. Show returns at once, and the window is not disposed here.
            frm.Owner = ParentForm;
            frm.Show();
        }
        /// <summary>
        /// Download program file
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            var frm = new FrmUrlDown();
            frm.Show();
        }
        /// <summary>
        /// Set up email
        /// </summary>
        private void Btn_1_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmSetEmail())
            {
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Send email
        /// </summary>
        private void Btn_2_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmSendMail())
            {
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Open web page
        /// </summary>
        private void Btn_4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://");
        }
        /// <summary>
        /// Printing bar code entry
        /// </summary>
        private void Btn_BarCode_Click(object sender, EventArgs e)
        {
            var frm = new Customs.Public.FrmBarCode();
            // FindForm gives the form that contains this control, so the barcode window is owned
            // by the host window.
            frm.Owner = FindForm();
            frm.Show();
        }
        /// <summary>
        /// Seal accounts
        /// </summary>
        private void Btn_seal_Click(object sender, EventArgs e)
        {
            var frm = new Customs.Public.FrmSeal();
            frm.Owner = this.FindForm();
            frm.Show();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check is what keeps this
            // line from throwing. The child controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSystem));
            this.MyFlowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.FrmCompany = new MyControls.MyFlatButton();
            this.FrmWorkGroup = new MyControls.MyFlatButton();
            this.FrmUsers = new MyControls.MyFlatButton();
            this.FrmUserCs = new MyControls.MyFlatButton();
            this.FrmSetAudit = new MyControls.MyFlatButton();
            this.FrmImportList = new MyControls.MyFlatButton();
            this.FrmExportList = new MyControls.MyFlatButton();
            this.FrmBillReport = new MyControls.MyFlatButton();
            this.FrmSetNo = new MyControls.MyFlatButton();
            this.FrmSysArg = new MyControls.MyFlatButton();
            this.FrmRegComputeList = new MyControls.MyFlatButton();
            this.Btn_1notctr = new MyControls.MyFlatButton();
            this.Btn_BarCodenotctr = new MyControls.MyFlatButton();
            this.Btn_sealnotctr = new MyControls.MyFlatButton();
            this.Btn_DatabaseBackup = new MyControls.MyFlatButton();
            this.FrmUserLogin = new MyControls.MyFlatButton();
            this.FrmLog = new MyControls.MyFlatButton();
            this.Btn_UpPrograme = new MyControls.MyFlatButton();
            this.Btn_CreatReport = new MyControls.MyFlatButton();
            this.MyFlowButtons.SuspendLayout();
            this.SuspendLayout();
            this.MyFlowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MyFlowButtons.AutoScroll = true;
            this.MyFlowButtons.Controls.Add(this.FrmCompany);
            this.MyFlowButtons.Controls.Add(this.FrmWorkGroup);
            this.MyFlowButtons.Controls.Add(this.FrmUsers);
            this.MyFlowButtons.Controls.Add(this.FrmUserCs);
            this.MyFlowButtons.Controls.Add(this.FrmSetAudit);
            this.MyFlowButtons.Controls.Add(this.FrmImportList);
            this.MyFlowButtons.Controls.Add(this.FrmExportList);
            this.MyFlowButtons.Controls.Add(this.FrmBillReport);
            this.MyFlowButtons.Controls.Add(this.FrmSetNo);
            this.MyFlowButtons.Controls.Add(this.FrmSysArg);
            this.MyFlowButtons.Controls.Add(this.FrmRegComputeList);
            this.MyFlowButtons.Controls.Add(this.Btn_1notctr);
            this.MyFlowButtons.Controls.Add(this.Btn_BarCodenotctr);
            this.MyFlowButtons.Controls.Add(this.Btn_sealnotctr);
            this.MyFlowButtons.Controls.Add(this.Btn_DatabaseBackup);
            this.MyFlowButtons.Controls.Add(this.FrmUserLogin);
            this.MyFlowButtons.Controls.Add(this.FrmLog);
            this.MyFlowButtons.Controls.Add(this.Btn_UpPrograme);
            this.MyFlowButtons.Controls.Add(this.Btn_CreatReport);
            this.MyFlowButtons.Location = new System.Drawing.Point(34, 66);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new System.Drawing.Size(831, 571);
            this.MyFlowButtons.TabIndex = 3;
            this.FrmCompany.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCompany.BackColor = System.Drawing.Color.Transparent;
            this.FrmCompany.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmCompany.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCompany.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmCompany.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCompany.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmCompany.Image = ((System.Drawing.Image)(resources.GetObject("FrmCompany.Image")));
            this.FrmCompany.ImageHeight = 48;
            this.FrmCompany.ImageTextSpace = 10;
            this.FrmCompany.ImageWidth = 48;
            this.FrmCompany.Location = new System.Drawing.Point(30, 20);
            this.FrmCompany.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmCompany.Name = "FrmCompany";
            this.FrmCompany.Size = new System.Drawing.Size(102, 100);
            this.FrmCompany.TabIndex = 7;
            this.FrmCompany.Tag = "Customs.FrmEnterpriseList";
            this.FrmCompany.Text = "往来企业";
            this.FrmCompany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCompany.UseVisualStyleBackColor = false;
            this.FrmCompany.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmWorkGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmWorkGroup.BackColor = System.Drawing.Color.Transparent;
            this.FrmWorkGroup.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmWorkGroup.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmWorkGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmWorkGroup.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmWorkGroup.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmWorkGroup.Image = ((System.Drawing.Image)(resources.GetObject("FrmWorkGroup.Image")));
            this.FrmWorkGroup.ImageHeight = 48;
            this.FrmWorkGroup.ImageTextSpace = 10;
            this.FrmWorkGroup.ImageWidth = 48;
            this.FrmWorkGroup.Location = new System.Drawing.Point(182, 20);
            this.FrmWorkGroup.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmWorkGroup.Name = "FrmWorkGroup";
            this.FrmWorkGroup.Size = new System.Drawing.Size(102, 100);
            this.FrmWorkGroup.TabIndex = 6;
            this.FrmWorkGroup.Tag = "Customs.FrmWorkGroup";
            this.FrmWorkGroup.Text = "工作组";
            this.FrmWorkGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmWorkGroup.UseVisualStyleBackColor = false;
            this.FrmWorkGroup.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmUsers.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmUsers.BackColor = System.Drawing.Color.Transparent;
            this.FrmUsers.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmUsers.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmUsers.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmUsers.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmUsers.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmUsers.Image = ((System.Drawing.Image)(resources.GetObject("FrmUsers.Image")));
            this.FrmUsers.ImageHeight = 48;
            this.FrmUsers.ImageTextSpace = 10;
            this.FrmUsers.ImageWidth = 48;
            this.FrmUsers.Location = new System.Drawing.Point(334, 20);
            this.FrmUsers.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmUsers.Name = "FrmUsers";
            this.FrmUsers.Size = new System.Drawing.Size(102, 100);
            this.FrmUsers.TabIndex = 9;
            this.FrmUsers.Tag = "Customs.FrmUser";
            this.FrmUsers.Text = "用户管理";
            this.FrmUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmUsers.UseVisualStyleBackColor = false;
            this.FrmUsers.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmUserCs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmUserCs.BackColor = System.Drawing.Color.Transparent;
            this.FrmUserCs.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmUserCs.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmUserCs.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmUserCs.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmUserCs.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmUserCs.Image = ((System.Drawing.Image)(resources.GetObject("FrmUserCs.Image")));
            this.FrmUserCs.ImageHeight = 48;
            this.FrmUserCs.ImageTextSpace = 10;
            this.FrmUserCs.ImageWidth = 48;
            this.FrmUserCs.Location = new System.Drawing.Point(486, 20);
            this.FrmUserCs.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmUserCs.Name = "FrmUserCs";
            this.FrmUserCs.Size = new System.Drawing.Size(102, 100);
            this.FrmUserCs.TabIndex = 9;
            this.FrmUserCs.Tag = "Customs.setsystem.FrmUserAuthorization";
            this.FrmUserCs.Text = "用户授权";
            this.FrmUserCs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmUserCs.UseVisualStyleBackColor = false;
            this.FrmUserCs.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmSetAudit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmSetAudit.BackColor = System.Drawing.Color.Transparent;
            this.FrmSetAudit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmSetAudit.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmSetAudit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmSetAudit.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmSetAudit.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmSetAudit.Image = ((System.Drawing.Image)(resources.GetObject("FrmSetAudit.Image")));
            this.FrmSetAudit.ImageHeight = 48;
            this.FrmSetAudit.ImageTextSpace = 10;
            this.FrmSetAudit.ImageWidth = 48;
            this.FrmSetAudit.Location = new System.Drawing.Point(638, 20);
            this.FrmSetAudit.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmSetAudit.Name = "FrmSetAudit";
            this.FrmSetAudit.Size = new System.Drawing.Size(100, 100);
            this.FrmSetAudit.TabIndex = 17;
            this.FrmSetAudit.Tag = "Customs.setsystem.FrmSetAudit";
            this.FrmSetAudit.Text = "流程设置";
            this.FrmSetAudit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmSetAudit.UseVisualStyleBackColor = false;
            this.FrmSetAudit.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmImportList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmImportList.BackColor = System.Drawing.Color.Transparent;
            this.FrmImportList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmImportList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmImportList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmImportList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmImportList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmImportList.Image = ((System.Drawing.Image)(resources.GetObject("FrmImportList.Image")));
            this.FrmImportList.ImageHeight = 48;
            this.FrmImportList.ImageTextSpace = 10;
            this.FrmImportList.ImageWidth = 48;
            this.FrmImportList.Location = new System.Drawing.Point(30, 160);
            this.FrmImportList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmImportList.Name = "FrmImportList";
            this.FrmImportList.Size = new System.Drawing.Size(102, 100);
            this.FrmImportList.TabIndex = 10;
            this.FrmImportList.Tag = "Customs.FrmBillListImport";
            this.FrmImportList.Text = "导入清单";
            this.FrmImportList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmImportList.UseVisualStyleBackColor = false;
            this.FrmImportList.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmExportList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmExportList.BackColor = System.Drawing.Color.Transparent;
            this.FrmExportList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmExportList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmExportList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmExportList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmExportList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmExportList.Image = ((System.Drawing.Image)(resources.GetObject("FrmExportList.Image")));
            this.FrmExportList.ImageHeight = 48;
            this.FrmExportList.ImageTextSpace = 10;
            this.FrmExportList.ImageWidth = 48;
            this.FrmExportList.Location = new System.Drawing.Point(182, 160);
            this.FrmExportList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmExportList.Name = "FrmExportList";
            this.FrmExportList.Size = new System.Drawing.Size(102, 100);
            this.FrmExportList.TabIndex = 10;
            this.FrmExportList.Tag = "Customs.FrmBillListExport";
            this.FrmExportList.Text = "导出清单";
            this.FrmExportList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmExportList.UseVisualStyleBackColor = false;
            this.FrmExportList.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmBillReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmBillReport.BackColor = System.Drawing.Color.Transparent;
            this.FrmBillReport.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmBillReport.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmBillReport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmBillReport.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmBillReport.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmBillReport.Image = ((System.Drawing.Image)(resources.GetObject("FrmBillReport.Image")));
            this.FrmBillReport.ImageHeight = 48;
            this.FrmBillReport.ImageTextSpace = 10;
            this.FrmBillReport.ImageWidth = 48;
            this.FrmBillReport.Location = new System.Drawing.Point(334, 160);
            this.FrmBillReport.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmBillReport.Name = "FrmBillReport";
            this.FrmBillReport.Size = new System.Drawing.Size(102, 100);
            this.FrmBillReport.TabIndex = 1;
            this.FrmBillReport.Tag = "Customs.FrmReportList";
            this.FrmBillReport.Text = "常规报表";
            this.FrmBillReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmBillReport.UseVisualStyleBackColor = false;
            this.FrmBillReport.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmSetNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmSetNo.BackColor = System.Drawing.Color.Transparent;
            this.FrmSetNo.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmSetNo.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmSetNo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmSetNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmSetNo.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmSetNo.Image = ((System.Drawing.Image)(resources.GetObject("FrmSetNo.Image")));
            this.FrmSetNo.ImageHeight = 48;
            this.FrmSetNo.ImageTextSpace = 10;
            this.FrmSetNo.ImageWidth = 48;
            this.FrmSetNo.Location = new System.Drawing.Point(486, 160);
            this.FrmSetNo.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmSetNo.Name = "FrmSetNo";
            this.FrmSetNo.Size = new System.Drawing.Size(102, 100);
            this.FrmSetNo.TabIndex = 5;
            this.FrmSetNo.Tag = "Customs.setsystem.FrmSetNo";
            this.FrmSetNo.Text = "生成编号";
            this.FrmSetNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmSetNo.UseVisualStyleBackColor = false;
            this.FrmSetNo.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmSysArg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmSysArg.BackColor = System.Drawing.Color.Transparent;
            this.FrmSysArg.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmSysArg.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmSysArg.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmSysArg.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmSysArg.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmSysArg.Image = ((System.Drawing.Image)(resources.GetObject("FrmSysArg.Image")));
            this.FrmSysArg.ImageHeight = 48;
            this.FrmSysArg.ImageTextSpace = 10;
            this.FrmSysArg.ImageWidth = 48;
            this.FrmSysArg.Location = new System.Drawing.Point(638, 160);
            this.FrmSysArg.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmSysArg.Name = "FrmSysArg";
            this.FrmSysArg.Size = new System.Drawing.Size(100, 100);
            this.FrmSysArg.TabIndex = 16;
            this.FrmSysArg.Tag = "Customs.setsystem.FrmSetParameter";
            this.FrmSysArg.Text = "系统参数";
            this.FrmSysArg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmSysArg.UseVisualStyleBackColor = false;
            this.FrmSysArg.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmRegComputeList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmRegComputeList.BackColor = System.Drawing.Color.Transparent;
            this.FrmRegComputeList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmRegComputeList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmRegComputeList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmRegComputeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmRegComputeList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmRegComputeList.Image = ((System.Drawing.Image)(resources.GetObject("FrmRegComputeList.Image")));
            this.FrmRegComputeList.ImageHeight = 48;
            this.FrmRegComputeList.ImageTextSpace = 10;
            this.FrmRegComputeList.ImageWidth = 48;
            this.FrmRegComputeList.Location = new System.Drawing.Point(30, 300);
            this.FrmRegComputeList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmRegComputeList.Name = "FrmRegComputeList";
            this.FrmRegComputeList.Size = new System.Drawing.Size(102, 100);
            this.FrmRegComputeList.TabIndex = 2;
            this.FrmRegComputeList.Tag = "Customs.FrmReportCompute";
            this.FrmRegComputeList.Text = "报关单预制";
            this.FrmRegComputeList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmRegComputeList.UseVisualStyleBackColor = false;
            this.FrmRegComputeList.Click += new System.EventHandler(this.ButtonItem_Click);
            this.Btn_1notctr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_1notctr.BackColor = System.Drawing.Color.Transparent;
            this.Btn_1notctr.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_1notctr.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_1notctr.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.Btn_1notctr.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_1notctr.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_1notctr.Image = ((System.Drawing.Image)(resources.GetObject("Btn_1notctr.Image")));
            this.Btn_1notctr.ImageHeight = 48;
            this.Btn_1notctr.ImageTextSpace = 10;
            this.Btn_1notctr.ImageWidth = 48;
            this.Btn_1notctr.Location = new System.Drawing.Point(182, 300);
            this.Btn_1notctr.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_1notctr.Name = "Btn_1notctr";
            this.Btn_1notctr.Size = new System.Drawing.Size(102, 100);
            this.Btn_1notctr.TabIndex = 15;
            this.Btn_1notctr.Tag = "设置邮件";
            this.Btn_1notctr.Text = "非核发邮件";
            this.Btn_1notctr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_1notctr.UseVisualStyleBackColor = false;
            this.Btn_1notctr.Click += new System.EventHandler(this.Btn_1_Click);
            this.Btn_BarCodenotctr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_BarCodenotctr.BackColor = System.Drawing.Color.Transparent;
            this.Btn_BarCodenotctr.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_BarCodenotctr.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_BarCodenotctr.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.Btn_BarCodenotctr.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_BarCodenotctr.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_BarCodenotctr.Image = ((System.Drawing.Image)(resources.GetObject("Btn_BarCodenotctr.Image")));
            this.Btn_BarCodenotctr.ImageHeight = 48;
            this.Btn_BarCodenotctr.ImageTextSpace = 10;
            this.Btn_BarCodenotctr.ImageWidth = 48;
            this.Btn_BarCodenotctr.Location = new System.Drawing.Point(334, 300);
            this.Btn_BarCodenotctr.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_BarCodenotctr.Name = "Btn_BarCodenotctr";
            this.Btn_BarCodenotctr.Size = new System.Drawing.Size(102, 100);
            this.Btn_BarCodenotctr.TabIndex = 13;
            this.Btn_BarCodenotctr.Tag = "";
            this.Btn_BarCodenotctr.Text = "条码打印";
            this.Btn_BarCodenotctr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_BarCodenotctr.UseVisualStyleBackColor = false;
            this.Btn_BarCodenotctr.Click += new System.EventHandler(this.Btn_BarCode_Click);
            this.Btn_sealnotctr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_sealnotctr.BackColor = System.Drawing.Color.Transparent;
            this.Btn_sealnotctr.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_sealnotctr.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_sealnotctr.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.Btn_sealnotctr.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_sealnotctr.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_sealnotctr.Image = ((System.Drawing.Image)(resources.GetObject("Btn_sealnotctr.Image")));
            this.Btn_sealnotctr.ImageHeight = 48;
            this.Btn_sealnotctr.ImageTextSpace = 10;
            this.Btn_sealnotctr.ImageWidth = 48;
            this.Btn_sealnotctr.Location = new System.Drawing.Point(486, 300);
            this.Btn_sealnotctr.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_sealnotctr.Name = "Btn_sealnotctr";
            this.Btn_sealnotctr.Size = new System.Drawing.Size(102, 100);
            this.Btn_sealnotctr.TabIndex = 14;
            this.Btn_sealnotctr.Tag = "";
            this.Btn_sealnotctr.Text = "帐号封存";
            this.Btn_sealnotctr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_sealnotctr.UseVisualStyleBackColor = false;
            this.Btn_sealnotctr.Click += new System.EventHandler(this.Btn_seal_Click);
            this.Btn_DatabaseBackup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_DatabaseBackup.BackColor = System.Drawing.Color.Transparent;
            this.Btn_DatabaseBackup.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_DatabaseBackup.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_DatabaseBackup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.Btn_DatabaseBackup.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_DatabaseBackup.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_DatabaseBackup.Image = ((System.Drawing.Image)(resources.GetObject("Btn_DatabaseBackup.Image")));
            this.Btn_DatabaseBackup.ImageHeight = 48;
            this.Btn_DatabaseBackup.ImageTextSpace = 10;
            this.Btn_DatabaseBackup.ImageWidth = 48;
            this.Btn_DatabaseBackup.Location = new System.Drawing.Point(638, 300);
            this.Btn_DatabaseBackup.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_DatabaseBackup.Name = "Btn_DatabaseBackup";
            this.Btn_DatabaseBackup.Size = new System.Drawing.Size(102, 100);
            this.Btn_DatabaseBackup.TabIndex = 1;
            this.Btn_DatabaseBackup.Tag = "";
            this.Btn_DatabaseBackup.Text = "数据备份";
            this.Btn_DatabaseBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_DatabaseBackup.UseVisualStyleBackColor = false;
            this.Btn_DatabaseBackup.Click += new System.EventHandler(this.Btn_DatabaseBackup_Click);
            this.FrmUserLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmUserLogin.BackColor = System.Drawing.Color.Transparent;
            this.FrmUserLogin.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmUserLogin.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmUserLogin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmUserLogin.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmUserLogin.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmUserLogin.Image = ((System.Drawing.Image)(resources.GetObject("FrmUserLogin.Image")));
            this.FrmUserLogin.ImageHeight = 48;
            this.FrmUserLogin.ImageTextSpace = 10;
            this.FrmUserLogin.ImageWidth = 48;
            this.FrmUserLogin.Location = new System.Drawing.Point(30, 440);
            this.FrmUserLogin.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmUserLogin.Name = "FrmUserLogin";
            this.FrmUserLogin.Size = new System.Drawing.Size(102, 100);
            this.FrmUserLogin.TabIndex = 11;
            this.FrmUserLogin.Tag = "Customs.FrmUserLogonList";
            this.FrmUserLogin.Text = "登陆信息";
            this.FrmUserLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmUserLogin.UseVisualStyleBackColor = false;
            this.FrmUserLogin.Click += new System.EventHandler(this.ButtonItem_Click);
            this.FrmLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmLog.BackColor = System.Drawing.Color.Transparent;
            this.FrmLog.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmLog.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmLog.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmLog.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmLog.Image = ((System.Drawing.Image)(resources.GetObject("FrmLog.Image")));
            this.FrmLog.ImageHeight = 48;
            this.FrmLog.ImageTextSpace = 10;
            this.FrmLog.ImageWidth = 48;
            this.FrmLog.Location = new System.Drawing.Point(182, 440);
            this.FrmLog.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.FrmLog.Name = "FrmLog";
            this.FrmLog.Size = new System.Drawing.Size(102, 100);
            this.FrmLog.TabIndex = 1;
            this.FrmLog.Tag = "Customs.FrmLogList";
            this.FrmLog.Text = "系统日志";
            this.FrmLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmLog.UseVisualStyleBackColor = false;
            this.FrmLog.Click += new System.EventHandler(this.ButtonItem_Click);
            this.Btn_UpPrograme.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_UpPrograme.BackColor = System.Drawing.Color.Transparent;
            this.Btn_UpPrograme.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_UpPrograme.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_UpPrograme.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.Btn_UpPrograme.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_UpPrograme.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_UpPrograme.Image = ((System.Drawing.Image)(resources.GetObject("Btn_UpPrograme.Image")));
            this.Btn_UpPrograme.ImageHeight = 48;
            this.Btn_UpPrograme.ImageTextSpace = 10;
            this.Btn_UpPrograme.ImageWidth = 48;
            this.Btn_UpPrograme.Location = new System.Drawing.Point(334, 440);
            this.Btn_UpPrograme.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_UpPrograme.Name = "Btn_UpPrograme";
            this.Btn_UpPrograme.Size = new System.Drawing.Size(102, 100);
            this.Btn_UpPrograme.TabIndex = 1;
            this.Btn_UpPrograme.Tag = "";
            this.Btn_UpPrograme.Text = "升级文件";
            this.Btn_UpPrograme.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_UpPrograme.UseVisualStyleBackColor = false;
            this.Btn_UpPrograme.Click += new System.EventHandler(this.Btn_UpPrograme_Click);
            this.Btn_CreatReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Btn_CreatReport.BackColor = System.Drawing.Color.Transparent;
            this.Btn_CreatReport.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.Btn_CreatReport.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.Btn_CreatReport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.Btn_CreatReport.Cursor = System.Windows.Forms.Cursors.Default;
            this.Btn_CreatReport.Font = new System.Drawing.Font("宋体", 10F);
            this.Btn_CreatReport.Image = ((System.Drawing.Image)(resources.GetObject("Btn_CreatReport.Image")));
            this.Btn_CreatReport.ImageHeight = 48;
            this.Btn_CreatReport.ImageTextSpace = 10;
            this.Btn_CreatReport.ImageWidth = 48;
            this.Btn_CreatReport.Location = new System.Drawing.Point(486, 440);
            this.Btn_CreatReport.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.Btn_CreatReport.Name = "Btn_CreatReport";
            this.Btn_CreatReport.Size = new System.Drawing.Size(102, 100);
            this.Btn_CreatReport.TabIndex = 1;
            this.Btn_CreatReport.Tag = "Customs.FrmCreateReport";
            this.Btn_CreatReport.Text = "制作报表";
            this.Btn_CreatReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Btn_CreatReport.UseVisualStyleBackColor = false;
            this.Btn_CreatReport.Click += new System.EventHandler(this.Btn_CreatReport_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "UserSystem";
            this.Size = new System.Drawing.Size(1055, 637);
            this.Load += new System.EventHandler(this.UserSystem_Load);
            this.MyFlowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
