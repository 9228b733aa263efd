namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// ScreenShot is 0, the enum's default, so an unset field reads as ScreenShot.
    /// </summary>
    public enum HotKeyFunc
    {
        /// <summary>
        ///  截图
        /// </summary>
        ScreenShot = 0,
        /// <summary>
        ///  聊天窗口置顶
        /// </summary>
        ChatTop = 1
    }
}
