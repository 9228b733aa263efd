/*
 * Working drawing of a compression spring. The constructor writes the values it is given into
 * labels placed over the picture and builds the technical-requirements text. Load points the
 * picture box at a GIF under AllData.RENLADORPath.
 */
using System;
using System.Windows.Forms;

namespace SpringDesign
{
    internal partial class yasuotu : Form
    {
        /// <summary>
        /// 压缩弹簧工作图: 载荷 pj/pn/p1, 高度 hj/hn/h1/h0, 节距 t, 线径 d, 外径 dm2, 旋向, 有效圈数, 总圈数, 展开长度
        /// </summary>
        internal yasuotu(double limitLoad, double maxLoad, double minLoad, double limitLoadHeight, double maxLoadHeight, double minLoadHeight, double freeHeight, double pitch
            , double wireDiameter, double outerDiameter, string direction, double activeCoils, double totalCoils, double developedLength)
        {
            InitializeComponent();
            // Numbers are joined with their default formatting and are not rounded here, so the
            // caller controls the digits shown.
            textBox1.Text = "技术要求" + Environment.NewLine + Environment.NewLine + "1.旋向: " + direction + Environment.NewLine + Environment.NewLine +
      "2.有效圈 n = " + activeCoils + " 、总圈数 n1 =" + totalCoils + Environment.NewLine + Environment.NewLine +
      "3.展开长度 L = " + developedLength + " mm" + Environment.NewLine + Environment.NewLine +
      "4.未注精度要求按 GB 1239.2-2级" + Environment.NewLine + Environment.NewLine +
      "5.弹簧作消应力回火处理";
            // The label each value goes to depends only on the parameter position; callers must
            // keep the order limit, max, min for both loads and heights.
            pj.Text = limitLoad.ToString();
            pn.Text = maxLoad.ToString();
            p1.Text = minLoad.ToString();
            hj.Text = limitLoadHeight.ToString();
            hn.Text = maxLoadHeight.ToString();
            h1.Text = minLoadHeight.ToString();
            h0.Text = freeHeight.ToString();
            t.Text = pitch.ToString();
            d.Text = wireDiameter.ToString();
            dm2.Text = outerDiameter.ToString();
        }

        private void yasuotu_Load(object sender, EventArgs e)
        {
            // Plain string concatenation, so RENLADORPath has to end with a path separator.
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.RENLADORPath + "spring\\压缩图.gif";
        }
    }
}
