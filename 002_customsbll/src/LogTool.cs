/*
 * Appends error entries to text files in a Log folder under the application's base directory.
 * WriteEduAppLog is the public entry point and fixes the file name, while WriteLog creates the
 * folder when it is missing and writes the entry.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace customs_bll
{
    /// <summary>
    /// 日志管理
    /// </summary>
    public class LogTool
    {
        private static string strAppLofDir = AppDomain.CurrentDomain.BaseDirectory + "Log\\";

        /// <summary>
        /// 教务日志DLL日志
        /// </summary>
        public static void WriteEduAppLog(string ErrorReason, string StackTrace)
        {
            WriteLog(ErrorReason, StackTrace, "EduApps_DLL.txt");
        }

        /// <summary>
        /// 写日志方法
        /// </summary>
        /// <param name="ErrorReason"></param>
        /// <param name="StackTrace"></param>
        /// <param name="logFileName"></param>
        private static void WriteLog(string ErrorReason, string StackTrace, string logFileName)
        {
            DirectoryInfo di = new DirectoryInfo(strAppLofDir);
            if (!di.Exists)
            {
                di.Create();
            }

            StringBuilder strErrInfo = new StringBuilder("");

            string timeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Each entry has the form " -- time -- Reason: reason -- trace -- " with no line
            // break, so successive entries run on in one line.
            strErrInfo.Append(" -- ").Append(timeStr).Append(" -- Reason: ").Append(ErrorReason).Append(" -- ").Append(StackTrace).Append(" -- ");

            File.AppendAllText(strAppLofDir + logFileName, strErrInfo.ToString());
        }
    }
}
