using System.Drawing;

namespace MyControls
{
    /// <summary>
    /// A vertical line LineWidth pixels thick in LineColor, down the left edge of the control.
    /// </summary>
    public class MyVline : MyLine
    {
        protected override Rectangle LineRectangle
        {
            get { return new Rectangle(0, 0, LineWidth, Height); }
        }
    }
}
