using Galrarix.Melretra.Library;
using System.Collections.Generic;
using System.IO;

namespace Galrarix.Melretra.SW
{
    /// <summary>
    /// 插件目录下的菜单配置与按钮图标。图片由 GDI+ 读写, 路径用系统分隔符拼接。
    /// </summary>
    public static class SwToolConfig
    {
        /// <summary>
        /// 插件所在目录 (以分隔符结尾), 其下 logo\ 放各按钮的图标 (SoftKey.bmp / SoftKey_24.bmp)
        /// </summary>
        public static string PluginMainDirectory => Path.GetDirectoryName(typeof(SwToolConfig).Assembly.Location) + Path.DirectorySeparatorChar;

        /// <summary>
        /// 菜单配置 (List&lt;SwConfigModel&gt; 的 JSON), 没有时由内嵌的 Addin_Config.json 生成
        /// </summary>
        public static string ConfigPath => PluginMainDirectory + "Addin_Config.json";

        /// <summary>
        /// 工具条图标条 (每个按钮 size 像素宽)
        /// </summary>
        public static string ToolBarBmp(int size) => Path.Combine(PluginMainDirectory, "toolbar_" + size + ".bmp");

        /// <summary>
        /// 新放入的原始图标, 转成 bmp 后删除
        /// </summary>
        public static string LogoOriPath(string softKey) => Path.Combine(PluginMainDirectory, "logo", softKey + ".jpg");

        public static string LogoPath(string softKey) => Path.Combine(PluginMainDirectory, "logo", softKey + ".bmp");

        public static string LogoPath_Big(string softKey) => Path.Combine(PluginMainDirectory, "logo", softKey + "_24.bmp");
    }

    /// <summary>
    /// 菜单/工具条的一项 (Addin_Config.json)
    /// </summary>
    public class SwConfigModel
    {
        public string Name { get; set; }
        public MenuTypeEnum MenuType { get; set; }
        /// <summary>
        /// 按钮标识: 固定功能名 (FixedFuncName) 或插件的 GUID
        /// </summary>
        public string SoftKey { get; set; }
        public bool IsFixed { get; set; }
        public bool VisibleToolBar { get; set; }
        /// <summary>
        /// 决定按钮是否可用的 SwAddin 方法名 (空 = 总是可用)
        /// </summary>
        public string EnabledMethod { get; set; }
        /// <summary>
        /// 插件程序集 (相对路径相对插件目录)
        /// </summary>
        public string FilePath { get; set; }
        public List<SwConfigModel> SubItems { get; set; }
    }

    /// <summary>
    /// 固定按钮的 SoftKey
    /// </summary>
    public enum FixedFuncName
    {
        checkin,
        checkout,
        part,
        compres,
        prodlib,
        pluginlib,
        standardlib,
        more,
        manage
    }
}
