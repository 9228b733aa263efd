using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 已注册的全局热键: id -> 按下时执行的动作 (聊天窗口收到 WM_HOTKEY 时按 id 查找)
    /// </summary>
    public static class HotKeyManage
    {
        public static int keyid = 0;

        public static Dictionary<int, Action> keyActions = new Dictionary<int, Action>();
    }

    public static class HotKeyHelper
    {
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, Keys vk);

        /// <summary>
        /// 注册全局热键 (modifiers: Alt 1, Ctrl 2, Shift 4), 按下时 hWnd 收到 WM_HOTKEY, wParam 为 id。
        /// 只有 Windows 有全局热键, 其他系统上不注册。
        /// </summary>
        public static bool Regist(IntPtr hWnd, int modifiers, Keys key, int id)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return false;
            return RegisterHotKey(hWnd, id, modifiers, key);
        }
    }

    /// <summary>
    /// 页面给出的热键 (JSON)
    /// </summary>
    public class HotKeyObj
    {
        public string key { get; set; }
        public bool ctrlKey { get; set; }
        public bool altKey { get; set; }
        public bool shiftKey { get; set; }
    }
}
