using System.IO;
using System.Windows.Forms;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// The program's working folders.
    /// </summary>
    public static class InitPath
    {
        /// <summary>
        /// The report folder (Var.RptPath, which the finance page's reports and FrmFrame's report
        /// locale use): Report beside the program unless already set, created when missing.
        /// </summary>
        public static void InitPaths()
        {
            if (string.IsNullOrEmpty(Var.RptPath))
            {
                Var.RptPath = Path.Combine(Application.StartupPath, "Report") + Path.DirectorySeparatorChar;
            }
            Directory.CreateDirectory(Var.RptPath);
        }
    }
}
