using System.Windows.Forms;

namespace Interop.Office.Core
{
    /// <summary>
    /// 给控件添加鼠标悬停提示
    /// </summary>
    class AddToolTips
    {
        /// <summary>
        /// One ToolTip serves every control passed to this instance. Calling again for a control
        /// replaces its text.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        internal void AddToolTipTxt(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }
    }
}
