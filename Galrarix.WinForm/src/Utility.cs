using System.IO;
using System.Security.Cryptography;
using System.Text;
using Galrarix.WinForm;
using ICSharpCode.SharpZipLib.Zip;

namespace Galrarix
{
    /// <summary>
    /// WinForm 端工具方法. 放在 Galrarix 命名空间, 使同时引用 Galrarix.Melretra 与 Galrarix.WinForm 的代码中 Utility 不产生歧义
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// 浏览器使用的代理 (md.setProxy 设置, 窗口开始加载时生效)
        /// </summary>
        public static ProxyInfo Proxy { get; private set; }

        public static void SetProxy(ProxyInfo proxy)
        {
            Proxy = proxy;
        }

        /// <summary>
        /// 字符串 (UTF-8) 的 MD5, 32 位小写十六进制
        /// </summary>
        public static string GetMD5Hash(string content)
        {
            using (var md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(content)));
            }
        }

        /// <summary>
        /// 文件内容的 MD5, 32 位小写十六进制
        /// </summary>
        public static string GetFileHash(string filePath)
        {
            using (var md5 = MD5.Create())
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return ToHex(md5.ComputeHash(fs));
            }
        }

        /// <summary>
        /// 解压 zip 到目录 (psw 为空时不用密码), isDeleteZip 时解压后删除 zip
        /// </summary>
        public static void ExtractZip(string zipPath, string outputPath, string psw, bool isDeleteZip)
        {
            new FastZip { Password = string.IsNullOrEmpty(psw) ? null : psw }.ExtractZip(zipPath, outputPath, null);
            if (isDeleteZip)
            {
                File.Delete(zipPath);
            }
        }

        private static string ToHex(byte[] bytes)
        {
            var sb = new StringBuilder();
            foreach (var b in bytes)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
