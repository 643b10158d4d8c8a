using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;

namespace Customs.Public
{
    /// <summary>
    /// Shared operations of the pages and dialogs, and the slots through which the pages reach the
    /// main window: FrmFrame fills Addtab, Removetab, SelectTab, ButtonItem_Click and
    /// ButtonItem_Open when it loads; the work page fills WorkRefresh. Not a static class, so that
    /// customs.BaseOp can serve the same members to the files that name it without this namespace.
    /// </summary>
    public class BaseOp
    {
        public delegate void AddButton(Form arg_frm);
        public delegate void RemoveButton(string arg_name);
        public delegate void SelectButton(string arg_name);
        public delegate void deleButtonItem_Click(object sender, EventArgs e);
        public delegate void deleWorkRefresh();

        /// <summary>Embeds a form as a new tab of the main window.</summary>
        public static AddButton Addtab;
        /// <summary>Removes the main window's selected tab.</summary>
        public static RemoveButton Removetab;
        /// <summary>Selects the main window's tab of that name.</summary>
        public static SelectButton SelectTab;
        /// <summary>Opens the form a tile's Tag names, after the role check.</summary>
        public static deleButtonItem_Click ButtonItem_Click;
        /// <summary>Opens the form a tile's Tag names, without the role check.</summary>
        public static deleButtonItem_Click ButtonItem_Open;
        /// <summary>Refreshes the work page; null until a work page registers it.</summary>
        public static deleWorkRefresh WorkRefresh;

        /// <summary>A value of OrderP.ini beside the program ("" when the file is missing).</summary>
        public static string ReadIniData(string Section, string Key, string NoText)
        {
            return OparateIni.ReadIniData(Section, Key, NoText);
        }

        /// <summary>Writes a value into OrderP.ini; false when the file is missing.</summary>
        public static bool WriteIniData(string Section, string Key, string Value)
        {
            return OparateIni.WriteIniData(Section, Key, Value);
        }

        /// <summary>Runs an SQL statement on the server; the count of rows it touched.</summary>
        public static int ExcStr(string arg_sql)
        {
            return new CallService().ExcStr(arg_sql);
        }

        /// <summary>A message with an OK button.</summary>
        public static DialogResult Msg(string arg_text)
        {
            return MessageBox.Show(arg_text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>A message; type 2 asks a Yes/No question, any other type is Msg(text).</summary>
        public static DialogResult Msg(string arg_text, int arg_type)
        {
            if (arg_type == 2)
            {
                return MessageBox.Show(arg_text, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return Msg(arg_text);
        }

        /// <summary>
        /// The pinyin initial of each character: GB2312 characters by their code's range, Latin
        /// letters upper-cased, digits as "0" (as FrmSetFilter's copy in 003 gives them); other
        /// characters outside the ranges give "0".
        /// </summary>
        public static string GetFirstLetter(string CnStr)
        {
            int[] starts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896,
                50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
            const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
            Encoding gb2312 = Encoding.GetEncoding(936);
            StringBuilder result = new StringBuilder();
            foreach (char c in CnStr)
            {
                if (c < 128)
                {
                    result.Append(char.IsDigit(c) ? '0' : char.ToUpper(c));
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                int code = bytes.Length == 2 ? bytes[0] * 256 + bytes[1] : 0;
                char initial = '0';
                for (int i = 0; i < letters.Length; i++)
                {
                    if (code >= starts[i] && code < starts[i + 1])
                    {
                        initial = letters[i];
                        break;
                    }
                }
                result.Append(initial);
            }
            return result.ToString();
        }

        /// <summary>DES with an 8-character key (also the IV); the result in Base64.</summary>
        public static string Encryptdes(string arg_text, string arg_key)
        {
            using (DESCryptoServiceProvider des = DesFor(arg_key))
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] input = Encoding.UTF8.GetBytes(arg_text);
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>The reverse of Encryptdes with the same key.</summary>
        public static string Decryptdes(string arg_text, string arg_key)
        {
            using (DESCryptoServiceProvider des = DesFor(arg_key))
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] input = Convert.FromBase64String(arg_text);
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static DESCryptoServiceProvider DesFor(string arg_key)
        {
            byte[] key = Encoding.ASCII.GetBytes(arg_key.Substring(0, 8));
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = key;
            des.IV = key;
            return des;
        }

        /// <summary>
        /// Ends the user's session (logout and exit call it): clears what the login set in Var,
        /// the user (CallService.Login), the organization (GetOrgInfo), the rights and this
        /// computer. The server's address and Orgno, read at the start, stay.
        /// </summary>
        public static void SetLogOut()
        {
            Var.Userid = 0L;
            Var.Userno = Var.Username = Var.userpwd = Var.UserStatus = Var.SalesRole = null;
            Var.ifaudit = Var.iftab = Var.ifdel = null;
            Var.Workgroupid = 0L;
            Var.Curshortname = Var.Fullname = Var.Englishname = Var.Address = Var.Tel = Var.Fax = Var.Email = null;
            Var.EndDate = Var.isTry = null;
            Var.Orgid = 0L;
            Var.UserCs = null;
            Var.Roletable = null;
            Var.Computername = Var.ComputerIp = null;
        }

        /// <summary>
        /// Backs up the company's database (UserSystem's 数据备份, "Manual Backup Database"): the
        /// server copies it to a dated backup file on its side, which the message names.
        /// </summary>
        public static void BackupDataBase()
        {
            try
            {
                Msg("备份完成：" + new CallService().BackupDataBase());
            }
            catch (Exception ex)
            {
                Msg("备份失败：" + ex.Message);
            }
        }
    }
}

namespace customs
{
    /// <summary>
    /// Customs.Public.BaseOp under the name the files of this namespace use without that using
    /// (FrmRegIp, FrmSeTipTimer, FrmSetOrgInfo, FrmSetUrl, UserTruck): the same static members and
    /// delegate slots.
    /// </summary>
    public class BaseOp : Customs.Public.BaseOp
    {
    }
}
