using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;

using SolidWorks.Interop.sldworks;

using Interop.Office.Core;

/// <summary>
/// Conical spring dialog. The calculations store their results in fields that the modelling methods
/// read afterwards, so a calculation has to run before any model is built.
/// </summary>
class jiezhui : Form
{
    double d, r2, r1, hm0, t, angle, n, m;
    double a2, hmb, l, pp, pc, pj, fc, fj, rrc, rrj, kc, cc, gm, rnc, rnj, kj, cj;
    /// <summary>
    /// inserttxt is true only while a button builds a model, and it keeps the report from opening.
    /// </summary>
    bool leftHand = false, inserttxt = false;
    private TabPage ysjs;
    private Label label1;
    private Label label3;
    private Label label5;
    private ComboBox xx;
    private TabControl tabControl1;
    private TabPage ysqi;
    private TextBox r1t;
    private TextBox r2t;
    private Label label17;
    private Label label18;
    private TextBox pjt;
    private Label label2;
    private TextBox ppt;
    private TextBox pct;
    private TextBox fct;
    private Label label9;
    private Label label7;
    private Label label6;
    private TextBox fjt;
    private Label label15;
    private TextBox nt;
    private Button button1;
    private Label label11;
    private TextBox dt;
    private TextBox hm0t;
    private Button button2;
    private TextBox rrct;
    private Label label8;
    private TextBox rrjt;
    private Label label13;
    private TextBox lt;
    private Label label21;
    private TextBox hbt;
    private Label label20;
    private TextBox tt;
    private Label label4;
    private PictureBox pictureBox1;
    private Button button3;
    private Label label14;
    private Label label12;
    private Label label10;
    private Label label27;
    private Label label24;
    private Label label23;
    private Label label26;
    private Label label25;
    private Label label22;
    private Label label19;
    private Label label16;
    private Label label29;
    private Label label30;
    private Label label28;
    internal Panel panel1;
    private RadioButton rdbDlx;
    private RadioButton rdbDjj;
    private TabPage ysqi2;
    private Label label31;
    private Label label32;
    private Label label33;
    private Label label35;
    private Label label36;
    private Label label37;
    private Label label38;
    private Label label39;
    private Label label40;
    private TextBox lt1;
    private Label label41;
    private TextBox hbt1;
    private Label label42;
    private TextBox txtAngle;
    private Label label43;
    private TextBox fjt1;
    private TextBox pjt1;
    private Label label44;
    private Label label45;
    private TextBox rrct1;
    private Label label46;
    private TextBox rrjt1;
    private Label label47;
    private TextBox pct1;
    private TextBox fct1;
    private Label label49;
    private Label label50;
    private System.ComponentModel.IContainer components = null;

    internal jiezhui()
    {
        InitializeComponent();
    }
    #region 截锥区分
    private void rdbDlx_CheckedChanged(object sender, EventArgs e)
    {
        // A page whose Parent is null has no tab, so only the results page of the chosen spring
        // type shows. The assembly button stays enabled only for constant pitch.
        ysqi.Parent = null;
        ysqi2.Parent = tabControl1;
        button2.Enabled = false;
    }
    private void rdbDjj_CheckedChanged(object sender, EventArgs e)
    {
        ysqi.Parent = tabControl1;
        ysqi2.Parent = null;
        button2.Enabled = true;
    }
    #endregion

    #region 计算
    void jisuan1()
    {
        // Any other text leaves leftHand as it was. True means left-handed, and the value is passed
        // as the helix direction to the modelling calls.
        if (xx.Text == "右旋") leftHand = false;
        else if (xx.Text == "左旋") leftHand = true;
        // jisuan2 uses 80000 for gm, so the two modes give different loads for the same inputs.
        gm = 78500;
        d = Convert.ToDouble(dt.Text);
        r2 = Convert.ToDouble(r2t.Text);
        r1 = Convert.ToDouble(r1t.Text);
        hm0 = Convert.ToDouble(hm0t.Text);
        n = Convert.ToDouble(nt.Text);

        // Cone angle in radians, later passed to the helix as its taper: atan(10 / 23) ≈ 0.41 for
        // the defaults.
        a2 = Math.Atan((r2 - r1) / (hm0 - d));
        // Constant pitch spreads the free height minus one wire diameter over n coils: (25 - 2) /
        // 4.25 ≈ 5.41.
        t = (hm0 - d) / n;
        l = n * Math.PI * (r2 + r1);
        // The branch depends on whether the radial growth over n coils is at least n wire
        // diameters. If so, the coils can nest flat and the solid height is one diameter. The
        // defaults give 10 ≥ 8.5, so this branch runs.
        if ((r2 - r1) >= (n * d))
        {
            hmb = d;
            // pc and pj differ only in the cubed radius, so pc / pj = (r1 / r2)^3. The defaults
            // give pc ≈ 14.43 N and pj ≈ 115.44 N.
            pc = (gm * Math.Pow(d, 4) * hm0) / (64 * Math.Pow(r2, 3) * n);
            fc = 16 * pc * n * (r2 * r2 + r1 * r1) * (r2 + r1) / gm / Math.Pow(d, 4);
            // pp is the load-to-deflection ratio up to first contact, about 14.43 / 11.72 ≈ 1.23
            // with the defaults.
            pp = 1 / fc * pc;
            pj = (gm * Math.Pow(d, 4) * hm0) / (64 * Math.Pow(r1, 3) * n); ;
            fj = hm0 * (4 - 3 * Math.Pow(pc / pj, 1.0 / 3.0) - pj / pc * Math.Pow(r1 / r2, 4)) / 4 / (1 - r1 / r2);
            rnj = r2 * Math.Sqrt(pc / pj);
            cj = 2 * rnj / d;
            // Stress factor from the spring index c = 2·radius / d. For the large end, cc = 20
            // gives kc ≈ 1.057.
            kj = (4 * cj - 1) / (4 * cj - 3) + 0.615 / cj;
            rnc = r2;
            cc = 2 * rnc / d;
            kc = (4 * cc - 1) / (4 * cc - 3) + 0.615 / cc;
            rrc = 16 * pc * r2 * kc / Math.PI / Math.Pow(d, 3);
            rrj = 16 * pj * r2 * kj / Math.PI / Math.Pow(d, 3) * Math.Pow(pc / pj, 1.0 / 3.0);
        }
        else
        {
            // Here the coils stack along the side of the cone. Solid height is the leg of a right
            // triangle with hypotenuse n·d and radial leg r2 - r1; n·d = 8.5 and r2 - r1 = 5 give
            // about 6.87.
            hmb = Math.Sqrt(Math.Pow(n * d, 2) - Math.Pow(r2 - r1, 2));
            pc = (gm * Math.Pow(d, 4) * (hm0 - hmb)) / (64 * Math.Pow(r2, 3) * n);
            fc = 16 * pc * n * (r2 * r2 + r1 * r1) * (r2 + r1) / gm / Math.Pow(d, 4);
            pp = 1 / fc * pc;
            pj = (gm * Math.Pow(d, 4) * (hm0 - hmb)) / (64 * Math.Pow(r1, 3) * n);
            fj = (hm0 - hmb) * (4 - 3 * Math.Pow(pc / pj, 1.0 / 3.0) - pj / pc * Math.Pow(r1 / r2, 4)) / 4 / (1 - r1 / r2);
            rnj = r2 * Math.Sqrt(pc / pj);
            cj = 2 * rnj / d;
            kj = (4 * cj - 1) / (4 * cj - 3) + 0.615 / cj;
            rnc = r2;
            cc = 2 * rnc / d;
            kc = (4 * cc - 1) / (4 * cc - 3) + 0.615 / cc;
            rrc = 16 * pc * r2 * kc / Math.PI / Math.Pow(d, 3);
            rrj = 16 * pj * r1 * kj / Math.PI / Math.Pow(d, 3) * Math.Pow(pc / pj, 0);
        }
        //保留两位小数
        hmb = Math.Round(hmb, 2);
        l = Math.Round(l, 2);
        fc = Math.Round(fc, 2);
        pp = Math.Round(pp, 2);
        pc = Math.Round(pc, 2);
        pj = Math.Round(pj, 2);
        fj = Math.Round(fj, 2);
        rrc = Math.Round(rrc, 2);
        rrj = Math.Round(rrj, 2);
        //结果赋值
        hbt.Text = hmb.ToString();
        pct.Text = pc.ToString();
        fjt.Text = fj.ToString();
        lt.Text = l.ToString();
        pjt.Text = pj.ToString();
        fct.Text = fc.ToString();
        ppt.Text = pp.ToString();
        rrct.Text = rrc.ToString();
        rrjt.Text = rrj.ToString();
        //节距计算
        t = Math.Round(t, 2);
        tt.Text = t.ToString();
    }

    void jisuan2()
    {
        if (xx.Text == "右旋") leftHand = false;
        else if (xx.Text == "左旋") leftHand = true;
        gm = 80000;
        d = Convert.ToDouble(dt.Text);
        r2 = Convert.ToDouble(r2t.Text);
        r1 = Convert.ToDouble(r1t.Text);
        hm0 = Convert.ToDouble(hm0t.Text);
        n = Convert.ToDouble(nt.Text);

        // m is the growth rate of r = r1·e^(m·θ) that reaches r2 after n turns: ln 2 / (2π·4.25) ≈
        // 0.02596 for the defaults.
        m = Math.Log(r2 / r1) / (2 * Math.PI * n);
        a2 = Math.Atan((r2 - r1) / (hm0 - d));
        l = (r2 - r1) / m;
        // angle is in degrees: asin(25 / 385.25) ≈ 3.72°.
        angle = (Math.Asin(hm0 / l)) / Math.PI * 180;
        if ((r2 - r1) >= (n * d))
        {
            hmb = d;
            pc = (hm0 * m * Math.PI * gm * Math.Pow(d, 4) / (32 * Math.Pow(r2, 2) * (r2 - r1)));
            pj = (hm0 * m * Math.PI * gm * Math.Pow(d, 4) / (32 * Math.Pow(r1, 2) * (r2 - r1)));
            fc = 32 * pc / m / Math.PI / gm / Math.Pow(d, 4) * (Math.Pow(r2, 3) - Math.Pow(r1, 3)) / 3;
            fj = 32 * pj / (m * Math.PI * gm * Math.Pow(d, 4)) * (Math.Pow(r2 * Math.Sqrt(pc / pj), 3) - Math.Pow(r1, 3)) / 3 + hm0 * (r2 - r2 * Math.Sqrt(pc / pj)) / (r2 - r1);
            rnc = r2;
            cc = 2 * rnc / d;
            kc = (4 * cc - 1) / (4 * cc - 3) + 0.615 / cc;
            rrc = 16 * pc * r2 * kc / Math.PI / Math.Pow(d, 3);
            rnj = r2 * Math.Sqrt(pc / pj);
            cj = 2 * rnj / d;
            kj = (4 * cj - 1) / (4 * cj - 3) + 0.615 / cj;
            rrj = 16 * r2 * Math.Sqrt(pc * pj) * kj / (Math.PI * (Math.Pow(d, 3)));
        }
        else
        {
            hmb = 0;
            pc = hm0 * m * Math.PI * gm * Math.Pow(d, 4) / (32 * Math.Pow(r2, 2) * (r2 - r1));
            pj = m * Math.PI * gm * Math.Pow(d, 4) / (32 * Math.Pow(r1, 2) * (r2 - r1)) * (hm0 / (r2 - r1) - Math.Sqrt(Math.Pow(d / (2 * Math.PI * r1), 2) - 1));
            fc = 32 * pc / (m * Math.PI * gm * Math.Pow(d, 4)) * (Math.Pow(r2, 3) - Math.Pow(r1, 3)) / 3;

            fj = 0;
            rrc = 0;
            rrj = 0;
        }
        //保留两位小数
        hmb = Math.Round(hmb, 2);
        l = Math.Round(l, 2);
        fc = Math.Round(fc, 2);
        pc = Math.Round(pc, 2);
        pj = Math.Round(pj, 2);
        fj = Math.Round(fj, 2);
        rrc = Math.Round(rrc, 2);
        rrj = Math.Round(rrj, 2);
        //结果赋值
        hbt1.Text = hmb.ToString();
        pct1.Text = pc.ToString();
        fjt1.Text = fj.ToString();
        lt1.Text = l.ToString();
        pjt1.Text = pj.ToString();
        fct1.Text = fc.ToString();
        rrct1.Text = rrc.ToString();
        rrjt1.Text = rrj.ToString();
        // Degrees and minutes are both truncated, so 3.72° shows as 3°43'.
        txtAngle.Text = ((int)angle).ToString() + "°" + ((int)((angle % 1) * 60)).ToString() + "'";
    }
    #endregion

    #region 建模
    IModelDoc2 dengjieju(IModelDoc2 modDoc)
    {
        IFeatureManager FeatureMgr = modDoc.FeatureManager;

        // SolidWorks API lengths are in metres, so every millimetre value is divided by 1000.
        modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);
        modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);

        modDoc.SketchManager.InsertSketch(true);
        SketchSegment circle = modDoc.SketchManager.CreateCircle(0, 0, 0, r1 / 1000, 0, 0);
        circle.Select2(false, 0);

        // Helix of height t·n, pitch t and n turns, tapered by a2.
        modDoc.InsertHelix(false, leftHand, true, true, 0, t * n / 1000, t / 1000, n, a2, 0);
        modDoc.ClearSelection2(true);
        //草图2
        modDoc.InsertSketch2(true);
        modDoc.Extension.SelectByID2("上视基准面", "PLANE", 2, 2, 0, true, 4, null, 0);
        modDoc.InsertSketch2(true);
        modDoc.CreateCircle2(r1 / 1000, 0, 0, (d + r1) / 1000, 0, 0);
        modDoc.ClearSelection2(true);
        // Features are selected by their default names, which depends on this being a new document
        // whose first sketches and helix receive these names. Marks 1 and 4 tag the profile and
        // the path for the sweep.
        bool status = modDoc.Extension.SelectByID2("草图2".CEN(), "SKETCH", 0, 0, 0, false, 1, null, 0);
        bool status1 = modDoc.Extension.SelectByID2("螺旋线/涡状线1".CEN(), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);

        FeatureMgr.InsertProtrusionSwept3(false, false, 8, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
        modDoc.ClearSelection2(true);
        //消除草图
        modDoc.Extension.SelectByID2("草图1".CEN(), "SKETCH", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankSketch();
        modDoc.Extension.SelectByID2("草图2".CEN(), "SKETCH", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankSketch();
        modDoc.Extension.SelectByID2("螺旋线/涡状线1".CEN(), "REFERENCECURVES", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankRefGeom();
        //视图切换
        modDoc.ViewZoomtofit2();
        modDoc.ShowNamedView2("*等轴测".CEN(), 7);
        return modDoc;
    }
    /// <summary>
    /// array rows hold turn count, diameter and height, the last two in metres. firstPitch arrives
    /// in millimetres.
    /// </summary>
    IModelDoc2 dengjieju2(IModelDoc2 modDoc, double[,] array, double firstPitch)
    {

        IFeatureManager FeatureMgr = modDoc.FeatureManager;

        modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);
        modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);

        modDoc.SketchManager.InsertSketch(true);
        SketchSegment circle = modDoc.SketchManager.CreateCircle(0, 0, 0, r1 / 1000, 0, 0);
        circle.Select2(false, 0);

        FeatureMgr.InsertVariablePitchHelix(false, leftHand, 0, 0);

        // The first segment starts at turn 0 on the small-end diameter.
        FeatureMgr.AddVariablePitchHelixSegment(0, r1 / 1000 * 2, firstPitch / 1000);


        // From here firstPitch is in metres, the same unit as the heights in array.
        firstPitch = firstPitch / 1000;
        double preRadius = 0, preCircle = 0;
        // Length counts all elements, so dividing by the three columns gives the row count.
        for (int i = 0; i < array.Length / 3; i++)
        {
            // Pitch is taken to vary linearly inside a segment. The segment's mean pitch, Δheight
            // / Δturns, is then (start + end) / 2, so the end pitch is twice the mean minus the
            // previous end pitch.
            FeatureMgr.AddVariablePitchHelixSegment(array[i, 0], array[i, 1], (((array[i, 2] - preRadius) * 2) / (array[i, 0] - preCircle) - firstPitch));
            firstPitch = (((array[i, 2] - preRadius) * 2) / (array[i, 0] - preCircle) - firstPitch);
            preRadius = array[i, 2];
            preCircle = array[i, 0];
        }
        FeatureMgr.EndVariablePitchHelix();
        modDoc.ClearSelection2(true);


        //草图2
        modDoc.InsertSketch2(true);
        modDoc.Extension.SelectByID2("上视基准面", "PLANE", 2, 2, 0, true, 4, null, 0);
        modDoc.InsertSketch2(true);
        modDoc.CreateCircle2(r1 / 1000, 0, 0, (d + r1) / 1000, 0, 0);
        modDoc.ClearSelection2(true);
        bool status = modDoc.Extension.SelectByID2("草图2".CEN(), "SKETCH", 0, 0, 0, false, 1, null, 0);
        bool status1 = modDoc.Extension.SelectByID2("螺旋线/涡状线1".CEN(), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);

        FeatureMgr.InsertProtrusionSwept3(false, false, 8, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
        modDoc.ClearSelection2(true);
        //消除草图 
        modDoc.Extension.SelectByID2("草图1".CEN(), "SKETCH", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankSketch();
        modDoc.Extension.SelectByID2("草图2".CEN(), "SKETCH", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankSketch();
        modDoc.Extension.SelectByID2("螺旋线/涡状线1".CEN(), "REFERENCECURVES", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankRefGeom();
        //视图切换
        modDoc.ViewZoomtofit2();
        modDoc.ShowNamedView2("*等轴测".CEN(), 7);
        return modDoc;
    }

    IModelDoc2 yabing(IModelDoc2 modDoc)
    {

        IFeatureManager FeatureMgr = modDoc.FeatureManager;

        modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);
        modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
        modDoc.CreateCircle(0, 0, 0, r1 / 1000, 0, 0);
        modDoc.ClearSelection2(true);
        // Helix height hmb - d, split evenly over n turns.
        modDoc.InsertHelix(false, leftHand, true, true, 0, (hmb - d) / 1000, (hmb - d) / n / 1000, n, a2, 0);
        modDoc.ClearSelection2(true);
        modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);

        modDoc.SketchManager.InsertSketch(true);
        modDoc.CreateCircle(r1 / 1000, 0, 0, r1 / 1000 + d / 1000, 0, 0);
        modDoc.SketchManager.InsertSketch(true);
        modDoc.ClearSelection2(true);
        modDoc.Extension.SelectByID2("草图2".CEN(), "SKETCH", 0, 0, 0, false, 1, null, 0);
        modDoc.Extension.SelectByID2("螺旋线/涡状线1".CEN(), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);
        modDoc.BlankRefGeom();
        FeatureMgr.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
        modDoc.ClearSelection2(true);
        modDoc.Extension.SelectByID2("草图1".CEN(), "SKETCH", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankSketch();


        modDoc.ViewZoomtofit2();
        modDoc.ShowNamedView2("*等轴测".CEN(), 7);
        return modDoc;
    }


    IModelDoc2 wojuan(IModelDoc2 modDoc)
    {
        IFeatureManager FeatureMgr = modDoc.FeatureManager;

        modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);
        modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
        modDoc.CreateCircle(0, 0, 0, r1 / 1000, 0, 0);
        modDoc.ClearSelection2(true);
        // Height 0, no taper and pitch t over n turns, so the coils lie in one plane.
        modDoc.InsertHelix(false, leftHand, false, true, 3, 0, t / 1000, n, 0, 0);
        modDoc.ClearSelection2(true);
        modDoc.Extension.SelectByID2("螺旋线/涡状线1".CEN(), "REFERENCECURVES", 0, 0, 0, true, 0, null, 0);
        modDoc.InsertSketch2(true);
        modDoc.Extension.SelectByID2("上视基准面", "PLANE", 2, 2, 0, true, 4, null, 0);
        modDoc.InsertSketch2(true);
        modDoc.CreateCircle2(r1 / 1000, 0, 0, (d + r1) / 1000, 0, 0);
        modDoc.ClearSelection2(true);
        bool status = modDoc.Extension.SelectByID2("草图2".CEN(), "SKETCH", 0, 0, 0, false, 1, null, 0);
        bool status1 = modDoc.Extension.SelectByID2("螺旋线/涡状线1".CEN(), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);
        FeatureMgr.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
        modDoc.ClearSelection2(true);
        modDoc.Extension.SelectByID2("草图1".CEN(), "SKETCH", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankSketch();
        modDoc.Extension.SelectByID2("草图2".CEN(), "SKETCH", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankSketch();
        modDoc.Extension.SelectByID2("螺旋线/涡状线1".CEN(), "REFERENCECURVES", 0, 0, 0, false, 0, null, 0);
        modDoc.BlankRefGeom();
        modDoc.ViewZoomtofit2();
        modDoc.ShowNamedView2("*等轴测".CEN(), 7);
        return modDoc;
    }
    #endregion

    #region 单击按钮事件
    void button1_Click(object sender, EventArgs e)
    {
        #region 连接SW
        try
        {
            // If reading iSwApp throws, the message is shown and the method carries on.
            if (AllData.iSwApp == null) return;
        }
        catch (Exception ex)
        {
            MessageBox.Show("SW连接失败！");
        }
        #endregion

        IModelDoc2 modDoc = AllData.NewDoc(true, true, "");



        if (rdbDjj.Checked == true)
        {
            jisuan1();
            // From here d holds the wire radius, which the modelling code uses as the profile
            // circle radius. The report call below re-reads dt and restores the diameter.
            d = d / 2;
            dengjieju(modDoc);


        }
        else
        {
            jisuan2();
            d = d / 2;
            double firstR = r1;
            double rad, circle, hg;
            double jishu = 0.5;
            // One row per half turn, plus one for a leftover fraction. n = 4.25 gives 8 half-turn
            // rows and a ninth for the last quarter turn.
            double[,] array = new double[(int)(n / jishu) + ((n % jishu == 0) ? 0 : 1), 3];
            double radius = 0;
            for (int i = 0; i < (int)(n / jishu); i++)
            {
                array[i, 0] = (i + 1) * jishu;
                // Each half turn scales the radius by e^(m·π). With the default inputs m ≈
                // 0.02596, so 10 mm grows to about 10.85 mm after the first row.
                rad = firstR * Math.Pow(Math.E, (m * jishu * 2 * Math.PI)) - firstR;
                firstR = firstR + rad;
                array[i, 1] = (firstR / 1000) * 2;

                // circle recomputes m from the two radii, so hg = rad / m is this row's share of l
                // = (r2 - r1) / m. The hg values add up to l, and their heights add up to
                // l·sin(angle), which is hm0.
                circle = Math.Log(firstR / (firstR - rad)) / (2 * Math.PI * jishu);
                hg = rad / circle;
                radius = radius + hg * Math.Sin(angle * Math.PI / 180);
                array[i, 2] = radius / 1000;

            }
            // The last partial row is pinned to the exact free height and the large-end diameter
            // at n turns.
            if (n % jishu != 0)
            {
                int a = (int)(n / jishu);
                array[a, 2] = hm0 / 1000;
                array[a, 1] = r2 / 1000 * 2;
                array[a, 0] = n;
            }

            // A tiny step gives the slope of height against turns at the start of the spiral,
            // about 2π·r1·sin(angle). With the defaults that is 2π·10·0.0649 ≈ 4.08 mm per turn,
            // and it becomes the first segment's pitch.
            jishu = 0.0000001;
            firstR = r1 * Math.Pow(Math.E, (m * jishu * 2 * Math.PI));

            circle = Math.Log(firstR / r1) / (2 * Math.PI * jishu);
            hg = (firstR - r1) / circle;
            radius = hg * Math.Sin(angle * Math.PI / 180);
            radius = radius / jishu;

            dengjieju2(modDoc, array, radius);
        }
        // inserttxt stops button3_Click from opening the file. The report must be written before
        // it can be inserted into the model.
        inserttxt = true;
        button3_Click(null, null);
        modDoc.InsertObjectFromFile(AllData.StartUpPath + "\\WYX\\Spring\\report.txt", false, 0, 0, 0);
        inserttxt = false;
    }

    void button2_Click(object sender, EventArgs e)
    {
        #region 连接SW
        try
        {
            if (AllData.iSwApp == null) return;
        }
        catch (Exception ex)
        {
            MessageBox.Show("SW连接失败！");
        }
        #endregion
        jisuan1();
        // The comparison below and yabing's pitch check use this halved d.
        d = d / 2;
        IModelDoc2 modDoc = AllData.NewDoc(true, true, "");

        if ((r2 - r1) >= (n * d))
        {
            wojuan(modDoc);
        }
        else if ((r2 - r1) < (n * d))
        {
            // When the alert shows, no spring is built, but the report is still written and
            // inserted into the new document.
            if (((hmb - d) / n) > d)
            {
                yabing(modDoc);
            }
            else
            {
                "参数不正确，增大r1,r2或减小n,d数值。".Alert();
            }

        }
        inserttxt = true;
        button3_Click(null, null);
        modDoc.InsertObjectFromFile(AllData.StartUpPath + "\\WYX\\Spring\\report.txt", false, 0, 0, 0);
        inserttxt = false;
    }

    private void tabControl1_Selected(object sender, TabControlEventArgs e)
    {
        if (rdbDjj.Checked == true)
        {
            jisuan1();
        }
        else
        {
            jisuan2();
        }
    }
    #endregion

    #region 生成报表
    private void button3_Click(object sender, EventArgs e)
    {
        StringBuilder data = new StringBuilder();
        if (rdbDjj.Checked == true)
        {
            jisuan1();
            data.AppendLine("圆锥弹簧设计报告");
            data.AppendLine();
            data.AppendLine("一、设计参数");
            data.AppendLine("    弹簧直径d                       " + dt.Text + "mm");
            data.AppendLine("    小端圆半径R1                    " + r1 + "mm");
            data.AppendLine("    大端圆半径R2                    " + r2 + "mm");
            data.AppendLine("    有效圈数n                       " + n);
            data.AppendLine("    自由高度H0                      " + hm0 + "mm");
            data.AppendLine();
            data.AppendLine("二、计算参数");
            data.AppendLine("    压并高度Hb                       " + hmb + "mm");
            data.AppendLine("    完全压并时变形量Fj               " + fj + "mm");
            data.AppendLine("    完全压并时的载荷Pj               " + pj + "N");
            data.AppendLine("    完全压并时的应力τj              " + rrj + "N");
            data.AppendLine("    有效圈的展开长度L                " + l + "mm");
            data.AppendLine("    大端圈开始触和前的刚度P'         " + pp + "N*mm");
            data.AppendLine("    大端圈开始触和时的载荷Pc         " + pc + "N");
            data.AppendLine("    节距t                            " + t + "mm");
            data.AppendLine("    大端圈开始触和时的变形Fc         " + fc + "mm");
            data.AppendLine("    大端圈开始触和时的应力τc        " + rrc + "N");
            data.AppendLine();
            data.AppendLine("   日期:                    " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
        }
        else
        {
            jisuan2();
            data.AppendLine("圆锥弹簧设计报告");
            data.AppendLine();
            data.AppendLine("一、设计参数");
            data.AppendLine("    弹簧直径d                       " + dt.Text + "mm");
            data.AppendLine("    小端圆半径R1                    " + r1 + "mm");
            data.AppendLine("    大端圆半径R2                    " + r2 + "mm");
            data.AppendLine("    有效圈数n                       " + n);
            data.AppendLine("    自由高度H0                      " + hm0 + "mm");
            data.AppendLine();
            data.AppendLine("二、计算参数");
            data.AppendLine("    压并高度Hb                       " + hmb + "mm");
            data.AppendLine("    完全压并时变形量Fj               " + fj + "mm");
            data.AppendLine("    完全压并时的载荷Pj               " + pj + "N");
            data.AppendLine("    完全压并时的应力τj              " + rrj + "N");
            data.AppendLine("    有效圈的展开长度L                " + l + "mm");
            data.AppendLine("    大端圈开始触和时的载荷Pc         " + pc + "N");
            data.AppendLine("    螺旋升角α                       " + ((int)angle).ToString() + "°" + ((int)((angle % 1) * 60)).ToString() + "'");
            data.AppendLine("    大端圈开始触和时的变形Fc         " + fc + "mm");
            data.AppendLine("    大端圈开始触和时的应力τc        " + rrc + "N");
            data.AppendLine();
            data.AppendLine("   日期:                    " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
        }
        StringOperate f = new StringOperate();

        // With inserttxt false, the file opens in whatever program Windows associates with .txt.
        f.WriteTextFileCreate(AllData.StartUpPath + "\\WYX\\Spring\\report.txt", data.ToString().Big5Convert(), Encoding.UTF8);
        if (inserttxt == false && Environment.OSVersion.Platform == PlatformID.Win32NT)
            System.Diagnostics.Process.Start(AllData.StartUpPath + "\\WYX\\Spring\\report.txt");

    }
    #endregion

    #region 加载
    internal void jiezhui_Load(object sender, EventArgs e)
    {
        // Setting Checked runs rdbDjj_CheckedChanged, which detaches the constant-angle page.
        xx.Text = "右旋";
        rdbDjj.Checked = true;

        pictureBox1.ImageLocation = AllData.WYXPath + "spring\\截锥弹簧.gif";
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(jiezhui));
            this.ysjs = new System.Windows.Forms.TabPage();
            this.rdbDlx = new System.Windows.Forms.RadioButton();
            this.rdbDjj = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.dt = new System.Windows.Forms.TextBox();
            this.r1t = new System.Windows.Forms.TextBox();
            this.hm0t = new System.Windows.Forms.TextBox();
            this.nt = new System.Windows.Forms.TextBox();
            this.r2t = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.xx = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ysqi = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.hbt = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.fjt = new System.Windows.Forms.TextBox();
            this.pjt = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rrct = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rrjt = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ppt = new System.Windows.Forms.TextBox();
            this.pct = new System.Windows.Forms.TextBox();
            this.fct = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ysqi2 = new System.Windows.Forms.TabPage();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lt1 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.hbt1 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtAngle = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.fjt1 = new System.Windows.Forms.TextBox();
            this.pjt1 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.rrct1 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.rrjt1 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.pct1 = new System.Windows.Forms.TextBox();
            this.fct1 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button3 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ysjs.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.ysqi.SuspendLayout();
            this.ysqi2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ysjs
            // 
            this.ysjs.Controls.Add(this.rdbDlx);
            this.ysjs.Controls.Add(this.rdbDjj);
            this.ysjs.Controls.Add(this.label14);
            this.ysjs.Controls.Add(this.label12);
            this.ysjs.Controls.Add(this.label10);
            this.ysjs.Controls.Add(this.label27);
            this.ysjs.Controls.Add(this.dt);
            this.ysjs.Controls.Add(this.r1t);
            this.ysjs.Controls.Add(this.hm0t);
            this.ysjs.Controls.Add(this.nt);
            this.ysjs.Controls.Add(this.r2t);
            this.ysjs.Controls.Add(this.label17);
            this.ysjs.Controls.Add(this.label18);
            this.ysjs.Controls.Add(this.label11);
            this.ysjs.Controls.Add(this.label1);
            this.ysjs.Controls.Add(this.label3);
            this.ysjs.Controls.Add(this.label5);
            this.ysjs.Controls.Add(this.xx);
            this.ysjs.Location = new System.Drawing.Point(4, 22);
            this.ysjs.Name = "ysjs";
            this.ysjs.Padding = new System.Windows.Forms.Padding(3);
            this.ysjs.Size = new System.Drawing.Size(345, 294);
            this.ysjs.TabIndex = 0;
            this.ysjs.Text = "计算";
            this.ysjs.UseVisualStyleBackColor = true;
            // 
            // rdbDlx
            // 
            this.rdbDlx.AutoSize = true;
            this.rdbDlx.Location = new System.Drawing.Point(175, 16);
            this.rdbDlx.Name = "rdbDlx";
            this.rdbDlx.Size = new System.Drawing.Size(155, 16);
            this.rdbDlx.TabIndex = 351;
            this.rdbDlx.TabStop = true;
            this.rdbDlx.Text = "等螺旋升角截锥螺旋弹簧";
            this.rdbDlx.UseVisualStyleBackColor = true;
            this.rdbDlx.CheckedChanged += new System.EventHandler(this.rdbDlx_CheckedChanged);
            // 
            // rdbDjj
            // 
            this.rdbDjj.AutoSize = true;
            this.rdbDjj.Location = new System.Drawing.Point(19, 16);
            this.rdbDjj.Name = "rdbDjj";
            this.rdbDjj.Size = new System.Drawing.Size(137, 16);
            this.rdbDjj.TabIndex = 351;
            this.rdbDjj.TabStop = true;
            this.rdbDjj.Text = "\u007F等节距截锥螺旋弹簧";
            this.rdbDjj.UseVisualStyleBackColor = true;
            this.rdbDjj.CheckedChanged += new System.EventHandler(this.rdbDjj_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(217, 191);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 350;
            this.label14.Text = "mm";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(217, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 350;
            this.label12.Text = "mm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(217, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 350;
            this.label10.Text = "mm";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(217, 51);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 12);
            this.label27.TabIndex = 350;
            this.label27.Text = "mm";
            // 
            // dt
            // 
            this.dt.Location = new System.Drawing.Point(162, 48);
            this.dt.Name = "dt";
            this.dt.Size = new System.Drawing.Size(49, 21);
            this.dt.TabIndex = 292;
            this.dt.Text = "2";
            // 
            // r1t
            // 
            this.r1t.Location = new System.Drawing.Point(162, 83);
            this.r1t.Name = "r1t";
            this.r1t.Size = new System.Drawing.Size(49, 21);
            this.r1t.TabIndex = 292;
            this.r1t.Text = "10";
            // 
            // hm0t
            // 
            this.hm0t.Location = new System.Drawing.Point(162, 188);
            this.hm0t.Name = "hm0t";
            this.hm0t.Size = new System.Drawing.Size(49, 21);
            this.hm0t.TabIndex = 291;
            this.hm0t.Text = "25";
            // 
            // nt
            // 
            this.nt.Location = new System.Drawing.Point(162, 153);
            this.nt.Name = "nt";
            this.nt.Size = new System.Drawing.Size(49, 21);
            this.nt.TabIndex = 291;
            this.nt.Text = "4.25";
            // 
            // r2t
            // 
            this.r2t.Location = new System.Drawing.Point(162, 118);
            this.r2t.Name = "r2t";
            this.r2t.Size = new System.Drawing.Size(49, 21);
            this.r2t.TabIndex = 291;
            this.r2t.Text = "20";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(79, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 12);
            this.label17.TabIndex = 290;
            this.label17.Text = "大端圆半径R2";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(79, 86);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 289;
            this.label18.Text = "小端圆半径R1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(91, 191);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 78;
            this.label11.Text = "自由高度H0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(97, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 78;
            this.label1.Text = "材料直径d";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(97, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 80;
            this.label3.Text = "有效圈数n";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(127, 226);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 82;
            this.label5.Text = "旋向";
            // 
            // xx
            // 
            this.xx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xx.FormattingEnabled = true;
            this.xx.Items.AddRange(new object[] {
            "右旋",
            "左旋"});
            this.xx.Location = new System.Drawing.Point(162, 223);
            this.xx.Name = "xx";
            this.xx.Size = new System.Drawing.Size(49, 20);
            this.xx.TabIndex = 89;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(137, 329);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(78, 24);
            this.button2.TabIndex = 133;
            this.button2.Text = "装配状态";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(18, 329);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 24);
            this.button1.TabIndex = 133;
            this.button1.Text = "零件状态";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.ysjs);
            this.tabControl1.Controls.Add(this.ysqi);
            this.tabControl1.Controls.Add(this.ysqi2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(353, 320);
            this.tabControl1.TabIndex = 130;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // ysqi
            // 
            this.ysqi.Controls.Add(this.label24);
            this.ysqi.Controls.Add(this.label23);
            this.ysqi.Controls.Add(this.label29);
            this.ysqi.Controls.Add(this.label30);
            this.ysqi.Controls.Add(this.label28);
            this.ysqi.Controls.Add(this.label26);
            this.ysqi.Controls.Add(this.label25);
            this.ysqi.Controls.Add(this.label22);
            this.ysqi.Controls.Add(this.label19);
            this.ysqi.Controls.Add(this.label16);
            this.ysqi.Controls.Add(this.lt);
            this.ysqi.Controls.Add(this.label21);
            this.ysqi.Controls.Add(this.hbt);
            this.ysqi.Controls.Add(this.label20);
            this.ysqi.Controls.Add(this.tt);
            this.ysqi.Controls.Add(this.label4);
            this.ysqi.Controls.Add(this.fjt);
            this.ysqi.Controls.Add(this.pjt);
            this.ysqi.Controls.Add(this.label15);
            this.ysqi.Controls.Add(this.label2);
            this.ysqi.Controls.Add(this.rrct);
            this.ysqi.Controls.Add(this.label8);
            this.ysqi.Controls.Add(this.rrjt);
            this.ysqi.Controls.Add(this.label13);
            this.ysqi.Controls.Add(this.ppt);
            this.ysqi.Controls.Add(this.pct);
            this.ysqi.Controls.Add(this.fct);
            this.ysqi.Controls.Add(this.label9);
            this.ysqi.Controls.Add(this.label7);
            this.ysqi.Controls.Add(this.label6);
            this.ysqi.Location = new System.Drawing.Point(4, 22);
            this.ysqi.Name = "ysqi";
            this.ysqi.Padding = new System.Windows.Forms.Padding(3);
            this.ysqi.Size = new System.Drawing.Size(345, 294);
            this.ysqi.TabIndex = 1;
            this.ysqi.Text = "参数计算";
            this.ysqi.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(249, 230);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 350;
            this.label24.Text = "mm";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(249, 149);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 350;
            this.label23.Text = "mm";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(249, 257);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(11, 12);
            this.label29.TabIndex = 350;
            this.label29.Text = "N";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(249, 176);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(29, 12);
            this.label30.TabIndex = 350;
            this.label30.Text = "N*mm";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(249, 203);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(11, 12);
            this.label28.TabIndex = 350;
            this.label28.Text = "N";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(249, 122);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(11, 12);
            this.label26.TabIndex = 350;
            this.label26.Text = "N";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(249, 95);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(11, 12);
            this.label25.TabIndex = 350;
            this.label25.Text = "N";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(249, 68);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 350;
            this.label22.Text = "mm";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(249, 41);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 350;
            this.label19.Text = "mm";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(249, 14);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 350;
            this.label16.Text = "mm";
            // 
            // lt
            // 
            this.lt.Location = new System.Drawing.Point(190, 146);
            this.lt.Name = "lt";
            this.lt.ReadOnly = true;
            this.lt.Size = new System.Drawing.Size(53, 21);
            this.lt.TabIndex = 304;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(77, 149);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(107, 12);
            this.label21.TabIndex = 303;
            this.label21.Text = "有效圈的展开长度L";
            // 
            // hbt
            // 
            this.hbt.Location = new System.Drawing.Point(190, 38);
            this.hbt.Name = "hbt";
            this.hbt.ReadOnly = true;
            this.hbt.Size = new System.Drawing.Size(53, 21);
            this.hbt.TabIndex = 301;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(119, 41);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 302;
            this.label20.Text = "压并高度Hb";
            // 
            // tt
            // 
            this.tt.Location = new System.Drawing.Point(190, 11);
            this.tt.Name = "tt";
            this.tt.ReadOnly = true;
            this.tt.Size = new System.Drawing.Size(53, 21);
            this.tt.TabIndex = 300;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(149, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 299;
            this.label4.Text = "节距t";
            // 
            // fjt
            // 
            this.fjt.Location = new System.Drawing.Point(190, 65);
            this.fjt.Name = "fjt";
            this.fjt.ReadOnly = true;
            this.fjt.Size = new System.Drawing.Size(53, 21);
            this.fjt.TabIndex = 281;
            // 
            // pjt
            // 
            this.pjt.Location = new System.Drawing.Point(190, 92);
            this.pjt.Name = "pjt";
            this.pjt.ReadOnly = true;
            this.pjt.Size = new System.Drawing.Size(53, 21);
            this.pjt.TabIndex = 281;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(71, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(113, 12);
            this.label15.TabIndex = 282;
            this.label15.Text = "完全压并时变形量FJ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 12);
            this.label2.TabIndex = 282;
            this.label2.Text = "完全压并时的载荷PJ";
            // 
            // rrct
            // 
            this.rrct.Location = new System.Drawing.Point(190, 254);
            this.rrct.Name = "rrct";
            this.rrct.ReadOnly = true;
            this.rrct.Size = new System.Drawing.Size(53, 21);
            this.rrct.TabIndex = 281;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 257);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(155, 12);
            this.label8.TabIndex = 282;
            this.label8.Text = "大端圈开始触和时的应力τc";
            // 
            // rrjt
            // 
            this.rrjt.Location = new System.Drawing.Point(190, 119);
            this.rrjt.Name = "rrjt";
            this.rrjt.ReadOnly = true;
            this.rrjt.Size = new System.Drawing.Size(53, 21);
            this.rrjt.TabIndex = 281;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(65, 122);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(119, 12);
            this.label13.TabIndex = 282;
            this.label13.Text = "完全压并时的应力τJ";
            // 
            // ppt
            // 
            this.ppt.Location = new System.Drawing.Point(190, 173);
            this.ppt.Name = "ppt";
            this.ppt.ReadOnly = true;
            this.ppt.Size = new System.Drawing.Size(53, 21);
            this.ppt.TabIndex = 256;
            // 
            // pct
            // 
            this.pct.Location = new System.Drawing.Point(190, 200);
            this.pct.Name = "pct";
            this.pct.ReadOnly = true;
            this.pct.Size = new System.Drawing.Size(53, 21);
            this.pct.TabIndex = 256;
            // 
            // fct
            // 
            this.fct.Location = new System.Drawing.Point(190, 227);
            this.fct.Name = "fct";
            this.fct.ReadOnly = true;
            this.fct.Size = new System.Drawing.Size(53, 21);
            this.fct.TabIndex = 256;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(149, 12);
            this.label9.TabIndex = 257;
            this.label9.Text = "大端圈开始触合前的刚度P'";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(35, 203);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(149, 12);
            this.label7.TabIndex = 257;
            this.label7.Text = "大端圈开始触合时的载荷Pc";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 12);
            this.label6.TabIndex = 257;
            this.label6.Text = "大端圈开始触合时的变形Fc";
            // 
            // ysqi2
            // 
            this.ysqi2.Controls.Add(this.label31);
            this.ysqi2.Controls.Add(this.label32);
            this.ysqi2.Controls.Add(this.label33);
            this.ysqi2.Controls.Add(this.label35);
            this.ysqi2.Controls.Add(this.label36);
            this.ysqi2.Controls.Add(this.label37);
            this.ysqi2.Controls.Add(this.label38);
            this.ysqi2.Controls.Add(this.label39);
            this.ysqi2.Controls.Add(this.label40);
            this.ysqi2.Controls.Add(this.lt1);
            this.ysqi2.Controls.Add(this.label41);
            this.ysqi2.Controls.Add(this.hbt1);
            this.ysqi2.Controls.Add(this.label42);
            this.ysqi2.Controls.Add(this.txtAngle);
            this.ysqi2.Controls.Add(this.label43);
            this.ysqi2.Controls.Add(this.fjt1);
            this.ysqi2.Controls.Add(this.pjt1);
            this.ysqi2.Controls.Add(this.label44);
            this.ysqi2.Controls.Add(this.label45);
            this.ysqi2.Controls.Add(this.rrct1);
            this.ysqi2.Controls.Add(this.label46);
            this.ysqi2.Controls.Add(this.rrjt1);
            this.ysqi2.Controls.Add(this.label47);
            this.ysqi2.Controls.Add(this.pct1);
            this.ysqi2.Controls.Add(this.fct1);
            this.ysqi2.Controls.Add(this.label49);
            this.ysqi2.Controls.Add(this.label50);
            this.ysqi2.Location = new System.Drawing.Point(4, 22);
            this.ysqi2.Name = "ysqi2";
            this.ysqi2.Padding = new System.Windows.Forms.Padding(3);
            this.ysqi2.Size = new System.Drawing.Size(345, 294);
            this.ysqi2.TabIndex = 2;
            this.ysqi2.Text = "参数计算";
            this.ysqi2.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(255, 221);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(17, 12);
            this.label31.TabIndex = 380;
            this.label31.Text = "mm";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(255, 164);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(17, 12);
            this.label32.TabIndex = 379;
            this.label32.Text = "mm";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(255, 248);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(11, 12);
            this.label33.TabIndex = 378;
            this.label33.Text = "N";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(255, 194);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(11, 12);
            this.label35.TabIndex = 376;
            this.label35.Text = "N";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(255, 137);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(11, 12);
            this.label36.TabIndex = 375;
            this.label36.Text = "N";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(255, 110);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(11, 12);
            this.label37.TabIndex = 374;
            this.label37.Text = "N";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(255, 83);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(17, 12);
            this.label38.TabIndex = 373;
            this.label38.Text = "mm";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(255, 56);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(17, 12);
            this.label39.TabIndex = 372;
            this.label39.Text = "mm";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(255, 29);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(17, 12);
            this.label40.TabIndex = 371;
            this.label40.Text = "mm";
            // 
            // lt1
            // 
            this.lt1.Location = new System.Drawing.Point(196, 161);
            this.lt1.Name = "lt1";
            this.lt1.ReadOnly = true;
            this.lt1.Size = new System.Drawing.Size(53, 21);
            this.lt1.TabIndex = 370;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(83, 164);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(107, 12);
            this.label41.TabIndex = 369;
            this.label41.Text = "有效圈的展开长度L";
            // 
            // hbt1
            // 
            this.hbt1.Location = new System.Drawing.Point(196, 53);
            this.hbt1.Name = "hbt1";
            this.hbt1.ReadOnly = true;
            this.hbt1.Size = new System.Drawing.Size(53, 21);
            this.hbt1.TabIndex = 367;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(125, 56);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 12);
            this.label42.TabIndex = 368;
            this.label42.Text = "压并高度Hb";
            // 
            // txtAngle
            // 
            this.txtAngle.Location = new System.Drawing.Point(196, 26);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.ReadOnly = true;
            this.txtAngle.Size = new System.Drawing.Size(53, 21);
            this.txtAngle.TabIndex = 366;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(155, 29);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(41, 12);
            this.label43.TabIndex = 365;
            this.label43.Text = "升角α";
            // 
            // fjt1
            // 
            this.fjt1.Location = new System.Drawing.Point(196, 80);
            this.fjt1.Name = "fjt1";
            this.fjt1.ReadOnly = true;
            this.fjt1.Size = new System.Drawing.Size(53, 21);
            this.fjt1.TabIndex = 360;
            // 
            // pjt1
            // 
            this.pjt1.Location = new System.Drawing.Point(196, 107);
            this.pjt1.Name = "pjt1";
            this.pjt1.ReadOnly = true;
            this.pjt1.Size = new System.Drawing.Size(53, 21);
            this.pjt1.TabIndex = 359;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(77, 83);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(113, 12);
            this.label44.TabIndex = 364;
            this.label44.Text = "完全压并时变形量FJ";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(77, 110);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(113, 12);
            this.label45.TabIndex = 363;
            this.label45.Text = "完全压并时的载荷PJ";
            // 
            // rrct1
            // 
            this.rrct1.Location = new System.Drawing.Point(196, 245);
            this.rrct1.Name = "rrct1";
            this.rrct1.ReadOnly = true;
            this.rrct1.Size = new System.Drawing.Size(53, 21);
            this.rrct1.TabIndex = 358;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(35, 248);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(155, 12);
            this.label46.TabIndex = 362;
            this.label46.Text = "大端圈开始触和时的应力τc";
            // 
            // rrjt1
            // 
            this.rrjt1.Location = new System.Drawing.Point(196, 134);
            this.rrjt1.Name = "rrjt1";
            this.rrjt1.ReadOnly = true;
            this.rrjt1.Size = new System.Drawing.Size(53, 21);
            this.rrjt1.TabIndex = 357;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(71, 137);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(119, 12);
            this.label47.TabIndex = 361;
            this.label47.Text = "完全压并时的应力τJ";
            // 
            // pct1
            // 
            this.pct1.Location = new System.Drawing.Point(196, 191);
            this.pct1.Name = "pct1";
            this.pct1.ReadOnly = true;
            this.pct1.Size = new System.Drawing.Size(53, 21);
            this.pct1.TabIndex = 352;
            // 
            // fct1
            // 
            this.fct1.Location = new System.Drawing.Point(196, 218);
            this.fct1.Name = "fct1";
            this.fct1.ReadOnly = true;
            this.fct1.Size = new System.Drawing.Size(53, 21);
            this.fct1.TabIndex = 351;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(41, 194);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(149, 12);
            this.label49.TabIndex = 356;
            this.label49.Text = "大端圈开始触合时的载荷Pc";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(41, 221);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(149, 12);
            this.label50.TabIndex = 354;
            this.label50.Text = "大端圈开始触合时的变形Fc";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(360, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 320);
            this.pictureBox1.TabIndex = 295;
            this.pictureBox1.TabStop = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(256, 329);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(78, 24);
            this.button3.TabIndex = 296;
            this.button3.Text = "生成报表";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(690, 365);
            this.panel1.TabIndex = 297;
            // 
            // jiezhui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 390);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "jiezhui";
            this.Tag = "3";
            this.Text = "迈迪设计宝——圆锥弹簧";
            this.Load += new System.EventHandler(this.jiezhui_Load);
            this.ysjs.ResumeLayout(false);
            this.ysjs.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ysqi.ResumeLayout(false);
            this.ysqi.PerformLayout();
            this.ysqi2.ResumeLayout(false);
            this.ysqi2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

    }
}
