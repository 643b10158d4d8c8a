/*
 * Shows two flat buttons in a scrolling flow panel and hands the panel to SetItemRole.ItemRole
 * when the control loads.
 */
using Customs.Archive;
using Customs.CustomsManage;
using Customs.FeeManage;
using Customs.Public;
using Customs.SetSystem;
using System;
using System.Windows.Forms;

namespace customs
{
    public partial class UserFileManage : UserControl
    {
        public UserFileManage()
        {
            InitializeComponent();
        }
        private void UserFileManage_Load(object sender, EventArgs e)
        {
            SetItemRole.ItemRole(MyFlowButtons);
        }

        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // Both buttons share this handler, so the sender passed on unchanged tells which one
            // was pressed.
            BaseOp.ButtonItem_Click(sender, e);
        }
    }
}
