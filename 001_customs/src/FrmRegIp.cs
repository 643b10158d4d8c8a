/*
 * Shows the service IP currently reported by the call service and lets the user enter a new one,
 * which is written to the F_IP column of WS_DBSITE. Load fills the current-IP box, and OK
 * validates the input, stores it and closes only when the update affects at least one row.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using customs_bll;



namespace customs
{
    public partial class FrmRegIp : customs.FrmBase
    {

        CallService Op = new CallService();

        public FrmRegIp()
        {
            InitializeComponent();
        }

        //加载
        private void FrmRegIp_Load(object sender, EventArgs e)
        {

            this.ActiveControl = this.Txt_RegNo;//将光标定位在IP输入框上
            this.Txt_Server.Text = Op.IPaddress();//读取登录服务IP

        }  

        //保存IP设置
        private void buttonX3_Click(object sender, EventArgs e)
        {
            if (this.Txt_RegNo.Text.Trim() == "")
            {
                BaseOp.Msg("服务IP不能为空");
                this.ActiveControl = this.Txt_RegNo;
                return;
            }

            string StrSql = @"UPDATE WS_DBSITE SET F_IP='{0}'";
            // Single quotes are doubled so the entered text stays one SQL string literal; the
            // statement has no WHERE clause, so every row gets the new IP.
            StrSql = string.Format(StrSql, this.Txt_RegNo.Text.Replace("'", "''"));
            
            int rows = BaseOp.ExcStr(StrSql);
            // A count of zero keeps the form open so the user can try again.
            if (rows > 0)
            {
                BaseOp.Msg("设置成功");
                this.Close();
            }
            else
            {
                BaseOp.Msg("设置失败");
                    return;
            }
        }

        //取消
        private void buttonX4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
