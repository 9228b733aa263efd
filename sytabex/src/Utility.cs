using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Galrarix.Melretra.Library;
using Galrarix.WinForm;
using Newtonsoft.Json;

namespace Galrarix.Melretra
{
    /// <summary>
    /// 客户端工具方法
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// 当前登录信息: 登录页存在本地存储 "login" 下的 JSON; 没有登录信息时为 null
        /// </summary>
        public static LoginInfo GetLoginInfo()
        {
            var login = Storge.GetValue("login", "");
            return string.IsNullOrWhiteSpace(login) ? null : JsonConvert.DeserializeObject<LoginInfo>(login);
        }

        /// <summary>
        /// 程序目录下有 debug 文件时允许调试 (F12 开发者工具, F5 刷新)
        /// </summary>
        public static bool IsAllowDebug()
        {
            return File.Exists(Path.Combine(Common.StartupPath, "debug"));
        }

        /// <summary>
        /// 启动程序
        /// </summary>
        public static void RunProcess(string path)
        {
            Process.Start(path);
        }

        /// <summary>
        /// 启动程序; isExit 时先结束名为 processNames 的其他进程, 启动后结束本进程
        /// </summary>
        public static void RunProcess(string path, bool isExit, string args, string[] processNames)
        {
            var current = Process.GetCurrentProcess();
            if (isExit)
            {
                foreach (var name in processNames ?? new string[0])
                {
                    foreach (var process in Process.GetProcessesByName(name))
                    {
                        if (process.Id != current.Id) process.Kill();
                    }
                }
            }
            Process.Start(path, args ?? "");
            if (isExit)
            {
                current.Kill();
            }
        }

        /// <summary>
        /// 图片转为 base64 (png)
        /// </summary>
        public static string BmpToBase64(Bitmap bmp)
        {
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// base64 (可带 "data:image/...;base64," 前缀) 转为图片
        /// </summary>
        public static Bitmap Base64ToBmp(string base64)
        {
            var index = base64.IndexOf("base64,");
            if (index >= 0) base64 = base64.Substring(index + 7);
            return new Bitmap(new MemoryStream(Convert.FromBase64String(base64)));
        }
    }

    /// <summary>
    /// 登录信息 (登录页存入本地存储 "login" 的 JSON)
    /// </summary>
    public class LoginInfo
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string NickName { get; set; }
        /// <summary>
        /// 企业 ID, 空或不大于 0 为个人用户
        /// </summary>
        public string CompID { get; set; }
        public string CompName { get; set; }
    }
}
