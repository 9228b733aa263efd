/*
 * Checks the tray icon's text and menu, the chat frame's header, setting and function menus, and
 * Utility.GetLoginInfo, each against a login written with Client.Stored. Items are clicked with
 * PerformClick and their effects read from the frame's visibility, executed scripts and tab
 * contents.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galrarix.Melretra;
using Galrarix.WinForm.Addins;
using sytabex;
using sytabex.addin;
using Tests.WinForm;
using Xunit;

namespace Tests.Client
{
    /// <summary>The tray icon and its menu, the header's menus, and the login info they show.</summary>
    [Collection("WinForm")]
    public class MenuTests
    {
        /// <summary>
        /// Only ToolStripMenuItem entries are named; other kinds of items are left out.
        /// </summary>
        static string[] Names(ToolStrip menu) => menu.Items.OfType<ToolStripMenuItem>().Select(i => i.Text).ToArray();

        [Fact]
        public void Tray_ShowsUserAndPersonalAccount_MainShowsTheChatFrame_SetOpensTheSettingTab() => Ui.Run(() =>
        {
            // The UserName and CompID are empty and only NickName is set, so the tray text is
            // expected to show the nickname and the personal-account line.
            using (new Client.Stored("login", "{\"UserID\":\"7\",\"UserName\":\"\",\"NickName\":\"小张\",\"CompID\":\"\"}"))
            {
                var chat = Client.Chat();
                // Hidden first, so Visible after the first item's click proves it showed the
                // frame.
                chat.Hide();
                MelretraTray.InitializeNotify();
                try
                {
                    Assert.Equal(string.Join(Environment.NewLine, "今日制造", "小张", "个人用户"), MelretraTray.tray.Text);
                    var items = MelretraTray.tray.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().ToArray();
                    Assert.Equal(new[] { "主窗口", "设置", "退出" }, items.Select(i => i.Text));
                    items[0].PerformClick();
                    Assert.True(chat.Visible);
                    items[1].PerformClick();
                    Assert.Contains("tab_create('设置','','setting',1,0)", Ui.Scripts(chat));
                    Ui.Js<FrameObject>(chat, "frame").Active("setting");
                    Assert.True(Ui.Pump(() => Ui.Js<FrameObject>(chat, "frame").BrowserContents["setting"].Value.Url?.ToString() == "https://melretra.webhost.example/views/setting.html"));
                }
                finally
                {
                    // The tray icon is hidden even when an assert fails.
                    MelretraTray.tray.Visible = false;
                    chat.Dispose();
                }
            }
        });

        [Fact]
        public void HeaderMenus_UserMenu_SettingMenu_AndFunctionMenuWhoseItemsOpenModules() => Ui.Run(() =>
        {
            using (new Client.Stored("login", "{\"UserID\":\"7\",\"UserName\":\"张工\",\"CompID\":\"0\"}"))
            {
                var chat = Client.Chat();
                var melretra = Ui.Js<JsMelretra>(chat, "melretra");
                // the page calls off the UI thread, as the browser's JS binding runs it: each menu shows at its full size
                void Shows(Action call, int items)
                {
                    // Pump waits on the UI thread both for the call to finish and for the menu to
                    // show with its full item count.
                    var page = System.Threading.Tasks.Task.Run(call);
                    Assert.True(Ui.Pump(() => page.IsCompleted && chat.ContextMenuStrip?.Visible == true && chat.ContextMenuStrip.Items.Count == items));
                    // The height must hold every item, e.g. 3 items need at least three times
                    // MenuItemHeight.
                    Assert.True(chat.ContextMenuStrip.Height >= items * MenuEx.MenuItemHeight, chat.ContextMenuStrip.Size.ToString());
                }
                Shows(melretra.OpenHeaderMenu, 3);
                // The header menu opens one pixel right of the frame's left edge.
                Assert.Equal(chat.Left + 1, chat.ContextMenuStrip.Left);
                Assert.Equal("张工", ((UserInfoMenu)chat.ContextMenuStrip.Items[0]).UserName);
                Assert.Equal(new[] { "主窗口", "工作台" }, Names(chat.ContextMenuStrip).Skip(1));
                Shows(melretra.OpenSettingMenu, 2);
                Assert.Equal(new[] { "设置", "退出" }, Names(chat.ContextMenuStrip));

                // The function menu for PDM is built with three items, and clicking one of them
                // opens a module.
                Shows(() => melretra.OpenFuncMenu("PDM", 10), 3);
                Assert.True(melretra.CloseFuncMenu());
                var items = chat.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().ToArray();
                Assert.Equal(new[] { "三维图纸", "零件库", "云盘" }, items.Select(i => i.Text));
                // The second item opens the same shared worker tab as an OpenModule command.
                items[1].PerformClick();
                Assert.Contains("tab_create('','','worker',1,0)", Ui.Scripts(chat));
                chat.ContextMenuStrip.Close();
                chat.Dispose();
            }
        });

        [Fact]
        public void LoginInfo_IsTheStoredLogin_NumbersReadAsText_NoneWithoutALogin()
        {
            // UserID and CompID are JSON numbers here, yet must come back as the strings "42" and
            // "15".
            using (new Client.Stored("login", "{\"UserID\":42,\"CompID\":15,\"CompName\":\"精工\"}"))
            {
                var info = Utility.GetLoginInfo();
                Assert.Equal("42", info.UserID);
                Assert.Equal("15", info.CompID);
                Assert.Equal("精工", info.CompName);
            }
            // A null value clears the login, and GetLoginInfo then returns null.
            using (new Client.Stored("login", null))
            {
                Assert.Null(Utility.GetLoginInfo());
            }
        }
    }
}
