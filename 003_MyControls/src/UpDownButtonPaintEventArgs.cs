using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// 自定义控件的绘制数据: the paint data handed to UpDownButtonPaintEventHandler.
    /// </summary>
    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect)
            : base(graphics, clipRect)
        {
        }
    }
}
