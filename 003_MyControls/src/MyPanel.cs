using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// The dialogs' content panel: a Panel that draws a one-pixel border round itself when
    /// ShowBorder is set.
    /// </summary>
    public class MyPanel : Panel
    {
        private bool showBorder;

        public MyPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [Category("N8"), Description("是否显示边框"), DefaultValue(false)]
        public bool ShowBorder
        {
            get { return showBorder; }
            set { showBorder = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showBorder)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
            }
        }
    }
}
