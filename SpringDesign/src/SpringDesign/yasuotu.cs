using System;
using System.Windows.Forms;

namespace SpringDesign
{
    internal partial class yasuotu : Form
    {
        /// <summary>
        /// 压缩弹簧工作图: 载荷 pj/pn/p1, 高度 hj/hn/h1/h0, 节距 t, 线径 d, 外径 dm2, 旋向, 有效圈数, 总圈数, 展开长度
        /// </summary>
        internal yasuotu(double x1, double x2, double x3, double x4, double x5, double x6, double x7, double x8
            , double x9, double x0, string x11, double x12, double x13, double x14)
        {
            InitializeComponent();
            textBox1.Text = "技术要求" + Environment.NewLine + Environment.NewLine + "1.旋向: " + x11 + Environment.NewLine + Environment.NewLine +
      "2.有效圈 n = " + x12 + " 、总圈数 n1 =" + x13 + Environment.NewLine + Environment.NewLine +
      "3.展开长度 L = " + x14 + " mm" + Environment.NewLine + Environment.NewLine +
      "4.未注精度要求按 GB 1239.2-2级" + Environment.NewLine + Environment.NewLine +
      "5.弹簧作消应力回火处理";
            pj.Text = x1.ToString();
            pn.Text = x2.ToString();
            p1.Text = x3.ToString();
            hj.Text = x4.ToString();
            hn.Text = x5.ToString();
            h1.Text = x6.ToString();
            h0.Text = x7.ToString();
            t.Text = x8.ToString();
            d.Text = x9.ToString();
            dm2.Text = x0.ToString();
        }

        private void yasuotu_Load(object sender, EventArgs e)
        {
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.RENLADORPath + "spring\\压缩图.gif";
        }
    }
}
