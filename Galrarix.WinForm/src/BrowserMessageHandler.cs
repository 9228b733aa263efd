using NetDimension.Windows.Imports;

namespace Galrarix.WinForm
{
    /// <summary>
    /// 浏览器窗口收到的窗口消息
    /// </summary>
    public delegate void BrowserMessageHandler(WindowsMessages msg);
}
