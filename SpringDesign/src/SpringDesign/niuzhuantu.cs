using System;
using System.Windows.Forms;

namespace SpringDesign
{
    internal partial class niuzhuantu : Form
    {
        internal niuzhuantu(double minTorque,double maxTorque,double limitTorque,double minTorqueAngle,double maxTorqueAngle,double limitTorqueAngle,double freeLength,double outerDiameter,
            double pitch,double wireDiameter,string armAngle,double armLength,double activeCoils,string direction,double developedLength)
        {
            InitializeComponent();
            // The developed length stays partly symbolic: developedLength is printed followed by "+L0".
            textBox1.Text="技术要求"+Environment.NewLine+Environment.NewLine+"1.有效圈数 n = "+activeCoils+Environment.NewLine+Environment.NewLine+"2.旋向为"+
                 direction+Environment.NewLine+Environment.NewLine+"3.展开长度 L = "+developedLength+"+L0"+Environment.NewLine+Environment.NewLine+"4.硬度45~50HRC";
            t1.Text =minTorque.ToString();
            tn.Text = maxTorque.ToString();
            tj.Text=limitTorque.ToString();
            f1.Text = minTorqueAngle.ToString();
            fn.Text = maxTorqueAngle.ToString();
            fj.Text = limitTorqueAngle.ToString();
            h0.Text = freeLength.ToString();
            dm2.Text = outerDiameter.ToString();
            t.Text=pitch.ToString();
            d.Text = wireDiameter.ToString();
            // armAngle arrives as text, so the degree sign is appended rather than formatted.
            oo.Text =armAngle+"°";
            l1.Text=armLength.ToString();
            // l2 mirrors l1, so both labels always show armLength.
            l2.Text=l1.Text;
        }

        private void niuzhuantu_Load(object sender, EventArgs e)
        {
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.WYXPath + "spring\\扭转图.gif";
        }
    }
}
