/*
 * Sizes a hook-ended extension spring from working loads, stroke and a maximum outer diameter,
 * shows the results on the form, and drives SolidWorks to model the spring and write a text
 * report. jisuan1 is the hub. The input events call it, it reads two database tables through db1,
 * and it leaves its results in shared double fields that the modelling, report and drawing
 * handlers then read. The three modelling methods are chosen by the end-type combo box, and each
 * one overwrites d and dm in place with radii in metres. Any handler that needs millimetre values
 * afterwards therefore calls jisuan1 again, as button2_Click does. Each button handler puts t in
 * metres before calling a modelling method. The quick-design tab skips the tables and passes typed
 * diameters, coil count and pitch or free length straight to the same modelling methods.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;//引进诊断类的命名空间
using SolidWorks.Interop.sldworks;
using System.Text;//使用stringbulider类
using Interop.Office.Core;

namespace SpringDesign
{
    partial class lashen : Form
    {
        double pn;
        double p1;
        double h;
        double dm1;
        /// <summary>
        /// Set to 1 before the table search and to 0 once a row fits inside D2max. It decides
        /// whether reaching the table's end value raises the alert.
        /// </summary>
        double noFit;
        /// <summary>
        /// Assembly length used by button8_Click. It comes from hmn1t, or from the limit-load
        /// length Hj when that box is empty or "0".
        /// </summary>
        double hmn1;
        double dm2;
        double n1;
        /// <summary>
        /// D2max from dm2maxt. A table row is accepted only when its d + Dm is at most this value.
        /// </summary>
        double dm2x;
        /// <summary>
        /// Spring rate (Pn - P1) / h. With the form defaults 350, 176 and 12 it is 174 / 12 = 14.5.
        /// </summary>
        double pp;
        double pj;
        double rj;
        double rp;
        double f1;
        double fn;
        double fmj;
        double p0;
        double hm0;
        double hm1;
        double hmn;
        double hmj;
        double l;
        double a;
        double oo;
        /// <summary>
        /// d + Dm of the table row being tried, which is the outer diameter compared against D2max.
        /// </summary>
        double pj1;
        /// <summary>
        /// Target limit load. It starts at Pn times the class factor and then climbs through the
        /// table's Pj values one row per pass.
        /// </summary>
        double pj2;
        /// <summary>
        /// Load-class factor from the first table. It also divides fj·n to give fmj.
        /// </summary>
        double pj3;
        double ppd;
        double fj;
        double dxmax;
        double dtmin;
        bool leftHand;
        double l2;
        double c;
        /// <summary>
        /// Wire diameter in mm after jisuan1. The modelling methods overwrite it with the wire
        /// radius in metres.
        /// </summary>
        double d;
        /// <summary>
        /// Mean coil diameter in mm after jisuan1. Like d, the modelling methods overwrite it with
        /// the radius in metres.
        /// </summary>
        double dm;
        /// <summary>
        /// Total helix height n·t in metres inside huanya. It places the far-end plane and arcs.
        /// </summary>
        double t111;
        double n;
        /// <summary>
        /// Pitch. It is in mm in jisuan1 and the report, and in metres when the modelling methods
        /// run.
        /// </summary>
        double t;
        /// <summary>
        /// Load-class key put into the first SQL query, either "II类" or "III类".
        /// </summary>
        string xxx1;
     
        /// <summary>
        /// True while button1 or button8 regenerate the report to insert it into the model. This
        /// keeps button2_Click from also opening the file.
        /// </summary>
        bool inserttxt = false;

        internal lashen()
        {
            InitializeComponent();

        }

        

        /// <summary>
        /// Recalculates only when focus leaves the box, not on each keystroke. Empty text is
        /// ignored, and jisuan1 itself returns on any text that does not parse.
        /// </summary>
        private void dm2maxt_Leave(object sender, EventArgs e)
        {
            if (dm2maxt.Text != "" ) jisuan1();
        }

        /// <summary>
        /// Each edit recalculates. A partial entry such as "-" fails to parse, so jisuan1 returns
        /// without changing anything.
        /// </summary>
        private void p1t_TextChanged(object sender, EventArgs e)
        {
            if (p1t.Text != "") jisuan1();
        }

        private void pnt_TextChanged(object sender, EventArgs e)
        {
            if (pnt.Text != "") jisuan1();
        }
        /// <summary>
        /// Recomputes the whole design from Pn, P1, h, D2max, the load class, the end type and the
        /// close-wound/gap setting. It picks the first wire row whose limit load is at least Pn
        /// times the class factor and whose outer diameter fits D2max. From that row it derives
        /// coils, lengths, deflections, pitch and helix angle, stores them in the fields and shows
        /// them in the read-only boxes.
        /// </summary>
        internal void jisuan1()
        {
            // All four inputs must parse, or the method leaves the fields and boxes from the last
            // successful run untouched.
            if (!double.TryParse(pnt.Text, out pn) || !double.TryParse(p1t.Text, out p1) || !double.TryParse(ht.Text, out h) || !double.TryParse(dm2maxt.Text, out dm2x))
                return;
            // The values are doubles, so h = 0 gives an infinite or NaN rate instead of an
            // exception. P0 is reset so that a row that does not load leaves it at zero.
            pp = (pn - p1) / h; p0 = 0; ;

            // Any text other than the class II item, including empty text, selects class III.
            if (comboBox1.Text == "II类载荷(10000≤N<1000000)") xxx1 = "II类";
            else xxx1 = "III类";
            string sql = "select * from [Spring_工作极限应力与工作极限载荷计算公式] where [载荷种类]='" + xxx1 + "'";
            System.Data.DataTable dt = db1.DBTable(sql);
            // When no row matches, rj, pj3 and pj2 keep their values from the previous run.
            if (dt != null && dt.Rows.Count > 0)
            {
                rj = Convert.ToDouble(dt.Rows[0]["τj"]);
                pj3 = Convert.ToDouble(dt.Rows[0]["Pj"]);
                pj2 = pn * pj3;
            }




            // Lowering the target by 0.001 lets the strict ">" query below still return a row
            // whose Pj equals Pn times the factor exactly.
            pj2 -= 0.001; noFit = 1;
            // Tries up to 30 table rows in rising Pj order and stops at the first whose outer
            // diameter d + Dm is within D2max.
            for (int i = 30; i > 0; i--)
            {
                sql = "select * from [Spring_TH1] where [Pj/N] >" + pj2 + " order by [Pj/N] ASC";
                System.Data.DataTable dt1 = db1.DBTable(sql);
                // No row is above a target beyond the table's largest Pj.
                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    StringOperate.Alert("输入不正确", "提示对话框",
                      System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // The next pass queries above this value, so each pass moves one row up the table.
                pj2 = Convert.ToDouble(dt1.Rows[0]["Pj/N"]);
                // Reloads the full row by its exact Pj. If several rows share that Pj, the first
                // one returned supplies d, Dm and the other values.
                string sql1 = "select * from [Spring_TH1] where [Pj/N]= " + pj2 + "";
                System.Data.DataTable dt2 = db1.DBTable(sql1);
                if (dt2 != null && dt2.Rows.Count > 0)
                {
                    d = Convert.ToDouble(dt2.Rows[0]["d/mm"]);
                    rp = Convert.ToDouble(dt2.Rows[0]["τp/MPa"]);
                    dm = Convert.ToDouble(dt2.Rows[0]["Dm/mm"]);
                    fj = Convert.ToDouble(dt2.Rows[0]["fj/mm"]);
                    ppd = Convert.ToDouble(dt2.Rows[0]["p'd/N*mm-1"]);
                    dxmax = Convert.ToDouble(dt2.Rows[0]["Dxmax/mm"]);
                    dtmin = Convert.ToDouble(dt2.Rows[0]["Dtmin/mm"]);
                    p0 = Convert.ToDouble(dt2.Rows[0]["P0/N"]);

                }



                // For example, d = 3 and Dm = 15 give 18, which fits the default D2max of 18.
                pj1 = d + dm;
                if (pj1 <= dm2x)
                {
                    // Setting i to 0 makes the loop end after its decrement. Clearing noFit keeps
                    // the two checks below from alerting.
                    i = 0; noFit = 0;
                }
                // i is 1 only on the 30th pass without a fit, so 30 rows that are all too wide end
                // with an alert.
                if (i == 1)
                {
                    StringOperate.Alert("输入不正确", "提示对话框",
                      System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;

                }
                // Stops with the same alert when the search lands on this Pj value without a fit.
                if (pj2 == 129361 & noFit == 1)
                {
                    StringOperate.Alert("输入不正确", "提示对话框",
                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;

                }


            }
            pj = pj2;
            // Active coils are the row's p'd value divided by the required rate, rounded up. For
            // example, 3.2 becomes 4.
            n = ppd / pp;
            n = System.Math.Ceiling(n);
            // Limit-load deflection scales the row's fj by n and divides by the class factor.
            fmj = fj * n / pj3;

            dm2 = dm + d;
            dm1 = dm - d;
            // Sets the free length and hook wire length by end type. For 圆钩环 with n = 4, d = 3 and
            // Dm = 15, H0 = 5·3 + 30 = 45 and l2 = 2π·15·0.75 ≈ 70.69. Any other text keeps hm0
            // and l2 from before.
            switch (db.Text)
            {
                case ("圆钩环"):
                    hm0 = (n + 1) * d + dm * 2;
                    l2 = 2 * System.Math.PI * dm * 0.75;
                    break;

                case ("圆钩环压中心"):
                    // This end type adds 1.5 wire diameters instead of 1 and counts a full circle
                    // of hook wire.
                    hm0 = (n + 1.5) * d + dm * 2;
                    l2 = 2 * System.Math.PI * dm;
                    break;

                case ("偏心圆钩环"):
                    hm0 = (n + 1) * d + dm * 2;
                    l2 = 2 * System.Math.PI * dm * 0.75;
                    break;
            }
            // Deflection under a load is (P - P0) / P'. With P0 of zero these four fields are not
            // updated here, and their boxes are blanked below.
            if (p0 != 0)
            {
                f1 = (p1 - p0) / pp;
                fn = (pn - p0) / pp;
                hm1 = hm0 + f1;
                hmn = hm0 + fn;

            }
             // Hj is always H0 plus the limit-load deflection.
             hmj = hm0 + fmj;
           
            // Unrolled length is n turns of π·Dm plus the hook wire. With the numbers above,
            // π·15·4 + 70.69 ≈ 259.19.
            l = System.Math.PI * dm * n + l2;


            // A close-wound spring has gap 0 and pitch equal to d. Otherwise pitch = gap + d, and
            // an unparsable gap returns after the lengths are computed but before any box is
            // updated.
            if (mj.Checked == true) { oo = 0; t = d; }

            else { if (!double.TryParse(oot.Text, out oo)) return; t = oo + d; }

            // Total coils are set equal to active coils, and c is the index Dm/d.
            n1 = n;
            c = dm / d;
            // Helix angle is atan(t / (π·Dm)) converted to degrees. For t = 3 and Dm = 15 it is
            // about 3.64°.
            a = System.Math.Atan(t / System.Math.PI / dm);
            a = a * 180 / System.Math.PI;




            d1t.Text = d.ToString();
            dm1t.Text = dm1.ToString();
            dmt.Text = dm.ToString();
            nt.Text = n.ToString();
            n1t.Text = n1.ToString();
            tt.Text = t.ToString();
            // l, a and pp are rounded in the fields themselves, so the report and drawing form
            // also get the rounded values.
            l = System.Math.Round(l, 2);
            lt.Text = l.ToString();
            a = System.Math.Round(a, 2);
            at.Text = a.ToString();
            pp = System.Math.Round(pp, 2);
            ppt.Text = pp.ToString();

            hm0t.Text = hm0.ToString(); hmj = System.Math.Round(hmj, 2); hmjt.Text = hmj.ToString(); fmj = System.Math.Round(fmj, 2); fmjt.Text = fmj.ToString(); pj = System.Math.Round(pj, 2); pjt.Text = pj.ToString();
            // With P0 of zero the length and deflection boxes are emptied rather than showing
            // values.
            if (p0 == 0)
            {
                hm1t.Text = ""; hmnt.Text = ""; f1t.Text = ""; fnt.Text = "";
            }
            else
            {
                hm1 = System.Math.Round(hm1, 2); hm1t.Text = hm1.ToString(); hmn = System.Math.Round(hmn, 2); hmnt.Text = hmn.ToString(); f1 = System.Math.Round(f1, 2); f1t.Text = f1.ToString(); fn = System.Math.Round(fn, 2); fnt.Text = fn.ToString();

            }

        }
        /// <summary>
        /// Builds the round-hook spring into modDoc and returns it. It reads the hand from xx, uses
        /// n and t (t in metres), and turns d and dm into radii in metres in place. It sweeps a
        /// wire-radius circle along a composite of the helix and both hook loops. Later features
        /// are picked by their default names in creation order (草图1, 草图2, …), so inserting or
        /// removing any sketch here shifts every later name.
        /// </summary>
        private SolidWorks.Interop.sldworks.IModelDoc2 yuan(SolidWorks.Interop.sldworks.IModelDoc2 modDoc)
        {
            Double symbol;
            int r;
            // Right hand puts the hook arcs on negative Y through symbol. r is the tangent-arc
            // type passed below, and both flip for left hand.
            if (xx.Text == "右旋") { leftHand = false; symbol = -1; r = 2; }
            else { leftHand = true; symbol = 1; r = 4; }

            // From here d and dm are radii in metres, so 3 mm and 15 mm become 0.0015 and 0.0075.
            // Calling again without jisuan1 would halve them a second time.
            d = d / 1000 / 2; dm = dm / 1000 / 2;
            IFeatureManager swFeatMgr = modDoc.FeatureManager;

            modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);

            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            // The base circle of radius dm drives the helix, which has height n·t, pitch t and n
            // turns.
            modDoc.CreateCircle(0, 0, 0, dm, 0, 0);
            modDoc.InsertHelix(false, leftHand, false, false, 0, n * t, t, n, 0, 0);
            modDoc.ClearSelection2(true);

            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            // On the top plane, two centre lines and a quarter arc centred at (dm, dm) form the
            // side view of the near hook.
            modDoc.CreateCenterLineVB(dm, 0, 0, dm, dm, 0);
            modDoc.CreateCenterLineVB(dm, dm, 0, 0, dm, 0);
            modDoc.ClearSelection2(true);
            modDoc.CreateArc2(dm, dm, 0, dm, 0, 0, 0, dm, 0, -1);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);

            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            // The front-plane tangent arc forms the plan view of the same hook, mirrored by
            // symbol.
            modDoc.CreateCenterLineVB(dm, 0, 0, 0, 0, 0);
            modDoc.CreateCenterLineVB(0, 0, 0, 0, symbol * dm, 0);
            modDoc.ClearSelection2(true);
            modDoc.CreateTangentArc2(0, symbol * dm, 0, dm, 0, 0, r);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            // These two sketches are projected together into 曲线1, and the names must match the
            // creation order above.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0d, 0d, 0d, true, 0, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0d, 0d, 0d, true, 0, null, 0);
            modDoc.InsertProjectedSketch2(0);
            modDoc.ClearSelection2(true);

            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            // The plane offset n·t from the front plane sits at the helix end, where the far
            // hook's plan arc is drawn with the opposite sign.
            SolidWorks.Interop.sldworks.Feature swPlane = (SolidWorks.Interop.sldworks.Feature)modDoc.CreatePlaneAtOffset3(n * t, false, true);
            modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.CreateCenterLineVB(dm, 0, 0, 0, 0, 0);
            modDoc.CreateCenterLineVB(0, 0, 0, 0, symbol * -dm, 0);
            modDoc.ClearSelection2(true);
            modDoc.CreateTangentArc2(dm, 0, 0, 0, -dm * symbol, 0, r);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);

            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            // The side view of the far hook lies below -n·t on the top plane. It is projected with
            // 草图4 into 曲线2, and the pick coordinates help locate each sketch.
            modDoc.CreateCenterLineVB(dm, -n * t, 0, dm, -n * t - dm, 0);
            modDoc.CreateCenterLineVB(dm, -n * t - dm, 0, 0, -n * t - dm, 0);
            modDoc.CreateArc2(dm, -n * t - dm, 0, 0, -n * t - dm, 0, dm, -n * t, 0, -1);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图5"), "SKETCH", dm, -n * t - dm, 0d, true, 0, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图4"), "SKETCH", dm, -dm, 0d, true, 0, null, 0);
            modDoc.InsertProjectedSketch2(0);

            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0d, 0d, 0d, false, 0, null, 0);
            // Two half arcs on the right plane close the loops, one beyond the helix end at -n·t -
            // dm and one at dm. They become 草图6 and 草图7.
            modDoc.CreateArc2(-n * t - dm, 0d, 0d, -n * t - dm, -dm, 0d, -n * t - dm, dm, 0d, -1);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0d, 0d, 0d, false, 0, null, 0);
            modDoc.CreateArc2(dm, 0d, 0d, dm, dm, 0d, dm, -dm, 0d, -1);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);

            // A plane through 草图6's second point, parallel to the front plane, holds the profile
            // circle of radius d (the wire radius) centred at the hook start.
            modDoc.Extension.SelectByID2(StringOperate.CEN("Point2@草图6"), "EXTSKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0); modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0d, 0d, 0d, true, 0, null, 0); SolidWorks.Interop.sldworks.Feature swPlane1 = (SolidWorks.Interop.sldworks.Feature)modDoc.CreatePlaneThruPtParallelToPlane(true);
            modDoc.Extension.SelectByID2(swPlane1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.CreateCircle(0, symbol * dm, 0, 0, dm * symbol + d, 0);
            modDoc.ClearSelection2(true); modDoc.SketchManager.InsertSketch(true);
            // Joins 草图7, both projected curves, the helix and 草图6 into one composite curve used as
            // the sweep path.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图7"), "SKETCH", 0d, 0d, 0d, false, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("曲线1"), "REFCURVE", 0d, 0d, 0d, true, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0d, 0d, 0d, true, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("曲线2"), "REFCURVE", 0d, 0d, 0d, true, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图6"), "SKETCH", 0d, 0d, 0.1, true, 1, null, 0);
            modDoc.InsertCompositeCurve(); modDoc.ClearSelection2(true);
            // Mark 1 on the profile sketch and mark 4 on the composite curve tell the sweep which
            // is the profile and which is the path.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图8"), "SKETCH", 0d, 0d, 0d, false, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("组合曲线") + "1", "REFERENCECURVES", 0d, 0d, 0d, true, 4, null, 0);
            swFeatMgr.InsertProtrusionSwept3(false, false, (short)0, false, false, (short)0, (short)0, false, 0, 0, (short)0, (short)0, true, true, true, 0, true);
            // Hides the base sketch, the composite curve and both helper planes before zooming to
            // an isometric view.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0d, 0d, 0d, false, 0, null, 0); modDoc.BlankSketch();
            modDoc.Extension.SelectByID2(StringOperate.CEN("组合曲线") + "1", "REFERENCECURVES", 0d, 0d, 0d, false, 0, null, 0); modDoc.BlankRefGeom();
            modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.Extension.SelectByID2(swPlane1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.ViewZoomtofit2();
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
            return modDoc;
        }

        /// <summary>
        /// Builds the centre-pressed hook spring. Each end combines a 60° arc of the base circle, a
        /// radial line of length 4·dm/7 and a connecting arc tied by coincident constraints to the
        /// two. These ends are joined with loop arcs and the helix into one composite path, and a
        /// wire-radius circle is swept along it. It converts d and dm to metre radii in place, and
        /// it also relies on creation-order sketch names.
        /// </summary>
        private SolidWorks.Interop.sldworks.IModelDoc2 huanya(SolidWorks.Interop.sldworks.IModelDoc2 modDoc)
        {
            double symbol;
            short r, r1;
            double x2;
            // r and r1 are the arc direction values for the far and near ends, and they swap with
            // the hand along with symbol.
            if (xx.Text == "右旋") {symbol = -1; r1 = -1; r = 1; leftHand = false; }
            else {symbol = 1;r1=1;r=-1; leftHand = true; }

            d = d / 1000 / 2; dm = dm / 1000 / 2;
            IFeatureManager swFeatMgr = modDoc.FeatureManager;

            modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);

            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.ClearSelection2(true);
            modDoc.CreateCircle(0, 0, 0, dm, 0, 0);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);

            // The base circle is closed as its own sketch first, and its arc is then selected by
            // name to build the helix.
            modDoc.Extension.SelectByID2("Arc1@草图1", "EXTSKETCHSEGMENT", 0, 0, 0, false, 0, null, 0);


            modDoc.InsertHelix(false, leftHand, false, true, 0, n * t, t, n, 0, 0);

            // Helix height, for example 4 turns at 0.003 m gives 0.012 m.
            t111 = t * n;


            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);

            SolidWorks.Interop.sldworks.Feature swPlane = (SolidWorks.Interop.sldworks.Feature)modDoc.CreatePlaneAtOffset3(t111, false, true);
            modDoc.ClearSelection2(true); modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);

            modDoc.SketchManager.InsertSketch(true);
            // The arc of radius dm runs from (dm, 0) to (dm/2, ∓√(dm² − dm²/4)), which is 60° of
            // the base circle. symbol chooses the side.
            modDoc.ClearSelection2(true); modDoc.CreateArc2(0d, 0d, 0d, dm, 0d, 0d, dm / 2d, symbol * -1d * System.Math.Sqrt(dm * dm - dm * dm / 4d), 0d, r);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.CreateLine2(0d, 0d, 0d, 0d, symbol * -dm / 7d * 4d, 0d); modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            // x2 is the fixed angle's tangent times the line length 4·dm/7. It sets the start of
            // the connecting arc.
            modDoc.SketchManager.InsertSketch(true); x2 = 0.5235987755982988;
            x2 = System.Math.Tan(x2); x2 = (dm / 7d * 4d) * x2;

            modDoc.CreateArc2(x2, symbol * -dm / 7d * 4d, 0d, dm / 2d, symbol * -1d * System.Math.Sqrt(dm * dm - dm * dm / 4d), 0d, 0d, symbol * -dm / 7d * 4d, 0d, r);
            
            // Makes the connecting arc's ends coincide with the ends of 草图2 and 草图3, so the three
            // pieces form one continuous hook.
            modDoc.ClearSelection2(true); modDoc.Extension.SelectByID2("Point1", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("Point2@草图2"), "EXTSKETCHPOINT", 0d, 0d, 0d, true, 0, null, 0); modDoc.SketchAddConstraints("sgCOINCIDENT"); modDoc.ClearSelection2(true); modDoc.Extension.SelectByID2("Point2", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("Point2@草图3"), "EXTSKETCHPOINT", 0d, 0d, 0d, true, 0, null, 0); modDoc.SketchAddConstraints("sgCOINCIDENT"); modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true); modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            
            // The three-point arc on the right plane beyond the helix end closes the far hook
            // loop.
            modDoc.Create3PointArc(-t111, 0d, 0, -t111 - dm, symbol * -dm, 0, -t111 - dm, symbol * dm, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            // The near end repeats the far-end sequence on the front plane with r1 and the
            // opposite sign, giving 草图6 to 草图8.
            modDoc.CreateArc2(0d, 0d, 0d,dm, 0d, 0d, dm/2d, symbol * System.Math.Sqrt(dm * dm - dm * dm / 4d), 0d, r1);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.CreateLine2(0d, 0d, 0d, 0d, symbol * dm / 7d * 4d, 0d); modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true); x2 = 0.5235987755982988;
            x2 = System.Math.Tan(x2); x2 = (dm / 7d * 4d) * x2;

            modDoc.CreateArc2(x2, symbol * dm / 7d * 4d, 0d, dm / 2d, symbol * System.Math.Sqrt(dm * dm - dm * dm / 4d), 0d, 0d, symbol * dm / 7d * 4d, 0d, r1);

            modDoc.ClearSelection2(true); modDoc.Extension.SelectByID2("Point1", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("Point2@草图6"), "EXTSKETCHPOINT", 0d, 0d, 0d, true, 0, null, 0); modDoc.SketchAddConstraints("sgCOINCIDENT"); modDoc.ClearSelection2(true); modDoc.Extension.SelectByID2("Point2", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("Point2@草图7"), "EXTSKETCHPOINT", 0d, 0d, 0d, true, 0, null, 0); modDoc.SketchAddConstraints("sgCOINCIDENT"); modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true); modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            // The loop arc for the near end.
            modDoc.Create3PointArc(0d, 0d, 0, dm, symbol * dm, 0, dm, symbol * -dm, 0);
            modDoc.SketchManager.InsertSketch(true);
            // Sketches 2 to 9 plus the helix all get mark 1 and are joined into 组合曲线1.
            modDoc.ClearSelection2(true); modDoc.Extension.SelectByID2(StringOperate.CEN("草图4"), "SKETCH", 0d, 0d, 0d, false, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("草图5"), "SKETCH", 0d, 0d, 0d, true, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0d, 0d, 0d, true, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0d, 0d, 0d, true, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("草图7"), "SKETCH", 0d, 0d, 0d, true, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("草图6"), "SKETCH", 0d, 0d, 0d, true, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("草图8"), "SKETCH", 0d, 0d, 0d, true, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("草图9"), "SKETCH", 0d, 0d, 0d, true, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0d, 0d, 0d, true, 1, null, 0);
            modDoc.InsertCompositeCurve();
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, true, 0, null, 0); SolidWorks.Interop.sldworks.Feature swPlane1 = (SolidWorks.Interop.sldworks.Feature)modDoc.CreatePlaneAtOffset3(dm, true, true);
            modDoc.Extension.SelectByID2(swPlane1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            // The profile circle on a plane offset dm from the front plane has radius d, the wire
            // radius, centred at (0, symbol·dm).
            modDoc.CreateCircle(0, symbol * dm, 0, 0, symbol  * dm - d , 0);
            modDoc.ClearSelection2(true); modDoc.SketchManager.InsertSketch(true); modDoc.ClearSelection2(true);
            // Sweeps profile 草图10 along 组合曲线1, then hides the base sketch and the composite curve.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图10"), "SKETCH", 0d, (-t111 - (dm*2)), 0d, false, 1, null, 0); modDoc.Extension.SelectByID2(StringOperate.CEN("组合曲线1"), "REFERENCECURVES", 0d, 0d, 0d, true, 4, null, 0); swFeatMgr.InsertProtrusionSwept3(false, false, (short)0, false, false, (short)0, (short)0, false, 0, 0, (short)0, (short)0, true, true, true, 0, true); modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0d, 0d, 0d, false, 0, null, 0); modDoc.BlankSketch(); modDoc.Extension.SelectByID2(StringOperate.CEN("组合曲线1"), "REFERENCECURVES", 0d, 0d, 0d, false, 0, null, 0); modDoc.BlankRefGeom();
            modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.Extension.SelectByID2(swPlane1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.ViewZoomtofit2();
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
            return modDoc;
        }
        /// <summary>
        /// Builds the eccentric hook spring. Each end is a single arc on a plane offset dm from the
        /// right plane, constrained tangent and coincident to the helix edge and dimensioned to dm.
        /// Both arcs and the helix form the composite path for a profile dimensioned to 2·d, the
        /// wire diameter since d is now a radius. User preference toggle 10 is switched off at the
        /// start and back on before returning.
        /// </summary>
        private SolidWorks.Interop.sldworks.IModelDoc2 pianxinyuan(SolidWorks.Interop.sldworks.IModelDoc2 modDoc)
        {
            AllData.iSwApp.SetUserPreferenceToggle(10, false);
            double symbol;
            if (xx.Text == "右旋") { symbol = -1; leftHand = false; }
            else { symbol = 1; leftHand = true; }

            d = d / 1000 / 2; dm = dm / 1000 / 2;
            IFeatureManager swFeatMgr = modDoc.FeatureManager;

            modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);

            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.CreateCircle(0, 0, 0, dm, 0, 0);


            modDoc.InsertHelix(false, leftHand, false, false, 0, n * t, t, n, 0, 0);
            modDoc.ClearSelection2(true);



            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);

            // Both hook arcs are sketched on this plane, offset dm from the right plane.
            SolidWorks.Interop.sldworks.Feature swPlane = (SolidWorks.Interop.sldworks.Feature)modDoc.CreatePlaneAtOffset3(dm, false, true);
            modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, true, 0, null, 0);

            // Sets the view and zoom around the helix mid-height before the hook sketches are
            // added.
            modDoc.ShowNamedView2("*左视", 3);
            modDoc.ViewZoomTo2(n * t / 2, 0, 0, t * n / 2 + dm / 2, dm / 2, 0);
            // The arc endpoints swap with the hand, so the Point1/Point2 picks below always find
            // the helix-side end.
            if (xx.Text == "左旋")
            {
                modDoc.CreateArc2(-n * t - dm, 0, 0, -n * t, 0, 0, (-t * n) - dm, dm, 0, -1);

            }
            else
            {
                modDoc.CreateArc2(-n * t - dm, 0, 0, (-t * n) - dm, -dm, 0, -n * t, 0, 0, -1);

            }

            modDoc.ClearSelection2(true);
            // An empty name with the coordinates (dm/2, 0, n·t/2) picks the helix edge by
            // location, and the arc is made tangent to it.
            modDoc.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0d, 0d, 0d, false, 0, null, 0);
            modDoc.Extension.SelectByID2("", "EDGE", dm / 2, 0, n * t / 2, true, 0, null, 0);

            modDoc.SketchAddConstraints("sgTANGENT");
            if (xx.Text == "左旋")

                modDoc.Extension.SelectByID2("Point1", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);
            else
                modDoc.Extension.SelectByID2("Point2", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);


            modDoc.Extension.SelectByID2("", "EDGE", dm / 2, 0, n * t / 2, true, 0, null, 0);
            modDoc.SketchAddConstraints("sgCOINCIDENT");
            modDoc.ClearSelection2(true);
            if (xx.Text == "左旋") modDoc.Extension.SelectByID2("Point2", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);
            else
                modDoc.Extension.SelectByID2("Point1", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);
            modDoc.Extension.SelectByID2("Point3", "SKETCHPOINT", 0d, 0d, 0d, true, 0, null, 0);
            // Makes the arc's free end and its centre (Point3) vertically aligned.
            modDoc.SketchAddConstraints("sgVERTICALPOINTS2D");
            modDoc.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0d, 0d, 0d, false, 0, null, 0);
            SolidWorks.Interop.sldworks.DisplayDimension swDispDim = (SolidWorks.Interop.sldworks.DisplayDimension)modDoc.AddDimension2((-n * t - dm), 0, 0);
            SolidWorks.Interop.sldworks.Dimension swDim;
            swDim = (SolidWorks.Interop.sldworks.Dimension)modDoc.Parameter(StringOperate.CEN("D1@草图2"));
            // The sketch's D1 dimension is set to dm in metres.
            swDim.SetSystemValue2(dm, 1);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);

            

            // The near-end hook repeats the same tangent, coincident, vertical and D1 steps in
            // 草图3.
            if (xx.Text == "左旋")
                
                modDoc.CreateArc2(dm, 0, 0, 0d, 0d, 0d, dm, -dm, 0, -1);
            else
                modDoc.CreateArc2(dm , 0, 0, dm , dm , 0,0d, 0d, 0, -1);

            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0d, 0d, 0d, false, 0, null, 0);
            modDoc.Extension.SelectByID2("", "EDGE", dm / 2, 0, n * t / 2, true, 0, null, 0);
            modDoc.SketchAddConstraints("sgTANGENT");

            modDoc.ClearSelection2(true);

            if (xx.Text == "左旋") modDoc.Extension.SelectByID2("Point1", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);
            else
                modDoc.Extension.SelectByID2("Point2", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);
            modDoc.Extension.SelectByID2("", "EDGE", dm / 2, 0, n * t / 2, true, 0, null, 0);
            modDoc.SketchAddConstraints("sgCOINCIDENT");
            modDoc.ClearSelection2(true);
            if (xx.Text == "左旋") modDoc.Extension.SelectByID2("Point2", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);
            else
                modDoc.Extension.SelectByID2("Point1", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);
            modDoc.Extension.SelectByID2("Point3", "SKETCHPOINT", 0d, 0d, 0d, true, 0, null, 0);
            modDoc.SketchAddConstraints("sgVERTICALPOINTS2D");
            modDoc.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0d, 0d, 0d, false, 0, null, 0);
            swDispDim = (SolidWorks.Interop.sldworks.DisplayDimension)modDoc.AddDimension2((-n * t - dm), 0, 0);
            swDim = (SolidWorks.Interop.sldworks.Dimension)modDoc.Parameter(StringOperate.CEN("D1@草图3"));
            swDim.SetSystemValue2(dm, 1);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            // The composite path is 草图2, the helix and 草图3.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0d, 0d, 0d, false, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0d, 0d, 0d, true, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0d, 0d, 0.1, true, 1, null, 0);
            modDoc.InsertCompositeCurve();
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);
            modDoc.ShowNamedView2("*前视", 1);
            modDoc.ViewZoomTo2((d / 2), (d / 2), 0, -(d / 2), -(d / 2), 0);

            SolidWorks.Interop.sldworks.Feature swPlane1 = (SolidWorks.Interop.sldworks.Feature)modDoc.CreatePlaneAtOffset3(dm, true, true);
            modDoc.Extension.SelectByID2(swPlane1.Name, "PLANE", 0, 0, 0, true, 0, null, 0);
            modDoc.CreateCircle(dm , (-dm) * (symbol), 0, (dm ) + d,  (-dm) * (symbol), 0);

            modDoc.ClearSelection2(true);
            // Pins the profile circle's point to the hook end on the side matching the hand.
            modDoc.Extension.SelectByID2("Point2", "SKETCHPOINT", 0d, 0d, 0d, false, 0, null, 0);
            if (xx.Text == "左旋")
                
                modDoc.Extension.SelectByID2(StringOperate.CEN("Point2@草图3"), "EXTSKETCHPOINT", 0d, 0d, 0d, true, 0, null, 0);
            else
                modDoc.Extension.SelectByID2(StringOperate.CEN("Point1@草图3"), "EXTSKETCHPOINT", 0d, 0d, 0d, true, 0, null, 0);
            modDoc.SketchAddConstraints("sgCOINCIDENT");
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0d, 0d, 0d, false, 0, null, 0);
            swDispDim = (SolidWorks.Interop.sldworks.DisplayDimension)modDoc.AddDimension2((-n * t - dm), 0, 0);
            swDim = (SolidWorks.Interop.sldworks.Dimension)modDoc.Parameter(StringOperate.CEN("D1@草图4"));
            // d is a radius here, so 2·d sets the profile to the wire diameter.
            swDim.SetSystemValue2(d * 2, 1);
            modDoc.ClearSelection2(true);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图4"), "SKETCH", 0d, 0d, 0d, false, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("组合曲线") + "1", "REFERENCECURVES", 0d, 0d, 0d, true, 4, null, 0);
            swFeatMgr.InsertProtrusionSwept3(false, false, (short)0, false, false, (short)0, (short)0, false, 0, 0, (short)0, (short)0, true, true, true, 0, true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0d, 0d, 0d, false, 0, null, 0);
            modDoc.BlankSketch();
            modDoc.Extension.SelectByID2(swPlane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.Extension.SelectByID2(swPlane1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();

            modDoc.ViewZoomtofit2();
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
            // Turns toggle 10 back on, reversing the change made at the start.
            AllData.iSwApp.SetUserPreferenceToggle(10, true);
            return modDoc;
        }

        /// <summary>
        /// Cache behind db1. It is created on first use and reused for every later query.
        /// </summary>
        Interop.Office.Core.DBMethod mydb = null;
        Interop.Office.Core.DBMethod db1
        {
            get
            {
                if (mydb == null) { mydb = Interop.Office.Core.AllData.getDBMethod(Interop.Office.Core.dbnames.WYX); }
                return mydb;
            }

        }
       

        private void mj_CheckedChanged(object sender, EventArgs e)
        {
            // Checking forces a gap of 0 and locks the box. Setting oot.Text raises
            // oot_TextChanged, which recalculates.
            if (mj.Checked == true)
            {
                oot.ReadOnly = true; oot.Text = "0";
            }
            else oot.ReadOnly = false;


        }

        /// <summary>
        /// Models the spring stretched to the assembly length and inserts a fresh report into the
        /// document.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (AllData.iSwApp == null) return;

            // Recalculating first restores d, dm, n and hmj in mm, which a previous modelling call
            // may have left as metre radii.
            jisuan1();
            if (hmn1t.Text == "" || hmn1t.Text == "0")
            {
                hmn1 = hmj;
            }
            else
            {
                // Text that is not a number becomes -∞, so the check below rejects it.
                if (!double.TryParse(hmn1t.Text, out hmn1)) hmn1 = double.NegativeInfinity;
            }
            // Requires the assembly length to be at least H0 + d. With H0 = 45 and d = 3, 48 is
            // accepted and 47 is rejected.
            if ((hmn1 - d) < hm0)
            {
                StringOperate.Alert("输入不正确", "提示对话框", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // Writes back the length used, so a default Hj becomes visible and is reused until the
            // end type changes.
            hmn1t.Text = hmn1.ToString();
            IModelDoc2 swDoc = Interop.Office.Core.AllData.NewDoc(true, true, "");

            switch (db.Text)
            {
                case ("圆钩环"):
                    // Pitch comes from the assembly length with the H0 formula solved for t. For
                    // 60 mm, d = 3, Dm = 15 and n = 4, this gives (60 - 3 - 30) / 5 = 5.4 mm, or
                    // 0.0054 m.
                    t = (hmn1 - d - dm * 2) / (n + 1) / 1000;

                    swDoc = yuan(swDoc);

                    break;
                case ("圆钩环压中心"):
                    t = (hmn1 - d - dm * 2) / (n + 1.5) / 1000;

                    swDoc = huanya(swDoc);

                    break;
                case ("偏心圆钩环"):
                    t = (hmn1 - d - dm * 2) / (n + 1) / 1000;

                    swDoc = pianxinyuan(swDoc);

                    break;
            }
            inserttxt = true;

            // button2_Click runs jisuan1 again, so the report shows mm values even though
            // modelling turned d and dm into radii.
            button2_Click(null, null);

            // Inserts the report file just written into the model document.
            swDoc.InsertObjectFromFile(AllData.StartUpPath + "\\WYX\\Spring\\report.txt", false, 0, 0, 0);
            inserttxt = false;
        }

        /// <summary>
        /// Models the spring at the pitch computed by jisuan1 and inserts the report.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        { if (AllData.iSwApp == null) return;
            jisuan1();
            // This compares mm values before t is converted. For a close-wound spring, d is
            // lowered by 0.01 mm so the pitch exceeds the wire diameter.
            if (t == d) d = d - 0.01;
            t = t / 1000;
            IModelDoc2 swDoc = Interop.Office.Core.AllData.NewDoc(true, true, "");

            switch (db.Text)
            {
                case ("圆钩环"):
                    swDoc = yuan(swDoc);

                    break;
                case ("圆钩环压中心"):
                    swDoc = huanya(swDoc);

                    break;
                case ("偏心圆钩环"):
                    swDoc = pianxinyuan(swDoc);

                    break;
            }

            inserttxt = true;

            button2_Click(null, null);

            swDoc.InsertObjectFromFile(AllData.StartUpPath + "\\WYX\\Spring\\report.txt", false, 0, 0, 0);
            inserttxt = false;

        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Recalculates on every tab switch, so the results tab shows current values.
            jisuan1();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            jisuan1();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Refreshes the fields, then opens the drawing form with the current values.
            jisuan1();
            SpringDesign.lashentu d1 = new SpringDesign.lashentu(pj, pn, p1, hm1, hmn, hmj, dm2, d, hm0, l, xx.Text, n, n1, l);

            d1.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The report reads the fields after recalculation, so rounded values appear rounded.
            // When P0 is zero, F1, Fn, H1 and Hn carry whatever values they last held.
            jisuan1();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("拉伸弹簧设计报告"); sb.AppendLine();
            sb.AppendLine("一、设计参数"); sb.AppendLine("    最小工作载荷P1                  " + p1 + "N"); sb.AppendLine("    最大工作载荷Pn                  " + pn + "N"); sb.AppendLine("    工作行程h                       " + h + "mm"); sb.AppendLine("    最大外径D2max                   " + dm2x + "mm"); sb.AppendLine("    间距δ                          " + oo + "mm"); sb.AppendLine("    弹簧类别                        " + comboBox1.Text); sb.AppendLine("    端部结构                        " + db.Text); sb.AppendLine();
            sb.AppendLine("二、计算参数");
            sb.AppendLine("    工作极限载荷Pj                  " + pj + "N");
            sb.AppendLine("    材料直径d                       " + d + "mm");
            sb.AppendLine("    有效圈数n                       " + n);
            sb.AppendLine("    总圈数n1                        " + n1);
            sb.AppendLine("    弹簧刚度P'                      " + pp + "N*mm");
            sb.AppendLine("    弹簧外径D2                      " + dm2 + "mm");
            sb.AppendLine("    弹簧中经D                       " + dm + "mm");
            sb.AppendLine("    弹簧内经D1                      " + dm1 + "mm");
            sb.AppendLine("    节距t                           " + t + "mm");
            sb.AppendLine("    螺旋角α                        " + a + "°");
            sb.AppendLine("    展开长度L                       " + l + "mm");
            sb.AppendLine("    自由高度H0                      " + hm0 + "mm");
            sb.AppendLine("    最小载荷时的高度H1              " + hm1 + "mm");
            sb.AppendLine("    最大载荷时的高度Hn              " + hmn + "mm");
            sb.AppendLine("    工作极限载荷下的高度Hj          " + hmj + "mm");
            sb.AppendLine("    最大工作载荷下的变形量Fn        " + fn + "mm");
            sb.AppendLine("    工作极限载荷下的变形量Fj        " + fmj + "mm");
            sb.AppendLine("    工作极限载荷下的变形量F1        " + f1 + "mm"); sb.AppendLine();
            sb.AppendLine("   日期:                    " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            StringOperate  f = new StringOperate();
            // Overwrites the same report file each time, passing the text through Big5Convert and
            // writing it as UTF-8.
            f.WriteTextFileCreate(AllData.StartUpPath + "\\WYX\\Spring\\report.txt", StringOperate.Big5Convert(sb.ToString()), System.Text.Encoding.UTF8);
            // Opens the file with its default program only when the report button itself was used,
            // and only on NT platforms.
            if (inserttxt == false && Environment.OSVersion.Platform == PlatformID.Win32NT) System.Diagnostics.Process.Start(AllData.StartUpPath + "\\WYX\\Spring\\report.txt");


        }

        private void oot_TextChanged(object sender, EventArgs e)
        {
            if (oot.Text != "") jisuan1();
        }


        private void ht_TextChanged(object sender, EventArgs e)
        {
            if (ht.Text != "") jisuan1();
        }

        internal void lashen_Load(object sender, EventArgs e)
        {
            // Setting the list texts selects those items and raises SelectedIndexChanged.
            // comboBox1 then triggers jisuan1, and db clears hmn1t.
            lkdbtt.Text = "圆钩环";
            lkxxtt.Text = "右旋";
            lkntt.Text = "3";
            
            comboBox1.Text = "II类载荷(10000≤N<1000000)";
            db.Text = "圆钩环";
            xx.Text = "右旋";
            // Quick design starts in pitch mode, which matches checkBox1 being unchecked.
            lkhm0tt.ReadOnly = true;
            lkhm0tt.Text = "";
            lkhm0tt.Enabled = false;
            lkttt.ReadOnly = false;
            lkttt.Enabled = true;
            pictureBox1.ImageLocation = Interop.Office.Core.AllData.WYXPath + "spring\\拉伸.gif";
        }

        private void db_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new end type changes the geometry, so the custom assembly length is cleared and
            // button8 falls back to Hj.
            hmn1t.Text = "";
        }

        /// <summary>
        /// Quick design models the spring straight from the typed sizes, with no table lookup and
        /// no report.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (AllData.iSwApp == null) return;
            // Only empty text or a lone "-" is rejected here.
            if (lkdm2tt.Text == "" || lkdm2tt.Text == "-") return ;
            if (lkdtt.Text == "" || lkdtt.Text == "-") return ;
            // lkttt being read-only marks height mode. In that mode free length is required, and
            // otherwise pitch is required.
            if (lkttt.ReadOnly)  if (lkhm0tt.Text == "" || lkhm0tt.Text == "-") return;
            if (lkntt.Text == "" || lkntt.Text == "-") return ;
            if (!lkttt.ReadOnly) if (lkttt.Text == "" || lkttt.Text == "-") return; ;

            IModelDoc2 swDoc = AllData.NewDoc(true, true, "");
            d = Convert.ToDouble(lkdtt.Text);
            // Mean diameter is outer diameter minus wire diameter, so the defaults 18 and 3 give
            // 15.
            dm = Convert.ToDouble(lkdm2tt.Text)-Convert.ToDouble(lkdtt.Text);
            n = Convert.ToDouble(lkntt.Text);
            if (!lkttt.ReadOnly)
            {
                t = Convert.ToDouble(lkttt.Text);

            }
            else
            {
                // In height mode, pitch is (H0 - 2·Dm) / (n + 1) or / (n + 1.5). With H0 = 42, D2
                // = 18, d = 3 and n = 3, this gives (42 - 30) / 4 = 3 mm.
                if (lkdbtt.Text == "圆钩环") t = (Convert.ToDouble(lkhm0tt.Text) - 2 * (Convert.ToDouble(lkdm2tt.Text) - Convert.ToDouble(lkdtt.Text))) / (Convert.ToDouble(lkntt.Text) + 1);
                else if (lkdbtt.Text == "圆钩环压中心") t = (Convert.ToDouble(lkhm0tt.Text) - 2 * (Convert.ToDouble(lkdm2tt.Text) - Convert.ToDouble(lkdtt.Text))) / (Convert.ToDouble(lkntt.Text) + 1.5);
                else if (lkdbtt.Text == "偏心圆钩环") t = (Convert.ToDouble(lkhm0tt.Text) - 2 * (Convert.ToDouble(lkdm2tt.Text) - Convert.ToDouble(lkdtt.Text))) / (Convert.ToDouble(lkntt.Text) + 1);

            }

            // The modelling methods read the hand from xx, so the quick-design choice is copied
            // onto the design tab.
            xx.Text = lkxxtt.Text; 
            // A pitch equal to d is raised by 0.01 mm, and then the pitch is converted to metres
            // for modelling.
            if (t == d) t += 0.01; t = t / 1000;
            if (lkdbtt.Text == "圆钩环")
            {

                swDoc = yuan(swDoc);

            }
            else if (lkdbtt.Text == "圆钩环压中心")
            {

                swDoc = huanya(swDoc);

            }
            else if (lkdbtt.Text == "偏心圆钩环")
            {

                swDoc = pianxinyuan(swDoc);

            }

        }

        /// <summary>
        /// Switches between entering pitch and entering free length. The cleared box avoids a stale
        /// value, and lkttt's read-only state becomes the mode flag button4 checks.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == false)
            {
                lkhm0tt.ReadOnly = true;
                lkhm0tt.Enabled = false;
                lkhm0tt.Text = "";
                lkttt.ReadOnly = false;
                lkttt.Enabled = true;
            }
            else
            {
                lkhm0tt.ReadOnly = false;
                lkhm0tt.Enabled = true;
                lkttt.ReadOnly = true;
                lkttt.Enabled = false;
                lkttt.Text = "";
            }
        }

    }
}
