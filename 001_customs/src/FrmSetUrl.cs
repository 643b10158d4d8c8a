/*
 * Stores a server address and port encrypted in the Config section of the ini data, and can probe
 * the server first. Saving only writes the values, so the new server takes effect after logging in
 * again.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace customs
{
    /// <summary>
    /// 设置URL
    /// </summary>
    public partial class FrmSetUrl : FrmBase
    {
        public FrmSetUrl()
        {
            InitializeComponent();
        }

        private void FrmSetUrl_Load(object sender, EventArgs e)
        {
        }

        private void mybutton1_Click(object sender, EventArgs e)
        {
            // Blank input is refused and focus moves to that box; the text that gets saved is not
            // trimmed.
            if (txt_url.Text.Trim() == "")
            {
                BaseOp.Msg("请录入正确的URL地址!");
                this.ActiveControl = txt_url;
                return;
            }

            if (txt_port.Text.Trim() == "")
            {
                BaseOp.Msg("请录入正确的Port端口!");
                this.ActiveControl = txt_port;
                return;
            }

            // Both values share one fixed key, so whatever reads them back must decrypt with that
            // key.
            BaseOp.WriteIniData("Config", "Url", BaseOp.Encryptdes(txt_url.Text, "CHANGEME"));
            BaseOp.WriteIniData("Config", "Port", BaseOp.Encryptdes(txt_port.Text, "CHANGEME"));
            BaseOp.Msg("修改服务器成功,请重新登录系统!!!");
            this.Close();
        }

        private void mybutton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_Test_Click(object sender, EventArgs e)
        {
        }

        private void Btn_Connect_Click(object sender, EventArgs e)
        {
            string testurl;
            if (txt_url.Text.Contains("http://"))
            {
                testurl = txt_url.Text;
            }
            else
            {
                testurl = "http://" + txt_url.Text;
            }

            if (txt_port.Text.Length > 0)
            {
                testurl = testurl + ":" + txt_port.Text;
            }

            try
            {
                System.Net.WebRequest wreq = System.Net.WebRequest.Create(testurl + "/Home/CheckPack");
                System.Net.WebResponse wresp = wreq.GetResponse();
                // A zero length, or -1 when the length is unknown, still means the server
                // answered.
                if (wresp.ContentLength > 0)
                {
                    BaseOp.Msg("恭喜您,已经成功链接服务器!!!");
                }
                else
                {
                     BaseOp.Msg("喜讯，已链接服务器，但未能获取续费情况，请检查服务器更新情况！");
                }
                wresp.Close();
            }
            catch (Exception)
            {
                // Any failure ends here, including a malformed URL or an HTTP error status.
                System.Windows.Forms.MessageBox.Show("无法链接到指定的服务器，请与服务商或网络商联系！", "链接提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
