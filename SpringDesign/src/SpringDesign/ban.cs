/*
 * Sizes a leaf spring from six form inputs and, on request, models its main leaf in SolidWorks and
 * writes a text report. Every input TextChanged handler and both buttons go through jisuan, which
 * parses the boxes, fills the class's double fields in centimetres and shows rounded results in
 * the read-only boxes. zhupian_Click reruns jisuan, rescales the shared fields to metres, then
 * passes the new document to sje, xje or pje according to the checked eye radio button. It then
 * sets inserttxt so button1_Click writes report.txt without opening it, and inserts that file into
 * the model.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing.Imaging;
using SolidWorks.Interop.sldworks;
using System.Diagnostics;
using Interop.Office.Core;

namespace SpringDesign
{
    partial class ban : Form
    {
        /// <summary>
        /// Thickness in cm from jisuan, rounded to two decimals; zhupian_Click divides it by 100
        /// for modelling, and the next jisuan call recomputes it from the boxes.
        /// </summary>
        double h;
        double b;
        /// <summary>
        /// lc = l - s, e.g. 121 - 6 = 115 with the default box values.
        /// </summary>
        double lc;
        double s;
        double l;
        /// <summary>
        /// o, oop and em are fixed factors reassigned at the start of every jisuan call; they enter
        /// the thickness and leaf-count formulas as multipliers and divisors.
        /// </summary>
        double o;
        double oop;
        double em;
        double fc;
        double eik;
        /// <summary>
        /// Leaf count, rounded up with Math.Ceiling so it is whole; computed only while houdubutong
        /// is unchecked.
        /// </summary>
        double n;
        double ik;
        double hm;
        double hm0;
        double sjx;
        double fc1;
        double a;
        double r0;
        double p;
        double q;
        /// <summary>
        /// Entered in cm; zhupian_Click divides it by 200, turning the diameter into a radius in
        /// metres, which becomes the gap between the eye profile and its revolve axis.
        /// </summary>
        double d;
        double i1;
        /// <summary>
        /// Half of l; the sketches span -lk to lk so the origin sits at the middle of the strip.
        /// </summary>
        double lk;
        /// <summary>
        /// l / r0, passed as the bend amount of the flex feature: positive in sje, negated in xje
        /// and pje.
        /// </summary>
        double hd;
        /// <summary>
        /// True only around zhupian_Click's report call, so that button1_Click writes report.txt
        /// without opening it.
        /// </summary>
        bool inserttxt = false;

        internal ban()
        {
            InitializeComponent();
            // The designer assigns the default texts before attaching the TextChanged handlers, so
            // nothing is computed until this explicit call, which must follow InitializeComponent.
            jisuan();
        }

        internal void ban_Load(object sender, EventArgs e)
        {
            // The preview image is read from disk under AllData.RENLADORPath, not from the form's
            // resources.
            pictureBox1.ImageLocation = AllData.RENLADORPath + "spring\\零件11.gif";

        }

        /// <summary>
        /// Parses the six input boxes, derives the spring dimensions into the fields and writes
        /// rounded values to the read-only boxes. With the defaults (P 20825, fc 9.7, L 121, S 6)
        /// it yields lc 115, h 0.97, b about 10.67, H 21.8 and R0 83.95.
        /// </summary>
        void jisuan()
        {
            o = 1.5;
            oop = 588;
            em = 205800;
            a = 800;
            hm0 = 1.8;
            // A failed parse returns before any result box changes, so those boxes keep their
            // previous text; double.TryParse sets the failing field to 0, and fields parsed before
            // it already hold the new values. Zero inputs pass this check, and a zero fc gives an
            // infinite h rather than an exception.
            if (!double.TryParse(pt.Text, out p) || !double.TryParse(qt.Text, out q) ||
                !double.TryParse(dt.Text, out d) || !double.TryParse(fct.Text, out fc) ||
                !double.TryParse(st.Text, out s) || !double.TryParse(lt.Text, out l))
                return;
            lc = l - s;
            // 115*115*1.5*588/6/205800/9.7 is about 0.974, rounded to 0.97.
            h = lc*lc*o*oop/6/em/fc;
            h = Math.Round(h, 2);
            // Width is fixed at eleven times the rounded thickness.
            b = h*11;
            // fc1 = 14641/800/0.97 ≈ 18.87; adding 6% of it (≈ 1.13) and hm0 gives hm ≈ 21.80.
            fc1 = l*l/a/h;
            sjx = 0.06*fc1;
            hm = hm0 + fc1 + sjx;
            hm = Math.Round(hm, 2);
            // 121*121/8/21.8 ≈ 83.95, so hd ≈ 1.44 and lk = 60.5.
            r0 = l*l/8/hm;
            r0 = Math.Round(r0, 2);
            hd = l/r0;
            lk = l/2;
            // Only one branch runs, matching the group of boxes that houdubutong_CheckedChanged
            // shows; the other group's boxes keep their previous text.
            if (houdubutong.Checked == true)
            {
                // b*h^3/12, e.g. 10.67*0.97^3/12 ≈ 0.81.
                i1 = b*h*h*h/12;
                i1 = Math.Round(i1, 2);
                i1t.Text = i1.ToString();
            }
            else if (houdubutong.Checked == false)
            {
                // 1.5*20825*115^3/48/205800/9.7/100 ≈ 4.96 with the defaults.
                eik = o*p*lc*lc*lc/48/em/fc/100;
                eik = Math.Round(eik, 2);
                // Uses /4 and divides by b*h^3 instead of /48, then rounds up: ≈ 6.11 becomes 7,
                // so ik = 4.96/7 ≈ 0.71.
                n = o*p*lc*lc*lc/4/em/b/h/h/h/fc/100;
                n = Math.Ceiling(n);
                ik = eik/n;
                ik = Math.Round(ik, 2);
                eikt.Text = eik.ToString();
                nt.Text = n.ToString();
                ikt.Text = ik.ToString();
            }
            lct.Text = lc.ToString();
            ht.Text = h.ToString();
            bt.Text = b.ToString();
            hmt.Text = hm.ToString();
            r0t.Text = r0.ToString();
        }

        /// <summary>
        /// Builds the straight leaf with an eye at each end and bends it; the fields must already
        /// be in metres, as zhupian_Click arranges. The eye profile sits on a plane offset lk from
        /// the right plane, and its axis runs d below the lower face, so the revolve leaves a hole
        /// of radius d.
        /// </summary>
        IModelDoc2 sje(IModelDoc2 modDoc)
        {
            IFeatureManager FeatMan = modDoc.FeatureManager;
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.SketchRectangle(-lk, h/2, 0, lk, -h/2, 0, true);
            modDoc.CreateCenterLineVB(-lk, h/2, 0, lk, -h/2, 0);
            modDoc.ClearSelection2(true);
            // Making the origin the midpoint of Line5, the diagonal centerline drawn after the
            // rectangle's four sides, centres the strip on the origin.
            modDoc.Extension.SelectByID2("Point1@原点", "EXTSKETCHPOINT", 0, 0, 0, false, 0, null, 0);
            modDoc.Extension.SelectByID2("Line5", "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
            modDoc.SketchAddConstraints("sgATMIDDLE");
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);
            // Offsetting the right plane by lk puts the eye profile at the end of the strip.
            Feature refer = (Feature)modDoc.CreatePlaneAtOffset3(lk, false, true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(refer.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.SketchRectangle(-b, h/2, 0, 0, -h/2, 0, true);
            modDoc.CreateCenterLineVB(0, -h/2 - d, 0, -b, -h/2 - d, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, true, 0, null, 0);
            // Extrudes sketch 1 by b, the leaf width.
            modDoc.FeatureManager.FeatureExtrusion2(true, false, false, 0, 0, b, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true, 0, 0, false);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, true, 0, null, 0);
            // A full 2π revolve of sketch 2 about its centerline forms the eye ring.
            modDoc.FeatureManager.FeatureRevolve(2*Math.PI, false, 0, 0, 0, true, true, true);
            modDoc.ClearSelection2(true);
            // Mirroring the revolve about the right plane adds the matching eye at -lk.
            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, false, 2, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("旋转1"), "BODYFEATURE", 0, 0, 0, true, 1, null, 0);
            modDoc.FeatureManager.InsertMirrorFeature(false, false, false, false);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("镜向1"), "SOLIDBODY", 0, 0, 0, false, 1, null, 0);
            // Bends the mirrored solid by hd; pje makes the same call with -hd.
            modDoc.FeatureManager.InsertFlexFeature(0, 0, -1, 1, 0, 0, 0, 1, 0, hd, 0, 0, 0.025, 0, 0.22, 0.22, true);
            // Hides the offset plane so that only the spring body shows.
            modDoc.Extension.SelectByID2(refer.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.ViewZoomtofit2();
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
            return modDoc;
        }

        /// <summary>
        /// Same strip as sje, but the eye profile is drawn on the top plane beside the strip end (x
        /// from lk - h to lk) and revolved about a line at x = lk + d, then mirrored and bent by
        /// -hd with 0.28 trims. No offset plane is created, so nothing is hidden afterwards.
        /// </summary>
        IModelDoc2 xje(IModelDoc2 modDoc)
        {
            IFeatureManager FeatMan = modDoc.FeatureManager;
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.SketchRectangle(-lk, h/2, 0, lk, -h/2, 0, true);
            modDoc.ClearSelection2(true);
            modDoc.CreateCenterLineVB(-lk, h/2, 0, lk, -h/2, 0);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("Point1@原点", "EXTSKETCHPOINT", 0, 0, 0, false, 0, null, 0);
            modDoc.Extension.SelectByID2("Line5", "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
            modDoc.SketchAddConstraints("sgATMIDDLE");
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            // Extrudes from Line1 of sketch 1 by b instead of selecting the whole sketch.
            modDoc.Extension.SelectByID2(StringOperate.CEN("Line1@草图1"), "EXTSKETCHSEGMENT", 0, 0, 0, false, 0, null, 0);
            modDoc.FeatureManager.FeatureExtrusion2(true, false, false, 0, 0, b, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true, 0, 0, false);
            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.SketchRectangle(lk - h, 0, 0, lk, -b, 0, true);
            modDoc.ClearSelection2(true);
            modDoc.CreateCenterLineVB(lk + d, 0, 0, lk + d, -b, 0);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, true, 0, null, 0);
            modDoc.FeatureManager.FeatureRevolve(2*Math.PI, false, 0, 0, 0, true, true, true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, false, 2, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("旋转1"), "BODYFEATURE", 0, 0, 0, true, 1, null, 0);
            modDoc.FeatureManager.InsertMirrorFeature(false, false, false, false);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("镜向1"), "SOLIDBODY", 0, 0, 0, false, 1, null, 0);
            modDoc.FeatureManager.InsertFlexFeature(0, 0, -1, 1, 0, 0, 0, 1, 0, -hd, 0, 0, 0.025, 0, 0.28, 0.28, true);
            modDoc.ViewZoomtofit2();
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
            return modDoc;
        }

        /// <summary>
        /// Matches sje step for step, except that the revolve axis is drawn in the opposite
        /// direction and the flex uses -hd.
        /// </summary>
        IModelDoc2 pje(IModelDoc2 modDoc)
        {
            IFeatureManager FeatMan = modDoc.FeatureManager;
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.SketchRectangle(-lk, h/2, 0, lk, -h/2, 0, true);
            modDoc.CreateCenterLineVB(-lk, h/2, 0, lk, -h/2, 0);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("Point1@原点", "EXTSKETCHPOINT", 0, 0, 0, false, 0, null, 0);
            modDoc.Extension.SelectByID2("Line5", "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
            modDoc.SketchAddConstraints("sgATMIDDLE");
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);
            Feature refer = (Feature)modDoc.CreatePlaneAtOffset3(lk, false, true);
            modDoc.Extension.SelectByID2(refer.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.SketchRectangle(-b, h/2, 0, 0, -h/2, 0, true);
            modDoc.CreateCenterLineVB(-b, -h/2 - d, 0, 0, -h/2 - d, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, true, 0, null, 0);
            modDoc.FeatureManager.FeatureExtrusion2(true, false, false, 0, 0, b, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true, 0, 0, false);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, true, 0, null, 0);
            modDoc.FeatureManager.FeatureRevolve(2*Math.PI, false, 0, 0, 0, true, true, true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, false, 2, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("旋转1"), "BODYFEATURE", 0, 0, 0, true, 1, null, 0);
            modDoc.FeatureManager.InsertMirrorFeature(false, false, false, false);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("镜向1"), "SOLIDBODY", 0, 0, 0, false, 1, null, 0);
            modDoc.FeatureManager.InsertFlexFeature(0, 0, -1, 1, 0, 0, 0, 1, 0, -hd, 0, 0, 0.025, 0, 0.22, 0.22, true);
            modDoc.Extension.SelectByID2(refer.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.ViewZoomtofit2();
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
            return modDoc;
        }

        private void zhupian_Click(object sender, EventArgs e)
        {
            // Nothing is computed or built when AllData.iSwApp is null.
            if (AllData.iSwApp == null) return;
            // jisuan first resets the fields to centimetres; then with the defaults lk = 0.605, h
            // = 0.0097, b ≈ 0.1067 and d = 0.0045 metres, which stay in the fields until the next
            // jisuan.
            jisuan();
            lk = lk/100;
            h = h/100;
            d = d/200;
            b = b/100;
            IModelDoc2 modDoc = AllData.NewDoc(true, true, "");
            modDoc.ViewZoomTo2(.001, .001, 0, -.001, -.001, 0);
            // If no radio button is checked, no geometry is built, but the report is still written
            // and inserted.
            if (sjet.Checked == true)
            {
                sje(modDoc);
            }
            else if (xjet.Checked == true)
            {
                xje(modDoc);
            }
            else if (pjet.Checked == true)
            {
                pje(modDoc);
            }
            // The flag keeps button1_Click from opening the report, whose file is then inserted
            // into the model; button1_Click's own jisuan call also returns the fields to
            // centimetres.
            inserttxt = true;
            button1_Click(null, null);
            modDoc.InsertObjectFromFile(AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", false, 0, 0, 0);
            inserttxt = false;
        }
        /// <summary>
        /// Swaps which result boxes are visible; eikt and i1t, and label1 and label4, share
        /// positions. It does not recompute, so the newly shown boxes update only on the next
        /// jisuan call.
        /// </summary>
        private void houdubutong_CheckedChanged(object sender, EventArgs e)
        {
            if (houdubutong.Checked == true)
            {
                eikt.Visible = false;
                ikt.Visible = false;
                nt.Visible = false;
                label1.Visible = false;
                label2.Visible = false;
                label3.Visible = false;
                i1t.Visible = true;
                label4.Visible = true;
            }
            else if (houdubutong.Checked == false)
            {
                i1t.Visible = false;
                label4.Visible = false;
                eikt.Visible = true;
                ikt.Visible = true;
                nt.Visible = true;
                label1.Visible = true;
                label2.Visible = true;
                label3.Visible = true;
            }
        }

        private void pt_TextChanged(object sender, EventArgs e)
        {
            // Empty text skips recomputation, though jisuan would return early anyway because the
            // parse fails; the same guard repeats for each input box.
            if (pt.Text != "")
            {
                jisuan();
            }
        }

        private void qt_TextChanged(object sender, EventArgs e)
        {
            if (qt.Text != "")
            {
                jisuan();
            }
        }

        private void fct_TextChanged(object sender, EventArgs e)
        {
            if (fct.Text != "")
            {
                jisuan();
            }
        }

        private void lt_TextChanged(object sender, EventArgs e)
        {
            if (lt.Text != "")
            {
                jisuan();
            }
        }

        private void st_TextChanged(object sender, EventArgs e)
        {
            if (st.Text != "")
            {
                jisuan();
            }
        }

        private void dt_TextChanged(object sender, EventArgs e)
        {
            if (dt.Text != "")
            {
                jisuan();
            }
        }

        /// <summary>
        /// Recalculates, writes the report to report.txt under AllData.StartUpPath in UTF-8, and
        /// opens it with its associated program unless inserttxt is set or the platform is not
        /// Win32NT.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            jisuan();
            StringBuilder w = new StringBuilder();
            w.AppendLine("板弹簧设计报告");
            w.AppendLine();
            w.AppendLine("一、设计参数");
            w.AppendLine("    载荷P                           " + p + "N");
            w.AppendLine("    每端满载载荷q                   " + q + "N");
            w.AppendLine("    静绕度fc                        " + fc + "cm");
            w.AppendLine("    伸直长度L                       " + l + "cm");
            w.AppendLine("    U形螺栓中心距S                  " + s + "cm");
            // d comes from the box text with no unit, while h and b come from the rounded box
            // texts rather than the fields.
            w.AppendLine("    卷耳孔直径d                     " + dt.Text);
            w.AppendLine();
            w.AppendLine("二、计算参数");
            w.AppendLine("    有效长度Lc                      " + lc + "cm");
            w.AppendLine("    板厚h                           " + ht.Text + "cm");
            w.AppendLine("    板宽b                           " + bt.Text + "cm");
            w.AppendLine("    自由状态下的曲率半径R0          " + r0 + "cm");
            w.AppendLine("    自由状态下的弧高H               " + hm + "cm");
            w.AppendLine();
            // Date and time use the current culture's short formats.
            w.AppendLine("   日期:                    " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            StringOperate ss = new StringOperate();
            ss.WriteTextFileCreate(AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", StringOperate.Big5Convert(w.ToString()), Encoding.UTF8);
            if (inserttxt == false && Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt");
        }
    }
}
