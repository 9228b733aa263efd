/*
 * GetInstance gives each browser its own instance with Owner set to that browser; the class has no
 * other members.
 */
using Galrarix.WinForm;
using NetDimension.NanUI;

namespace sytabex.addin
{
    /// <summary>
    /// SolidWorks 插件配置插件 (页面中为 swConfig)
    /// </summary>
    [JSObject(JSName = "swConfig")]
    public class JsSwConfig : IAddin
    {
        public BaseBrowser Owner { get; set; }

        public IAddin GetInstance(BaseBrowser owner)
        {
            return new JsSwConfig { Owner = owner };
        }
    }
}
