using System;
using System.Windows.Forms;
using GlobaVariable;

namespace customs
{
    public static class Program
    {
        /// <summary>
        /// The application's context: its MainForm is the login window at the start, then the main
        /// window; logout hands it back to a new login window.
        /// </summary>
        public static ApplicationContext context;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The organization of this client (the server's address is read by the login, FrmLogin.ReadServer).
            Var.Orgno = BaseOp.ReadIniData("Config", "Orgno", "");
            context = new ApplicationContext(new FrmLogin());
            Application.Run(context);
        }
    }
}
