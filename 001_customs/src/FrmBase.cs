using System.Drawing;
using System.Windows.Forms;
using VicErp.Forms;

namespace customs
{
    /// <summary>
    /// Base of the program's dialogs: the skinned borderless window with its 26-pixel caption and
    /// a one-pixel frame, so the children sit from (1, 26). The caption is white on the main
    /// window's blue; a dialog's content panel sets its own colors.
    /// </summary>
    public class FrmBase : _360Form
    {
        public FrmBase()
        {
            Padding = new Padding(1, 26, 1, 1);
            BackColor = Color.FromArgb(68, 148, 209);
            ForeColor = Color.White;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
