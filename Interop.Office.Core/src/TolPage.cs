using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    /// <summary>
    /// 公差查询页面的共同部分: 输入公称尺寸与公差带代号, 查询后 txtS / txtX 给出上、下偏差 (mm).
    /// 页面本身不显示, frmTol 把 panel2 放进自己的窗口, 由 txtB / txtS / txtX / txtN 读写所选尺寸.
    /// 配合页面另有配合件的公差带 txtM 及其偏差, 查询后把 [孔, 轴] 代号交给 frmTol 的确定按钮.
    /// </summary>
    internal class TolPage : Form
    {
        internal Panel panel2;
        /// <summary>公称尺寸、本页公差带、上偏差、下偏差</summary>
        internal TextBox txtB, txtN, txtS, txtX;
        /// <summary>配合页面: 配合件的公差带及其上、下偏差</summary>
        internal TextBox txtM, txtS2, txtX2;
        internal Label lblFit;
        internal Button btnQuery;
        /// <summary>本页的公差带是孔 (配合件为轴) 或轴</summary>
        private readonly bool bHole, bFit;
        private readonly string defN, defM;

        internal TolPage(bool hole, bool fit, string codeN, string codeM)
        {
            bHole = hole;
            bFit = fit;
            defN = codeN;
            defM = codeM;
            panel2 = new Panel { Size = new System.Drawing.Size(500, fit ? 200 : 110) };
            // 上方留出 frmTol 的"确定提交"按钮
            txtB = AddBox("txtB", "公称尺寸(mm)", 10, 50);
            txtN = AddBox("txtN", hole ? "孔公差带" : "轴公差带", 250, 50);
            btnQuery = new Button { Name = "btnQuery", Text = "查询", Location = new System.Drawing.Point(445, 48), Size = new System.Drawing.Size(50, 23) };
            btnQuery.Click += btnQuery_Click;
            panel2.Controls.Add(btnQuery);
            txtS = AddBox("txtS", "上偏差(mm)", 10, 80);
            txtX = AddBox("txtX", "下偏差(mm)", 250, 80);
            if (!fit)
                return;
            txtM = AddBox("txtM", hole ? "配合轴公差带" : "配合孔公差带", 10, 110);
            txtS2 = AddBox("txtS2", "上偏差(mm)", 10, 140);
            txtX2 = AddBox("txtX2", "下偏差(mm)", 250, 140);
            lblFit = new Label { Name = "lblFit", Location = new System.Drawing.Point(10, 172), Size = new System.Drawing.Size(480, 20) };
            panel2.Controls.Add(lblFit);
        }

        private TextBox AddBox(string name, string text, int x, int y)
        {
            panel2.Controls.Add(new Label { Text = text, Location = new System.Drawing.Point(x, y + 3), Size = new System.Drawing.Size(85, 20) });
            TextBox box = new TextBox { Name = name, Location = new System.Drawing.Point(x + 88, y), Size = new System.Drawing.Size(100, 21) };
            panel2.Controls.Add(box);
            return box;
        }

        internal void TolPage_Load(object sender, EventArgs e)
        {
            txtN.Text = defN;
            if (bFit)
                txtM.Text = defM;
        }

        /// <summary>
        /// 查询: 本页公差带的偏差写入 txtS / txtX; 配合页面另写配合件的偏差与配合性质
        /// </summary>
        internal void btnQuery_Click(object sender, EventArgs e)
        {
            double size;
            if (!double.TryParse(txtB.Text, out size) || size <= 0 || size > 500)
            {
                StringOperate.Alert("公称尺寸应大于 0 且不大于 500 mm");
                return;
            }
            if (txtN.Text.Trim() == "" || bFit && txtM.Text.Trim() == "")
            {
                StringOperate.Alert("请输入公差带代号");
                return;
            }
            double[] a = Lookup(txtN, bHole, size), b = null;
            if (a == null || bFit && (b = Lookup(txtM, !bHole, size)) == null)
                return;
            txtS.Text = Mm(a[0]);
            txtX.Text = Mm(a[1]);
            if (!bFit)
                return;
            txtS2.Text = Mm(b[0]);
            txtX2.Text = Mm(b[1]);
            double[] hole = bHole ? a : b, shaft = bHole ? b : a;
            // 最大、最小间隙 (负值为过盈)
            double max = hole[0] - shaft[1], min = hole[1] - shaft[0];
            if (min >= 0)
                lblFit.Text = "间隙配合: 最大间隙 " + Mm(max) + ", 最小间隙 " + Mm(min);
            else if (max <= 0)
                lblFit.Text = "过盈配合: 最大过盈 " + Mm(-min) + ", 最小过盈 " + Mm(-max);
            else
                lblFit.Text = "过渡配合: 最大间隙 " + Mm(max) + ", 最大过盈 " + Mm(-min);
            // 配合代号 [孔, 轴] 由 frmTol 的确定按钮写入尺寸
            Control ok = panel2.FindForm()?.Controls["btnOK"];
            if (ok != null)
                ok.Tag = new string[] { bHole ? txtN.Text : txtM.Text, bHole ? txtM.Text : txtN.Text };
        }

        /// <summary>查公差带 (孔为大写、轴为小写) 的上、下偏差 (µm); 标准中没有时提示并返回 null</summary>
        private static double[] Lookup(TextBox box, bool hole, double size)
        {
            string code = box.Text.Trim();
            box.Text = code = hole ? code.ToUpperInvariant() : code.ToLowerInvariant();
            double upper, lower;
            if (TolTable.Deviations(code, size, out upper, out lower))
                return new double[] { upper, lower };
            StringOperate.Alert("标准中没有公称尺寸 " + size + " mm 的公差带 " + code);
            return null;
        }

        private static string Mm(double um)
        {
            return (um / 1000).ToString("0.#####");
        }
    }

    /// <summary>轴偏差</summary>
    internal class Tolerance1 : TolPage
    {
        internal Tolerance1() : base(false, false, "h7", null) { }
    }

    /// <summary>孔偏差</summary>
    internal class Tolerance2 : TolPage
    {
        internal Tolerance2() : base(true, false, "H7", null) { }
    }

    /// <summary>基孔制配合: 基准孔 H 与配合轴</summary>
    internal class Tolerance3 : TolPage
    {
        internal Tolerance3() : base(true, true, "H7", "g6") { }
    }

    /// <summary>基轴制配合: 基准轴 h 与配合孔</summary>
    internal class Tolerance4 : TolPage
    {
        internal Tolerance4() : base(false, true, "h6", "G7") { }
    }
}
