/*
 * Turns a company code and an end date into a check string and back: the generate button encrypts
 * EndDate into Result, and the parse button decrypts Result into EndDate. Both handlers derive the
 * same eight-character key from the company code, so the two must stay identical or parsing will
 * not recover the date.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace customs
{
    public partial class FrmSetOrgInfo : FrmBase
    {
        public FrmSetOrgInfo()
        {
            InitializeComponent();
        }

        private void myButton1_Click(object sender, EventArgs e)
        {
            if (Company.Text == "")
            {
                BaseOp.Msg("请输入公司代码");
                return;
            }

            if (EndDate.Text == "")
            {
                BaseOp.Msg("请输入截止日期");
                return;
            }

            // The key is always exactly eight characters: a short result gets 'A's appended and a
            // long one is cut, so "AB12" becomes "AB12AAAA".
            string userid = BaseOp.GetFirstLetter(Company.Text);
            if (userid.Length < 8)
            {
                userid = userid + "AAAAAAAA";
            }

            userid = userid.Substring(0, 8);
            Result.Text = BaseOp.Encryptdes(EndDate.Text, userid);
        }

        private void myButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void myButton3_Click(object sender, EventArgs e)
        {
            if (Company.Text == "")
            {
                BaseOp.Msg("请输入公司代码");
                return;
            }

            if (Result.Text == "")
            {
                BaseOp.Msg("请输入截止日期");
                return;
            }

            string userid = BaseOp.GetFirstLetter(Company.Text);
            if (userid.Length < 8)
            {
                userid = userid + "AAAAAAAA";
            }

            userid = userid.Substring(0, 8);
            EndDate.Text = BaseOp.Decryptdes(Result.Text, userid);
        }
    }
}
