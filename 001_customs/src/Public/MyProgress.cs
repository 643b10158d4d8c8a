namespace Customs.Public
{
    /// <summary>
    /// The main window's status-bar progress bar, for any part of the program: FrmFrame fills
    /// both slots when it loads.
    /// </summary>
    public static class MyProgress
    {
        public delegate void ShowProgress(int arg_maxnum, bool arg_bool);
        public delegate int SetPosition(int arg_Position);

        /// <summary>Shows the bar with a new maximum (true) or hides it (false).</summary>
        public static ShowProgress MyShowProgress;
        /// <summary>Moves the bar; returns the position shown.</summary>
        public static SetPosition MyPosition;
    }
}
