using System.Data;

namespace customs
{
    /// <summary>
    /// The program's own global settings beside GlobaVariable.Var.
    /// </summary>
    public static class Global_Var
    {
        /// <summary>
        /// The customs module's system settings, handed to the clearance-data list
        /// (Customs.FrmNotRetrieve) by the commodity page.
        /// </summary>
        public static DataTable CsSetSystem;
    }
}
