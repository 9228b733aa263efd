/*
 * Shows a working drawing for another spring type. The constructor writes loads, lengths,
 * diameters and a length value into labels over the picture and builds a three-item requirements
 * text, and Load then sets the picture from a GIF under the shared data path.
 */
using System;
using System.Windows.Forms;

namespace SpringDesign
{
    internal partial class lashentu : Form
    {
        /// <summary>
        /// Loads are passed limit, max, min, but lengths are passed min, max, limit; all are
        /// doubles, so a mix-up compiles and shows in the wrong label.
        /// </summary>
        internal lashentu(double limitLoad,double maxLoad,double minLoad,double minLoadLength,double maxLoadLength,double limitLoadLength,double outerDiameter,double wireDiameter
            ,double freeLength,double length,string direction,double activeCoils,double totalCoils,double developedLength)
        {
            InitializeComponent();
            // developedLength is concatenated with default formatting and printed with an mm unit.
            textBox1.Text="技术要求"+Environment.NewLine+Environment.NewLine+"1.旋向: "+direction+Environment.NewLine+Environment.NewLine+
             "2.有效圈 n = "+activeCoils+" 、总圈数 n1 ="+totalCoils+Environment.NewLine+Environment.NewLine+
      "3.展开长度 L = "+developedLength+" mm";
            pj.Text = limitLoad.ToString();
            pn.Text = maxLoad.ToString();
            p1.Text = minLoad.ToString();
            h1.Text = minLoadLength.ToString();
            h0.Text = freeLength.ToString();
            hn.Text=maxLoadLength.ToString();
            hj.Text=limitLoadLength.ToString();
            dm2.Text = outerDiameter.ToString();
            d.Text = wireDiameter.ToString();
            l.Text=length.ToString();
        }

        private void lashentu_Load(object sender, EventArgs e)
        {
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.WYXPath + "spring\\拉伸图.gif";
        }
    }
}
