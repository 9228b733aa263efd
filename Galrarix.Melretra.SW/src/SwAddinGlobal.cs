/*
 * Holds add-in state in static properties: the host application, command manager and cookie, set
 * elsewhere, plus two values built on first use, the host's major version from the file version of
 * SLDWORKS.exe and a hidden zero-size form made once.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Windows.Forms;

namespace Galrarix.Melretra.SW
{
    public class SwAddinGlobal
    {
        /// <summary>
        /// SLDWORKS本体
        /// </summary>
        public static ISldWorks SldWorksApp { get; set; }

        /// <summary>
        /// 插件命令管理器
        /// </summary>
        public static CommandManager cmdMgr { get; set; }

        public static int Cookie { get; set; }

        private static int _version = -1;
        public static int Version
        {
            get
            {
                // Cached only when positive; SldWorksApp must be set before the first read.
                if (_version > 0) return _version;
                var version = System.Diagnostics.FileVersionInfo.GetVersionInfo(SldWorksApp.GetExecutablePath() + "\\SLDWORKS.exe");
                return _version = version.ProductMajorPart;
            }
        }
        private static Form form = null;
        public static Form SldDelegate
        {
            get
            {
                // Visible is set while the form is built, so its handle belongs to whichever
                // thread reads this property first, and calls marshalled through the form run on
                // that thread.
                if (form == null)
                {
                    form = new Form
                    {
                        FormBorderStyle = FormBorderStyle.None,
                        ShowInTaskbar = false,
                        Width = 0,
                        Height = 0,
                        Visible = true
                    };
                }
                return form;
            }
        }
    }
}
