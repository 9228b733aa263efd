/*
 * Exposes key-value reads and writes on Storge to page script as the object storge. A single
 * static Instance is provided.
 */
using NetDimension.NanUI;

namespace Galrarix.WinForm.Addins
{
    /// <summary>
    /// 页面使用的本地存储 (Storge 的公共文件)
    /// </summary>
    [JSObject(JSName = "storge")]
    public class StorgeObject
    {
        public static StorgeObject Instance { get; } = new StorgeObject();

        [JSFunction(JSName = "getValue")]
        public string GetValue(string key)
        {
            // Both calls pass the key and value straight through to Storge.
            return Storge.GetValue(key);
        }

        [JSFunction(JSName = "setValue")]
        public void SetValue(string key, string value)
        {
            Storge.SetValue(key, value);
        }
    }
}
