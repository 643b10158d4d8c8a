/*
 * A Windows Forms user control that shows seven identically styled flat buttons in an anchored,
 * scrolling flow panel. Every button's Click is wired to one handler, which forwards the sender to
 * BaseOp.ButtonItem_Click, so the clicked button itself identifies the action.
 */
using BaseClass;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControls;

namespace customs
{
    public class UserTruck : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel MyFlowButtons;
        private MyFlatButton FrmTruckList;
        private MyFlatButton FrmVoitureList;
        private MyFlatButton FrmSendAddress;
        private MyFlatButton FrmSetCarryFee;
        private MyFlatButton FrmDuicList;
        private MyFlatButton FrmAppChangeBillList;
        private MyFlatButton FrmDuiCang;

        public UserTruck()
        {
            InitializeComponent();
        }

        private void UserTruck_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 功能按钮的单击触发的事件(主要)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // Passes sender and event args on unchanged, so all seven buttons share one code path.
            BaseOp.ButtonItem_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the buttons are added and styled, which avoids repeatedly
        /// re-laying out the flow panel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserTruck));
            this.MyFlowButtons = new FlowLayoutPanel();
            this.FrmAppChangeBillList = new MyFlatButton();
            this.FrmDuicList = new MyFlatButton();
            this.FrmTruckList = new MyFlatButton();
            this.FrmDuiCang = new MyFlatButton();
            this.FrmSendAddress = new MyFlatButton();
            this.FrmVoitureList = new MyFlatButton();
            this.FrmSetCarryFee = new MyFlatButton();
            this.MyFlowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyFlowButtons
            // 
            this.MyFlowButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MyFlowButtons.AutoScroll = true;
            this.MyFlowButtons.Controls.Add(this.FrmAppChangeBillList);
            this.MyFlowButtons.Controls.Add(this.FrmDuicList);
            this.MyFlowButtons.Controls.Add(this.FrmTruckList);
            this.MyFlowButtons.Controls.Add(this.FrmDuiCang);
            this.MyFlowButtons.Controls.Add(this.FrmSendAddress);
            this.MyFlowButtons.Controls.Add(this.FrmVoitureList);
            this.MyFlowButtons.Controls.Add(this.FrmSetCarryFee);
            this.MyFlowButtons.Location = new Point(34, 66);
            this.MyFlowButtons.Name = "";
            this.MyFlowButtons.Size = new Size(976, 541);
            this.MyFlowButtons.TabIndex = 3;
            // 
            // FrmAppChangeBillList
            // 
            this.FrmAppChangeBillList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmAppChangeBillList.BackColor = Color.Transparent;
            this.FrmAppChangeBillList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmAppChangeBillList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmAppChangeBillList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmAppChangeBillList.Cursor = Cursors.Arrow;
            this.FrmAppChangeBillList.Font = new Font("", 10f);
            this.FrmAppChangeBillList.ForeColor = Color.Black;
            this.FrmAppChangeBillList.Image = (Image)resources.GetObject("");
            this.FrmAppChangeBillList.ImageHeight = 48;
            this.FrmAppChangeBillList.ImageTextSpace = 10;
            this.FrmAppChangeBillList.ImageWidth = 48;
            this.FrmAppChangeBillList.Location = new Point(30, 20);
            this.FrmAppChangeBillList.Margin = new Padding(30, 20, 20, 20);
            this.FrmAppChangeBillList.Name = "";
            this.FrmAppChangeBillList.Size = new Size(102, 106);
            this.FrmAppChangeBillList.TabIndex = 14;
            this.FrmAppChangeBillList.Tag = "";
            this.FrmAppChangeBillList.Text = "";
            this.FrmAppChangeBillList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmAppChangeBillList.UseVisualStyleBackColor = false;
            this.FrmAppChangeBillList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmDuicList
            // 
            this.FrmDuicList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmDuicList.BackColor = Color.Transparent;
            this.FrmDuicList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmDuicList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmDuicList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmDuicList.Cursor = Cursors.Arrow;
            this.FrmDuicList.Font = new Font("", 10f);
            this.FrmDuicList.ForeColor = Color.Black;
            this.FrmDuicList.Image = (Image)resources.GetObject("");
            this.FrmDuicList.ImageHeight = 48;
            this.FrmDuicList.ImageTextSpace = 10;
            this.FrmDuicList.ImageWidth = 48;
            this.FrmDuicList.Location = new Point(182, 20);
            this.FrmDuicList.Margin = new Padding(30, 20, 20, 20);
            this.FrmDuicList.Name = "";
            this.FrmDuicList.Size = new Size(102, 106);
            this.FrmDuicList.TabIndex = 14;
            this.FrmDuicList.Tag = "";
            this.FrmDuicList.Text = "";
            this.FrmDuicList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmDuicList.UseVisualStyleBackColor = false;
            this.FrmDuicList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmTruckList
            // 
            this.FrmTruckList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmTruckList.BackColor = Color.Transparent;
            this.FrmTruckList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmTruckList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmTruckList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmTruckList.Cursor = Cursors.Arrow;
            this.FrmTruckList.Font = new Font("", 10f);
            this.FrmTruckList.Image = (Image)resources.GetObject("");
            this.FrmTruckList.ImageHeight = 48;
            this.FrmTruckList.ImageTextSpace = 10;
            this.FrmTruckList.ImageWidth = 48;
            this.FrmTruckList.Location = new Point(334, 20);
            this.FrmTruckList.Margin = new Padding(30, 20, 20, 20);
            this.FrmTruckList.Name = "";
            this.FrmTruckList.Size = new Size(102, 106);
            this.FrmTruckList.TabIndex = 9;
            this.FrmTruckList.Tag = "";
            this.FrmTruckList.Text = "";
            this.FrmTruckList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmTruckList.UseVisualStyleBackColor = false;
            this.FrmTruckList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmDuiCang
            // 
            this.FrmDuiCang.AccessibleRole = AccessibleRole.PushButton;
            this.FrmDuiCang.BackColor = Color.Transparent;
            this.FrmDuiCang.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmDuiCang.BaseColorEnd = Color.LightSteelBlue;
            this.FrmDuiCang.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmDuiCang.Cursor = Cursors.Arrow;
            this.FrmDuiCang.Font = new Font("", 10f);
            this.FrmDuiCang.ForeColor = Color.Black;
            this.FrmDuiCang.Image = (Image)resources.GetObject("");
            this.FrmDuiCang.ImageHeight = 48;
            this.FrmDuiCang.ImageTextSpace = 10;
            this.FrmDuiCang.ImageWidth = 48;
            this.FrmDuiCang.Location = new Point(486, 20);
            this.FrmDuiCang.Margin = new Padding(30, 20, 20, 20);
            this.FrmDuiCang.Name = "";
            this.FrmDuiCang.Size = new Size(102, 106);
            this.FrmDuiCang.TabIndex = 14;
            this.FrmDuiCang.Tag = "";
            this.FrmDuiCang.Text = "";
            this.FrmDuiCang.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmDuiCang.UseVisualStyleBackColor = false;
            this.FrmDuiCang.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmSendAddress
            // 
            this.FrmSendAddress.AccessibleRole = AccessibleRole.PushButton;
            this.FrmSendAddress.BackColor = Color.Transparent;
            this.FrmSendAddress.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmSendAddress.BaseColorEnd = Color.LightSteelBlue;
            this.FrmSendAddress.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmSendAddress.Cursor = Cursors.Arrow;
            this.FrmSendAddress.Font = new Font("", 10f);
            this.FrmSendAddress.ForeColor = Color.Black;
            this.FrmSendAddress.Image = (Image)resources.GetObject("");
            this.FrmSendAddress.ImageHeight = 48;
            this.FrmSendAddress.ImageTextSpace = 10;
            this.FrmSendAddress.ImageWidth = 48;
            this.FrmSendAddress.Location = new Point(638, 20);
            this.FrmSendAddress.Margin = new Padding(30, 20, 20, 20);
            this.FrmSendAddress.Name = "";
            this.FrmSendAddress.Size = new Size(102, 106);
            this.FrmSendAddress.TabIndex = 11;
            this.FrmSendAddress.Tag = "";
            this.FrmSendAddress.Text = "";
            this.FrmSendAddress.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmSendAddress.UseVisualStyleBackColor = false;
            this.FrmSendAddress.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmVoitureList
            // 
            this.FrmVoitureList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmVoitureList.BackColor = Color.Transparent;
            this.FrmVoitureList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmVoitureList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmVoitureList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmVoitureList.Cursor = Cursors.Arrow;
            this.FrmVoitureList.Font = new Font("", 10f);
            this.FrmVoitureList.ForeColor = Color.Black;
            this.FrmVoitureList.Image = (Image)resources.GetObject("");
            this.FrmVoitureList.ImageHeight = 48;
            this.FrmVoitureList.ImageTextSpace = 10;
            this.FrmVoitureList.ImageWidth = 48;
            this.FrmVoitureList.Location = new Point(790, 20);
            this.FrmVoitureList.Margin = new Padding(30, 20, 20, 20);
            this.FrmVoitureList.Name = "";
            this.FrmVoitureList.Size = new Size(102, 106);
            this.FrmVoitureList.TabIndex = 10;
            this.FrmVoitureList.Tag = "";
            this.FrmVoitureList.Text = "";
            this.FrmVoitureList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmVoitureList.UseVisualStyleBackColor = false;
            this.FrmVoitureList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmSetCarryFee
            // 
            this.FrmSetCarryFee.AccessibleRole = AccessibleRole.PushButton;
            this.FrmSetCarryFee.BackColor = Color.Transparent;
            this.FrmSetCarryFee.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmSetCarryFee.BaseColorEnd = Color.LightSteelBlue;
            this.FrmSetCarryFee.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmSetCarryFee.Cursor = Cursors.Arrow;
            this.FrmSetCarryFee.Font = new Font("", 10f);
            this.FrmSetCarryFee.ForeColor = Color.Black;
            this.FrmSetCarryFee.Image = (Image)resources.GetObject("");
            this.FrmSetCarryFee.ImageHeight = 48;
            this.FrmSetCarryFee.ImageTextSpace = 10;
            this.FrmSetCarryFee.ImageWidth = 48;
            this.FrmSetCarryFee.Location = new Point(30, 166);
            this.FrmSetCarryFee.Margin = new Padding(30, 20, 20, 20);
            this.FrmSetCarryFee.Name = "";
            this.FrmSetCarryFee.Size = new Size(102, 106);
            this.FrmSetCarryFee.TabIndex = 10;
            this.FrmSetCarryFee.Tag = "";
            this.FrmSetCarryFee.Text = "";
            this.FrmSetCarryFee.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmSetCarryFee.UseVisualStyleBackColor = false;
            this.FrmSetCarryFee.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // UserTruck
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "";
            this.Size = new Size(1195, 607);
            this.Load += new EventHandler(this.UserTruck_Load);
            this.MyFlowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
