/*
 * Computes volute (conical strip) spring parameters from the input text boxes, builds the spring
 * as a SolidWorks part, and writes a text report. Every input TextChanged handler calls jisuan1.
 * jisuan1 reads a coefficient from the [Spring_蜗卷弹簧] table by width-to-thickness ratio, fills the
 * shared double fields and refreshes the read-only result boxes. button1_Click opens a new
 * document and picks a builder based on which radio button is checked; each builder calls jisuan1
 * again and then sweeps a rectangular strip section along a helix. It then reuses button2_Click,
 * with inserttxt set, to write the report, and inserts that file into the model.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using Interop.Office.Core;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace SpringDesign
{
    partial class wojuan : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created lazily by db1 on first use, so the database is touched only once an ratio lookup
        /// runs.
        /// </summary>
        DBMethod mydb = null;

        /// <summary>
        /// Corners of the strip cross-section in metres: mm divided by 1000, then halved, so the
        /// rectangle is h wide and b tall, centred on its anchor point.
        /// </summary>
        double s1x, s1y, s2x, s2y;
        DBMethod db1
        {
            get
            {
                if (mydb == null)
                {
                    mydb = AllData.getDBMethod(dbnames.WYX);
                }
                return mydb;
            }
        }

        /// <summary>
        /// True only while button1_Click runs, so button2_Click writes the report without also
        /// opening it in an external program.
        /// </summary>
        bool inserttxt = false;

        internal wojuan()
        {
            InitializeComponent();
            // This runs before Load sets the handedness text, so leftHand starts as false
            // (right-hand).
            jisuan1();
        }

        /// <summary>
        /// All lengths are in mm and all are written by jisuan1; the builders and the report read
        /// them afterwards, so each reader calls jisuan1 first.
        /// </summary>
        double t, hm0, b, h, r2, r1, pp, pb, n2, n1, n, a, ri, hmi, li, l2, l1, pi, fmi, zz1, zz2, gm, rri, ni, a1, x1;
        bool leftHand;
        private void jisuan1()
        {
            // If any of the nine inputs fails to parse, every field and result box keeps its
            // previous value.
            if (!double.TryParse(bt.Text, out b) || !double.TryParse(ht.Text, out h) ||
                !double.TryParse(r2t.Text, out r2) || !double.TryParse(r1t.Text, out r1) ||
                !double.TryParse(ppt.Text, out pp) || !double.TryParse(pbt.Text, out pb) ||
                !double.TryParse(n2t.Text, out n2) || !double.TryParse(n1t.Text, out n1) ||
                !double.TryParse(tt.Text, out t))
                return;
            x1 = b / h;
            gm = 80000;
            if (xx.Text == "右旋") leftHand = false;
            else if (xx.Text == "左旋") leftHand = true;

            // h = 0 makes x1 infinite or NaN, and that must not reach the SQL text.
            if (double.IsInfinity(x1) || double.IsNaN(x1)) return;
            // Rounds the ratio up to the next tabulated value: with b=28 and h=4, x1 is 7 and the
            // row with the smallest [b/h] that is at least 7 is chosen. InvariantCulture keeps a
            // dot as the decimal mark in the query.
            string com = "select  * from [Spring_蜗卷弹簧] where [b/h] =(select min([b/h]) from [Spring_蜗卷弹簧] where [b/h] >=" + x1.ToString(CultureInfo.InvariantCulture) + ")";
            DataTable dt = db1.DBTable(com);
            if (dt == null || dt.Rows.Count == 0) return;
            x1 = Convert.ToDouble(dt.Rows[0]["b/h"]);

            string datasql = "select * from [Spring_蜗卷弹簧] where [b/h]= " + x1.ToString(CultureInfo.InvariantCulture) + "";
            DataTable data = db1.DBTable(datasql);
            // If this second lookup finds nothing, zz1 and zz2 keep their earlier values, which
            // are 0 on the first run.
            if (data != null && data.Rows.Count > 0)
            {
                zz1 = Convert.ToDouble(data.Rows[0]["ξ1"]);
                zz2 = Convert.ToDouble(data.Rows[0]["ξ2"]);
            }

            // Working coils n = 2·ξ1·b·h³·G·(R2−R1) / (π·P'·(R2⁴−R1⁴)), with G fixed at 80000.
            n = (2 * zz1 * b * h * h * h * gm * (r2 - r1)) / (Math.PI * pp * (Math.Pow(r2, 4) - Math.Pow(r1, 4)));
            a = (pb * r2 * r2) / (zz1 * gm * b * h * h * h);
            // a is converted to degrees here for display; the constant-helix-angle branch converts
            // it back with π/180.
            a = a * 180 / Math.PI;
            // With the defaults n2=0.75, r2=43, h=4: π·0.75·(86+2) ≈ 207.35 mm; the small end uses
            // r1 − h/4 instead, giving π·0.75·26 ≈ 61.26 mm.
            l2 = Math.PI * n2 * (r2 + r2 + h / 2);
            l1 = Math.PI * n1 * (r1 + r1 - h / 2);
            // If neither radio button is checked, hm0 keeps its previous value.
            if (luoxuanjiao.Checked)
            {
                hm0 = n * Math.PI * a * Math.PI / 180 * (r2 + r1) + b;
            }
            else if (jieju.Checked)
            {
                hm0 = n * t + b;
            }
            // Taper angle in radians: the radial drop R2−R1 over the axial height hm0−b.
            a1 = Math.Atan((r2 - r1) / (hm0 - b));
            // hm0 and a1 use the unrounded n and a, but the fields are overwritten with rounded
            // values, which are what the builders and the report read later.
            n = Math.Round(n, 2);
            a = Math.Round(a, 2);
            l1 = Math.Round(l1, 2);
            l2 = Math.Round(l2, 2);

            nt.Text = n.ToString();
            at.Text = a.ToString();
            ll1t.Text = l1.ToString();
            ll2t.Text = l2.ToString();
        }


        //等角螺旋
        private IModelDoc2 dengluoxuanjiao(IModelDoc2 modDoc)
        {
            // Refreshes every field, including leftHand, before any geometry is built.
            jisuan1();
            // SolidWorks API lengths are in metres, hence the divisions by 1000.
            s1x = -h / 2000;
            s1y = b / 2000;
            s2x = h / 2000;
            s2y = -b / 2000;

            IFeatureManager featureManager = modDoc.FeatureManager;


            modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);
            // Planes and features are selected by their displayed names, so these strings must
            // match the names the new document uses.
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);

            modDoc.CreateCircle(0, 0, 0, r2 / 1000, 0, 0);
            // Tapered helix on the r2 circle: height hm0−b in metres, pitch equal to that height
            // over n, n turns, taper angle a1 in radians; leftHand sets the winding direction.
            modDoc.InsertHelix(false, leftHand, true, false, 1, (hm0 - b) / 1000, ((hm0 - b) / 1000) / n, n, a1, 0);
            modDoc.ClearSelection2(true);
            modDoc.ClearSelection2(true);

            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);
            // The strip profile sits on the top plane at distance r2 from the axis, so it starts
            // on the helix's outer radius.
            modDoc.SketchRectangle(r2 / 1000 + s1x, s1y, 0, r2 / 1000 + s2x, s2y, 0, true);
            modDoc.SketchManager.InsertSketch(true);//退出草图
            modDoc.ClearSelection2(true);
            // Mark 1 tags the profile sketch and mark 4 the path for the sweep; both are found by
            // creation-order names, so adding a sketch before these breaks the selection.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);
            featureManager.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);
            // Hides the helix base sketch and the top plane, leaving only the swept solid visible.
            modDoc.BlankSketch();
            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.ViewZoomtofit2();
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), (int)swStandardViews_e.swIsometricView);
            return modDoc;
        }

        //等节距
        internal IModelDoc2 dengluoju(IModelDoc2 modDoc)
        {
            modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);
            jisuan1();
            s1x = -h / 2000;
            s1y = b / 2000;
            s2x = h / 2000;
            s2y = -b / 2000;

            IFeatureManager featureManager = modDoc.FeatureManager;

            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.CreateCircle(0, 0, 0, r2 / 1000, 0, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);

            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);
            // Starts a variable-pitch helix on sketch 1; each loop pass adds one segment.
            featureManager.InsertVariablePitchHelix(false, leftHand, 0, 0);
            // Segments are added for ni = 0, 1, … while ni < n, so n = 3.4 gives four segments.
            for (ni = 0; ni < n; ni++)
            {
                // Radius falls linearly from r2 toward r1: with r2=43, r1=14 and n=4, ni=1 gives
                // ri = 43 − 29/4 = 35.75 mm.
                ri = r2 - (r2 - r1) * ni / n;
                li = n * Math.PI * ((r2 * r2 - ri * ri) / (r2 - r1));
                hmi = n * t * (r2 - ri) / (r2 - r1) + b;
                pi = zz1 * gm * b * h * h * h * t / (2 * Math.PI * ri * ri * ri);
                fmi = n * Math.PI / (r2 - r1) * ((r2 - ri) * t / Math.PI + (ri * ri * ri * ri - r1 * r1 * r1 * r1) * pi / (2 * zz1 * gm * b * h * h * h));
                rri = 7.36 * (1 + 2 / ri) * ri * pi / 1000;
                // ri/500 is the diameter in metres (2·ri/1000), here 0.0715; every segment uses
                // the same pitch t.
                featureManager.AddVariablePitchHelixSegment(ni, ri / 500, t / 1000);

            }
            featureManager.EndVariablePitchHelix();
            modDoc.ClearSelection2(true);
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.InsertSketch2(true);
            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 2, 2, 0, true, 4, null, 0);
            modDoc.InsertSketch2(true);
            modDoc.ClearSelection2(true);

            modDoc.SketchRectangle(r2 / 1000 + s1x, s1y, 0, r2 / 1000 + s2x, s2y, 0, true);
            modDoc.SketchManager.InsertSketch(true);
            modDoc.ClearSelection2(true);

            // The profile is found as sketch 3, so the count of sketches created above must stay
            // as it is.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0, 0, 0, false, 1, null, 0);
            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);
            featureManager.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
            modDoc.ClearSelection2(true);

            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankSketch();
            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modDoc.BlankRefGeom();

            modDoc.ViewZoomtofit2();
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), (int)swStandardViews_e.swIsometricView);


            return modDoc;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Without a running SolidWorks instance the click does nothing.
            if (AllData.iSwApp == null) return;
            IModelDoc2 modDoc = AllData.NewDoc(true, true, "");

            if (luoxuanjiao.Checked)
            {

                dengluoxuanjiao(modDoc);


            }
            else if (jieju.Checked)
            {

                dengluoju(modDoc);

            }
            // If neither radio button is checked, no geometry is built, but the report is still
            // written and inserted.
            inserttxt = true;
            button2_Click(null, null);
            modDoc.InsertObjectFromFile(AllData.StartUpPath + "\\WYX\\Spring\\" + "report.txt", false, 0, 0, 0);
            inserttxt = false;
        }

        private void jieju_CheckedChanged(object sender, EventArgs e)
        {
            // Pitch t is only an input in constant-pitch mode; the constant-angle mode derives the
            // height from a instead.
            if (jieju.Checked) tt.ReadOnly = false;
            else tt.ReadOnly = true;

        }

        /// <summary>
        /// Skipping empty text avoids a recalculation while a box is being cleared; jisuan1 would
        /// stop at the failed parse anyway.
        /// </summary>
        private void bt_TextChanged(object sender, EventArgs e)
        {
            if (bt.Text != "")
                jisuan1();
        }

        private void ht_TextChanged(object sender, EventArgs e)
        {
            if (ht.Text != "")
                jisuan1();
        }

        private void n1t_TextChanged(object sender, EventArgs e)
        {
            if (n1t.Text != "")
                jisuan1();
        }

        private void n2t_TextChanged(object sender, EventArgs e)
        {
            if (n2t.Text != "")
                jisuan1();
        }

        private void tt_TextChanged(object sender, EventArgs e)
        {
            if (tt.Text != "")
                jisuan1();
        }

        private void r2t_TextChanged(object sender, EventArgs e)
        {
            if (r2t.Text != "")
                jisuan1();
        }

        private void r1t_TextChanged(object sender, EventArgs e)
        {
            if (r1t.Text != "")
                jisuan1();
        }

        private void ppt_TextChanged(object sender, EventArgs e)
        {
            if (ppt.Text != "")
                jisuan1();
        }

        private void pbt_TextChanged(object sender, EventArgs e)
        {
            if (pbt.Text != "")
                jisuan1();
        }


        private void button2_Click(object sender, EventArgs e)
        {
            // The report shows the rounded n, a, l1 and l2 that jisuan1 leaves in the fields.
            jisuan1();
            StringBuilder mysb = new StringBuilder();
            mysb.AppendLine("蜗卷弹簧设计报告");
            mysb.AppendLine();
            mysb.AppendLine("一、设计参数");

            mysb.AppendLine("    板宽b                           " + b + "mm");
            mysb.AppendLine("    板厚h                           " + h + "mm");
            mysb.AppendLine("    大端半径r2                      " + r2 + "mm");
            mysb.AppendLine("    小端半径r1                      " + r1 + "mm");
            mysb.AppendLine("    小端支承圈数n1'                 " + n1);
            mysb.AppendLine("    大端支撑圈数n2'                 " + n2);
            mysb.AppendLine("    开始接触前的刚度P'              " + pp + "N*mm");
            mysb.AppendLine("    开始接触时的载荷Pb              " + pb + "N");
            mysb.AppendLine();

            mysb.AppendLine("二、计算参数");
            mysb.AppendLine("    大端支撑圈的扁钢长度l'2         " + l2 + "mm");
            mysb.AppendLine("    有效圈数n                       " + n);
            mysb.AppendLine("    小端支撑圈的扁钢长度l'1         " + l1 + "mm");
            mysb.AppendLine("    螺旋角α                        " + a + "°");
            mysb.AppendLine("");

            // 以下是计算报告生成的代码
            mysb.AppendLine("   日期:                    " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            StringOperate st = new StringOperate();
            // Overwrites the same fixed file each time; button1_Click inserts this exact path into
            // the model.
            st.WriteTextFileCreate(AllData.StartUpPath + "\\WYX\\Spring\\report.txt", StringOperate.Big5Convert(mysb.ToString()), Encoding.UTF8);
            // Opening with Process.Start relies on the Windows file association, hence the
            // platform check.
            if (!inserttxt && Environment.OSVersion.Platform == PlatformID.Win32NT) Process.Start(AllData.StartUpPath + "\\WYX\\Spring\\report.txt");
        }


        internal void wojuan_Load(object sender, EventArgs e)
        {
            // This sets the handedness text, but no handler is attached to xx, so leftHand changes
            // only on the next jisuan1 call.
            xx.Text = "右旋";
            pictureBox1.ImageLocation = AllData.WYXPath + "spring\\蜗卷弹簧.gif";
        }


    }


}
