using System.IO;
using System.Text;

namespace Interop.Office.Core
{
    /// <summary>
    /// 文件读写的辅助方法
    /// </summary>
    class backMethod
    {
        /// <summary>
        /// 读出整个文本文件; detectEncoding 为 true 时按文件开头的字节顺序标记 (BOM) 识别编码
        /// </summary>
        internal string ReadTextFile(string path, Encoding enc, bool detectEncoding)
        {
            using (StreamReader sr = new StreamReader(path, enc, detectEncoding))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
