/*
 * Provides static client helpers for shutting down the app and for routing text commands of the
 * form "Key:payload". FuncJump parses each command and then opens a worker or menu tab in
 * Config.frmChat, emits a browser event, or replies on the local channel. Check-in commands do not
 * emit at once. They build up in the shared checkinData object behind a lazily created UI timer,
 * which flushes them as a single batch. GetEnablePDM reads the per-user PDM flag from stored
 * settings so the reply can carry it.
 */
using Galrarix.Melretra.Library;
using Galrarix.WinForm;
using Galrarix.WinForm.IM;
using Galrarix.WinForm.Net;
using sytabex.addin;
using NetDimension.NanUI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Galrarix.WinForm.WebForm;

namespace sytabex
{
    class MelretraCommon
    {
        /// <summary>
        /// Holds the check-in batch being collected. It is null between batches and is read and
        /// written only on the UI thread, inside the RequireUIThread callback and the timer tick.
        /// </summary>
        private static Galrarix.Melretra.Library.LocalUploadObj checkinData = null;

        /// <summary>
        /// Logout and offline failures are swallowed so shutdown always continues. Hiding the tray
        /// icon keeps it from lingering after exit, and Kill ends the process even if threads would
        /// otherwise keep it alive.
        /// </summary>
        internal static void ExitApp()
        {
            try
            {
                NetMessage.Logout();
                LanMessage.OffLine();
            }
            catch { }

            MelretraTray.tray.Visible = false;

            Application.Exit();
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// The key is the text up to and including the first colon. For example, "CheckIn:{...}"
        /// gives key "CheckIn:" and data "{...}". If there is no colon, IndexOf returns -1, so the
        /// key is "" and matches no case.
        /// </summary>
        internal static void FuncJump(object arg)
        {
            if (arg == null)
                return;
            string str = arg.ToString();
            string key = str.Substring(0, str.IndexOf(":") + 1);
            string data = str.Substring(key.Length);

            switch (key)
            {
                case "OpenModulepart:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().worker, "/#/pdm/parts"), "", null, "worker");
                    break;
                case "OpenModuledrawing:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().worker, "/#/pdm/drawings"), "", null, "worker");
                    break;
                case "OpenModuledocument:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().worker, "/#/pdm/documents"), "", null, "worker");
                    break;
                case "OpenModulecompres:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().worker, "/#/enterprise"), "", null, "worker");
                    break;
                case "OpenModuleprodres:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().worker, "/#/prod-favorite"), "", null, "worker");
                    break;
                case "OpenModulemanage:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().melretra, "/views/menu.html"), "分组维护", null, "menu_config");
                    break;
                case "OpenModulemore:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().worker, "/#/yun/toolset"), "", "icon-sheji", "worker");
                    break;
                case "OpenModuleprodlib:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().worker, "/#/yun/out-module"), "", "icon-moxing", "worker");
                    break;
                case "OpenModulestandardlib:":
                    OpenTab(Config.frmChat, Url.ServerFormat(JsUrl.Instance().worker, "/#/yun/stand-module"), "", "icon-biaozhunjian", "worker");
                    break;
                case "RewardTool:":
                    var obj = new Galrarix.WinForm.BaseObject(null);
                    obj.EmitEvent("RewardTool", data);
                    break;
                case "ActiveBrowser:":
                    ((FrameBrowser)Config.frmChat).ShowActive();
                    break;
                // All three keys run the same model check. CheckIn emits swCheckIn with the bare
                // result. The other two emit swCheckUpdate with the key prefixed, so the listener
                // can tell OpenDrawingEnd from CheckOut.
                case "OpenDrawingEnd:":
                case "CheckIn:":
                case "CheckOut:":
                    var swCheckModel = JsonConvert.DeserializeObject<SwCheckModel>(data);

                    if (key == "OpenDrawingEnd:")
                    {
                        // Only OpenDrawingEnd records the opened file in WatchFile storage before
                        // the check runs.
                        WatchFile.RecordFileStorge(swCheckModel.Path, Path.GetFileName(swCheckModel.Path));
                    }

                    var swret = new Galrarix.Melretra.Library.SwCheck().CheckModel(swCheckModel);

                    if (key == "CheckIn:")
                    {                                              
                        var emitter = new Galrarix.WinForm.BaseObject(null);                    
                        emitter.EmitEvent("swCheckIn", JsonConvert.SerializeObject(swret));
                    }
                    else
                    {
                        var emitter = new Galrarix.WinForm.BaseObject(null);                    
                        emitter.EmitEvent("swCheckUpdate", key + JsonConvert.SerializeObject(swret));
                    }

                    break;

                case "GetEnablePDM:":
                    // The flag is appended through bool.ToString, giving "SetEnablePDM:True" or
                    // "SetEnablePDM:False".
                    LocalChannel.SendMessage("md_melretra_to_sw", "SetEnablePDM:" + GetEnablePDM());
                    break;

                case "WinMenuCmd:":
                    var request = JsonConvert.DeserializeObject<GetDirDataObj>(data);
                    var dic = new Dictionary<string, int> { { "DwgLib", 104 }, { "PartLib", 105 }, { "DataLib", 110 } }; // DwgLib--图纸  PartLib--标准件 DataLib--素材
                    // DataType must be DwgLib, PartLib or DataLib. Any other value makes the
                    // dictionary lookup throw.
                    request.CategoryID = dic[request.DataType];

                    if (request.IsCheckIn)
                    {                       
                        // The timer is a WinForms timer created on the UI thread. Its Tick
                        // therefore also runs there, which keeps every access to checkinData on
                        // one thread.
                        ControlExtensions.RequireUIThread(Config.frmChat, () =>
                        {
                            if (timer == null)
                            {
                                timer = new Timer() { Enabled = false };
                                timer.Tick += (sender, e) =>
                                {
                                    // The flush puts directories before files and orders names
                                    // with FileNameSort. It then stops the timer and clears
                                    // checkinData, so the next check-in starts a new batch.
                                    if (checkinData.Data.Count > 0)
                                    {
                                        checkinData.Data = checkinData.Data.OrderBy(x => x.IsDir ? 0 : 1).ThenBy(x => x.Name, new FileNameSort()).ToList();
                                        var emitter = new Galrarix.WinForm.BaseObject(null);                                    
                                        emitter.EmitEvent("melretraLocalUpload", "LocalUpload:" + JsonConvert.SerializeObject(checkinData));
                                    }

                                    timer.Enabled = false;
                                    checkinData = null;
                                };
                            }

                            // Check-ins that arrive within the 800 ms window join the current
                            // batch. A multi-item selection sent as separate commands then becomes
                            // one "melretraLocalUpload" event.
                            timer.Enabled = true;
                            timer.Interval = 800;

                            var temp = DirData.GetDirDatas(request);
                            // The first request of a batch becomes the batch object, including its
                            // CategoryID. Later requests add only their Data items, so a
                            // mixed-category batch keeps the first request's category.
                            if (checkinData == null)
                            {
                                checkinData = temp;
                            }
                            else
                            {
                                checkinData.Data.AddRange(temp.Data);
                            }
                        });                    
                    }
                    else
                    {
                        // A download request is sent as one directory entry built from the request
                        // path, along with its category and IsSelect flag.
                        var arr = new List<LocalUploadBaseObj>()
                        {
                            new LocalUploadBaseObj()
                            {
                                Name = Path.GetFileName(request.Path),
                                Path = request.Path,
                                IsDir = true
                            }
                        };

                        var emitter = new Galrarix.WinForm.BaseObject(null);                       
                        emitter.EmitEvent("melretraLocalDownload", "LocalDownload:" + JsonConvert.SerializeObject(new { CategoryID = request.CategoryID, Data = arr, IsSelect = request.IsSelect }));
                    }

                    break;
            }
        }

        private static Timer timer;

        /// <summary>
        /// The user ID comes from the stored "login" JSON, not from GetLoginInfo as in
        /// Config.RefreshConfig.
        /// </summary>
        private static bool GetEnablePDM()
        {
            // Returns false when nobody is logged in or the user has no saved config. The key is
            // per user, e.g. UserID 42 gives "melretra_config_42".
            string login = Storge.GetValue("login", "");
            if (!string.IsNullOrWhiteSpace(login))
            {
                var loginObj = JsonConvert.DeserializeObject<dynamic>(login);
                string melretra_config_key = "melretra_config_{0}";          
                string melretra_config_value = Storge.GetValue(string.Format(melretra_config_key, loginObj.UserID), "");
                if (!string.IsNullOrWhiteSpace(melretra_config_value))
                {
                    var melretra_config = JsonConvert.DeserializeObject<dynamic>(melretra_config_value);
                    // If the pdmDrawingMgr field is missing from an existing config, this returns
                    // false.
                    return (bool)(melretra_config.pdmDrawingMgr ?? false);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
