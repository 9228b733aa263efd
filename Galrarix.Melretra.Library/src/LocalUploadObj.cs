using System.Collections.Generic;

namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 本地频道转换为地区、板块转换为栏目、文件转换为文章的需要上传的数据格式
    /// </summary>
    public class LocalUploadObj 
    {
        /// <summary>
        /// 栏目id
        /// </summary>
        public int CategoryID { get; set; }

        /// <summary>
        /// 数据列表，包括版面和文章
        /// </summary>
        public List<LocalUploadBaseObj> Data = new List<LocalUploadBaseObj>();
    }
}
