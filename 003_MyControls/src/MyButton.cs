using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// The dialogs' button: a plain Button (the designers set only Button's own properties).
    /// </summary>
    public class MyButton : Button
    {
    }
}
