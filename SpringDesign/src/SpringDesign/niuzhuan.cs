/*
 * Torsion spring calculator form: jisuan1 reads the input boxes into the shared fields, checks
 * them, computes the results and writes them back to the output boxes. Load fills in the default
 * rotation and load class and runs it once. The calculate button reruns it. The drawing button
 * opens niuzhuantu with the field values only after jisuan1 returns true, so the drawing always
 * gets the values just computed.
 */
using System;
using System.Windows.Forms;
using Interop.Office.Core;

namespace SpringDesign
{
    /// <summary>
    /// 扭转弹簧设计: 由最小、最大工作扭矩与工作扭转角求有效圈数、刚度、各扭矩下的扭转角、自由长度和展开长度, 并打开工作图
    /// </summary>
    partial class niuzhuan : Form
    {
        /// <summary>
        /// Shared between jisuan1 and button3_Click; after a failed check they keep whatever the
        /// earlier run left.
        /// </summary>
        double t1, tn, tj, fai, d, dm, dm2, oo, l1, n, pp, f1, fn, fj, t, hm0, l;

        internal niuzhuan()
        {
            InitializeComponent();
        }

        internal void niuzhuan_Load(object sender, EventArgs e)
        {
            xx.Text = "右旋";
            comboBox1.Text = "II类载荷(10000≤N<1000000)";
            jisuan1();
        }

        /// <summary>
        /// 弹簧钢丝 E = 206000 MPa. 刚度 T' = E·d⁴/(3667·D·n) (N·mm/°), 有效圈数由工作扭转角 φ = (Tn − T1)/T' 求出后向上取整;
        /// 工作极限扭矩 Tj = 1.25·Tn (II类) 或 1.12·Tn (III类); 节距 t = d + δ, 自由长度 H0 = n·t + d, 展开长度 L = π·D·n (不含扭臂).
        /// </summary>
        internal bool jisuan1()
        {
            t1 = Convert.ToDouble(t1t.Text);
            tn = Convert.ToDouble(tnt.Text);
            fai = Convert.ToDouble(fait.Text);
            d = Convert.ToDouble(dt.Text);
            dm2 = Convert.ToDouble(dm2t.Text);
            oo = Convert.ToDouble(oot.Text);
            l1 = Convert.ToDouble(l1t.Text);
            // tn <= t1 or dm2 <= d would make the divisor in the coil formula zero or negative.
            if (tn <= t1 || fai <= 0 || dm2 <= d)
            {
                StringOperate.Alert("输入不正确", "提示对话框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Mean diameter = outer diameter − wire diameter, e.g. dm2 = 20, d = 2 gives dm = 18.
            dm = dm2 - d;
            // Example: d = 2, fai = 90, dm = 18, tn − t1 = 1000 gives 296640000 / 66006000 ≈ 4.49,
            // so n = 5.
            n = Math.Ceiling(206000 * Math.Pow(d, 4) * fai / (3667 * dm * (tn - t1)));
            // Recomputed with the rounded-up n, so it is softer: 3296000 / 330030 ≈ 9.99, and tn −
            // t1 then turns about 100.1° instead of 90.
            pp = 206000 * Math.Pow(d, 4) / (3667 * dm * n);
            // Must match the item text exactly; any other text gives the 1.12 factor.
            if (comboBox1.Text == "II类载荷(10000≤N<1000000)") tj = 1.25 * tn;
            else tj = 1.12 * tn;
            f1 = Math.Round(t1 / pp, 2);
            fn = Math.Round(tn / pp, 2);
            fj = Math.Round(tj / pp, 2);
            t = d + oo;
            hm0 = n * t + d;
            l = Math.Round(Math.PI * dm * n, 2);
            // Rounded only after the angles, which use the unrounded stiffness.
            pp = Math.Round(pp, 2);

            nt.Text = n.ToString();
            ppt.Text = pp.ToString();
            tjt.Text = tj.ToString();
            f1t.Text = f1.ToString();
            fnt.Text = fn.ToString();
            fjt.Text = fj.ToString();
            tt.Text = t.ToString();
            hm0t.Text = hm0.ToString();
            lt.Text = l.ToString();
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            jisuan1();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (!jisuan1()) return;
            niuzhuantu d1 = new niuzhuantu(t1, tn, tj, f1, fn, fj, hm0, dm2, t, d, at.Text, l1, n, xx.Text, l);
            d1.Show();
        }
    }
}
