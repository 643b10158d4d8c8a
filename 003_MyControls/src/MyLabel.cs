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
            base.OnPaint(e);
            if (showBordColor)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
            }
        }
    }
}
