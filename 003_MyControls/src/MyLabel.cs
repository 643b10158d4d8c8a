using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Label that can draw a border round itself.
    /// </summary>
    public class MyLabel : Label
    {
        private bool showBordColor;

        [Category("N8"), Description("是否显示边框"), DefaultValue(false)]
        public bool ShowBordColor
        {
            get { return showBordColor; }
            set { showBordColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The text is drawn here rather than by Label: Mono leaves out a line taller than the
            // label (the main window's 16-pixel status labels in a 9.75-point font stayed empty).
            int align = (int)TextAlign;
            TextFormatFlags flags = TextFormatFlags.WordBreak
                | ((align & 0x070) != 0 ? TextFormatFlags.VerticalCenter : (align & 0x700) != 0 ? TextFormatFlags.Bottom : 0)
                | ((align & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (align & 0x444) != 0 ? TextFormatFlags.Right : 0);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
            if (showBordColor)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
            }
        }
    }
}
