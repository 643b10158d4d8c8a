using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Tab control of the main window. Draws its own tabs: the selected one filled with BaseColor
    /// and white text, the others with PageColor (the pages' own color) and the control's
    /// ForeColor, each outlined with BorderColor.
    /// </summary>
    public class QQTabControl : TabControl
    {
        private Color baseColor = Color.FromArgb(51, 161, 224);
        private Color borderColor = Color.FromArgb(86, 125, 176);
        private Color pageColor = Color.White;

        public QQTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        [Category("N8"), Description("选中标签的颜色")]
        public Color BaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }

        [Category("N8"), Description("标签边框颜色")]
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }

        [Category("N8"), Description("页面颜色")]
        public Color PageColor { get { return pageColor; } set { pageColor = value; Invalidate(); } }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabPages.Count)
                return;
            Rectangle r = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            using (SolidBrush fill = new SolidBrush(selected ? baseColor : pageColor))
            {
                e.Graphics.FillRectangle(fill, r);
            }
            using (Pen pen = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, r, selected ? Color.White : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
