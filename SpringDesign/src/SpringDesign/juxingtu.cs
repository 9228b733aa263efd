/*
 * Shows a spring working drawing. The constructor fills a read-only requirements text and writes
 * each computed value into a label placed over the picture, and the Load handler then sets the
 * picture from a GIF under the shared data path.
 */
using System;
using System.Windows.Forms;

namespace SpringDesign
{
    internal partial class juxingtu : Form
    {
        /// <summary>
        /// Every numeric argument is a double, so callers must pass them in exactly this order; a
        /// swapped pair still compiles and lands in the wrong label.
        /// </summary>
        internal juxingtu(double limitLoad,double maxLoad,double minLoad,double minLoadDeflection,double maxLoadDeflection,double limitLoadDeflection,double freeLength,double pitch,double innerDiameter,double outerDiameter,double meanDiameter
            ,double sideA ,double sideB ,string direction,double activeCoils,double totalCoils,double developedLength)
        {
            // Must run first, because the labels and text box stay null until it creates them.
            InitializeComponent();
            textBox1.Text="技术要求"+Environment.NewLine+Environment.NewLine+"1.旋向: "+direction+Environment.NewLine+Environment.NewLine+
      "2.有效圈 n = "+activeCoils+" 、总圈数 n1 ="+totalCoils+Environment.NewLine+Environment.NewLine+
      "3.展开长度 L = "+developedLength+" mm"+Environment.NewLine+Environment.NewLine+
      "4.未注精度要求按 GB 1239.2-2级"+Environment.NewLine+Environment.NewLine+
      "5.弹簧作消应力回火处理";
            // Values use default ToString with no rounding, so a result like 12.3456789 is shown
            // in full.
            pn.Text = maxLoad.ToString();
            pj.Text = limitLoad.ToString();
            p1.Text = minLoad.ToString();
            l1.Text = minLoadDeflection.ToString();
            ln.Text = maxLoadDeflection.ToString();
            lj.Text=limitLoadDeflection.ToString();
            h0.Text = freeLength.ToString();
            t.Text = pitch.ToString();
            dm1.Text = innerDiameter.ToString();
            dm2.Text = outerDiameter.ToString();
            dm.Text = meanDiameter.ToString();
            a.Text=sideA.ToString();
            b.Text=sideB.ToString();
        }

        private void juxingtu_Load(object sender, EventArgs e)
        {
            // The image path is built when the form loads, so the GIF must already exist in that
            // folder.
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.WYXPath + "spring\\矩形图.gif";
        }
    }
}
