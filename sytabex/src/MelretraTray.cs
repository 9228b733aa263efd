/*
 * Puts the chat program's icon in the notification area and keeps it in step with the chat window
 * held in Config.frmChat. InitializeNotify loads a normal icon and a blank icon from embedded
 * resources, sets the hover text from the login info, and wires a left click to restore the chat
 * window. It also builds a right-click menu, and MenuItemClick dispatches on each item's Tag.
 * TwinkleNotify runs a timer that swaps the two icons until IsNotify reports the user is back on
 * the conversation tab. Config.frmChat must exist before InitializeNotify runs, because the click
 * handlers and IsNotify read it.
 */
using Galrarix.Melretra.Library;
using sytabex.addin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Galrarix.WinForm;
using static sytabex.MelretraCommon;
using Galrarix.Melretra;

namespace sytabex
{
    public class MelretraTray
    {
        public static NotifyIcon tray = new NotifyIcon();
        private static Icon icon;
        private static Icon blankIcon;
        private static BaseObject baseObject;
        /// <summary>
        /// Created on the first TwinkleNotify(true) and reused afterwards; it stays null until
        /// then.
        /// </summary>
        private static Timer msgtimer = null;
        /// <summary>
        /// True while the blank icon is showing, so the next tick puts the normal icon back.
        /// </summary>
        private static bool isVisibleIcon = false;
        [DllImport("user32")]
        private static extern long FlashWindow(IntPtr handle, bool bInvert);

        public static void InitializeNotify()
        {
            var asm = Assembly.GetAssembly(typeof(MelretraTray));
            var stream = asm.GetManifestResourceStream(typeof(MelretraTray).Namespace + ".mdyun.ico");
            icon = new Icon(stream);
            var blankStream = asm.GetManifestResourceStream(typeof(MelretraTray).Namespace + ".null.ico");
            blankIcon = new Icon(blankStream);
            tray.Icon = icon;
            tray.Text = GetText();
            tray.Visible = true;
            tray.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A minimized window is set back to Normal first, so that Show and Activate
                    // leave it visible on screen rather than still in the taskbar.
                    if (Config.frmChat.WindowState == FormWindowState.Minimized)
                        Config.frmChat.WindowState = FormWindowState.Normal;
                    Config.frmChat.Show();
                    Config.frmChat.Activate();
                }
            };
            ContextMenu();
        }

        private static string GetText()
        {
            // Builds three lines: application name, user name (the nickname when the user name is
            // empty), and company name or personal label.
            var userinfo = Utility.GetLoginInfo();
            var uname = userinfo.UserName;
            if (string.IsNullOrEmpty(uname)) uname = userinfo.NickName;
            // A numeric CompID above zero marks a company account; an empty one, zero or less
            // shows the personal-user label.
            var comp = !string.IsNullOrEmpty(userinfo.CompID) && Convert.ToInt64(userinfo.CompID) > 0 ? userinfo.CompName : "个人用户";
            var ret = Config.ApplicationName + Environment.NewLine + uname + Environment.NewLine + comp;
            return ret;
        }
        private static void ContextMenu()
        {
            // The fixed menu Height of 103 fits this layout: three 30-pixel items plus two 5-pixel
            // separators come to 100, which leaves 3 pixels of margin.
            int menuWidth = 130;
            int menyHeight = 30;
            var menuData = new List<TrayMenuModel>();
            menuData.Add(new TrayMenuModel { Name = "主窗口", _menuType = TrayMenuType.Main });
            menuData.Add(new TrayMenuModel { IsSplit = true });
            menuData.Add(new TrayMenuModel { Name = "设置", _menuType = TrayMenuType.Set });
            menuData.Add(new TrayMenuModel { IsSplit = true });
            menuData.Add(new TrayMenuModel { Name = "退出", _menuType = TrayMenuType.Quit });
            var menu = new ContextMenuStrip
            {
                AutoSize = false,
                RenderMode = ToolStripRenderMode.Professional,
                Renderer = new ToolStripMenuItemColors { SelectedItemBrush = Color.FromArgb(0xFF, 226, 226, 226) },
                BackColor = Color.White,
                TabStop = false,
                Height = 103,
                Width = menuWidth,
                Font = new System.Drawing.Font(new FontFamily("宋体"), 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134))),
            };
            // Entries marked IsSplit become separators; every other entry becomes a clickable
            // item.
            foreach (var item in menuData)
            {
                if (!item.IsSplit)
                {
                    // The menu type is stored in Tag so that one shared handler can tell the items
                    // apart.
                    var toolsitem = new ToolStripMenuItem(item.Name, null, new EventHandler(MenuItemClick))
                    {
                        Tag = item._menuType,
                        Height = menyHeight,
                        Alignment = ToolStripItemAlignment.Left,
                        AutoSize = false,
                        Width = menuWidth,
                    };
                    menu.Items.Add(toolsitem);
                }
                else
                {
                    var toolsitem = new ToolStripSeparator
                    {
                        BackColor = Color.White,
                        AutoSize = false,
                        Width = menuWidth,
                        Height = 5,
                    };
                    menu.Items.Add(toolsitem);
                }
            }
            tray.ContextMenuStrip = menu;
        }
        internal static void MenuItemClick(object sender, EventArgs e)
        {
            var menu = sender as ToolStripMenuItem;

            // Tag is turned into text and parsed back into TrayMenuType. The Desk case below is
            // handled, but this menu never creates a Desk item.
            var menuType = (TrayMenuType)Enum.Parse(typeof(TrayMenuType), menu.Tag.ToString());//按钮类型
            switch (menuType)
            {
                case TrayMenuType.Main:
                    Config.frmChat.ShowActive();
                    break;
                case TrayMenuType.Desk:
                    BrowserSetting.DefaultBrowser.ShowActive();
                    break;
                case TrayMenuType.Set:
                    // Opens the settings page as a tab inside the chat window.
                    WebForm.OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().melretra, "/views/setting.html"), "设置", null, "setting", true, 0, false, null, null, true);
                    break;
                case TrayMenuType.Quit:
                    ExitApp();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Calling it with true while the timer already runs does nothing more. Calling it with
        /// false stops the timer and restores the normal icon, whatever phase the blink was in.
        /// </summary>
        public static void TwinkleNotify(bool isTwinkle)
        {
            if (isTwinkle)
            {
                if (msgtimer == null)
                {
                    msgtimer = new Timer();
                    // Each tick swaps the icon, so 500 ms gives one full blank-and-back cycle per
                    // second.
                    msgtimer.Interval = 500;
                    msgtimer.Tick += Msgtimer_Tick;
                }
                if (!msgtimer.Enabled)
                {
                    msgtimer.Start();
                }
            }
            else
            {
                if (msgtimer != null)
                {
                    msgtimer.Stop();
                    tray.Icon = icon;
                }
            }
        }

        /// <summary>
        /// Each tick toggles between the two icons while IsNotify holds. Once the user is on the
        /// conversation tab of the foreground chat window, the tick stops blinking itself.
        /// </summary>
        private static void Msgtimer_Tick(object sender, EventArgs e)
        {
            if (IsNotify())
            {
                if (isVisibleIcon)
                {
                    tray.Icon = icon;
                    isVisibleIcon = false;
                }
                else
                {
                    tray.Icon = blankIcon;
                    isVisibleIcon = true;
                }
            }
            else TwinkleNotify(false);
        }

        public static void FlashWindow()
        {
            // Passing true flips the chat window's caption highlight once per call.
            FlashWindow(Config.frmChat.Handle, true);
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetForegroundWindow();
        public static bool IsNotify()
        {
            // Returns true when the chat window is not in the foreground, or when a tab other than
            // "sessionChat" is active.
            return GetForegroundWindow() != Config.frmChat.Handle || Config.frmChat.ActiveKey != "sessionChat";
        }
    }

    /// <summary>
    /// Describes one tray menu entry. For separator entries, Name and _menuType are ignored.
    /// </summary>
    class TrayMenuModel
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public TrayMenuType _menuType { get; set; }
        /// <summary>
        /// 是否分隔符
        /// </summary>
        public bool IsSplit { get; set; }

    }
}
