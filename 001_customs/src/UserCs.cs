/*
 * Builds a panel of seven flat buttons and hands that panel to SetItemRole.ItemRole when the
 * control loads. Six buttons share one click handler that forwards to BaseOp; the seventh opens
 * its own form in a tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Customs.Public;
using Customs.SetSystem;
using Customs.FeeManage;
using Customs.CustomsManage;
using CydeLin.Resource;

namespace customs
{
	/// <summary>
	/// 类名：UserCs
	/// 作用：系统设置功能模块
	/// 说明：
	/// 1.按用户权限显示功能按钮
	/// 2.包含：客户列表，客户合同，公共费用，境外供应商，外协厂家，报关利润，通关资料 几个方面。
	/// </summary>
	public class UserCs : System.Windows.Forms.UserControl
	{
		#region 构造函数
		public UserCs()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			this.InitializeComponent();
		}
		#endregion

		private void UserCs_Load(object sender, System.EventArgs e)
		{
			// Load fires after the constructor's InitializeComponent, so the panel already holds
			// all seven buttons here.
			SetItemRole.ItemRole(this.MyFlowButtons);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCs));
			this.MyFlowButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.FrmClientList = new MyControls.MyFlatButton();
			this.FrmClientContractList = new MyControls.MyFlatButton();
			this.FrmFee = new MyControls.MyFlatButton();
			this.FrmOverseassupplier = new MyControls.MyFlatButton();
			this.FrmExSupper = new MyControls.MyFlatButton();
			this.FrmCsProfit = new MyControls.MyFlatButton();
			this.FrmRetrieveName = new MyControls.MyFlatButton();
			this.MyFlowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// MyFlowButtons
			//
			this.MyFlowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top  | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.MyFlowButtons.AutoScroll = true;
			this.MyFlowButtons.Controls.Add(this.FrmClientList);
			this.MyFlowButtons.Controls.Add(this.FrmClientContractList);
			this.MyFlowButtons.Controls.Add(this.FrmFee);
			this.MyFlowButtons.Controls.Add(this.FrmOverseassupplier);
			this.MyFlowButtons.Controls.Add(this.FrmExSupper);
			this.MyFlowButtons.Controls.Add(this.FrmCsProfit);
			this.MyFlowButtons.Controls.Add(this.FrmRetrieveName);
			this.MyFlowButtons.Location = new System.Drawing.Point(34, 66);
			this.MyFlowButtons.Name = "MyFlowButtons";
			this.MyFlowButtons.Size = new System.Drawing.Size(964, 563);
			this.MyFlowButtons.TabIndex = 3;
			//
			// FrmClientList
			//
			this.FrmClientList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.FrmClientList.BackColor = System.Drawing.Color.Transparent;
			this.FrmClientList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.FrmClientList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
			this.FrmClientList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
			this.FrmClientList.Cursor = System.Windows.Forms.Cursors.Default;
			this.FrmClientList.Font = new System.Drawing.Font("Tahoma", 10F);
			this.FrmClientList.Image = ((System.Drawing.Image)(resources.GetObject("FrmClientList.Image")));
			this.FrmClientList.ImageHeight = 48;
			this.FrmClientList.ImageTextSpace = 10;
			this.FrmClientList.ImageWidth = 48;
			this.FrmClientList.Location = new System.Drawing.Point(30, 20);
			this.FrmClientList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
			this.FrmClientList.Name = "FrmClientList";
			this.FrmClientList.Size = new System.Drawing.Size(118, 128);
			this.FrmClientList.TabIndex = 7;
			this.FrmClientList.Tag = "客户列表";
			this.FrmClientList.Text = "客户列表";
			this.FrmClientList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FrmClientList.UseVisualStyleBackColor = false;
			this.FrmClientList.Click += new System.EventHandler(this.ButtonItem_Click);
			//
			// FrmClientContractList
			//
			this.FrmClientContractList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.FrmClientContractList.BackColor = System.Drawing.Color.Transparent;
			this.FrmClientContractList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.FrmClientContractList.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
			this.FrmClientContractList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
			this.FrmClientContractList.Cursor = System.Windows.Forms.Cursors.Default;
			this.FrmClientContractList.Font = new System.Drawing.Font("Tahoma", 10F);
			this.FrmClientContractList.Image = ((System.Drawing.Image)(resources.GetObject("FrmClientContractList.Image")));
			this.FrmClientContractList.ImageHeight = 48;
			this.FrmClientContractList.ImageTextSpace = 10;
			this.FrmClientContractList.ImageWidth = 48;
			this.FrmClientContractList.Location = new System.Drawing.Point(198, 20);
			this.FrmClientContractList.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
			this.FrmClientContractList.Name = "FrmClientContractList";
			this.FrmClientContractList.Size = new System.Drawing.Size(118, 128);
			this.FrmClientContractList.TabIndex = 7;
			this.FrmClientContractList.Tag = "客户合同";
			this.FrmClientContractList.Text = "客户合同";
			this.FrmClientContractList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FrmClientContractList.UseVisualStyleBackColor = false;
			this.FrmClientContractList.Click += new System.EventHandler(this.ButtonItem_Click);
			//
			// FrmFee
			//
			this.FrmFee.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.FrmFee.BackColor = System.Drawing.Color.Transparent;
			this.FrmFee.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.FrmFee.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
			this.FrmFee.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
			this.FrmFee.Cursor = System.Windows.Forms.Cursors.Default;
			this.FrmFee.Font = new System.Drawing.Font("Tahoma", 10F);
			this.FrmFee.Image = ((System.Drawing.Image)(resources.GetObject("FrmFee.Image")));
			this.FrmFee.ImageHeight = 48;
			this.FrmFee.ImageTextSpace = 10;
			this.FrmFee.ImageWidth = 48;
			this.FrmFee.Location = new System.Drawing.Point(366, 20);
			this.FrmFee.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
			this.FrmFee.Name = "FrmFee";
			this.FrmFee.Size = new System.Drawing.Size(118, 128);
			this.FrmFee.TabIndex = 5;
			this.FrmFee.Tag = "公共费用";
			this.FrmFee.Text = "公共费用";
			this.FrmFee.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FrmFee.UseVisualStyleBackColor = false;
			this.FrmFee.Click += new System.EventHandler(this.ButtonItem_Click);
			//
			// FrmOverseassupplier
			//
			this.FrmOverseassupplier.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.FrmOverseassupplier.BackColor = System.Drawing.Color.Transparent;
			this.FrmOverseassupplier.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.FrmOverseassupplier.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
			this.FrmOverseassupplier.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
			this.FrmOverseassupplier.Cursor = System.Windows.Forms.Cursors.Default;
			this.FrmOverseassupplier.Font = new System.Drawing.Font("Tahoma", 10F);
			this.FrmOverseassupplier.Image = ((System.Drawing.Image)(resources.GetObject("FrmOverseassupplier.Image")));
			this.FrmOverseassupplier.ImageHeight = 48;
			this.FrmOverseassupplier.ImageTextSpace = 10;
			this.FrmOverseassupplier.ImageWidth = 48;
			this.FrmOverseassupplier.Location = new System.Drawing.Point(534, 20);
			this.FrmOverseassupplier.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
			this.FrmOverseassupplier.Name = "FrmOverseassupplier";
			this.FrmOverseassupplier.Size = new System.Drawing.Size(118, 128);
			this.FrmOverseassupplier.TabIndex = 7;
			this.FrmOverseassupplier.Tag = "境外供应商";
			this.FrmOverseassupplier.Text = "境外供应商";
			this.FrmOverseassupplier.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FrmOverseassupplier.UseVisualStyleBackColor = false;
			this.FrmOverseassupplier.Click += new System.EventHandler(this.ButtonItem_Click);
			//
			// FrmExSupper
			//
			this.FrmExSupper.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.FrmExSupper.BackColor = System.Drawing.Color.Transparent;
			this.FrmExSupper.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.FrmExSupper.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
			this.FrmExSupper.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
			this.FrmExSupper.Cursor = System.Windows.Forms.Cursors.Default;
			this.FrmExSupper.Font = new System.Drawing.Font("Tahoma", 10F);
			this.FrmExSupper.Image = ((System.Drawing.Image)(resources.GetObject("FrmExSupper.Image")));
			this.FrmExSupper.ImageHeight = 48;
			this.FrmExSupper.ImageTextSpace = 10;
			this.FrmExSupper.ImageWidth = 48;
			this.FrmExSupper.Location = new System.Drawing.Point(702, 20);
			this.FrmExSupper.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
			this.FrmExSupper.Name = "FrmExSupper";
			this.FrmExSupper.Size = new System.Drawing.Size(118, 128);
			this.FrmExSupper.TabIndex = 7;
			this.FrmExSupper.Tag = "外协厂家";
			this.FrmExSupper.Text = "外协厂家";
			this.FrmExSupper.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FrmExSupper.UseVisualStyleBackColor = false;
			this.FrmExSupper.Click += new System.EventHandler(this.ButtonItem_Click);
			//
			// FrmCsProfit
			//
			this.FrmCsProfit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.FrmCsProfit.BackColor = System.Drawing.Color.Transparent;
			this.FrmCsProfit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.FrmCsProfit.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
			this.FrmCsProfit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
			this.FrmCsProfit.Cursor = System.Windows.Forms.Cursors.Default;
			this.FrmCsProfit.Font = new System.Drawing.Font("Tahoma", 10F);
			this.FrmCsProfit.Image = ((System.Drawing.Image)(resources.GetObject("FrmCsProfit.Image")));
			this.FrmCsProfit.ImageHeight = 48;
			this.FrmCsProfit.ImageTextSpace = 10;
			this.FrmCsProfit.ImageWidth = 48;
			this.FrmCsProfit.Location = new System.Drawing.Point(30, 188);
			this.FrmCsProfit.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
			this.FrmCsProfit.Name = "FrmCsProfit";
			this.FrmCsProfit.Size = new System.Drawing.Size(118, 128);
			this.FrmCsProfit.TabIndex = 8;
			this.FrmCsProfit.Tag = "报关利润";
			this.FrmCsProfit.Text = "报关利润";
			this.FrmCsProfit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FrmCsProfit.UseVisualStyleBackColor = false;
			this.FrmCsProfit.Click += new System.EventHandler(this.ButtonItem_Click);
			//
			// FrmRetrieveName
			//
			this.FrmRetrieveName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.FrmRetrieveName.BackColor = System.Drawing.Color.Transparent;
			this.FrmRetrieveName.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(66)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.FrmRetrieveName.BaseColorEnd = System.Drawing.Color.LightSteelBlue;
			this.FrmRetrieveName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(162)))), ((int)(((byte)(199)))));
			this.FrmRetrieveName.Cursor = System.Windows.Forms.Cursors.Default;
			this.FrmRetrieveName.Font = new System.Drawing.Font("Tahoma", 10F);
			this.FrmRetrieveName.Image = ((System.Drawing.Image)(resources.GetObject("FrmRetrieveName.Image")));
			this.FrmRetrieveName.ImageHeight = 48;
			this.FrmRetrieveName.ImageTextSpace = 10;
			this.FrmRetrieveName.ImageWidth = 48;
			this.FrmRetrieveName.Location = new System.Drawing.Point(198, 188);
			this.FrmRetrieveName.Margin = new System.Windows.Forms.Padding(30, 20, 20, 20);
			this.FrmRetrieveName.Name = "FrmRetrieveName";
			this.FrmRetrieveName.Size = new System.Drawing.Size(118, 128);
			this.FrmRetrieveName.TabIndex = 9;
			this.FrmRetrieveName.Tag = "通关资料";
			this.FrmRetrieveName.Text = "通关资料";
			this.FrmRetrieveName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.FrmRetrieveName.UseVisualStyleBackColor = false;
			this.FrmRetrieveName.Click += new System.EventHandler(this.FrmRetrieveName_Click);
			//
			// UserCs
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.MyFlowButtons);
			this.Name = "UserCs";
			this.Size = new System.Drawing.Size(1109, 651);
			this.Load += new System.EventHandler(this.UserCs_Load);
			this.MyFlowButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#region 变量
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel MyFlowButtons;
		private MyControls.MyFlatButton FrmClientList;
		private MyControls.MyFlatButton FrmFee;
		private MyControls.MyFlatButton FrmCsProfit;
		private MyControls.MyFlatButton FrmRetrieveName;
		private MyControls.MyFlatButton FrmClientContractList;
		private MyControls.MyFlatButton FrmExSupper;
		private MyControls.MyFlatButton FrmOverseassupplier;
		#endregion

		#region 方法

		/// <summary>
		/// Shared by six buttons; the clicked button reaches BaseOp unchanged as sender.
		/// </summary>
		private void ButtonItem_Click(object sender, EventArgs e)
		{
			BaseOp.ButtonItem_Click(sender, e);
		}
		private void FrmRetrieveName_Click(object sender, EventArgs e)
		{
			// The form gets Global_Var.CsSetSystem and is registered with Addtab before Show.
			Customs.FrmNotRetrieve frmNotRetrieve = new Customs.FrmNotRetrieve(Global_Var.CsSetSystem);
			Customs.Public.BaseOp.Addtab(frmNotRetrieve);
			frmNotRetrieve.Show();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
