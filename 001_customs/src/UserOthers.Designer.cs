using customs.OpenItem;
using MyControls;

namespace customs
{
    partial class UserOthers
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserOthers));
            this.MyFlowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.FrmAccreditationList = new MyControls.MyFlatButton();
            this.FrmSeaExitList = new MyControls.MyFlatButton();
            this.FrmAirCheckList = new MyControls.MyFlatButton();
            this.FrmWmsList = new MyControls.MyFlatButton();
            this.FrmCarryList = new MyControls.MyFlatButton();
            this.FrmAgentList = new MyControls.MyFlatButton();
            this.MyFlowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyFlowButtons
            // 
            this.MyFlowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MyFlowButtons.AutoScroll = true;
            this.MyFlowButtons.Controls.Add(this.FrmAccreditationList);
            this.MyFlowButtons.Controls.Add(this.FrmSeaExitList);
            this.MyFlowButtons.Controls.Add(this.FrmAirCheckList);
            this.MyFlowButtons.Controls.Add(this.FrmWmsList);
            this.MyFlowButtons.Controls.Add(this.FrmCarryList);
            this.MyFlowButtons.Controls.Add(this.FrmAgentList);
            this.MyFlowButtons.Location = new System.Drawing.Point(34, 66);
            this.MyFlowButtons.Name = "MyFlowButtons";
            this.MyFlowButtons.Size = new System.Drawing.Size(830, 541);
            this.MyFlowButtons.TabIndex = 3;
            // 
            // FrmAccreditationList
            // 
            this.FrmAccreditationList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmAccreditationList.BackColor = System.Drawing.Color.Transparent;
            this.FrmAccreditationList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmAccreditationList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmAccreditationList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmAccreditationList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmAccreditationList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmAccreditationList.Image = ((System.Drawing.Image)(resources.GetObject("FrmAccreditationList.Image")));
            this.FrmAccreditationList.ImageHeight = 48;
            this.FrmAccreditationList.ImageTextSpace = 10;
            this.FrmAccreditationList.ImageWidth = 48;
            this.FrmAccreditationList.Location = new System.Drawing.Point(30, 20);
            this.FrmAccreditationList.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmAccreditationList.Name = "FrmAccreditationList";
            this.FrmAccreditationList.Size = new System.Drawing.Size(102, 104);
            this.FrmAccreditationList.TabIndex = 84;
            this.FrmAccreditationList.Tag = "61";
            this.FrmAccreditationList.Text = "备案\r\n企业记录表";
            this.FrmAccreditationList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmAccreditationList.UseVisualStyleBackColor = false;
            this.FrmAccreditationList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmSeaExitList
            // 
            this.FrmSeaExitList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmSeaExitList.BackColor = System.Drawing.Color.Transparent;
            this.FrmSeaExitList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmSeaExitList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmSeaExitList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmSeaExitList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmSeaExitList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmSeaExitList.Image = ((System.Drawing.Image)(resources.GetObject("FrmSeaExitList.Image")));
            this.FrmSeaExitList.ImageHeight = 48;
            this.FrmSeaExitList.ImageTextSpace = 10;
            this.FrmSeaExitList.ImageWidth = 48;
            this.FrmSeaExitList.Location = new System.Drawing.Point(192, 20);
            this.FrmSeaExitList.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmSeaExitList.Name = "FrmSeaExitList";
            this.FrmSeaExitList.Size = new System.Drawing.Size(102, 104);
            this.FrmSeaExitList.TabIndex = 84;
            this.FrmSeaExitList.Tag = "14";
            this.FrmSeaExitList.Text = "海关查验\r\n结果";
            this.FrmSeaExitList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmSeaExitList.UseVisualStyleBackColor = false;
            this.FrmSeaExitList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmAirCheckList
            // 
            this.FrmAirCheckList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmAirCheckList.BackColor = System.Drawing.Color.Transparent;
            this.FrmAirCheckList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmAirCheckList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmAirCheckList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmAirCheckList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmAirCheckList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmAirCheckList.ForeColor = System.Drawing.Color.Black;
            this.FrmAirCheckList.Image = ((System.Drawing.Image)(resources.GetObject("FrmAirCheckList.Image")));
            this.FrmAirCheckList.ImageHeight = 48;
            this.FrmAirCheckList.ImageTextSpace = 10;
            this.FrmAirCheckList.ImageWidth = 48;
            this.FrmAirCheckList.Location = new System.Drawing.Point(354, 20);
            this.FrmAirCheckList.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmAirCheckList.Name = "FrmAirCheckList";
            this.FrmAirCheckList.Size = new System.Drawing.Size(102, 104);
            this.FrmAirCheckList.TabIndex = 83;
            this.FrmAirCheckList.Tag = "19";
            this.FrmAirCheckList.Text = "失败原因\r\n记录表";
            this.FrmAirCheckList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmAirCheckList.UseVisualStyleBackColor = false;
            this.FrmAirCheckList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmWmsList
            // 
            this.FrmWmsList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmWmsList.BackColor = System.Drawing.Color.Transparent;
            this.FrmWmsList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmWmsList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmWmsList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmWmsList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmWmsList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmWmsList.ForeColor = System.Drawing.Color.Black;
            this.FrmWmsList.Image = ((System.Drawing.Image)(resources.GetObject("FrmWmsList.Image")));
            this.FrmWmsList.ImageHeight = 48;
            this.FrmWmsList.ImageTextSpace = 10;
            this.FrmWmsList.ImageWidth = 48;
            this.FrmWmsList.Location = new System.Drawing.Point(516, 20);
            this.FrmWmsList.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmWmsList.Name = "FrmWmsList";
            this.FrmWmsList.Size = new System.Drawing.Size(102, 104);
            this.FrmWmsList.TabIndex = 79;
            this.FrmWmsList.Tag = "17";
            this.FrmWmsList.Text = "压舱物\r\n管理";
            this.FrmWmsList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmWmsList.UseVisualStyleBackColor = false;
            this.FrmWmsList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmCarryList
            // 
            this.FrmCarryList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmCarryList.BackColor = System.Drawing.Color.Transparent;
            this.FrmCarryList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmCarryList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmCarryList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmCarryList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmCarryList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmCarryList.ForeColor = System.Drawing.Color.Black;
            this.FrmCarryList.Image = ((System.Drawing.Image)(resources.GetObject("FrmCarryList.Image")));
            this.FrmCarryList.ImageHeight = 48;
            this.FrmCarryList.ImageTextSpace = 10;
            this.FrmCarryList.ImageWidth = 48;
            this.FrmCarryList.Location = new System.Drawing.Point(678, 20);
            this.FrmCarryList.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmCarryList.Name = "FrmCarryList";
            this.FrmCarryList.Size = new System.Drawing.Size(102, 104);
            this.FrmCarryList.TabIndex = 78;
            this.FrmCarryList.Tag = "62";
            this.FrmCarryList.Text = "H904\r\n数据报";
            this.FrmCarryList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCarryList.UseVisualStyleBackColor = false;
            this.FrmCarryList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // FrmAgentList
            // 
            this.FrmAgentList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.FrmAgentList.BackColor = System.Drawing.Color.Transparent;
            this.FrmAgentList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.FrmAgentList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
            this.FrmAgentList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
            this.FrmAgentList.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmAgentList.Font = new System.Drawing.Font("宋体", 10F);
            this.FrmAgentList.ForeColor = System.Drawing.Color.Black;
            this.FrmAgentList.Image = ((System.Drawing.Image)(resources.GetObject("FrmAgentList.Image")));
            this.FrmAgentList.ImageHeight = 48;
            this.FrmAgentList.ImageTextSpace = 10;
            this.FrmAgentList.ImageWidth = 48;
            this.FrmAgentList.Location = new System.Drawing.Point(30, 164);
            this.FrmAgentList.Margin = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.FrmAgentList.Name = "FrmAgentList";
            this.FrmAgentList.Size = new System.Drawing.Size(102, 104);
            this.FrmAgentList.TabIndex = 80;
            this.FrmAgentList.Tag = "23";
            this.FrmAgentList.Text = "监管场所\r\n业务";
            this.FrmAgentList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmAgentList.UseVisualStyleBackColor = false;
            this.FrmAgentList.Click += new System.EventHandler(this.ButtonItem_Click);
            // 
            // UserOthers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MyFlowButtons);
            this.Name = "UserOthers";
            this.Size = new System.Drawing.Size(1059, 607);
            this.Load += new System.EventHandler(this.UserOthers_Load);
            this.MyFlowButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel MyFlowButtons;

        private MyFlatButton FrmAccreditationList;
        private MyFlatButton FrmWmsList;
        private MyFlatButton FrmCarryList;
        private MyFlatButton FrmAgentList;
        private MyFlatButton FrmSeaExitList;
        private MyFlatButton FrmAirCheckList;
    }
}
