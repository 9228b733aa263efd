using System.IO;

namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 客户端程序的公共信息
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 客户端的进程名, 也是单实例互斥量的名称
        /// </summary>
        public static string ProcessName { get; } = "sytabex";

        /// <summary>
        /// 客户端程序所在目录 (urlconfig.json 放在这里)
        /// </summary>
        public static string StartupPath { get; } = Path.GetDirectoryName(typeof(Common).Assembly.Location);
    }
}
