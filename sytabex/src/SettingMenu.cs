/*
 * Builds the header drop-down menus from tray menu entries. The base constructor creates the
 * context menu and adds the requested items on the chat window's thread. Clicks go to the tray's
 * handler. HeaderMenu then puts a user entry at the top and resizes the menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Galrarix.Melretra;

namespace sytabex
{
    /// <summary>
    /// 页头右侧的设置菜单: 设置, 退出 (与托盘菜单同样的项, 由托盘菜单的处理执行)
    /// </summary>
    public class SettingMenu
    {
        public ContextMenuStrip contextMenu;
        protected MenuEx menuEx = new MenuEx() { MenuItemWidth = 130 };
        /// <summary>
        /// Holds the labels for every TrayMenuType value, and the constructor looks up each
        /// requested item here.
        /// </summary>
        private static readonly Dictionary<TrayMenuType, string> names = new Dictionary<TrayMenuType, string> {
            { TrayMenuType.Main, "主窗口" }, { TrayMenuType.Desk, "工作台" }, { TrayMenuType.Set, "设置" }, { TrayMenuType.Quit, "退出" } };

        public SettingMenu() : this(TrayMenuType.Set, TrayMenuType.Quit)
        {
        }

        /// <summary>
        /// Items appear in the order given. Invoke blocks until the chat window's thread has added
        /// them, so the menu is filled when the constructor returns. Config.frmChat must already
        /// exist.
        /// </summary>
        protected SettingMenu(params TrayMenuType[] items)
        {
            this.contextMenu = menuEx.NewContextMenu();
            // 菜单项在聊天窗口的界面线程上添加, 与 FuncMenu 相同
            Config.frmChat.Invoke(new Action(() => {
                foreach (var item in items)
                {
                    menuEx.AddMenu(this.contextMenu, names[item], null, false, item);
                }
                // The click handler is attached once per menu, after its items have been added.
                menuEx.DropDownItemClickEvent += MelretraTray.MenuItemClick;
            }));
        }

        /// <summary>
        /// 绑定菜单关闭事件
        /// </summary>
        public void BindMenuCloseEvent(Form from)
        {
            MenuEx.BindMenuCloseEvent(from);
        }
    }

    /// <summary>
    /// 页头左侧的用户菜单: 当前用户的名称, 主窗口, 工作台
    /// </summary>
    public class HeaderMenu : SettingMenu
    {
        /// <summary>
        /// The base constructor runs first, so Main and Desk are already in the menu when the user
        /// entry is inserted above them.
        /// </summary>
        public HeaderMenu() : base(TrayMenuType.Main, TrayMenuType.Desk)
        {
            // The shown name falls back to NickName when UserName is null or empty. It stays null
            // when there is no login.
            var login = Utility.GetLoginInfo();
            Config.frmChat.Invoke(new Action(() => {
                this.contextMenu.Items.Insert(0, new UserInfoMenu {
                    UserName = string.IsNullOrEmpty(login?.UserName) ? login?.NickName : login.UserName,
                    AutoSize = false,
                    Width = menuEx.MenuItemWidth,
                    Height = 58
                });
                // The height is recomputed after the insert so that it includes the 58-high user
                // entry.
                this.contextMenu.Height = menuEx.AutoCalculaMenuHeight(this.contextMenu, 4);
            }));
        }
    }
}
