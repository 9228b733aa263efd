using System;
using System.Windows.Forms;

namespace Galrarix.WinForm.BomTool.Example
{
    static class Program
    {
        /// <summary>
        /// Shows the BOM settings dialog; closing it hides it, which ends the dialog.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new SettingForm().ShowDialog();
        }
    }
}
