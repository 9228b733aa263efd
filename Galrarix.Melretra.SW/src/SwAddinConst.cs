/*
 * Holds fixed names for the add-in and works out, once, the folder of its own assembly with a
 * trailing backslash.
 */
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
namespace Galrarix.Melretra.SW
{
    internal class SwAddinConst
    {
        internal const string SysName = "今日制造";
        internal const string MDYunModuleID = "OpenModule";
        internal static string ProcessName = "sytabex";

        /// <summary>
        /// Composed when the type initializes, so a later change to ProcessName leaves it as it
        /// was.
        /// </summary>
        internal static string ExeName =ProcessName + ".exe";

        static string _StartupPath;
        internal static string StartupPath
        {
            get
            {
                // An assembly loaded from C:\Addin\x.dll yields C:\Addin\ here.
                if (string.IsNullOrEmpty(_StartupPath))
                {
                    _StartupPath = Path.GetDirectoryName(
                        Assembly.GetAssembly(typeof(SwAddinConst)).Location) + "\\";
                }
                return _StartupPath;
            }
        }
    }
}
