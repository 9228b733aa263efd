using System;
using System.Windows.Forms;

namespace SpringDesign
{
    internal partial class niuzhuantu : Form
    {
        internal niuzhuantu(double x1,double x2,double x3,double x4,double x5,double x6,double x7,double x8,
            double x9,double x0,string x11,double x12,double x13,string x14,double x15)
        {
            InitializeComponent();
            // The developed length stays partly symbolic: x15 is printed followed by "+L0".
            textBox1.Text="技术要求"+Environment.NewLine+Environment.NewLine+"1.有效圈数 n = "+x13+Environment.NewLine+Environment.NewLine+"2.旋向为"+
                 x14+Environment.NewLine+Environment.NewLine+"3.展开长度 L = "+x15+"+L0"+Environment.NewLine+Environment.NewLine+"4.硬度45~50HRC";
            t1.Text =x1.ToString();
            tn.Text = x2.ToString();
            tj.Text=x3.ToString();
            f1.Text = x4.ToString();
            fn.Text = x5.ToString();
            fj.Text = x6.ToString();
            h0.Text = x7.ToString();
            dm2.Text = x8.ToString();
            t.Text=x9.ToString();
            d.Text = x0.ToString();
            // x11 arrives as text, so the degree sign is appended rather than formatted.
            oo.Text =x11+"°";
            l1.Text=x12.ToString();
            // l2 mirrors l1, so both labels always show x12.
            l2.Text=l1.Text;
        }

        private void niuzhuantu_Load(object sender, EventArgs e)
        {
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.WYXPath + "spring\\扭转图.gif";
        }
    }
}
