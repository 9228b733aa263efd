/*
 * Loads a plugin assembly from a path and finds the concrete IPlugin class whose GUID matches the
 * requested key. It passes the running SolidWorks instance to that plugin through AllData.iSwApp,
 * then calls Load and Run.
 */
using Galrarix.Plugin;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Galrarix.Melretra.SW
{
    public static class SwToolFunc
    {
        /// <summary>
        /// 运行插件: 载入 filePath 处的程序集 (相对路径相对插件目录), 取其中 GUID 为 softKey 的 IPlugin,
        /// 交给它当前的 SolidWorks, 然后 Load、Run
        /// </summary>
        public static void RunPlugin(string softKey, string filePath, string args)
        {
            // Example: "sub/a.dll" is appended to PluginMainDirectory, which already ends with a
            // separator.
            var path = Path.IsPathRooted(filePath) ? filePath : SwToolConfig.PluginMainDirectory + filePath;
            var assembly = Assembly.LoadFrom(path);
            foreach (var type in assembly.GetTypes().Where(t => typeof(IPlugin).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
            {
                // Each candidate class is instantiated only to read its GUID, so its constructor
                // runs even when the class does not match.
                var plugin = (IPlugin)Activator.CreateInstance(type);
                // GUIDs are compared ignoring case.
                if (!string.Equals(plugin.GUID, softKey, StringComparison.OrdinalIgnoreCase))
                    continue;
                AllData.iSwApp = (SldWorks)SwAddinGlobal.SldWorksApp;
                plugin.Load();
                plugin.Run();
                // Only the first matching class runs. When no class matches, the method returns
                // without doing anything.
                return;
            }
        }
    }
}
