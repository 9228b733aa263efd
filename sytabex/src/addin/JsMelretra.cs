/*
 * Exposes desktop functions to page script under the name "melretra". It opens and reuses the chat
 * window, reads and sets application details, restarts or exits the program, launches the
 * upgrader, runs screen captures, plays notification sounds and flashes, shakes the chat window,
 * registers global hotkeys, shows popup menus under a frame's header, saves base64 images and
 * lists directory data. Most calls that touch forms are marshalled onto the UI thread through
 * Owner.RequireUIThread. The public Screenshot stores per-instance capture state, and
 * M_capture_FormClosed reads and clears it. Menus and the sound player are static, so every
 * instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;
using Galrarix.Melretra.Library;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;
using Galrarix.Melretra;
using NetDimension.NanUI;
using Galrarix.WinForm.IM;
using NetDimension.Windows.Imports;
using Galrarix.WinForm;
using _SCREEN_CAPTURE;
using System.Drawing;
using NetDimension.Windows;

namespace sytabex.addin
{
    /// <summary>
    /// 畅聊插件
    /// </summary>
    [JSObject(JSName = "melretra")]
    public class JsMelretra:IAddin
    {
        #region field & ctor
        /// <summary>
        /// Blocks re-entry while a capture is running. It is set before the capture form opens and
        /// cleared when that form closes or fails to open.
        /// </summary>
        bool isInScreenShot = false;
        /// <summary>
        /// Tells the close handler whether this capture minimized the chat and default browser
        /// windows, so it knows to restore them.
        /// </summary>
        bool isHide = false;

        #endregion

        /// <summary>
        /// Built lazily on the UI thread by the first OpenHeaderMenu call. All instances then share
        /// it.
        /// </summary>
        private static HeaderMenu headerMenu = null;

        private static SettingMenu settingMenu = null;

        /// <summary>
        /// Holds one FuncMenu per funcName. Each is created on first request and reused afterwards,
        /// and no entries are ever removed.
        /// </summary>
        private static Dictionary<string, FuncMenu> funcMenuDic = new Dictionary<string, FuncMenu>();


        #region interface
        /// <summary>
        /// Set by GetInstance to the browser whose page makes the calls. It is used for UI-thread
        /// marshalling, running script, the "?type=chat" check and menu placement.
        /// </summary>
        public BaseBrowser Owner
        {
            get; set;
        }
        /// <summary>
        /// Each browser gets its own instance, so capture fields are per browser, while the static
        /// menus and sound settings are shared by all.
        /// </summary>
        public IAddin GetInstance(BaseBrowser owner)
        {
            var addin = new JsMelretra()
            {
                Owner = owner
            };

          
            return addin;
        }
        #endregion

        #region method
        /// <summary>
        /// 打开聊天窗口
        /// </summary>
        [JSFunction(JSName = "activeChat")]
        public void OpenChat()
        {
            // Forms must be created on the UI thread, so both creation and display happen inside
            // this delegate.
            Owner.RequireUIThread(()=>{
                //创建单例
                if (Config.frmChat == null)
                {
                    // The chat window is a single instance kept in Config.frmChat and is created
                    // only while that is null. Its "?type=chat" query is what the menu methods
                    // compare against Owner.Url.Query to tell that the caller is this chat frame.
                    Config.frmChat = new FrameBrowser(Url.LocalFormat( "header", "?type=chat"),70)
                    {
                        Width = 960,
                        Height = 680,
                        MinimumSize = new Size(650,350),
                        Text = "联系人",
                        StartPosition = FormStartPosition.CenterScreen

                    };
                }
                // Runs on every call, so repeat calls just bring the existing window forward.
                Config.frmChat.ShowActive();
            });
        }

        /// <summary>
        /// 设置程序名称
        /// </summary>
        /// <param name="appname">程序名称</param>
        [JSFunction(JSName = "setAppName")]
        public void SetApplicationName(string appname)
        {
            // Stored directly without switching threads.
            Config.ApplicationName =  appname;
        }

        /// <summary>
        /// 获取程序名称
        /// </summary>
        /// <returns></returns>
        [JSFunction(JSName = "getAppName")]
        public string GetApplicationName()
        {
            return Config.ApplicationName;
        }

        /// <summary>
        /// 获取程序版本
        /// </summary>
        /// <returns></returns>
        [JSFunction(JSName = "getAppVersion")]
        public string GetApplicationVersion()
        {
            // Comes from the executing application's assembly attributes, not from Config.
            return Application.ProductVersion;
        }

        /// <summary>
        /// 获取程序路径
        /// </summary>
        /// <returns></returns>
        [JSFunction(JSName = "getAppPath")]
        public string GetAppPath()
        {
          return Common.StartupPath;
        }
        /// <summary>
        /// 刷新配置文件
        /// </summary>
        [JSFunction(JSName = "refreshConfig")]
        public void RefreshConfig()
        {
            Config.RefreshConfig();
         
        }

        /// <summary>
        /// 重启程序
        /// </summary>
        [JSFunction(JSName = "restart")]
        public void ReStartMdYun(string args)
        {
            // The logout, tray change and relaunch all run on the UI thread in that order.
            Owner.RequireUIThread(() =>
            {
                //断开服务器
                try
                {
                    // Both disconnects are wrapped in one try, so a failure in either is ignored
                    // and the restart still proceeds.
                    NetMessage.Logout();
                    LanMessage.OffLine();
                }catch { }

                // The tray icon is hidden before the new process is launched.
                MelretraTray.tray.Visible = false;  

                // Relaunches the current executable from its full module path, passing the
                // script-supplied args.
                Utility.RunProcess(Process.GetCurrentProcess().MainModule.FileName, true, args, new[] { Common.ProcessName });
            });

        }

        /// <summary>
        /// 退出程序
        /// </summary>
        [JSFunction(JSName = "exit")]
        public void ExitMdYun()
        {
            Owner.RequireUIThread(() =>
            {
                MelretraCommon.ExitApp();
            });
        }

        /// <summary>
        /// 启动升级程序
        /// </summary>
        [JSFunction(JSName = "startUpgrade")]
        public void StartUpgrade()
        {
            Owner.RequireUIThread(() =>
            {
                // Starts upgrade.exe from the application's startup folder with no arguments.
                Utility.RunProcess(Application.StartupPath + "\\upgrade.exe", true, null, new[] { Common.ProcessName });
            });
        }

        /// <summary>
        /// 截屏
        /// </summary>
        [JSFunction(JSName = "screenshot")]
        public void Screenshot(string _cutComplate, bool isHideWindow = false)
        {
            // A call made while a capture is already in progress returns at once, and its callback
            // is never invoked.
            if (isInScreenShot)
                return;
            Owner.RequireUIThread(() =>
            {
                isInScreenShot = true;
                // The callback name is kept for M_capture_FormClosed. An empty name means the
                // image is not sent back.
                cutComplate = _cutComplate;
                isHide = isHideWindow;
                if (isHideWindow) {
                    // The current states are saved before minimizing, and the close handler puts
                    // them back. The chat window is only touched if it is visible, and the default
                    // browser only if it exists.
                    if (Config.frmChat.Visible) {
                        oriChatState = Config.frmChat.WindowState;
                        Config.frmChat.WindowState = FormWindowState.Minimized;
                    }
                    if (BrowserSetting.ExistDefaultBrowser) {
                        oriBrowserState = BrowserSetting.DefaultBrowser.WindowState;
                        BrowserSetting.DefaultBrowser.WindowState = FormWindowState.Minimized;
                    }
                }

                // A 100 ms pause on a worker thread, followed by a return to the UI thread, gives
                // the windows time to minimize before the capture form appears.
                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(100);
                    Owner.RequireUIThread(() =>
                    {
                        Screenshot();
                    });
                });
            });
        }

        /// <summary>
        /// Name of the script function that receives the capture as a base64 string.
        /// </summary>
        private string cutComplate;
        FormWindowState oriChatState;
        FormWindowState oriBrowserState;
        /// <summary>
        /// Reads the last CutImgLine setting and opens the capture form without blocking. The
        /// result is handled only when the form closes. If reading the setting or creating the form
        /// throws, the flag is cleared so a later capture can start.
        /// </summary>
        private void Screenshot() {
            try
            {
                int cutImgLine = Convert.ToInt32(Storge.GetValue("CutImgLine", ""));

                FrmCapture capture = new FrmCapture()
                {
                    CutImgLine = cutImgLine
                };
                capture.FormClosed += M_capture_FormClosed;
                capture.Show();
            }
            catch
            {
                isInScreenShot = false;
            }
        }

        private void M_capture_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                FrmCapture itemFrm = sender as FrmCapture;
                if (itemFrm == null)
                    return;
                // Persists the form's CutImgLine value, so the next capture starts with it.
                Storge.SetValue("CutImgLine", itemFrm.CutImgLine, "");

                // The image is sent only when the form closed with OK and a callback name exists.
                // The captured image is taken from the clipboard as a Bitmap.
                if (itemFrm != null && itemFrm.DialogResult == DialogResult.OK && !string.IsNullOrEmpty(cutComplate))
                {
                    string imgCutString;
                    IDataObject item = Clipboard.GetDataObject();
                    using (Bitmap bmp = (Bitmap)item.GetData(typeof(Bitmap)))
                    {
                        imgCutString = Utility.BmpToBase64(bmp);
                    }

                    // JsonConvert turns the base64 text into a quoted, escaped script string. For
                    // example, with callback "onCut" the executed script is onCut("iVBOR...").
                    Owner.ExecuteJavascript(cutComplate + "(" + JsonConvert.SerializeObject(imgCutString) + ")");
                }

                // Restoration is also delayed by 100 ms on a worker thread and then marshalled
                // back. The chat state is restored only if that window is visible, and the browser
                // state only if a default browser exists.
                if (isHide) {
                    
                    Task.Factory.StartNew(()=>{
                        Thread.Sleep(100);
                        Owner.RequireUIThread(() =>
                        {

                            if (Config.frmChat.Visible)
                            {
                                Config.frmChat.WindowState = oriChatState;
                            }
                            if (BrowserSetting.ExistDefaultBrowser)
                            {
                                BrowserSetting.DefaultBrowser.WindowState = oriBrowserState;
                            }
                            // Pending messages are processed so the restored window states take
                            // effect before the keystroke is sent.
                            Application.DoEvents();
                            try
                            {
                                // Sends a Tab keystroke to the active window. Any failure is
                                // ignored.
                                SendKeys.Send("{Tab}");
                            }
                            catch { }
                            
                        });
                    });
                    
                }

                // Detaching the handler means the closed form no longer references this instance.
                // The early return for a non-FrmCapture sender skips this step.
                itemFrm.FormClosed -= M_capture_FormClosed;
            }
            catch { }

            // Reached even if the handler threw, so a failed close never leaves captures blocked.
            isInScreenShot = false;
        }

        /// <summary>
        /// 通知闪烁
        /// </summary>
        /// <returns></returns>
        [JSFunction(JSName = "notify")]
        public void NotifyTwinkle(bool isTwinkle)
        {
            // Invoke runs the work on the chat window's thread and waits for it to finish. Errors
            // inside are swallowed.
            Config.frmChat.Invoke(new Action(() =>
            {
                try
                {
                    // The player is created once, from the embedded msgVoice.wav found under the
                    // tray type's namespace. The beep setting is read at the same moment, so a
                    // later change only takes effect through another GetVoiceConfig call.
                    if (soundPlayer == null)
                    {
                        System.Reflection.Assembly asm = typeof(MelretraTray).Assembly;
                        Stream stream = asm.GetManifestResourceStream(typeof(MelretraTray).Namespace + ".msgVoice.wav");
                        soundPlayer = new System.Media.SoundPlayer(stream);

                        GetVoiceConfig();
                    }
                    if (isTwinkle)
                    {
                        // The sound requires both the beep setting and MelretraTray.IsNotify,
                        // while flashing needs only IsNotify. TwinkleNotify always receives the
                        // flag, so passing false turns the twinkle off.
                        if (isImBeep && MelretraTray.IsNotify())
                            soundPlayer.Play();

                        if (MelretraTray.IsNotify())
                            MelretraTray.FlashWindow();
                    }
                    MelretraTray.TwinkleNotify(isTwinkle);
                }
                catch (Exception)
                {

                }
            }));

        }

        /// <summary>
        /// Static, so it is loaded once and shared across all browser instances.
        /// </summary>
        static System.Media.SoundPlayer soundPlayer;

        static bool isImBeep = false;

        /// <summary>
        /// 获取提示音设置
        /// </summary>
        /// <param name="config"></param>
        internal static void GetVoiceConfig(dynamic config = null) {
            // With no config passed in, loads the current user's JSON settings, stored under
            // "melretra_config_" followed by the login UserID.
            if (config == null) {
                string configStr = Storge.GetValue("melretra_config_" + Utility.GetLoginInfo().UserID,"");
                config = string.IsNullOrEmpty(configStr) ? null : JsonConvert.DeserializeObject<dynamic>(configStr);
            }

            // A missing config or a missing isImBeep property both default to true. For example,
            // {"isImBeep":false} turns the beep off, while an empty stored string leaves it on.
            isImBeep = (bool)(config?.isImBeep ?? true);
        }

        /// <summary>
        /// 依据图片路径显示图片
        /// </summary>
        /// <param name="imgSrcs"></param>
        [JSFunction(JSName = "viewImg")]
        public void ViewImg(string imgSrcs,int width, int height){
            // The image sources go out as a "preview_img" event on the chat window, and then the
            // imgviewer page opens at the requested width and height.
            BaseObject obj = new BaseObject(Config.frmChat);
            obj.EmitEvent("preview_img", imgSrcs, false);

            obj.OpenWindow(Url.LocalFormat("imgviewer", ""), "图片浏览", width, height, null, true);
        }

        /// <summary>
        /// 晃动聊天窗口
        /// </summary>
        [JSFunction(JSName = "shake")]
        public void ShakeForm()
        {
            try
            {
                Config.frmChat.RequireUIThread(() =>
                {
                    // Nothing happens if the chat window's top-level control is not a BaseBrowser.
                    BaseBrowser form = Config.frmChat.TopLevelControl as BaseBrowser;
                    if (form != null)
                    {
                        form.Show();
                        form.Activate();


                        // Odd steps move 10 px right and even steps move 10 px left. After ten
                        // steps, five each way, the window is back at its starting Left. Each 20
                        // ms sleep blocks the UI thread, about 200 ms in total.
                        for (int i = 1; i <= 10; i++)
                        {
                            form.Left += i % 2 == 0 ? -10 : 10;
                            Thread.Sleep(20);

                        }
                    }

                });
            }
            catch { }
        }

        /// <summary>
        /// 打开tab页
        /// </summary>
        [JSFunction(JSName = "openTabInChat")]
        public void OpenTab(string tabId)
        {
            Owner.RequireUIThread(() =>
            {
                // Asks the chat frame to open the tab with this id, with isBack set to true.
                Config.frmChat.TriggerOpenUrl(tabId: tabId,isBack:true);
            });
        }

         /// <summary>
         /// Turns a script key description into a global hotkey on the chat window. Unknown
         /// function names or keys that cannot be parsed return without registering anything.
         /// </summary>
         [JSFunction(JSName = "registHotKey")]
        public void RegistHotKey(string keyObjStr, string func)
        {
            Owner.RequireUIThread(new Action(() =>
            {
                HotKeyFunc hotkeyFunc;
                if (!Enum.TryParse<HotKeyFunc>(func, out hotkeyFunc))
                    return;
                var hotKeyObj = JsonConvert.DeserializeObject<HotKeyObj>(keyObjStr);
                System.Windows.Forms.Keys keys;
                // Keys names digits D0 through D9, so a single digit gets a "D" prefix. For
                // example, "5" becomes D5, and "a" is upper-cased to A.
                if (!Enum.TryParse<Keys>((hotKeyObj.key.Length == 1 && char.IsDigit(hotKeyObj.key[0]) ? "D" : "") + hotKeyObj.key.ToUpper(), out keys))
                    return;
                // Uses the Win32 hotkey modifier bits: Alt is 1, Ctrl is 2 and Shift is 4.
                // Ctrl+Shift, for example, gives 6.
                int modifiers = (hotKeyObj.ctrlKey ? 2 : 0) | (hotKeyObj.altKey ? 1 : 0) | (hotKeyObj.shiftKey ? 4 : 0);

                // The shared counter is post-incremented, so each registration gets a distinct id
                // that links the system hotkey to its entry in keyActions.
                int keyid = HotKeyManage.keyid++;

                switch (hotkeyFunc)
                {
                    // The hotkey opens the capture directly, skipping the window minimizing and
                    // delay. The close handler then uses whatever cutComplate and isHide were left
                    // by the last script-started capture.
                    case HotKeyFunc.ScreenShot:
                        HotKeyManage.keyActions.Add(keyid, (new Action(() =>
                        {
                            if (isInScreenShot)
                                return;
                            isInScreenShot = true;
                            Screenshot();
                        })));
                        break;
                    // No action is stored for this function, but the key is still registered under
                    // its id.
                    case HotKeyFunc.ChatTop:

                        break;
                }

                // The hotkey is registered against the chat window's handle, whichever browser
                // made the call.
                HotKeyHelper.Regist(Config.frmChat.Handle, modifiers, keys, keyid);
            }));
        }


        /// <summary>
        /// 打开顶部菜单
        /// </summary>
        [JSFunction(JSName = "openHeaderMenu")]
        public void OpenHeaderMenu()
        {
            // The menu attaches to the chat window when the calling page carries the "?type=chat"
            // query, and otherwise to the default browser.
            bool isChatForm = Owner.Url.Query == "?type=chat";
            FrameBrowser frame = isChatForm ? Config.frmChat : BrowserSetting.DefaultBrowser;
            // 菜单在界面线程上创建: 在页面调用的线程上创建的菜单, Mono 下布局为空
            Owner.RequireUIThread(() =>
            {
                if (headerMenu == null)
                {
                    headerMenu = new HeaderMenu();
                }

                // The message hook is added only while the frame has no context menu yet. That
                // means one hook per frame, installed by whichever of the three menu methods runs
                // first. The hook closes whatever strip is currently assigned if it is visible on
                // erase-background, mouse-activate, left-click, size or move.
                if (frame.ContextMenuStrip == null)
                {
                    frame.OnBrowserMessage += (message) =>
                    {
                        if (frame.ContextMenuStrip.Visible && (message == WindowsMessages.WM_ERASEBKGND || message == WindowsMessages.WM_MOUSEACTIVATE || message == WindowsMessages.WM_LBUTTONDOWN || message == WindowsMessages.WM_SIZE || message == WindowsMessages.WM_MOVE))
                            frame.RequireUIThread(() =>
                            {
                                frame.ContextMenuStrip.Close();
                            });
                    };
                }

                // Later menu calls just swap the frame's strip, and the existing hook follows the
                // new one.
                frame.ContextMenuStrip = headerMenu.contextMenu;
                headerMenu.BindMenuCloseEvent(frame);
               
                int x = Owner.Location.X;
                // The height of the frame's second control is added so the menu drops just below
                // it, at the owner's left edge plus 1 and 2 px higher.
                int y = Owner.Location.Y + frame.Controls[1].Height;
                frame.ContextMenuStrip.Show(new Point(x+1,y-2));

            });
        }

        /// <summary>
        /// 打开设置菜单
        /// </summary>
        [JSFunction(JSName = "openSettingMenu")]
        public void OpenSettingMenu()
        {
            bool isChatForm = Owner.Url.Query == "?type=chat";
            FrameBrowser frame = isChatForm ? Config.frmChat : BrowserSetting.DefaultBrowser;
            Owner.RequireUIThread(() =>
            {
                if (settingMenu == null)
                {
                    settingMenu = new SettingMenu();
                }

                if (frame.ContextMenuStrip == null)
                {
                    frame.OnBrowserMessage += (message) =>
                    {
                        if (frame.ContextMenuStrip.Visible && (message == WindowsMessages.WM_ERASEBKGND || message == WindowsMessages.WM_MOUSEACTIVATE || message == WindowsMessages.WM_LBUTTONDOWN || message == WindowsMessages.WM_SIZE || message == WindowsMessages.WM_MOVE))
                            frame.RequireUIThread(() =>
                            {
                                frame.ContextMenuStrip.Close();
                            });
                    };
                }

                frame.ContextMenuStrip = settingMenu.contextMenu;
                settingMenu.BindMenuCloseEvent(frame);

                int x = Owner.Location.X;
                int y = Owner.Location.Y + frame.Controls[1].Height;

                // Right-aligns the menu: the owner's width minus the menu width minus 1 gives its
                // left edge. It sits 35 px above the point used by the header menu.
                frame.ContextMenuStrip.Show(new Point(x + Owner.Width - settingMenu.contextMenu.Width - 1, y - 35));

            });
        }

        /// <summary>
        /// 打开功能菜单(…)
        /// </summary>
        [JSFunction(JSName = "openFuncMenu")]
        public void OpenFuncMenu(string funcName, int location)
        {
            bool isChatForm = Owner.Url.Query == "?type=chat";
            FrameBrowser frame = isChatForm ? Config.frmChat : BrowserSetting.DefaultBrowser;
            Owner.RequireUIThread(() =>
            {
             FuncMenu funcMenu;
             // Menus are cached by funcName, so repeated opens reuse the same menu.
             if (!funcMenuDic.TryGetValue(funcName, out funcMenu))
             {
                 funcMenu = new FuncMenu(funcName);
                 funcMenuDic.Add(funcName, funcMenu);
             }

            if (frame.ContextMenuStrip == null)
            {
                frame.OnBrowserMessage += (message) =>
                {
                    if (frame.ContextMenuStrip.Visible && (message == WindowsMessages.WM_ERASEBKGND || message == WindowsMessages.WM_MOUSEACTIVATE || message == WindowsMessages.WM_LBUTTONDOWN || message == WindowsMessages.WM_SIZE || message == WindowsMessages.WM_MOVE))
                        frame.RequireUIThread(() =>
                        {
                            frame.ContextMenuStrip.Close();
                        });
                };
            }

            frame.ContextMenuStrip = funcMenu.contextMenu;
            funcMenu.BindMenuCloseEvent(frame);

                int x = Owner.Location.X;
                // Negative window coordinates are clamped to -2, so a location of -8 becomes -2.
                // The page-supplied location is then added as a horizontal offset.
                if (x < 0)
                    x = -2;
                int y = Owner.Location.Y;
                if (y < 0)
                    y = -2;
                frame.ContextMenuStrip.Show(new Point(x + location + 1, y + frame.Controls[1].Height - 1));

            });
        }

        /// <summary>
        /// 功能菜单是否可见
        /// </summary>
        [JSFunction(JSName = "isFuncMenuVisiable")]
        public bool CloseFuncMenu()
        {
            bool isChatForm = Owner.Url.Query == "?type=chat";
            FrameBrowser frame = isChatForm ? Config.frmChat : BrowserSetting.DefaultBrowser;
            
            // Returns true only when the frame's current strip belongs to one of the function
            // menus and is visible. An open header or setting menu gives false.
            return frame.ContextMenuStrip != null && funcMenuDic.Values.Any(f => f.contextMenu == frame.ContextMenuStrip) && frame.ContextMenuStrip.Visible;
        }

        /// <summary>
        /// base64转码保存文件
        /// </summary>
        [JSFunction(JSName = "downloadBase64")]
        public void DownloadBase64(string base64, string filePath)
        {
            // Runs on a worker thread, so the call returns at once. Errors are swallowed and
            // nothing is reported back to the page.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    filePath = RelativePath(filePath);

                    var img = Utility.Base64ToBmp(base64);
                    string ext = Path.GetExtension(filePath);

                    // The image format follows the extension. Any other extension, including none
                    // (GetExtension returns ""), saves nothing.
                    switch (ext.ToLower())
                    {
                        case ".jpg":
                        case ".jpeg":
                            img.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".bmp":
                            img.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case ".png":
                            img.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                        case ".gif":
                            img.Save(filePath, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        default:
                            return;
                    }
                }
                catch { }

            });

        }

        /// <summary>
        /// 获取能显示的下一级文件
        /// </summary>
        [JSFunction(JSName = "getDirDatas")]
        public string GetDirDatas(string path,int categoryId)
        {
            // Returns dir.Data as JSON, or the literal text "failed" if anything throws. Callers
            // have to check for that string.
            try
            {
                GetDirDataObj obj = new GetDirDataObj
                {
                    Path = path,
                    CategoryID = categoryId
                };
                var dir = DirData.GetDirDatas(obj);
                return JsonConvert.SerializeObject(dir.Data);
            }
            catch {
                return "failed";
            }
        }
        /// <summary>
        /// 获得文件相对地址
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        string RelativePath(string filePath)
        {
            // Where "/" starts an absolute path (not Windows), only "\" marks a path in the program's folder.
            if (filePath.StartsWith("\\") || filePath.StartsWith("/") && Path.DirectorySeparatorChar == '\\')
                filePath = Common.StartupPath + filePath;

            // Because && binds tighter than ||, a leading backslash is always prefixed with the
            // startup path, while a leading slash is prefixed only when the system separator is a
            // backslash. For example, "\img\a.png" becomes StartupPath followed by "\img\a.png".
            return filePath;
        }

        #endregion
    }
}
