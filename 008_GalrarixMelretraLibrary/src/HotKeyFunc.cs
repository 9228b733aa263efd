namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// Screenshot is 0, the enum's default, so an unset field reads as Screenshot.
    /// </summary>
    public enum HotKeyFunc
    {
        /// <summary>
        ///  截图
        /// </summary>
        Screenshot = 0
    }
}
