// Stand-in for DevComponents.DotNetBar.Controls (an outside control library that is not served):
// ComboBoxEx and TextBoxX as the plain WinForms controls they extend, with the Border style
// object that the designers set (Border.Class = "TextBoxBorder").
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
    }

    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border
        {
            get { return border; }
        }
    }

    public class ElementStyle
    {
        public string Class { get; set; }
    }
}
