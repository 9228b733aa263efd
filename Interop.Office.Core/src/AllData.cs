using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Interop.Office.Core
{
    /// <summary>
    /// 全局数据: SolidWorks 程序对象与安装目录下的数据路径
    /// </summary>
    public static class AllData
    {
        /// <summary>
        /// SolidWorks 程序对象, 由加载设计工具的插件设置; null 表示未连接 SolidWorks
        /// </summary>
        public static SldWorks iSwApp;

        /// <summary>
        /// 安装目录 (本程序集所在文件夹), 末尾不带 "\"
        /// </summary>
        public static string StartUpPath = Path.GetDirectoryName(typeof(AllData).Assembly.Location);

        public static string WYXPath => StartUpPath + "\\WYX\\";

        public static string RENLADORPath => StartUpPath + "\\RENLADOR\\";

        /// <summary>
        /// 帮助文件
        /// </summary>
        public static string strHelpFile => StartUpPath + "\\Help\\help.chm";

        /// <summary>
        /// 以默认模板新建文档: isPart 为 true 时新建零件, 否则新建装配体; template 不为空时使用该模板
        /// </summary>
        public static IModelDoc2 NewDoc(bool isPart, bool visible, string template)
        {
            if (string.IsNullOrEmpty(template))
                template = iSwApp.GetUserPreferenceStringValue((int)(isPart ? swUserPreferenceStringValue_e.swDefaultTemplatePart : swUserPreferenceStringValue_e.swDefaultTemplateAssembly));
            IModelDoc2 doc = iSwApp.NewDocument(template, 0, 0, 0);
            if (doc != null)
                doc.Visible = visible;
            return doc;
        }

        /// <summary>
        /// 打开安装目录下的数据库, 如 RENLADOR\RENLADOR.db (SQLite 直接打开文件, 路径用系统分隔符)
        /// </summary>
        public static DBMethod getDBMethod(dbnames name)
        {
            return new DBMethod(Path.Combine(StartUpPath, name.ToString(), name + ".db"));
        }
    }
}
