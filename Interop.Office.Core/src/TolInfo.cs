using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    /// <summary>
    /// 公差查询的设置页面: 是否标注配合代号 (Tolerance_bDisplayGCD), 公差值的小数位数 (Tolerance_iPrecision).
    /// 修改即保存; frmTol 把 panel2 放进自己的窗口.
    /// </summary>
    internal class TolInfo : Form
    {
        internal Panel panel2;
        internal CheckBox chkGCD;
        internal NumericUpDown numPrecision;

        internal TolInfo()
        {
            panel2 = new Panel { Size = new System.Drawing.Size(500, 110) };
            chkGCD = new CheckBox { Name = "chkGCD", Text = "标注配合代号", Location = new System.Drawing.Point(10, 50), Size = new System.Drawing.Size(200, 20) };
            numPrecision = new NumericUpDown { Name = "numPrecision", Location = new System.Drawing.Point(130, 80), Size = new System.Drawing.Size(60, 21), Maximum = 8 };
            panel2.Controls.Add(chkGCD);
            panel2.Controls.Add(new Label { Text = "公差值小数位数", Location = new System.Drawing.Point(10, 83), Size = new System.Drawing.Size(115, 20) });
            panel2.Controls.Add(numPrecision);
        }

        internal void TolInfo_Load(object sender, EventArgs e)
        {
            chkGCD.Checked = Properties.Settings.Default.Tolerance_bDisplayGCD;
            numPrecision.Value = Properties.Settings.Default.Tolerance_iPrecision;
            chkGCD.CheckedChanged += Setting_Changed;
            numPrecision.ValueChanged += Setting_Changed;
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            Properties.Settings.Default.Tolerance_bDisplayGCD = chkGCD.Checked;
            Properties.Settings.Default.Tolerance_iPrecision = (int)numPrecision.Value;
            Properties.Settings.Default.Save();
        }
    }
}
