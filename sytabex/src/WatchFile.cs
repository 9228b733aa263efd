/*
 * Keeps a per-user map from file path to file name, loaded lazily from storage and written back
 * each time a path is recorded, and turns writes to those files into page events. Once StartListen
 * has run, every recorded path gets a FileSystemWatcher on its folder; before that,
 * RecordFileStorge only stores. Access to the map and to the watcher table goes under a lock on
 * the watcher table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galrarix.WinForm;
using Newtonsoft.Json;

namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 监视在 SolidWorks 中打开过的文件: 打开时按用户记在本地存储 "watch_files" 下 (路径 -> 文件名),
    /// 文件保存修改后通知页面 (事件 melretraFileChanged, 参数为 {Path, Name} 的 JSON)。
    /// 用户设置 isWatchFile 为 false 时不通知。
    /// </summary>
    public static class WatchFile
    {
        /// <summary>
        /// Read at each change event, so a later GetConfig also affects watchers already running.
        /// </summary>
        private static bool isWatch = true;
        private static bool isListen = false;
        private static Dictionary<string, string> files;
        /// <summary>
        /// Keyed by folder, so recorded files in one folder share one watcher.
        /// </summary>
        private static readonly Dictionary<string, FileSystemWatcher> watchers = new Dictionary<string, FileSystemWatcher>();

        private static string User => Utility.GetLoginInfo()?.UserID;

        private static Dictionary<string, string> Files => files ?? (files = Storge.GetValue<Dictionary<string, string>>("watch_files", User) ?? new Dictionary<string, string>());

        public static void StartListen()
        {
            lock (watchers)
            {
                isListen = true;
                foreach (var path in Files.Keys)
                {
                    Watch(path);
                }
            }
        }

        public static void GetConfig(dynamic melretraConfig)
        {
            // A null config or a missing flag leaves watching on.
            isWatch = (bool)(melretraConfig?.isWatchFile ?? true);
        }

        public static void RecordFileStorge(string path, string fileName)
        {
            lock (watchers)
            {
                Files[path] = fileName;
                Storge.SetValue("watch_files", Files, User);
                if (isListen) Watch(path);
            }
        }

        private static void Watch(string path)
        {
            var dir = Path.GetDirectoryName(path);
            // A folder that is missing now gets no watcher, but recording another path in it later
            // while listening tries again.
            if (watchers.ContainsKey(dir) || !Directory.Exists(dir)) return;
            var watcher = new FileSystemWatcher(dir) { NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size };
            watcher.Changed += (s, e) =>
            {
                string name;
                lock (watchers)
                {
                    // e.FullPath must match a recorded key exactly; other files in a watched
                    // folder raise nothing.
                    if (!isWatch || !Files.TryGetValue(e.FullPath, out name)) return;
                }
                new BaseObject(null).EmitEvent("melretraFileChanged", JsonConvert.SerializeObject(new { Path = e.FullPath, Name = name }));
            };
            watcher.EnableRaisingEvents = true;
            watchers[dir] = watcher;
        }
    }
}
