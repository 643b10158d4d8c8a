/*
 * Reads and writes string settings in OrderP.ini, in the application's startup folder, through the
 * Win32 private profile functions. Both public methods first check that the file exists. A missing
 * file gives an empty string on read and false on write, so the file is never created here.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


namespace customs_bll
{
    /// <summary>
    /// OparateIni 的摘要说明
    /// </summary>
    public static class OparateIni
    {
        /*ini配置文件路径*/
        private static string iniFilePath = Application.StartupPath + "/OrderP.ini";
        /*调用windows api写入ini文件函数*/
        /// <summary>  
        /// 写入INI文件  
        /// </summary>  
        /// <param name="Section">项目名称(如 [TypeName] )</param>  
        /// <param name="key">键</param>  
        /// <param name="val">值</param>  
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /*调用windows api读取ini文件函数*/
        /// <summary>  
        /// 读出INI文件  
        /// </summary>  
        /// <param name="Section">项目名称(如 [TypeName] )</param>  
        /// <param name="key">键</param>  
        /// <param name="retVal">读到的字符串大小</param>  
        /// <param name="size">字节数</param>  
        /// <param name="filePath">iNi文件完全路径</param>  
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>  
        /// 读取ini文件值  
        /// </summary>  
        /// <param name="Section">项目名称(如 [TypeName] )</param>  
        /// <param name="Key">键</param>  
        public static string ReadIniData(string Section, string Key, string NoText)
        {
            if (File.Exists(iniFilePath))
            {
                // Values longer than the 1024-character buffer are cut off by
                // GetPrivateProfileString.
                StringBuilder temp = new StringBuilder(1024);
                // NoText is returned when the section or key is missing. The count returned by the
                // API is ignored.
                GetPrivateProfileString(Section, Key, NoText, temp, 1024, iniFilePath);
                return temp.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>        
        /// 写入ini文件值(针对项目名称和键已经存在，如果不存在将自动创建)        
        /// </summary>       
        /// <param name="Section">项目名称(如 [TypeName] )</param>        
        /// <param name="Key">键</param>        
        /// <param name="Value">值</param>        
        public static bool WriteIniData(string Section, string Key, string Value)
        {
            if (File.Exists(iniFilePath))
            {
                // Missing sections and keys are added by the API, but only inside a file that
                // already exists. A zero result means failure, and any other value counts as
                // success.
                long OpStation = WritePrivateProfileString(Section, Key, Value, iniFilePath);
                if (OpStation == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
                return false;
        }
    }
}
