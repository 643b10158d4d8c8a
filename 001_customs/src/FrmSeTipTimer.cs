/*
 * Lets the user pick a tip interval from nine radio buttons and persists it as a short code such
 * as "20s", "10m" or "1h" under key TipTimer of section Explain through BaseOp's ReadIniData and
 * WriteIniData. Load checks the button that matches the stored code. OK maps the checked button
 * back to its code, writes it, exposes it in strSetTiptimer and closes with DialogResult.OK so the
 * caller can read the new value. Cancel closes without writing anything.
 */
using System;
using System.Windows.Forms;



namespace customs
{
    public partial class FrmSeTipTimer : customs.FrmBase
    {

        /// <summary>
        /// Empty until OK is pressed, then the code just saved, so a caller should check for
        /// DialogResult.OK before using it.
        /// </summary>
        public string strSetTiptimer;

        public FrmSeTipTimer()
        {
            InitializeComponent();
            strSetTiptimer = "";
        }

        private void FrmSeTipTimer_Load(object sender, EventArgs e)
        {
            // A missing or unknown code, which defaults to "", matches none of the checks below
            // and leaves every button unchecked.
            string strTip = BaseOp.ReadIniData("Explain", "TipTimer", "");
            if (strTip == "20s")
            {
                RBt20s.Checked = true;
           }

            if (strTip == "40s")
            {
                RBt40s.Checked = true;
            }

            if (strTip == "50s")
            {
                RBt50s.Checked = true;
            }

            if (strTip == "10m")
            {
                RBt10m.Checked = true;
            }

            if (strTip == "20m")
            {
                RBt20m.Checked = true;
            }

            if (strTip == "50m")
            {
                RBt50m.Checked = true;
            }

            if (strTip == "1h")
            {
                RBt1h.Checked = true;
            }

            if (strTip == "3h")
            {
                RBt3h.Checked = true;
            }

            if (strTip == "5h")
            {
                RBt5h.Checked = true;
            }
         }

        private void Btn_ok_Click(object sender, EventArgs e)
        {
            // Falls back to "20s" when no button is checked, for example after a load that found
            // no known code; the checks run in sequence, so a later checked button would override
            // an earlier one.
            string value = "20s";
            if(RBt20s.Checked)
            {
                value = "20s";
            }
            if (RBt40s.Checked)
            {
                value = "40s";
            }
            if (RBt50s.Checked)
            {
                value = "50s";
            }
            if (RBt10m.Checked)
            {
                value = "10m";
            }
            if (RBt20m.Checked)
            {
                value = "20m";
            }
            if (RBt50m.Checked)
            {
                value = "50m";
            }
            if (RBt1h.Checked)
            {
                value = "1h";
            }
            if (RBt3h.Checked)
            {
                value = "3h";
            }
            if (RBt5h.Checked)
            {
                value = "5h";
            }

            BaseOp.WriteIniData("Explain", "TipTimer", value);
            this.strSetTiptimer = value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_close_Click(object sender, EventArgs e)
        {
            // Closes without writing, so the stored code and strSetTiptimer stay unchanged.
            this.Close();

        }
    }
}
