namespace Galrarix.WinForm
{
    /// <summary>
    /// 主屏幕工作区的大小
    /// </summary>
    public static class Screen
    {
        public static int Width => System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
        public static int Height => System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
    }
}
