using System.Windows.Forms;

namespace Interop.Office.Core
{
    /// <summary>
    /// 常用列表的下拉框
    /// </summary>
    class ComboBoxEx : ComboBox
    {
    }
}
