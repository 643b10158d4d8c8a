using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// 艺术字字体样式
    /// </summary>
    public enum ArtTextStyle
    {
        /// <summary>
        /// 无
        /// </summary>
        None,
        /// <summary>
        /// 加边
        /// </summary>
        Border,
        /// <summary>
        /// 浮雕
        /// </summary>
        Relievo,
        /// <summary>
        /// 立体
        /// </summary>
        Forme
    }

    #region UpDownButton
    /// <summary>
    /// 按钮状态
    /// </summary>
    internal enum ControlState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,
        /// <summary>
        /// 移入
        /// </summary>
        Hover,
        /// <summary>
        /// 按下
        /// </summary>
        Pressed,
        /// <summary>
        /// 焦点
        /// </summary>
        Focused
    }

    /// <summary>
    /// 渐变方式
    /// </summary>
    public enum GradientMode
    {
        /// <summary>
        /// 垂直
        /// </summary>
        Vertical,
        /// <summary>
        /// 垂直居中
        /// </summary>
        VerticalCenter,
        /// <summary>
        /// 水平
        /// </summary>
        Horizontal,
        /// <summary>
        /// 水平居中
        /// </summary>
        HorizontalCenter,
        /// <summary>
        /// 斜角
        /// </summary>
        Diagonal
    }
    /// <summary>    
    /// 自定义控件的绘制    
    /// </summary>    
    /// <param name="sender">发生绘制动作的对像</param>    
    /// <param name="e">控件绘制方式的数据</param>    
    public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);
    #endregion
}
