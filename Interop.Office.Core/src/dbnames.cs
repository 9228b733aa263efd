namespace Interop.Office.Core
{
    /// <summary>
    /// 数据库名称, 与安装目录下同名文件夹中的 &lt;名称&gt;.db 对应
    /// </summary>
    public enum dbnames
    {
        RENLADOR,
        WYX
    }
}
