/*
 * Fills the rectangle given by the virtual LineRectangle with LineColor on a transparent
 * background, and MyVline overrides only that rectangle; either property setter invalidates so the
 * next paint uses the new value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// A horizontal line LineWidth pixels thick in LineColor, along the top of the control.
    /// </summary>
    public class MyLine : Control
    {
        private Color lineColor = Color.Silver;
        private int lineWidth = 1;

        public MyLine()
        {
            // SupportsTransparentBackColor must be on before the next line, since WinForms rejects
            // a Transparent BackColor otherwise; ResizeRedraw repaints the whole strip after a
            // resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            TabStop = false;
        }

        [Category("N8"), Description("线条颜色")]
        public Color LineColor { get { return lineColor; } set { lineColor = value; Invalidate(); } }

        [Category("N8"), Description("线条宽度"), DefaultValue(1)]
        public int LineWidth { get { return lineWidth; } set { lineWidth = value; Invalidate(); } }

        /// <summary>The line's rectangle: MyVline runs down the left edge instead.</summary>
        protected virtual Rectangle LineRectangle
        {
            // Example: Width 200 and lineWidth 1 give (0, 0, 200, 1); a lineWidth above Height is
            // clipped to the control.
            get { return new Rectangle(0, 0, Width, lineWidth); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(lineColor))
            {
                e.Graphics.FillRectangle(brush, LineRectangle);
            }
        }
    }
}
