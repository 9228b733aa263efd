using System;
using System.Windows.Forms;

namespace SpringDesign
{
    internal partial class lashentu : Form
    {
        /// <summary>
        /// Parameters bind by position and skip around: x9 fills h0 while x5 and x6 fill hn and hj;
        /// x11 is the winding direction.
        /// </summary>
        internal lashentu(double x1,double x2,double x3,double x4,double x5,double x6,double x7,double x8
            ,double x9,double x0,string x11,double x12,double x13,double x14)
        {
            InitializeComponent();
            // Unlike the rectangular-section form, these requirements end at the developed length.
            textBox1.Text="技术要求"+Environment.NewLine+Environment.NewLine+"1.旋向: "+x11+Environment.NewLine+Environment.NewLine+
             "2.有效圈 n = "+x12+" 、总圈数 n1 ="+x13+Environment.NewLine+Environment.NewLine+
      "3.展开长度 L = "+x14+" mm";
            pj.Text = x1.ToString();
            pn.Text = x2.ToString();
            p1.Text = x3.ToString();
            h1.Text = x4.ToString();
            h0.Text = x9.ToString();
            hn.Text=x5.ToString();
            hj.Text=x6.ToString();
            dm2.Text = x7.ToString();
            d.Text = x8.ToString();
            l.Text=x0.ToString();
        }

        private void lashentu_Load(object sender, EventArgs e)
        {
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.WYXPath + "spring\\拉伸图.gif";
        }
    }
}
