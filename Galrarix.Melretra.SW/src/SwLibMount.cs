/*
 * Adds three folders under the plugin directory (document templates, weldment profiles and
 * material databases) to the SolidWorks file-location options, creating each folder first if it
 * does not exist.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.IO;

namespace Galrarix.Melretra.SW
{
    /// <summary>
    /// 把插件目录下的模板、焊件轮廓库、材料库文件夹挂到 SolidWorks 选项的文件位置
    /// </summary>
    public class SwLibMount
    {
        readonly SldWorks swApp;

        public SwLibMount(SldWorks app)
        {
            swApp = app;
        }

        public void MountMdFileTemplate()
        {
            Mount(swUserPreferenceStringValue_e.swFileLocationsDocumentTemplates, "MDTemplate");
        }

        public void MountHJLKLib()
        {
            Mount(swUserPreferenceStringValue_e.swFileLocationsWeldmentProfiles, "HJLK");
        }

        public void MountMdMaterialLib()
        {
            Mount(swUserPreferenceStringValue_e.swFileLocationsMaterialDatabases, "MDMaterial");
        }

        private void Mount(swUserPreferenceStringValue_e location, string folderName)
        {
            // No separator is inserted here, so the plugin directory value has to end with one.
            var folder = SwToolConfig.PluginMainDirectory + folderName;
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            // AddFileLocation skips folders that are already listed, so mounting again does not
            // duplicate the entry.
            SwHelper.AddFileLocation(swApp, (int)location, folder);
        }
    }
}
