/*
 * Detects whether the desktop client is running, starts it from the plugin folder when it is not,
 * and sends it messages over the local channel. OpenMdYunClient ties these steps together: it
 * checks IsClientOpened, falls back to OpenClient, then sends with a longer wait when the client
 * has just been started. Small helpers clean configuration names and extract regex matches.
 */
using Galrarix.Melretra.Library;
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace Galrarix.Melretra.SW
{
    /// <summary>
    /// 与桌面客户端 (sytabex) 的联系和几个字符串工具
    /// </summary>
    public static class SwUtility
    {
        /// <summary>
        /// 客户端进程是否在运行
        /// </summary>
        public static bool IsClientOpened()
        {
            // The lock-file check runs only when no process with the client's name is found.
            return Process.GetProcessesByName(SwAddinConst.ProcessName).Length > 0 || IsClientLocked();
        }

        /// <summary>
        /// Mono 下客户端的进程名是 mono-sgen: 以客户端单实例的锁文件 (临时目录下的 sytabex.lock) 是否被锁住判断
        /// </summary>
        static bool IsClientLocked()
        {
            var path = Path.Combine(Path.GetTempPath(), SwAddinConst.ProcessName + ".lock");
            // Outside Unix, or when the lock file is absent, the client counts as not running.
            if (Environment.OSVersion.Platform != PlatformID.Unix || !File.Exists(path))
                return false;
            try
            {
                // Trying to lock the first byte throws IOException while the client holds that
                // lock. When the lock succeeds, the stream is closed right away.
                using (var file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    file.Lock(0, 1);
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// 启动插件目录下的客户端; 没有安装客户端时返回 false
        /// </summary>
        public static bool OpenClient()
        {
            var exe = SwToolConfig.PluginMainDirectory + SwAddinConst.ExeName;
            if (!File.Exists(exe))
                return false;
            // The process is started without waiting for it to be ready. The longer send timeout
            // in OpenMdYunClient covers that delay.
            Process.Start(exe);
            return true;
        }

        /// <summary>
        /// 把消息发给客户端 (md_sw_to_melretra), 客户端没运行时先启动它
        /// </summary>
        public static void OpenMdYunClient(string msg)
        {
            var opened = IsClientOpened();
            // When the client is not running and its exe is missing, the message is dropped.
            if (!opened && !OpenClient())
                return;
            // 刚启动的客户端要等它开始监听
            LocalChannel.SendMessage("md_sw_to_melretra", msg, opened ? 3000 : 30000);
        }

        /// <summary>
        /// 文件内容的 MD5, 与客户端页面的 getFileHash 相同
        /// </summary>
        public static string GetFileHash(string path) => Galrarix.Utility.GetFileHash(path);

        /// <summary>
        /// 去掉 SolidWorks 配置名里不能用的字符
        /// </summary>
        public static string SpecialCharacter(string s)
        {
            // Example: "A/B:1@x" becomes "A_B_1_x", and null becomes an empty string.
            return Regex.Replace(s ?? "", "[\\\\/:*?\"<>|@]", "_");
        }
    }

    public static class RegularTools
    {
        /// <summary>
        /// input 中第一个匹配 pattern 的文本, 没有则为 ""
        /// </summary>
        public static string GetRexString(string input, string pattern)
        {
            // Null input is matched as an empty string. A failed match has an empty Value, so the
            // result is never null.
            return Regex.Match(input ?? "", pattern).Value;
        }
    }
}
