/*
 * A user control whose load step passes both button panels to SetItemRole.ItemRole, then routes
 * most button clicks to the shared BaseOp.ButtonItem_Click handler; three buttons instead open
 * their own data forms, each owned by the hosting form.
 */
using Customs.Public;
using System;
using System.Windows.Forms;

namespace customs
{
    /// <summary>
    /// 报关贸易主界面
    /// </summary>
    public partial class UserCustoms : UserControl
    {
        /// <inheritdoc/>
        public UserCustoms()
        {
            InitializeComponent();
        }

        private void UserCustoms_Load(object sender, EventArgs e)
        {
            // Load fires after InitializeComponent has filled both panels, so ItemRole receives
            // every button.
            Customs.Public.SetItemRole.ItemRole(this.MyFlowButtons);
            Customs.Public.SetItemRole.ItemRole(this.MyDataPanel);  
        }

        /// <summary>
        /// 子项列表的单击事件
        /// </summary>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // The designer wires all buttons but three here; sender and e pass through unchanged.
            BaseOp.ButtonItem_Click(sender,e);
        }

        /// <summary>
        /// 基础数据下载
        /// </summary>
        private void Btn_DefaultData_Click(object sender, EventArgs e)
        {
            customs.customsmanage.FrmDefaultData frmDefaultData = new customs.customsmanage.FrmDefaultData();
            // Owning the new form keeps it above the host window; Show is modeless, so repeated
            // clicks open more windows.
            frmDefaultData.Owner = this.FindForm();
            frmDefaultData.Show();
        }

        /// <summary>
        /// 查验-基础数据下载
        /// </summary>
        private void Btn_DefaultCheckDatanotctr_Click(object sender, EventArgs e)
        {
            customs.customsmanage.FrmDefaultCheckData frmDefaultCheckData = new customs.customsmanage.FrmDefaultCheckData();
            frmDefaultCheckData.Owner = this.FindForm();
            frmDefaultCheckData.Show();
        }

        private void FrmRoadDefault_Click(object sender, EventArgs e)
        {
            customs.customsmanage.FrmRoadDefault roadDefault = new customs.customsmanage.FrmRoadDefault();
            roadDefault.Owner = this.FindForm();
            roadDefault.Show();
        }
    }
}
