using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// Drop-down that holds one control (the lookup grid) and opens below its owner. With
    /// OpenFocused false the owner keeps the focus, so typing goes on in the box.
    /// </summary>
    public class PopupControlHost : ToolStripDropDown
    {
        private readonly Control content;
        private readonly ToolStripControlHost host;

        /// <summary>
        /// Whether the pop-up takes the focus when it opens.
        /// </summary>
        public bool OpenFocused { get; set; }

        public PopupControlHost(Control content)
        {
            this.content = content;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            host = new ToolStripControlHost(content);
            host.AutoSize = false;
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            Items.Add(host);
            OpenFocused = true;
        }

        /// <summary>
        /// Opens (or, when already open, moves and resizes) the pop-up below the owner, sized to
        /// the content's current size.
        /// </summary>
        public void Show(Control owner)
        {
            host.Size = content.Size;
            Size = content.Size;
            Show(owner, new Point(0, owner.Height));
            if (!OpenFocused)
            {
                // Mono's drop-down takes the keyboard when it is shown; the item-click path
                // hands it back, so the keys reach the owner.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    OnItemClicked(new ToolStripItemClickedEventArgs(host));
                }
                owner.Focus();
            }
        }
    }
}
