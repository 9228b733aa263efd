/*
 * Exposes desktop operations to page script under the name "md": message boxes, extra windows and
 * tabs, file dialogs, downloads and uploads, file and folder queries, clipboard access, a
 * cross-window event bus and proxy settings. Each instance serves one BaseBrowser, its Owner,
 * which hosts dialogs, receives script callbacks and identifies the caller for events. Work that
 * touches forms runs through Owner.RequireUIThread, and calls that must hand a value back run a
 * JsAction through Owner.Invoke and return its result's ToString. The window dictionaries and the
 * listener table are static, so every browser in the process shares them. Paths starting with a
 * separator are resolved against the assembly folder by RelativePath, and most failures come back
 * as "failed", "", "0" or false, or are ignored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Galrarix.WinForm.Net;
using Newtonsoft.Json;
using NetDimension.NanUI;

namespace Galrarix.WinForm
{
    /*
     * js调用c#方法, 不能跨线程调用c# ui方法, 不然会导致js线程阻塞
     */
    [JSObject(JSName = "md")]
    public class BaseObject
    {
        /// <summary>
        /// The browser whose script made the call: it owns dialogs, runs progress and event
        /// callbacks, and is the identity stored in listener lists.
        /// </summary>
        internal BaseBrowser Owner { get; }

        public BaseObject(BaseBrowser owner)
        {
            Owner = owner;
        }

        [JSFunction(JSName = "alert")]
        public void Alert(string text,string caption)
        {
            MessageBox.Show(text, caption);
        }

        /// <summary>
        /// Background windows keyed by url, shared by all browsers. Entries are only ever added
        /// here, so a url that was preloaded or opened in the background keeps its window.
        /// </summary>
        private static Dictionary<string, WindowBrowser> hideWindows = new Dictionary<string, WindowBrowser>();
        /// <summary>
        /// Windows opened with isSingle, keyed by url. A disposed entry is not removed; the next
        /// open for that url replaces it.
        /// </summary>
        private static Dictionary<string, WindowBrowser> singleWindows = new Dictionary<string, WindowBrowser>();
        /// <summary>
        /// Preloads a hidden background window for url, so a later openWindow with isBackground set
        /// reuses it instead of creating one. The window has no owner and no callback until
        /// openWindow assigns them. A url that is already preloaded is ignored, including a new
        /// size or position.
        /// </summary>
        [JSFunction(JSName = "initWindow")]
        public virtual void InitWindow(string url, string title, int width, int height, int position = 0)
        {
            Owner.RequireUIThread(() =>
            {
                // The duplicate check and the Add both run inside the same UI callback.
                if (hideWindows.ContainsKey(url)) {
                    return;
                }    
                var browser = new WindowBrowser(null, url, title, null, false);
                browser.Width = width;
                browser.Height = height;
                browser.IsBackground = true;
                hideWindows.Add(url, browser);
                //置顶显示
                if(position > 0)
                {
                    // Pending window messages are pumped after positioning and before the window
                    // is taken off the taskbar. Unlike openWindow, this path does not set TopMost.
                    WebForm.SetPosition(browser, position);
                    Application.DoEvents();
                    browser.ShowInTaskbar = false;
                }
                //设置边
                else if(position < 0)
                {
                    browser.FormBorderStyle = FormBorderStyle.Sizable;
                }
            });
        }
        /// <summary>
        /// Chooses or creates a window in one of three ways: one shared background window per url,
        /// one reusable window per url when isSingle is set, or a new window on every call.
        /// curOwner is the calling browser only when a callback name is given, so only then is the
        /// window owned by and reporting back to the caller.
        /// </summary>
        [JSFunction(JSName = "openWindow")]
        public virtual void OpenWindow(string url, string title, int width, int height, string callback = null, bool isBackground = false, int position = 0, bool isSingle = false)
        {
            Owner.RequireUIThread(() => {
                var curOwner = string.IsNullOrWhiteSpace(callback) ? null : Owner;
                WindowBrowser targetWindow;
                //后台窗口必须唯一
                if (isBackground)
                {
                    if (!hideWindows.TryGetValue(url, out targetWindow))
                    {
                        targetWindow = new WindowBrowser(curOwner, url, title, callback, false);
                        targetWindow.Width = width;
                        targetWindow.Height = height;
                        targetWindow.IsBackground = true;
                        hideWindows.Add(url, targetWindow);
                    }
                    else
                    {
                        // A reused background window is resized only when both sizes are positive.
                        // For example, openWindow(url, t, 0, 0) keeps the preloaded size. Owner
                        // and callback are overwritten, so the latest caller receives the
                        // callback.
                        if (width > 0 && height > 0) { 
                            targetWindow.Width = width;
                            targetWindow.Height = height;
                        }
                        targetWindow.Owner = curOwner;
                        targetWindow.JsCallback = callback;
                    }
                }
                else
                {
                    if (isSingle)
                    {
                        // An existing live single window is only brought forward; its size is not
                        // changed.
                        if (singleWindows.TryGetValue(url, out targetWindow) && !targetWindow.IsDisposed)
                        {
                            targetWindow.ShowActive();
                        }
                        else
                        {
                            targetWindow = new WindowBrowser(curOwner, url, title, callback, false);
                            targetWindow.Width = width;
                            targetWindow.Height = height;
                            singleWindows[url] = targetWindow;
                        }
                    }
                    else
                    {
                        targetWindow = new WindowBrowser(curOwner, url, title, callback, false);
                        targetWindow.Width = width;
                        targetWindow.Height = height;
                    }
                }
                // A positive position also keeps the window on top and off the taskbar. Any
                // negative value uses position 5 together with a resizable border.
                if(position > 0)
                {
                    WebForm.SetPosition(targetWindow, position);
                    Application.DoEvents();
                    targetWindow.ShowInTaskbar = false;
                    targetWindow.TopMost = true;
                }
                else if(position < 0)
                {
                    WebForm.SetPosition(targetWindow, 5);
                    targetWindow.FormBorderStyle = FormBorderStyle.Sizable;
                }
                // Show runs only for a window not yet visible. Background windows and windows
                // without a callback are shown unowned; the rest are shown owned by the calling
                // browser. Activate runs every time, so a reused window comes to the front.
                if (!targetWindow.Visible)
                {
                    if (isBackground || string.IsNullOrWhiteSpace(callback)) targetWindow.Show();
                    else targetWindow.Show(curOwner);
                }
                targetWindow.Activate();
            });
        }
        /// <summary>
        /// Opens url as a tab in BrowserSetting.DefaultBrowser; when that is null nothing happens.
        /// A missing tabId becomes a new GUID in "N" form (32 hex digits), made before the UI call.
        /// notAllowClose is passed negated.
        /// </summary>
        [JSFunction(JSName = "openTab")]
        public virtual void OpenTab(string url, string title=null, string icon=null, string tabId=null, bool notAllowClose=false, int width = 0, bool lazyLoad = false, int active = 0)
        {
            if (string.IsNullOrEmpty(tabId))
            {
                tabId = Guid.NewGuid().ToString("N");
            }
            Owner.RequireUIThread(() => {
                //active: 0:默认  1:不激活 2:激活
                bool? isActive = null;
                // active 2 activates. active 0 activates only when a title is given. active 1
                // never activates. Any other case passes null. For example, active 0 with title
                // "Docs" gives true; active 0 with no title gives null; active 7 gives null.
                if (active == 2 || (active == 0 && !string.IsNullOrEmpty(title)))
                {
                    isActive = true;
                }
                else if (active == 1)
                {
                    isActive = false;
                }
                BrowserSetting.DefaultBrowser?.TriggerOpenUrl(url, title, icon, tabId, !notAllowClose, width, lazyLoad, null, isActive);
            });
        }
        [JSFunction(JSName = "openUrl")]
        public virtual void OpenUrl(string url)
        {
            // The string is passed unchanged to Process.Start.
            Process.Start(url);
        }
        /// <summary>
        /// Shows an open-file dialog owned by Owner and waits for its result. With multi, the
        /// answer is a JSON array of paths; otherwise it is one path. Cancel returns the literal
        /// "failed", so script must compare against that string. A blank filter or folder leaves
        /// the dialog's default.
        /// </summary>
        [JSFunction(JSName = "openFileDlg")]
        public virtual string OpenFileDlg(bool multi = false, string filter = "", string defaultPath = "")
        {
            var result = Owner.Invoke(new JsAction(() => {
                using (var dlg = new OpenFileDialog())
                {
                    dlg.Multiselect = multi;
                    if (!string.IsNullOrWhiteSpace(filter))
                    {
                        dlg.Filter = filter;
                    }
                    if (!string.IsNullOrWhiteSpace(defaultPath))
                    {
                        dlg.InitialDirectory = defaultPath;
                    }
                    if (dlg.ShowDialog(Owner) == DialogResult.OK)
                    {
                        if (multi)
                        {
                            return JsonConvert.SerializeObject(dlg.FileNames);
                        }
                        else
                        {
                            return dlg.FileName;
                        }
                    }
                    return "failed";
                }
            }));
            return result.ToString();
        }
        /// <summary>
        /// Shows a folder picker owned by Owner. It returns the chosen path, or "failed" on cancel.
        /// A blank defaultPath leaves the dialog's default selection.
        /// </summary>
        [JSFunction(JSName = "openDirectoryDlg")]
        public virtual string OpenDirectoryDlg(string defaultPath = "")
        {
            var result = Owner.Invoke(new JsAction(() => {
                using (var dlg = new FolderBrowserDialog())
                {
                    if (!string.IsNullOrWhiteSpace(defaultPath))
                    {
                        dlg.SelectedPath = defaultPath;
                    }
                    if (dlg.ShowDialog(Owner) == DialogResult.OK)
                    {
                        return dlg.SelectedPath;
                    }
                    return "failed";
                }
            }));
            return result.ToString();
        }
        /// <summary>
        /// Shows a save dialog. Each option is applied only when not blank. It returns the chosen
        /// path, or "failed" on cancel; the file itself is not created here.
        /// </summary>
        [JSFunction(JSName = "saveFileDlg")]
        public virtual string SaveFileDlg(string filter = "", string initialDirectory = "", string fileName = "")
        {
            var result = Owner.Invoke(new JsAction(() => {
                using (var dlg = new SaveFileDialog())
                {
                    if (!string.IsNullOrWhiteSpace(filter))
                    {
                        dlg.Filter = filter;
                    }
                    if (!string.IsNullOrWhiteSpace(initialDirectory))
                    {
                        dlg.InitialDirectory = initialDirectory;
                    }
                    if (!string.IsNullOrWhiteSpace(fileName))
                    {
                        dlg.FileName = fileName;
                    }
                    if (dlg.ShowDialog(Owner) == DialogResult.OK)
                    {
                        return dlg.FileName;
                    }
                    return "failed";
                }
            }));
            return result.ToString();
        }
        /// <summary>
        /// The hash comes from Utility.GetMD5Hash, run through Owner.Invoke like the dialog calls;
        /// its result is returned as a string.
        /// </summary>
        [JSFunction(JSName = "getMD5Hash")]
        public virtual string GetMD5Hash(string content)
        {
            var result = Owner.Invoke(new JsAction(() => {
                return Utility.GetMD5Hash(content);
            }));
            return result.ToString();
        }
        /// <summary>
        /// Starts a download and returns NetFile.StartDownload's string. The progress and
        /// downloadId arguments are passed through, and the final argument is always true.
        /// </summary>
        [JSFunction(JSName = "download")]
        public string DownloadFile(string url, string filepath, string progress=null,string downloadId = null)
        {
            if (!string.IsNullOrEmpty(progress))
            {
                return NetFile.StartDownload(url, filepath, (args) => {
                    // progress names a global script function. With progress "onProg" a call looks
                    // like onProg('id',50,1024,'status','desc',2048). The description is quoted
                    // and escaped by JsonConvert.ToString with a single-quote delimiter; id and
                    // status are inserted between quotes as they are.
                    Owner.ExecuteJavascript($"{progress}('{args.DownloadID}',{args.Percent},{args.Speed},'{args.Status}',{JsonConvert.ToString(args.StatusDesc, '\'')},{args.TotalSize})");
                },downloadId, true);
            }
            else
            {
                return NetFile.StartDownload(url, filepath, null, downloadId, true);
            }
            
        }
        /// <summary>
        /// The call is queued on the thread pool, so script returns at once, before the pause has
        /// happened.
        /// </summary>
        [JSFunction(JSName = "pauseDownload")]
        public void PauseDownload(string downloadId)
        {
            Task.Factory.StartNew(() => {
                NetFile.PauseDownload(downloadId);
            });
        }
        /// <summary>
        /// The call runs on the thread pool like pauseDownload. deleteTempFile is forwarded to
        /// NetFile.CancelDownload.
        /// </summary>
        [JSFunction(JSName = "cancelDownload")]
        public void CancelDownload(string downloadId, bool deleteTempFile = false)
        {
            Task.Factory.StartNew(() => { 
                NetFile.CancelDownload(downloadId, deleteTempFile);
            });
        }
        /// <summary>
        /// Starts an upload of filepath with signatureStr and contentType, and returns
        /// NetFile.StartUpload's string. With progress set, callbacks use the same argument layout
        /// as download, starting with the upload id.
        /// </summary>
        [JSFunction(JSName = "upload")]
        public string UploadFile(string filepath, string signatureStr, string contentType = "application/octet-stream",string progress = null, string uploadId = null)
        {
            if (!string.IsNullOrEmpty(progress))
            {
                return NetFile.StartUpload(filepath, signatureStr, contentType, (args) => {
                    Owner.ExecuteJavascript($"{progress}('{args.UploadID}',{args.Percent},{args.Speed},'{args.Status}',{JsonConvert.ToString(args.StatusDesc, '\'')},{args.TotalSize})");
                }, uploadId);
            }
            else
            {
                return NetFile.StartUpload(filepath, signatureStr, contentType, null, uploadId);
            }
        }
        [JSFunction(JSName = "cancelUpload")]
        public void CancelUpload(string uploadId)
        {
            // The call runs on the thread pool, so script does not wait for the cancel to finish.
            Task.Factory.StartNew(() => {
                NetFile.CancelUpload(uploadId);
            });
        }
        /// <summary>
        /// Maps an event name to the browsers listening for it. The table is static, which lets one
        /// window's $emit reach listeners in other windows.
        /// </summary>
        private static Dictionary<string, List<BaseBrowser>> listenForms = new Dictionary<string, List<BaseBrowser>>();
        /*
         * 监听事件
         */
        [JSFunction(JSName = "$on")]
        public void ListenEvent(string @event)
        {
            // Registers Owner once per event; a repeated $on from the same browser adds nothing.
            if (!listenForms.TryGetValue(@event, out var list))
            {
                listenForms[@event] = list = new List<BaseBrowser>();
            }
            else
            {
                if (list.Contains(Owner)) return;
            }
            list.Add(Owner);
        }
        [JSFunction(JSName = "$emit")]
        public void EmitEvent(string @event, string args, bool emitCurrentForm = false)
        {
            if (listenForms.TryGetValue(@event, out var list))
            {
                // The loop runs backwards so that RemoveAt on a disposed browser does not skip the
                // next entry. Disposed listeners are pruned only here, during an emit.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    var bw = list[i];
                    if (bw.IsDisposed)
                    {
                        list.RemoveAt(i);
                        continue;
                    }
                    if (!emitCurrentForm && Owner == bw)
                    {
                        continue;
                    }
                    // The event name is also the global function called in each listener. args is
                    // a string serialized as JSON, so the listener receives a string literal: args
                    // {"a":1} arrives as the string "{\"a\":1}" and must be parsed there. The
                    // emitting browser is skipped unless emitCurrentForm is set.
                    bw.ExecuteJavascript(@event + "(" + JsonConvert.SerializeObject(args) + ")");
                }
            }
        }
        [JSFunction(JSName = "$remove")]
        public void RemoveEvent(string @event)
        {
            // Only Owner is removed. An event's list stays in the table even after it becomes
            // empty.
            if (!listenForms.TryGetValue(@event, out var list))
            {
                return;
            }
            else
            {
                if (!list.Contains(Owner)) return;
            }
            try
            {
                list.Remove(Owner);
            }
            catch
            {
            
            }
        }
        [JSFunction(JSName = "openDirectory")]
        public string OpenDirectory(string directory)
        {
            // Only a path starting with "/" or "\" is rewritten: the whole argument, or the part
            // inside quotes after a leading "/select," (optionally prefixed "cmd:"). For example,
            // /select,"\data\a.txt" becomes /select,"<assembly folder>\data\a.txt", which Explorer
            // opens with the file selected. "/select," itself is not rewritten, because a comma
            // follows it rather than a quote or the end.
            Process.Start("explorer", Regex.Replace(directory, @"(^|(?<=^(cmd:)?/select,\s*\""))[/\\][^"",]+((?=\"")|$)", (m) => RelativePath(m.Value)));
            // "success" only means Explorer was started, not that the path exists.
            return "success";
        }
        [JSFunction(JSName = "createDirectories")]
        public void CreateDirectories(string directory)
        {
            // Expects a JSON array of paths. These paths are not passed through RelativePath. Each
            // directory is created on its own, so a failing entry does not stop the rest.
            var dirs = JsonConvert.DeserializeObject<IEnumerable<string>>(directory);
            foreach(var dir in dirs)
            {
                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch{
                }
            }
        }
        [JSFunction(JSName = "deleteDirectory")]
        public string DeleteDirectory(string directory,bool recursive = true)
        {
            try
            {
                // recursive defaults to true, so contents are removed too. Any exception, such as
                // a missing folder, returns "failed".
                directory = RelativePath(directory);
                Directory.Delete(directory, recursive);
                return "success";
            }
            catch
            {
                return "failed";
            }
        }
        [JSFunction(JSName = "openFile")]
        public string OpenFile(string filePath)
        {
            try
            {
                filePath = RelativePath(filePath);
                if (File.Exists(filePath))
                {
                    // Opens the file with the program associated with it. A missing file returns
                    // "failed" without starting anything.
                    System.Diagnostics.Process.Start(filePath);
                    return "success";
                }
                return "failed";
            }
            catch
            {
                return "failed";
            }
        }
        [JSFunction(JSName = "existFile")]
        public bool ExistFile(string filePath)
        {
            try
            {
                // A null path throws inside RelativePath; that exception is caught here and
                // returns false.
                filePath = RelativePath(filePath);
                return File.Exists(filePath);
            }
            catch
            {
                return false;
            }
        }
        [JSFunction(JSName = "extractZip")]
        public bool ExtractZip(string zipPath,string outputPath, string psw = "", bool isDeleteZip = false)
        {
            try {
                // Both paths are resolved first. The password and the delete flag go to
                // Utility.ExtractZip, and any exception gives false.
                zipPath = RelativePath(zipPath);
                outputPath = RelativePath(outputPath);
                Utility.ExtractZip(zipPath, outputPath, psw, isDeleteZip);
                return true;
            }
            catch
            {
                return false;
            }
        }
        [JSFunction(JSName = "getFileHash")]
        public string GetFileHash(string filePath)
        {
            // Path resolution happens before the try, so only hashing is guarded. A missing file
            // returns an empty string.
            filePath = RelativePath(filePath);
            if (!File.Exists(filePath))
            {
                return string.Empty;
            }
            try
            {
                return Utility.GetFileHash(filePath);
            }
            catch
            {
                return string.Empty;
            }
        }
        [JSFunction(JSName = "getImgBase64")]
        public string GetImgBase64(string filePath)
        {
            filePath = RelativePath(filePath);
            if (!File.Exists(filePath))
            {
                return "";
            }
            try
            {
                // FileShare.ReadWrite lets the file be read while another process has it open for
                // writing.
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    byte[] buffers = new byte[fs.Length];
                    fs.Position = 0;
                    fs.Read(buffers, 0, (int)fs.Length);
                    // The image subtype is the extension without its dot, with its case kept:
                    // logo.png gives data:image/png;base64,… and A.JPG gives
                    // data:image/JPG;base64,…. A missing file or any error returns "".
                    return $"data:image/{Path.GetExtension(filePath).Replace(".","")};base64,{Convert.ToBase64String(buffers)}";
                }
            }
            catch
            {
                return "";
            }
        }
        [JSFunction(JSName = "getFileSize")]
        public string GetFileSize(string filePath)
        {
            filePath = RelativePath(filePath);
            if (!File.Exists(filePath))
            {
                // The length is returned as a decimal string, so a missing file and an empty file
                // both read "0".
                return "0";
            }
            try
            {
                var fileInfo = new FileInfo(filePath);
                return fileInfo.Length.ToString();
            }
            catch
            {
                return "0";
            }
        }
        [JSFunction(JSName = "getFileVer")]
        public string GetFileVersion(string filePath)
        {
            filePath = RelativePath(filePath);
            var ver = "";
            if (File.Exists(filePath))
            {
                // The result is the ProductVersion from the file's version resource, which can be
                // null for a file without one. A missing file returns "".
                var fvi = FileVersionInfo.GetVersionInfo(filePath);
                ver = fvi.ProductVersion;
            }
            return ver;
        }
        [JSFunction(JSName = "getFileInfos")]
        public string GetFileInfos(string filePathsStr)
        {
            List<string> filePaths = null;
            try
            {
                // A body that is not a JSON string list returns "failed".
                filePaths = JsonConvert.DeserializeObject <List<string>> (filePathsStr);
            }
            catch
            {
                return "failed";
            }
            var list = new List<dynamic>();
            foreach (var filePath in filePaths) {
                var tempPath = RelativePath(filePath);
                if (!File.Exists(tempPath))
                {
                    // Missing files and files that fail are skipped without a placeholder, so the
                    // result can be shorter than the input and is not aligned by index.
                    continue;
                }
                try
                {
                    var fileInfo = new FileInfo(tempPath);
                    var versionInfo = FileVersionInfo.GetVersionInfo(tempPath);
                    // Each entry has the same fields as getFileInfo, with LastWriteTime exposed as
                    // ModifyTime.
                    var info = new
                    {
                        fileInfo.Name,
                        fileInfo.FullName,
                        fileInfo.CreationTime,
                        ModifyTime = fileInfo.LastWriteTime,
                        fileInfo.Length,
                        versionInfo.ProductVersion,
                        versionInfo.FileVersion,
                    };
                    list.Add(info);
                }
                catch
                {
                
                }
            }
            
            return JsonConvert.SerializeObject(list);
        }
        [JSFunction(JSName = "getFileInfo")]
        public string GetFileInfo(string filePath)
        {
            filePath = RelativePath(filePath);
            // Unlike getFileInfos, this call is not wrapped in a try, so an exception while
            // reading reaches the caller. A missing file returns "".
            if (!File.Exists(filePath))
            {
                return "";
            }
            var fileInfo = new FileInfo(filePath);
            var versionInfo = FileVersionInfo.GetVersionInfo(filePath);
            var info = new {
                fileInfo.Name,
                fileInfo.FullName,
                fileInfo.CreationTime,
                ModifyTime = fileInfo.LastWriteTime,
                fileInfo.Length,
                versionInfo.ProductVersion,
                versionInfo.FileVersion,
            };
            return JsonConvert.SerializeObject(info);
        }
        [JSFunction(JSName = "copyFiles")]
        public void CopyFiles(string filePaths)
        {
            // Places the existing files on the clipboard as a file-drop list, the format Explorer
            // pastes. The work runs on the UI thread. When none of the paths exist, the clipboard
            // is left unchanged, and passing true keeps the data after the application exits.
            Owner.RequireUIThread(() => {
                try
                {
                    var paths = JsonConvert.DeserializeObject<List<string>>(filePaths);
                    var newPaths = new List<string>();
                    foreach (var filePath in paths)
                    {
                        var tempPath = RelativePath(filePath);
                        if (!File.Exists(tempPath))
                        {
                            continue;
                        }
                        newPaths.Add(tempPath);
                    }
                    if (!newPaths.Any()) return;

                    DataObject data = new DataObject();
                    data.SetData(DataFormats.FileDrop, newPaths.ToArray());
                    Clipboard.SetDataObject(data, true);
                }
                catch {
                    
                }
            });
        }
        [JSFunction(JSName = "copyFileTo")]
        public void CopyFileTo(string oriFilePath,string tarFilePath,bool isoverwrite = false)
        {
            // The missing target folder is created first. With isoverwrite, an existing target is
            // deleted before copying. Without it, File.Copy throws for an existing target, and the
            // exception is swallowed, so nothing changes.
            Owner.RequireUIThread(() => {
                try
                {
                    oriFilePath = RelativePath(oriFilePath);
                    tarFilePath = RelativePath(tarFilePath);
                    var directory = Path.GetDirectoryName(tarFilePath);
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    if (isoverwrite && File.Exists(tarFilePath))
                    {
                        File.Delete(tarFilePath);
                    }
                    File.Copy(oriFilePath, tarFilePath);
                }
                catch
                {
                }
            });
            
        }
        /// <summary>
        /// The assembly folder is prepended by plain concatenation, so the path's own leading
        /// separator joins them: "\data\x.txt" becomes "&lt;assembly folder&gt;\data\x.txt". Other
        /// paths are returned unchanged, and a null path throws.
        /// </summary>
        private string RelativePath(string filePath)
        {
            // Where "/" starts an absolute path (not Windows), only "\" marks a path in the program's folder.
            if (filePath.StartsWith("\\") || filePath.StartsWith("/") && Path.DirectorySeparatorChar == '\\')
                filePath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(BaseObject)).Location) + filePath;
            return filePath;
        }
        [JSFunction(JSName = "getDragFiles")]
        public string GetDragFile()
        {
            var result = Owner.Invoke(new JsAction(() => {
                var list = new List<dynamic>();
                var bw = Owner;
                // The drop list is cleared after it is read, so each dropped batch is returned
                // once; a second call gives "[]".
                if(bw.ListDragFiles != null && bw.ListDragFiles.Count > 0)
                {
                    list = PathToFileObj(bw.ListDragFiles);
                    bw.ListDragFiles.Clear();
                }
                return JsonConvert.SerializeObject(list);
            }));
            return result.ToString();
        }
        [JSFunction(JSName = "getClipboardFiles")]
        public string GetClipboardFile()
        {
            var result = Owner.Invoke(new JsAction(() => {
                var list = new List<dynamic>();
                // GetFileDropList 在 Mono 下抛出 InvalidCastException; 取 FileDrop 数据在两个平台上都得到路径
                var paths = Clipboard.GetData(DataFormats.FileDrop) as string[];
                // When the clipboard holds no file-drop data, the result is "[]".
                if(paths != null && paths.Length > 0)
                {
                    list = PathToFileObj(paths);
                }
                return JsonConvert.SerializeObject(list);
            }));
            return result.ToString();
        }
        /// <summary>
        /// Turns paths into objects with Path and FileType, where 1 means a file and 2 a folder.
        /// Paths that are neither are dropped: for example, ["a.txt","docs","gone"] gives two
        /// entries when only the first two exist.
        /// </summary>
        public static List<dynamic> PathToFileObj(IEnumerable<string> paths)
        {
            var list = new List<dynamic>();
            foreach (var path in paths)
            {
                dynamic obj = new ExpandoObject();
                obj.Path = path;
                if (File.Exists(path))
                {
                    obj.FileType = 1;
                    list.Add(obj);
                }
                else if (Directory.Exists(path))
                {
                    obj.FileType = 2;
                    list.Add(obj);
                }
            }
            return list;
        }
        
        [JSFunction(JSName = "setProxy")]
        public void SetProxy(string proxy)
        {
            // The JSON must match ProxyInfo's shape. The parsed object goes unchanged to
            // Utility.SetProxy.
            var obj = JsonConvert.DeserializeObject<ProxyInfo>(proxy);
            Utility.SetProxy(obj);
        }
    }
}
