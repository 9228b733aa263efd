using System.Security.Cryptography;
using System.Text;

namespace Galrarix
{
    /// <summary>
    /// WinForm 端工具方法. 放在 Galrarix 命名空间, 使同时引用 Galrarix.Melretra 与 Galrarix.WinForm 的代码中 Utility 不产生歧义
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// 字符串 (UTF-8) 的 MD5, 32 位小写十六进制
        /// </summary>
        public static string GetMD5Hash(string content)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(content)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
