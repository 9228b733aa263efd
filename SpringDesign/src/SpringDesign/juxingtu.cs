using System;
using System.Windows.Forms;

namespace SpringDesign
{
    internal partial class juxingtu : Form
    {
        /// <summary>
        /// Parameters bind by position: x1 fills pj, x2 fills pn, x0 fills dm2; x14, the only
        /// string, is the winding direction.
        /// </summary>
        internal juxingtu(double x1,double x2,double x3,double x4,double x5,double x6,double x7,double x8,double x9,double x0,double x11
            ,double x12 ,double x13 ,string x14,double x15,double x16,double x17)
        {
            InitializeComponent();
            textBox1.Text="技术要求"+Environment.NewLine+Environment.NewLine+"1.旋向: "+x14+Environment.NewLine+Environment.NewLine+
      "2.有效圈 n = "+x15+" 、总圈数 n1 ="+x16+Environment.NewLine+Environment.NewLine+
      "3.展开长度 L = "+x17+" mm"+Environment.NewLine+Environment.NewLine+
      "4.未注精度要求按 GB 1239.2-2级"+Environment.NewLine+Environment.NewLine+
      "5.弹簧作消应力回火处理";
            pn.Text = x2.ToString();
            pj.Text = x1.ToString();
            p1.Text = x3.ToString();
            l1.Text = x4.ToString();
            ln.Text = x5.ToString();
            lj.Text=x6.ToString();
            h0.Text = x7.ToString();
            t.Text = x8.ToString();
            dm1.Text = x9.ToString();
            dm2.Text = x0.ToString();
            dm.Text = x11.ToString();
            a.Text=x12.ToString();
            b.Text=x13.ToString();
        }

        private void juxingtu_Load(object sender, EventArgs e)
        {
            // The drawing is read from a file under WYXPath when the form loads.
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.WYXPath + "spring\\矩形图.gif";
        }
    }
}
