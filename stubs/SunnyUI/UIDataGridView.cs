// Stand-in for Sunny.UI's UIDataGridView (an outside control library that is not served):
// a plain DataGridView with only the members that MyControls sets, painting stripes with them.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIDataGridView : DataGridView
    {
        public int RowHeight
        {
            get { return RowTemplate.Height; }
            set { RowTemplate.Height = value; }
        }

        public int SelectedIndex
        {
            get { return CurrentRow == null ? -1 : CurrentRow.Index; }
            set { if (value < 0) ClearSelection(); else CurrentCell = this[0, value]; }
        }

        public bool ShowGridLine
        {
            get { return CellBorderStyle != DataGridViewCellBorderStyle.None; }
            set { CellBorderStyle = value ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.None; }
        }

        public bool ShowRect
        {
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        public Color StripeEvenColor
        {
            get { return RowsDefaultCellStyle.BackColor; }
            set { RowsDefaultCellStyle.BackColor = value; }
        }

        public Color StripeOddColor
        {
            get { return AlternatingRowsDefaultCellStyle.BackColor; }
            set { AlternatingRowsDefaultCellStyle.BackColor = value; }
        }
    }
}
