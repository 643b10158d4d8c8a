using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace MyControls
{
    /// <summary>
    /// TextBoxX with a number-only mode (the same key rules as MyComTextBox.Number).
    /// </summary>
    public class MyTextBox : TextBoxX
    {
        private bool number;

        [Description("只能输入数字")]
        public bool Number
        {
            get { return number; }
            set { number = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (number && !ReadOnly)
            {
                // Digits, Backspace, Enter, one '-' at the start and one '.' pass.
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != '-' && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
                if (e.KeyChar == '-' && (SelectionStart != 0 || Text.IndexOf('-') >= 0))
                {
                    e.Handled = true;
                }
                if (e.KeyChar == '.' && Text.IndexOf('.') >= 0)
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }
    }
}
