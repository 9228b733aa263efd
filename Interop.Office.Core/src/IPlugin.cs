namespace Galrarix.Plugin
{
    /// <summary>
    /// 插件接口: 插件程序集中实现此接口的类由 SolidWorks 插件加载 (Load) 并运行 (Run)
    /// </summary>
    public interface IPlugin
    {
        string Description { get; }
        string GUID { get; }
        System.Drawing.Image Icon { get; }
        string Name { get; }
        string Version { get; }
        void Load();
        void Run();
        void UnLoad();
    }
}
