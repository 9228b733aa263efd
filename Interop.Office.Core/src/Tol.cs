using System;
using Galrarix.Plugin;

namespace Interop.Office.Core
{
    public class Tol : IPlugin
    {
        #region IPlugin 成员

        public string Description
        {
            get { return "工程图公差查询: 查轴、孔的极限偏差与基孔制、基轴制配合, 写入所选尺寸; 单击插入形位公差。"; }
        }

        public string GUID
        {
            get { return "0205"; }
        }

        public System.Drawing.Image Icon
        {
            get { return Properties.Resources.settings; }
        }

        public string Name
        {
            get { return "公差查询"; }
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
            frmTol x = new frmTol();

            // 不用模式对话框: 窗口打开时要在 SolidWorks 工程图中选择尺寸、单击插入形位公差
            x.Show();
        }

        public void UnLoad()
        {

        }

        #endregion
    }
}
