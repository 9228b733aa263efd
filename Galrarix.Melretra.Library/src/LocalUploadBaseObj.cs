using System.IO;

namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// Base for folder and file entries. DirData sets IsDir only on folders.
    /// </summary>
    public class LocalUploadBaseObj
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 是否文件夹
        /// </summary>
        public bool IsDir { get; set; }

    }
}
