/*
 * A combo box whose native list is suppressed and replaced by a FrmDate popup placed below the
 * box, or above or shifted left when it would run past the primary screen's working area. On
 * validation the typed text is parsed and rewritten in myformat, or cleared if it cannot be
 * parsed. Enter also sends a Tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace MyControls
{
    public class MyDate : ComboBoxEx
    {
        /// <summary>
        /// Format passed to FrmDate and used to rewrite the text in OnValidated.
        /// </summary>
        string myformat = "yyyy-MM-dd";
        [Browsable(true)]
        [DefaultValue("yyyy-MM-dd")]
        [Category("N8")]
        [Description("是否自动大小")]
        public string Myformat
        {
            get { return myformat; }
            set { myformat = value; }
        }
        public MyDate() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 单击时下拉窗体显示
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDown(System.EventArgs e)
        {
            // A height of 1 hides the native list.
            this.DropDownHeight = 1;    //隐藏默认窗体
            FrmDate f = new FrmDate(this, myformat);
            //声明下拉窗体的位置变量
            int x, y;
            // Screen position of the box's top-left corner. For example, a box at x 1800 that is
            // 120 wide, a popup 300 wide and a working area 1920 wide give 1800 + 300 > 1920. The
            // popup then moves to x 1620, so its right edge lines up with the box.
            Point ptParent = this.Parent.PointToScreen(this.Location);

            x = ptParent.X;
            y = ptParent.Y + this.Height;
            if (ptParent.X + f.Width > Screen.PrimaryScreen.WorkingArea.Width)
                x = ptParent.X - f.Width + this.Width;

            // If the popup would pass the bottom of the working area, it opens above the box
            // instead.
            if (ptParent.Y + this.Height + f.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                y = ptParent.Y - f.Height;
            }
            f.Location = new Point(x, y);
            f.Owner = this.FindForm();
            // A new modeless popup is created on each dropdown.
            f.Show();
            base.OnDropDown(e);
        }
        protected override void OnValidated(EventArgs e)
        {
            if (this.Text.Length > 0)
            {
                try
                {
                    // Parsing uses the current culture, and any failure clears the text.
                    this.Text = DateTime.Parse(this.Text).ToString(myformat);
                }
                catch (Exception)
                {
                    this.Text = "";
                }
            }
            base.OnValidated(e);
        }

        /// <summary>
        /// 控制回车键为Tab键功能
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The key is not marked handled, so the base handler still receives Enter.
                SendKeys.Send("{TAB}");
            }
            base.OnKeyDown(e);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }

}
