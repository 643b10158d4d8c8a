using System.Drawing;
using System.Windows.Forms;

namespace customs
{
    /// <summary>
    /// The work page (工作), the first page of the main window's first tab.
    /// </summary>
    public class UserMyWork : UserControl
    {
        public UserMyWork()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.BackColor = Color.White;
            this.Name = "UserMyWork";
            this.Size = new Size(1109, 651);
        }
    }
}
