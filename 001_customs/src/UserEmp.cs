/*
 * Shows a user control with a scrolling panel of eight flat image buttons. When the control loads,
 * the panel is passed to SetItemRole.ItemRole. Every button's click goes to one shared handler
 * that passes it on to BaseOp.ButtonItem_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Customs.Public;

namespace customs
{
    /// <summary>
    /// 企业员工档案管理、企业员工用工管理
    /// </summary>
    public class UserEmp : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel MyFlowButtons;
        private MyControls.MyFlatButton FrmEmpList;
        private MyControls.MyFlatButton FrmEmpWorkList;
        private MyControls.MyFlatButton FrmEmpMoveList;
        private MyControls.MyFlatButton FrmEmpCheckList;
        private MyControls.MyFlatButton FrmEmpRandpList;
        private MyControls.MyFlatButton FrmEmpPayAdjList;
        private MyControls.MyFlatButton FrmEmpTrainList;
        private MyControls.MyFlatButton FrmEmpContractList;

        public UserEmp()
        {
            InitializeComponent();
        }

        private void UserEmp_Load(object sender, EventArgs e)
        {
            // By Load time, InitializeComponent has already filled MyFlowButtons, so ItemRole
            // receives the panel with all eight buttons inside.
            SetItemRole.ItemRole(MyFlowButtons);
        }

        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // All eight buttons share this handler, so the sender is the only thing that tells
            // which button was clicked.
            BaseOp.ButtonItem_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the buttons are added and only resumed at the end, so the
        /// panel arranges them once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserEmp));
            this.MyFlowButtons = new FlowLayoutPanel();
            this.FrmEmpList = new MyControls.MyFlatButton();
            this.FrmEmpContractList = new MyControls.MyFlatButton();
            this.FrmEmpWorkList = new MyControls.MyFlatButton();
            this.FrmEmpMoveList = new MyControls.MyFlatButton();
            this.FrmEmpCheckList = new MyControls.MyFlatButton();
            this.FrmEmpRandpList = new MyControls.MyFlatButton();
            this.FrmEmpPayAdjList = new MyControls.MyFlatButton();
            this.FrmEmpTrainList = new MyControls.MyFlatButton();
            this.MyFlowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyFlowButtons
            // 
            this.MyFlowButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MyFlowButtons.AutoScroll = true;
            this.MyFlowButtons.Controls.Add(this.FrmEmpList);
            this.MyFlowButtons.Controls.Add(this.FrmEmpContractList);
            this.MyFlowButtons.Controls.Add(this.FrmEmpWorkList);
            this.MyFlowButtons.Controls.Add(this.FrmEmpMoveList);
            this.MyFlowButtons.Controls.Add(this.FrmEmpCheckList);
            this.MyFlowButtons.Controls.Add(this.FrmEmpRandpList);
            this.MyFlowButtons.Controls.Add(this.FrmEmpPayAdjList);
            this.MyFlowButtons.Controls.Add(this.FrmEmpTrainList);
            this.MyFlowButtons.Location = new Point(34, 66);
            this.MyFlowButtons.Name = "";
            this.MyFlowButtons.Size = new Size(830, 541);
            this.MyFlowButtons.TabIndex = 3;
            // 
            // FrmEmpList
            // 
            this.FrmEmpList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmEmpList.BackColor = Color.Transparent;
            this.FrmEmpList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmEmpList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmEmpList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmEmpList.Cursor = Cursors.Default;
            this.FrmEmpList.Font = new Font("", 10f);
            this.FrmEmpList.Image = (Image)resources.GetObject("");
            this.FrmEmpList.ImageHeight = 48;
            this.FrmEmpList.ImageTextSpace = 10;
            this.FrmEmpList.ImageWidth = 48;
            this.FrmEmpList.Location = new Point(30, 20);
            this.FrmEmpList.Margin = new Padding(30, 20, 30, 20);
            this.FrmEmpList.Name = "";
            this.FrmEmpList.Size = new Size(102, 100);
            this.FrmEmpList.TabIndex = 84;
            this.FrmEmpList.Tag = "";
            this.FrmEmpList.Text = "";
            this.FrmEmpList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmEmpList.UseVisualStyleBackColor = false;
            this.FrmEmpList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmEmpContractList
            // 
            this.FrmEmpContractList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmEmpContractList.BackColor = Color.Transparent;
            this.FrmEmpContractList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmEmpContractList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmEmpContractList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmEmpContractList.Cursor = Cursors.Default;
            this.FrmEmpContractList.Font = new Font("", 10f);
            this.FrmEmpContractList.Image = (Image)resources.GetObject("");
            this.FrmEmpContractList.ImageHeight = 48;
            this.FrmEmpContractList.ImageTextSpace = 10;
            this.FrmEmpContractList.ImageWidth = 48;
            this.FrmEmpContractList.Location = new Point(192, 20);
            this.FrmEmpContractList.Margin = new Padding(30, 20, 30, 20);
            this.FrmEmpContractList.Name = "";
            this.FrmEmpContractList.Size = new Size(102, 100);
            this.FrmEmpContractList.TabIndex = 84;
            this.FrmEmpContractList.Tag = "";
            this.FrmEmpContractList.Text = "";
            this.FrmEmpContractList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmEmpContractList.UseVisualStyleBackColor = false;
            this.FrmEmpContractList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmEmpWorkList
            // 
            this.FrmEmpWorkList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmEmpWorkList.BackColor = Color.Transparent;
            this.FrmEmpWorkList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmEmpWorkList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmEmpWorkList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmEmpWorkList.Cursor = Cursors.Default;
            this.FrmEmpWorkList.Font = new Font("", 10f);
            this.FrmEmpWorkList.ForeColor = Color.Black;
            this.FrmEmpWorkList.Image = (Image)resources.GetObject("");
            this.FrmEmpWorkList.ImageHeight = 48;
            this.FrmEmpWorkList.ImageTextSpace = 10;
            this.FrmEmpWorkList.ImageWidth = 48;
            this.FrmEmpWorkList.Location = new Point(354, 20);
            this.FrmEmpWorkList.Margin = new Padding(30, 20, 30, 20);
            this.FrmEmpWorkList.Name = "";
            this.FrmEmpWorkList.Size = new Size(102, 100);
            this.FrmEmpWorkList.TabIndex = 83;
            this.FrmEmpWorkList.Tag = "";
            this.FrmEmpWorkList.Text = "";
            this.FrmEmpWorkList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmEmpWorkList.UseVisualStyleBackColor = false;
            this.FrmEmpWorkList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmEmpMoveList
            // 
            this.FrmEmpMoveList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmEmpMoveList.BackColor = Color.Transparent;
            this.FrmEmpMoveList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmEmpMoveList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmEmpMoveList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmEmpMoveList.Cursor = Cursors.Default;
            this.FrmEmpMoveList.Font = new Font("", 10f);
            this.FrmEmpMoveList.ForeColor = Color.Black;
            this.FrmEmpMoveList.Image = (Image)resources.GetObject("");
            this.FrmEmpMoveList.ImageHeight = 48;
            this.FrmEmpMoveList.ImageTextSpace = 10;
            this.FrmEmpMoveList.ImageWidth = 48;
            this.FrmEmpMoveList.Location = new Point(516, 20);
            this.FrmEmpMoveList.Margin = new Padding(30, 20, 30, 20);
            this.FrmEmpMoveList.Name = "";
            this.FrmEmpMoveList.Size = new Size(102, 100);
            this.FrmEmpMoveList.TabIndex = 79;
            this.FrmEmpMoveList.Tag = "";
            this.FrmEmpMoveList.Text = "";
            this.FrmEmpMoveList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmEmpMoveList.UseVisualStyleBackColor = false;
            this.FrmEmpMoveList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmEmpCheckList
            // 
            this.FrmEmpCheckList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmEmpCheckList.BackColor = Color.Transparent;
            this.FrmEmpCheckList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmEmpCheckList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmEmpCheckList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmEmpCheckList.Cursor = Cursors.Default;
            this.FrmEmpCheckList.Font = new Font("", 10f);
            this.FrmEmpCheckList.ForeColor = Color.Black;
            this.FrmEmpCheckList.Image = (Image)resources.GetObject("");
            this.FrmEmpCheckList.ImageHeight = 48;
            this.FrmEmpCheckList.ImageTextSpace = 10;
            this.FrmEmpCheckList.ImageWidth = 48;
            this.FrmEmpCheckList.Location = new Point(678, 20);
            this.FrmEmpCheckList.Margin = new Padding(30, 20, 30, 20);
            this.FrmEmpCheckList.Name = "";
            this.FrmEmpCheckList.Size = new Size(102, 100);
            this.FrmEmpCheckList.TabIndex = 78;
            this.FrmEmpCheckList.Tag = "";
            this.FrmEmpCheckList.Text = "";
            this.FrmEmpCheckList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmEmpCheckList.UseVisualStyleBackColor = false;
            this.FrmEmpCheckList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmEmpRandpList
            // 
            this.FrmEmpRandpList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmEmpRandpList.BackColor = Color.Transparent;
            this.FrmEmpRandpList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmEmpRandpList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmEmpRandpList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmEmpRandpList.Cursor = Cursors.Default;
            this.FrmEmpRandpList.Font = new Font("", 10f);
            this.FrmEmpRandpList.ForeColor = Color.Black;
            this.FrmEmpRandpList.Image = (Image)resources.GetObject("");
            this.FrmEmpRandpList.ImageHeight = 48;
            this.FrmEmpRandpList.ImageTextSpace = 10;
            this.FrmEmpRandpList.ImageWidth = 48;
            this.FrmEmpRandpList.Location = new Point(30, 160);
            this.FrmEmpRandpList.Margin = new Padding(30, 20, 30, 20);
            this.FrmEmpRandpList.Name = "";
            this.FrmEmpRandpList.Size = new Size(102, 100);
            this.FrmEmpRandpList.TabIndex = 80;
            this.FrmEmpRandpList.Tag = "";
            this.FrmEmpRandpList.Text = "";
            this.FrmEmpRandpList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmEmpRandpList.UseVisualStyleBackColor = false;
            this.FrmEmpRandpList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmEmpPayAdjList
            // 
            this.FrmEmpPayAdjList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmEmpPayAdjList.BackColor = Color.Transparent;
            this.FrmEmpPayAdjList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmEmpPayAdjList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmEmpPayAdjList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmEmpPayAdjList.Cursor = Cursors.Default;
            this.FrmEmpPayAdjList.Font = new Font("", 10f);
            this.FrmEmpPayAdjList.ForeColor = Color.Black;
            this.FrmEmpPayAdjList.Image = (Image)resources.GetObject("");
            this.FrmEmpPayAdjList.ImageHeight = 48;
            this.FrmEmpPayAdjList.ImageTextSpace = 10;
            this.FrmEmpPayAdjList.ImageWidth = 48;
            this.FrmEmpPayAdjList.Location = new Point(192, 160);
            this.FrmEmpPayAdjList.Margin = new Padding(30, 20, 30, 20);
            this.FrmEmpPayAdjList.Name = "";
            this.FrmEmpPayAdjList.Size = new Size(102, 100);
            this.FrmEmpPayAdjList.TabIndex = 82;
            this.FrmEmpPayAdjList.Tag = "";
            this.FrmEmpPayAdjList.Text = "";
            this.FrmEmpPayAdjList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmEmpPayAdjList.UseVisualStyleBackColor = false;
            this.FrmEmpPayAdjList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // FrmEmpTrainList
            // 
            this.FrmEmpTrainList.AccessibleRole = AccessibleRole.PushButton;
            this.FrmEmpTrainList.BackColor = Color.Transparent;
            this.FrmEmpTrainList.BaseColor = Color.FromArgb(10, 66, 204, 255);
            this.FrmEmpTrainList.BaseColorEnd = Color.LightSteelBlue;
            this.FrmEmpTrainList.BorderColor = Color.FromArgb(119, 162, 199);
            this.FrmEmpTrainList.Cursor = Cursors.Default;
            this.FrmEmpTrainList.Font = new Font("", 10f);
            this.FrmEmpTrainList.ForeColor = Color.Black;
            this.FrmEmpTrainList.Image = (Image)resources.GetObject("");
            this.FrmEmpTrainList.ImageHeight = 48;
            this.FrmEmpTrainList.ImageTextSpace = 10;
            this.FrmEmpTrainList.ImageWidth = 48;
            this.FrmEmpTrainList.Location = new Point(354, 160);
            this.FrmEmpTrainList.Margin = new Padding(30, 20, 30, 20);
            this.FrmEmpTrainList.Name = "";
            this.FrmEmpTrainList.Size = new Size(102, 100);
            this.FrmEmpTrainList.TabIndex = 81;
            this.FrmEmpTrainList.Tag = "";
            this.FrmEmpTrainList.Text = "";
            this.FrmEmpTrainList.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FrmEmpTrainList.UseVisualStyleBackColor = false;
            this.FrmEmpTrainList.Click += new EventHandler(this.ButtonItem_Click);
            // 
            // UserEmp
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "";
            this.Size = new Size(1059, 607);
            this.Load += new EventHandler(this.UserEmp_Load);
            this.MyFlowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
