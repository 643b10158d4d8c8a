/*
 * Shows six flat buttons in a flow panel, hands that panel to SetItemRole.ItemRole on load, and
 * forwards every button click to BaseOp.ButtonItem_Click.
 */
using System;
using System.Windows.Forms;
using Customs.Public;

namespace customs
{
    public partial class UserOthers : UserControl
    {
        public UserOthers()
        {
            InitializeComponent();
        }

        private void UserOthers_Load(object sender, EventArgs e)
        {
            SetItemRole.ItemRole(MyFlowButtons);
        }

        private void ButtonItem_Click(object sender, EventArgs e)
        {
            // The clicked button is passed on as sender, unchanged.
            BaseOp.ButtonItem_Click.Invoke(sender, e);
        }
    }
}
