/*
 * Starts the program and ensures only one instance runs. It uses a named mutex and, on Unix, also
 * a byte-range lock on a file in the temp folder. A second instance forwards "ActiveBrowser:" to
 * the first one over the local channel and kills itself. The first instance checks for a pending
 * upgrade, registers add-ins, runs a network-check window and then a login window. Only after both
 * report "ok" does it build the chat window and register a factory for the workbench window. It
 * then starts the config, channel, file watching and tray icon, and runs the message loop on the
 * chat window. One FormClosing handler serves both windows.
 */
using Galrarix.Melretra;
using Galrarix.Melretra.Library;
using Galrarix.WinForm;
using Galrarix.WinForm.Net;
using NetDimension.NanUI;
using sytabex.addin;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace sytabex
{
    static class Program
    {
        /// <summary>
        /// 单实例互斥量, 整个运行期间保持引用, 不被回收释放
        /// </summary>
        static Mutex mutex;
        /// <summary>
        /// Unix 下的单实例锁文件, 同样在整个运行期间保持打开
        /// </summary>
        static FileStream lockFile;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // When the browser fails to initialize, Main does nothing further and the process
            // ends.
            if (BrowserSetting.InitBrowser(Assembly.GetExecutingAssembly()))
            {
                bool isinstance;
                // The mutex is requested as initially owned, and isinstance comes back true only
                // when this call created it.
                mutex = new Mutex(true, Galrarix.Melretra.Library.Common.ProcessName, out isinstance);
                // Mono 的命名互斥量不跨进程, Unix 下另以文件锁判断
                if (isinstance && Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    try
                    {
                        // FileShare.ReadWrite lets a later process open the same file. Its Lock on
                        // byte 0 then throws IOException while this process holds the lock, and
                        // the static field keeps the file open for the whole run.
                        lockFile = new FileStream(Path.Combine(Path.GetTempPath(), Galrarix.Melretra.Library.Common.ProcessName + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                        lockFile.Lock(0, 1);
                    }
                    catch (IOException)
                    {
                        isinstance = false;
                    }
                }
                if (!isinstance)
                {
                    // Sends to the channel that InitLocalChannel listens on in the running
                    // instance. Kill then ends this process at once, without a normal shutdown.
                    LocalChannel.SendMessage("md_sw_to_melretra", "ActiveBrowser:");
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    // Any zip in upgrade\melretra hands over to upgrade.exe, and this process returns
                    // before add-ins, network check or login.
                    if (UpgradeMelretraApplication())
                        return;
                    BrowserSetting.IsDebug = Utility.IsAllowDebug();
                    // The add-ins are registered before the first web window opens.
                    BrowserSetting.Addins.AddRange(new IAddin[] { JsUrl.Instance(), new JsLan(), new JsNetMessage(), new JsMelretra(), new JsSwConfig() });
                    if (!TestNetEnviroment())
                    {
                        Application.Exit();
                        return;
                    }
                    // The first command-line argument is passed to the login page as the account;
                    // with no arguments an empty string is sent.
                    if (!LoginAndRun(args?.Length > 0 ? args[0] : ""))
                    {
                        Application.Exit();
                    }
                }
            }
        }

        private static bool UpgradeMelretraApplication()
        {
            var path = Application.StartupPath;
            var upgradepath = path + "\\upgrade\\melretra\\";
            if (Directory.Exists(upgradepath))
            {
                // One or more zip files are enough to start upgrade.exe from the startup folder.
                var files = Directory.GetFiles(upgradepath, "*.zip");
                if (files?.Length > 0)
                {
                    Utility.RunProcess(path + "\\upgrade.exe");
                    return true;
                }
            }
            return false;
        }

        private static bool TestNetEnviroment()
        {
            // Only the exact result "ok" from the page counts as success; any other value,
            // including null, makes Main exit.
            var ret = WebForm.OpenWindow(Url.LocalFormat("testnet", "?ver=" + Application.ProductVersion), "检测网络环境", 220, 80);

            if (ret == "ok")
            {
                return true;
            }
            return false;
        }
        private static bool LoginAndRun(string acc = "")
        {
            var ret = WebForm.OpenWindow(Url.LocalFormat("login", "?acc=" + acc), Config.ApplicationName, 380, 550);
            if (ret == "ok")
            {
                var currentlogin = Utility.GetLoginInfo();
                // An empty CompID, or one of zero or less, labels the file tab "云盘"; otherwise it
                // is "工作资料". For example, "0" gives "云盘" and "15" gives "工作资料". A non-numeric
                // CompID makes Convert.ToInt64 throw.
                var fileTabName = (string.IsNullOrEmpty(currentlogin?.CompID) || Convert.ToInt64(currentlogin?.CompID ?? "0") <= 0) ? "云盘" : "工作资料";
                // The key "sessionChat" on the first tab is what MelretraTray.IsNotify compares with
                // ActiveKey.
                Config.frmChat = new FrameBrowser(Url.LocalFormat("header2", "?type=chat"), 70, new InitUrl[] {
                    new InitUrl(Url.ServerFormat(JsUrl.Instance().melretra,"/views/message.html"),"会话","./library/img/huihua.png","sessionChat",false,130),
                    new InitUrl(Url.ServerFormat(JsUrl.Instance().melretra,"/views/userresource.html"),"联系人","./library/img/lianxiren.png","sessionBook",false,130,true),
                    new InitUrl(Url.ServerFormat(JsUrl.Instance().melretra,"/views/groupresource.html"),"团队","./library/img/tuandui.png","sessionGroup",false,130,true),
                    new InitUrl(Url.ServerFormat(JsUrl.Instance().pdm,"/#/resource"),fileTabName,"./library/img/ziliao.png","sessionFiles",false,130,true) })
                {
                    MinimumSize = new Size { Width = 800, Height = 550 },
                    Size = new Size { Width = 920, Height = 650 },
                    Text = "会话-" + Config.ApplicationName,
                    StartPosition = FormStartPosition.CenterParent,

                };
                Config.frmChat.FormClosing += FormClosing;
                // Hotkey ids are looked up in HotKeyManage.keyActions; an id with no entry is
                // ignored.
                Config.frmChat.OnHotKeyPress += id =>
                {
                    if (HotKeyManage.keyActions.TryGetValue(id, out Action action))
                    {
                        action?.Invoke();
                    }
                };
                // Only a factory is registered here, so the workbench window is built each time
                // the factory is called.
                BrowserSetting.SetDefaultBrowser(() =>
                {
                    var deskFrame = new FrameBrowser(Url.LocalFormat("header2", ""), 70, new InitUrl[] { })
                    {
                        MinimumSize = new Size { Width = 500, Height = 350 },
                        Text = "工作台-" + Config.ApplicationName,
                        StartPosition = FormStartPosition.CenterScreen,
                    };
                    var size = Storge.GetValue<Size>("win_size");
                    // With no stored size, the width is 80% of the screen but at least 1230, and
                    // the height is 85%. For example, a 1366×768 screen gives 1092, raised to
                    // 1230, by 652.
                    if (size.IsEmpty)
                    {
                        var w = (int)(Galrarix.WinForm.Screen.Width * 0.8);
                        if (w < 1230) w = 1230;
                        size = new Size(w, (int)(Galrarix.WinForm.Screen.Height * 0.85));
                    }
                    deskFrame.Size = size;
                    var state = Storge.GetValue("win_state");
                    // Only "max" restores the maximized state; "normal" or a missing value keeps
                    // the window normal.
                    if (state == "max")
                    {
                        deskFrame.WindowState = FormWindowState.Maximized;
                    }
                    deskFrame.FormClosing += FormClosing;
                    return deskFrame;
                });
                // Everything the tray handlers and the channel listener touch must be ready before
                // Application.Run. Run blocks until the message loop ends, so true is returned
                // only after the program has finished.
                Config.RefreshConfig();
                InitLocalChannel();
                WatchFile.StartListen();
                MelretraTray.InitializeNotify();
                Application.Run(Config.frmChat);
                return true;
            }
            return false;
        }

        private static void FormClosing(object sender, FormClosingEventArgs e)
        {
            var frm = (Form)sender;
            // The workbench window is recognized by the "工作台" in its title. When it is minimized,
            // neither size nor state is written, so the last saved values stay.
            if (frm.Text.Contains("工作台"))
            {
                if (frm.WindowState == FormWindowState.Normal)
                {
                    Storge.SetValue("win_size", frm.Size);
                    Storge.SetValue("win_state", "normal");
                }
                else if (frm.WindowState == FormWindowState.Maximized)
                {
                    Storge.SetValue("win_state", "max");
                }
                if (e.CloseReason == CloseReason.ApplicationExitCall)
                {
                    // On Application.Exit, messages are pumped until Storge reports the values
                    // saved, so the writes finish before the process ends.
                    while (!Storge.IsSaved)
                    {
                        Application.DoEvents();
                    }
                }
            }
            else
            {
                if (e.CloseReason != CloseReason.ApplicationExitCall)
                {
                    // A user close only hides the chat window; only Application.Exit really closes
                    // it and ends Application.Run.
                    e.Cancel = true;
                    frm.Hide();
                }
            }
        }

        /// <summary>
        /// 初始化本地通讯通道
        /// </summary>
        private static void InitLocalChannel()
        {
            // This channel name matches the one a second instance sends to. The jump runs on the
            // chat window's UI thread, since it opens tabs and shows windows; errors it throws are
            // ignored.
            LocalChannel.Listen("md_sw_to_melretra", arg => Config.frmChat.RequireUIThread(() =>
                {
                    try
                    {
                        MelretraCommon.FuncJump(arg);
                    }
                    catch
                    {
                    }
                }));

        }
    }
}
