using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GlobaVariable;

namespace Customs.Public
{
    /// <summary>
    /// Shows only the buttons the user's role grants. Var.Roletable holds one row per granted
    /// button, its Name in the column "menuname".
    /// </summary>
    public static class SetItemRole
    {
        /// <summary>
        /// Each button directly in the container is shown when a Roletable row names it and hidden
        /// otherwise; buttons whose names end in "notctr" are not controlled. As in FrmFrame's
        /// CheckOpen, no role applies while no user is logged in (Userid 0).
        /// </summary>
        public static void ItemRole(Control container)
        {
            if (Var.Userid <= 0L)
                return;
            HashSet<string> granted = new HashSet<string>();
            if (Var.Roletable != null)
            {
                foreach (DataRow row in Var.Roletable.Rows)
                {
                    granted.Add(row["menuname"].ToString());
                }
            }
            foreach (Control item in container.Controls)
            {
                if (item is ButtonBase && !item.Name.EndsWith("notctr"))
                {
                    item.Visible = granted.Contains(item.Name);
                }
            }
        }
    }
}
