namespace Galrarix.Plugin.SwPropWrite.Model
{
    /// <summary>
    /// 文件类型, 数值同 SolidWorks 的文档类型 (插件回复的 FileType)
    /// </summary>
    public enum FileType
    {
        None = 0,
        Part = 1,
        Assembly = 2,
        Drawing = 3
    }
}
