namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// DirData fills LifeToken with the MD5 of the lower-cased file name, so it ignores the folder.
    /// </summary>
    public class LocalUploadFileObj: LocalUploadBaseObj
    {
        /// <summary>
        /// 文件编号
        /// </summary>
        public string LifeToken { get; set; }
        /// <summary>
        /// 文件大小(b)
        /// </summary>
        public long FileSize { get; set; }
        /// <summary>
        /// 文件扩展名
        /// </summary>
        public string FileExt { get; set; }
        /// <summary>
        /// 文件修改时间
        /// </summary>
        public string FileModifyDate { get; set; }
    }
}
