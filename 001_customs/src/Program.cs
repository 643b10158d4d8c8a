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

        /// <summary>The web service's path on the server, as in 002's Settings default.</summary>
        private const string ServicePath = "/CustomsDbService/customservice.asmx";

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The server's address as FrmSetUrl saves it, and the organization of this client.
            string url = BaseOp.ReadIniData("Config", "Url", "");
            string port = BaseOp.ReadIniData("Config", "Port", "");
            url = url.Length > 0 ? BaseOp.Decryptdes(url, "CHANGEME") : url;
            port = port.Length > 0 ? ":" + BaseOp.Decryptdes(port, "CHANGEME") : port;
            Var.url = (url.Contains("http://") ? url : "http://" + url) + port + ServicePath;
            Var.Orgno = BaseOp.ReadIniData("Config", "Orgno", "");
            context = new ApplicationContext(new FrmLogin());
            Application.Run(context);
        }
    }
}
