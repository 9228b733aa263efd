using Galrarix.Plugin;

// 测试项目驱动本程序集的窗口与内部类
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace Interop.Office.Core
{
    /// <summary>
    /// 螺栓连接副插件: 由 SolidWorks 插件加载, 运行时显示螺栓连接副窗口
    /// </summary>
    public class BoltNut : IPlugin
    {
        #region IPlugin 成员

        public string Description
        {
            get { return "在装配体中选择孔的端面与孔壁, 从标准件库选择螺栓 (螺钉)、垫圈、螺母和开口销, 生成零件并装配到孔中。"; }
        }

        public string GUID
        {
            get { return "0204"; }
        }

        public System.Drawing.Image Icon
        {
            get { return null; }
        }

        public string Name
        {
            get { return "螺栓连接副"; }
        }

        public string Version
        {
            get { return "1.0.0"; }
        }

        public void Load()
        {

        }

        public void Run()
        {
            // 非模态显示: 窗口打开时用户仍要在 SolidWorks 中选择孔的面或边线
            ftnBoltNut x = new ftnBoltNut();
            x.Show();
        }

        public void UnLoad()
        {

        }

        #endregion
    }
}
