/*
 * Sizes a cylindrical helical compression spring from the loads, stroke and outer-diameter limit
 * typed into the form, and builds its solid in SolidWorks. Input events call jisuan1. jisuan1
 * reads a limit-load coefficient for the chosen load class, walks a standard-size table upward by
 * limit load until a row's outer diameter fits, and derives the active coils from stiffness. It
 * then rounds the coils for the chosen end type and writes heights, deflections, pitch, helix
 * angle and unrolled length to output boxes. The model-building methods read the fields jisuan1
 * leaves behind (d, dm, n, t), so a successful calculation must come first; they also rescale d
 * and dm in place.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;

namespace SpringDesign
{
    partial class yasuo : Form
    {
        /// <summary>
        /// Wire diameter in mm from the table row jisuan1 settles on; each model-building method
        /// overwrites it with a radius in metres.
        /// </summary>
        private double d;
        /// <summary>
        /// Mid diameter in mm from the same row; rescaled in place by the model-building methods
        /// just like d.
        /// </summary>
        private double dm;
        /// <summary>
        /// Active coils: first ppd / ppp, then rounded up to a tabulated count for the chosen end
        /// type.
        /// </summary>
        private double n;
        /// <summary>
        /// Pitch, computed as fj + d, so the gap between turns equals one coil's limit deflection.
        /// </summary>
        private double t;
        private double pj;
        private double rj;
        private string xxx1;
        private double p1;
        private double pn;
        /// <summary>
        /// Holds the stroke parsed from ht, then is overwritten by jisuan1 with hm1 - hmn.
        /// </summary>
        private double h;
        private double dm2;
        private double dm1;
        private double f1;
        private double fn;
        /// <summary>
        /// Actual stiffness ppd / n after the coil count is rounded up, so it never exceeds the
        /// required stiffness ppp.
        /// </summary>
        private double pp;
        private double hmn1;
        private double fmj;
        private double n1;
        private double n2;
        private double oo;
        private double hm0;
        private double hm1;
        private double hmn;
        private double hmj;
        private double hmb;
        private double l;
        private double a;
        /// <summary>
        /// Required stiffness (pn - p1) / h.
        /// </summary>
        private double ppp;
        /// <summary>
        /// Largest outer diameter the user allows; every candidate row's d + dm is compared with
        /// it.
        /// </summary>
        private double dm2x;
        private double rp;
        private double fj;
        private double dxmax;
        private double dtmin;
        /// <summary>
        /// Per-coil stiffness from the size table; dividing it by a coil count gives the whole
        /// spring's stiffness.
        /// </summary>
        private double ppd;
        /// <summary>
        /// Helix direction passed to InsertHelix: false for the right-hand choice, true for
        /// anything else.
        /// </summary>
        private bool xx1;
        private bool xx2;
        private double x2;
        private double b2;
        /// <summary>
        /// Outer diameter d + dm of the current candidate row.
        /// </summary>
        private double pj1;
        /// <summary>
        /// Search key for the size table; it ends up as the Pj of the row used.
        /// </summary>
        private double pj2;
        private double pj3;
        private double b;
        /// <summary>
        /// 1 until the row search finds a row whose outer diameter fits; reset to 1 at the start of
        /// every calculation.
        /// </summary>
        private double noFit;
        private double c;
        private double rr;
        /// <summary>
        /// Helix angle in degrees, rounded to two places for display.
        /// </summary>
        private double aa;
        private double gm;
        ISldWorks iswapp = null;
        DBMethod mydb = null;
        bool inserttxt = false;
        private IContainer components = null;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripButton js;
        private ToolStripButton sc;
        private ComboBox db;
        private Label label8;
        private TabPage ysjs;
        private Label label1;
        private Label label3;
        private TabControl yuanxingtab;
        private TextBox p1t;
        private TextBox pnt;
        private Label label33;
        private Label label34;
        private TextBox dm2t;
        private Label label23;
        private Button button10;
        private Button button2;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private TabPage ysqi;
        private TextBox ppt;
        private Label label20;
        private TextBox hm1t;
        private TextBox hmnt;
        private Label label26;
        private Label label24;
        private TextBox hmbt;
        private Label label27;
        private TextBox hmjt;
        private Label label29;
        private TextBox n1t;
        private Label label9;
        private TextBox oot;
        private Label label28;
        private TextBox dm1t;
        private Label label25;
        private Label label2;
        private TextBox tt;
        private GroupBox groupBox2;
        private Label label5;
        private ComboBox xx;
        private Label label4;
        private TextBox ht;
        private Label label16;
        private ComboBox comboBox1;
        private Label label17;
        private Label label18;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Button button3;
        private TextBox fnt;
        private TextBox f1t;
        private TextBox fmjt;
        private Label label32;
        private Label label31;
        private Label label19;
        private Button button1;
        private TextBox n2t;
        private Label label30;
        private Label label6;
        private TextBox lt;
        private TextBox at;
        private Label label7;
        private Label label21;
        private TextBox hm0t;
        private Label label22;
        private Label label12;
        private Label label11;
        private Label label14;
        private Label label15;
        private Label label43;
        private Label label42;
        private Label label47;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label48;
        private TextBox nt;
        private TextBox d1t;
        private TextBox dmt;
        private TextBox pjt;
        private Label label10;
        private Label label13;
        private TabControl juxingtab;
        private TabPage tabPage1;
        private GroupBox groupBox3;
        private Label label49;
        private TextBox jnt;
        private TextBox jbt;
        private TextBox jat;
        private TextBox jppt;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private GroupBox groupBox4;
        private Label label56;
        private TextBox jdm2t;
        private Label label57;
        private Label label58;
        private TextBox jfnt;
        private Label label59;
        private Label label60;
        private Label label61;
        private ComboBox jxx;
        private Label label62;
        private TextBox jpnt;
        private ComboBox jcomboBox1;
        private Label label63;
        private ComboBox jdb;
        private Label label64;
        private TabPage tabPage2;
        private TextBox jpjt;
        private Label label65;
        private Label label66;
        private Label label67;
        private TextBox jp1t;
        private Label label68;
        private TextBox jht;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private Label label80;
        private TextBox jlt;
        private TextBox jaat;
        private Label label81;
        private Label label82;
        private TextBox jhm0t;
        private Label label83;
        private Label label84;
        private TextBox jf1t;
        private TextBox jfjt;
        private Label label85;
        private Label label86;
        private TextBox jhmbt;
        private Label label87;
        private TextBox jn1t;
        private Label label88;
        private TextBox joot;
        private Label label89;
        private TextBox jdmt;
        private TextBox jdm1t;
        private Label label90;
        private Label label91;
        private TextBox jtt;
        private Button jbutton3;
        private Button jbutton1;
        private Button jbutton2;
        private TextBox hmn1t;
        private Label label94;
        private Label label95;
        private Label label92;
        private Button jbutton4;
        internal Panel panel1;
        private TextBox hmn2t;
        private Label label93;
        private Label label96;
        private Label label97;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private ComboBox ykxxtt;
        private Label label98;
        private Label label99;
        private TextBox ykdtt;
        private Label label100;
        private TextBox ykdm2tt;
        private Label label101;
        private ComboBox ykdbtt;
        private Label label102;
        private Label label103;
        private Label label104;
        private Label label112;
        private Label label111;
        private TextBox ykhm0tt;
        private Label label107;
        private Label label110;
        private TextBox ykttt;
        private TextBox jkbtt;
        private TextBox jkatt;
        private Label label128;
        private Label label129;
        private Label label130;
        private Label label131;
        private Label label113;
        private Label label114;
        private Label label116;
        private TextBox jkhm0tt;
        private Label label119;
        private Label label122;
        private TextBox jkttt;
        private ComboBox jkxxtt;
        private Label label123;
        private Label label124;
        private TextBox jkdm2tt;
        private Label label126;
        private Label label127;
        private CheckBox checkBox1;
        private ComboBox ykntt;
        private Button button4;
        private Button button5;
        private ComboBox jkdbtt;
        private ComboBox jkntt;
        private CheckBox checkBox2;
        internal yasuo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Recalculates only when focus leaves the outer-diameter box, not on each keystroke. Empty
        /// text is skipped; non-numeric text makes jisuan1 return early.
        /// </summary>
        private void dm2t_Leave(object sender, EventArgs e)
        {
            if (dm2t.Text != "")
                jisuan1();
        }
        private void dm2t_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Recalculates on every keystroke. jisuan1 writes only to output boxes, so it never
        /// re-fires this handler.
        /// </summary>
        private void pnt_TextChanged_1(object sender, EventArgs e)
        {
            if (pnt.Text != "")
                jisuan1();
        }
        private void ht_TextChanged_1(object sender, EventArgs e)
        {
            if (ht.Text != "")
                jisuan1();
        }
        private void p1t_TextChanged_1(object sender, EventArgs e)
        {
            if (p1t.Text != "")
                jisuan1();
        }
        /// <summary>
        /// Runs the whole sizing pass from the four inputs and the two combo boxes, reading lookup
        /// tables through db1. It stops with an alert when no row fits or the coil count exceeds
        /// 30, leaving the output boxes as they were.
        /// </summary>
        internal void jisuan1()
        {

            // Each of the four inputs must parse or the method returns before touching any output
            // box.
            if (!double.TryParse(p1t.Text, out p1) || !double.TryParse(pnt.Text, out pn) || !double.TryParse(ht.Text, out h) || !double.TryParse(dm2t.Text, out dm2x))
                return;

            // Example: p1 = 100 N, pn = 300 N, h = 10 mm gives ppp = 20 N/mm.
            ppp = (pn - p1) / h; //弹簧刚度

            // Cleared so that table values from an earlier calculation are not carried into this
            // one if a lookup returns nothing.
            ppd = 0;
            fj = 0;
            pj2 = 0;
            d = 0;
            dm = 0;


            // Only this exact text selects class II; any other text, including empty, selects
            // class III.
            if (comboBox1.Text == "II类载荷(10000≤N<1000000)")
                xxx1 = "II类";
            else
                xxx1 = "III类";
            string sql = @"select * from [Spring_工作极限应力与工作极限载荷计算公式] where [载荷种类]='" + xxx1 + "'";

            var tablex = db1.DBTable(sql);
            if (tablex != null && tablex.Rows.Count > 0)
            {

                // Only the first matching row is read. If no row matches, pj2 stays 0 and the size
                // search starts from the smallest tabulated Pj.
                rj = Convert.ToDouble(tablex.Rows[0]["τj"]);
                pj3 = Convert.ToDouble(tablex.Rows[0]["Pj"]);
                pj2 = pj3 * pn;//极限载荷


            }
            // Lowered slightly because the loop's lookup uses a strict greater-than. Example: pj3
            // = 1.25 and pn = 100 give 125, which becomes 124.999, so a row with Pj exactly 125
            // can still be chosen.
            pj2 = pj2 - 0.001;




            noFit = 1;
            // The local a counts down the at most 30 rows tried and hides the field of the same
            // name inside the loop.
            for (int a = 30; a > 0; a--)
            {
                // Picks the row with the smallest Pj strictly above pj2. Because pj2 is then set
                // to that Pj, each pass moves on to the next larger row.
                string sqlx1 = "select * from [Spring_TH1] where[Pj/N] = (select min([Pj/N]) from[Spring_TH1] where[Pj/N] >  " + pj2 + " )";
                var tablex1 = db1.DBTable(sqlx1);
                // No larger row exists, so the required limit load is beyond the table.
                if (tablex1 == null || tablex1.Rows.Count == 0)
                {
                    StringOperate.Alert("输入不正确,载荷过大", "提示对话框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                pj2 = Convert.ToDouble(tablex1.Rows[0]["Pj/N"]);




                // Re-reads the full row by its exact Pj; if several rows share that Pj, only the
                // first is used.
                string sql1 = "select * from [Spring_TH1] where [Pj/N]= " + pj2 + "";
                var table1 = db1.DBTable(sql1);



                if (table1 != null && table1.Rows.Count > 0)
                {

                    d = Convert.ToDouble(table1.Rows[0]["d/mm"]);
                    rp = Convert.ToDouble(table1.Rows[0]["τp/MPa"]);
                    dm = Convert.ToDouble(table1.Rows[0]["Dm/mm"]);
                    fj = Convert.ToDouble(table1.Rows[0]["fj/mm"]);
                    ppd = Convert.ToDouble(table1.Rows[0]["p'd/N*mm-1"]);
                    dxmax = Convert.ToDouble(table1.Rows[0]["Dxmax/mm"]);
                    dtmin = Convert.ToDouble(table1.Rows[0]["Dtmin/mm"]);

                }

                // Example: d = 2, dm = 18 gives 20, which fits a limit of 22 and ends the search.
                pj1 = d + dm;


                if (pj1 <= dm2x)
                {
                    // Setting a to 0 makes the loop's a-- yield -1, so the loop exits after the
                    // rest of this pass.
                    a = 0;

                    noFit = 0;
                }


                // a is 1 only on the 30th pass when that pass found no fit, because a fit sets a
                // to 0 first. The message then reports that the diameter limit is too small.
                if (a == 1)
                {

                    StringOperate.Alert("输入不正确,外径最大值过小", "提示对话框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;

                }



                // noFit is cleared in the same pass that finds a fit, so this check only applies
                // before a fit.
                if (pj2 == 129361 & noFit == 1)
                {

                    // Focus is moved to the diameter box so the user can enter a new limit
                    // straight away.
                    StringOperate.Alert("输入不正确,外径最大值过大", "提示对话框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    if (dm2t.Focused == false)
                        dm2t.Focus();
                    return;

                }





            }
            // The reported limit load is the Pj of the row actually used, not the value computed
            // from the load class.
            pj = pj2;



            // Example: ppd = 200 N/mm per coil and ppp = 20 N/mm give n = 10 active coils.
            n = ppd / ppp;


            // Stops before the end-type lookup, which works from this coil count.
            if (n > 30)
            {
                StringOperate.Alert("圈数过大", "提示对话框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Each end type rounds n up from one of two tabulated columns: 并紧 when the end coils
            // are closed, 不并紧 otherwise. It then sets the support coils n2, total coils n1 = n +
            // n2, free height hm0 and solid height hmb. Text matching no case leaves those fields
            // as the last calculation set them.
            switch (db.Text)
            {

                case "端部不并紧不磨平":
                    // Using >= keeps n unchanged when it already equals a tabulated count.
                    string sql11 = "select * from [Spring_压缩弹簧有效圈数] where [不并紧] = (select  min([不并紧])   from [Spring_压缩弹簧有效圈数] where [不并紧] >=" + n + " )";
                    var table11 = db1.DBTable(sql11);
                    n = Convert.ToDouble(table11.Rows[0]["不并紧"]);

                    // Example: n = 9.6 rounds up to 10, so pp = 200 / 10 = 20 N/mm.
                    pp = ppd / n;
                    fmj = n * fj;
                    // fmj / n cancels back to fj. Example: fj = 3, d = 2 gives t = 5.
                    t = fmj / n + d;


                    n2 = 0;//支撑实际有效圈数
                    n1 = n;//实际总圈数

                    // Example: n = 10, t = 5, d = 2 gives hm0 = 52 and hmb = 22.
                    hm0 = n * t + d;
                    hmb = (n + 1) * d;




                    break;



                case "端部不并紧磨平0.25圈":
                    string sql12 = "select  * from [Spring_压缩弹簧有效圈数] where [不并紧] = (select  min([不并紧])   from [Spring_压缩弹簧有效圈数] where [不并紧] >=" + n + " )";
                    var table12 = db1.DBTable(sql12);
                    n = Convert.ToDouble(table12.Rows[0]["不并紧"]);
                    pp = ppd / n;
                    fmj = n * fj;
                    t = fmj / n + d;


                    // Half a support coil; bubingjinmoping025 draws n + 0.5 turns to match this
                    // n1.
                    n2 = 0.5;
                    n1 = n + 0.5;




                    // Free height here adds no wire diameter on top of n * t.
                    hm0 = n * t;
                    hmb = (n + 1) * d;

                    break;


                case "端部并紧不磨平，支撑圈为1圈":
                    // Closed ends look up the 并紧 column instead.
                    string sql13 = "select  * from [Spring_压缩弹簧有效圈数] where [并紧] =(select  min([并紧])   from [Spring_压缩弹簧有效圈数] where [并紧] >=" + n + " )";
                    var table13 = db1.DBTable(sql13);
                    n = Convert.ToDouble(table13.Rows[0]["并紧"]);
                    pp = ppd / n;
                    fmj = n * fj;
                    t = fmj / n + d;


                    n2 = 2;
                    n1 = n + 2;



                    // Example: n = 10, t = 5, d = 2 gives hm0 = 50 + 6 + 0.02 = 56.02 and hmb =
                    // 26.
                    hm0 = n * t + d * 3 + d / 100;
                    hmb = (n + 3) * d;

                    break;


                case "端部不并紧磨平，支撑圈为0.75圈":
                    string sql14 = "select  * from [Spring_压缩弹簧有效圈数] where [不并紧] =(select  min([不并紧])   from [Spring_压缩弹簧有效圈数] where [不并紧] >=" + n + " )";
                    var table14 = db1.DBTable(sql14);
                    n = Convert.ToDouble(table14.Rows[0]["不并紧"]);
                    pp = ppd / n;
                    fmj = n * fj;
                    t = fmj / n + d;



                    n2 = 1.5;
                    n1 = n + 1.5;



                    // Same height formulas as the unclosed, unground case; only the support coils
                    // differ.
                    hm0 = n * t + d;
                    hmb = (n + 1) * d;
                    break;



                case "端部并紧磨平，支撑圈为1圈":
                    string sql15 = "select  * from [Spring_压缩弹簧有效圈数] where [并紧] =(select  min([并紧])  from [Spring_压缩弹簧有效圈数] where [并紧] >=" + n + " )";
                    var table15 = db1.DBTable(sql15);
                    n = Convert.ToDouble(table15.Rows[0]["并紧"]);
                    pp = ppd / n;
                    fmj = n * fj;
                    t = fmj / n + d;



                    n2 = 2;
                    n1 = n + 2;



                    // Example: n = 10, t = 5, d = 2 gives hm0 = 53 and hmb = 23.
                    hm0 = n * t + 1.5 * d;
                    hmb = (n + 1.5) * d;

                    break;


                case "端部并紧磨平，支撑圈为1.25圈":
                    string sql16 = "select  * from [Spring_压缩弹簧有效圈数] where [并紧] =(select  min([并紧])   from [Spring_压缩弹簧有效圈数] where [并紧] >=" + n + " )";
                    var table16 = db1.DBTable(sql16);
                    n = Convert.ToDouble(table16.Rows[0]["并紧"]);
                    pp = ppd / n;
                    fmj = n * fj;
                    t = fmj / n + d;




                    n2 = 2.5;
                    n1 = n + 2.5;



                    // Example: n = 10, t = 5, d = 2 gives hm0 = 54 and hmb = 24.
                    hm0 = n * t + d * 2;
                    hmb = (n + 2) * d;



                    break;
            }
            //螺旋角与展开长度
            b2 = Math.Atan(t / dm / Math.PI);
            // Example: t = 5 and dm = 20 give atan(5 / (π·20)) ≈ 0.0794 rad, which is about 4.55
            // degrees.
            aa = b2 * 180 / Math.PI;
            // Unrolled wire length over all n1 coils. The degree value is converted back to
            // radians for Math.Cos. Example: dm = 20, n1 = 12 and 4.55 degrees give 753.98 /
            // 0.99685 ≈ 756.4.
            l = Math.PI * dm * n1 / Math.Cos(aa * Math.PI / 180);


            // Working heights are free height minus load / stiffness, using pp before it is
            // rounded. Example: hm0 = 52, p1 = 100, pp = 20 gives hm1 = 47.
            hm1 = hm0 - p1 / pp;
            hmn = hm0 - pn / pp;
            hmj = hm0 - pj / pp;
            // Replaces the parsed stroke with the stroke the chosen spring actually gives; it is
            // rounded but not written to any box.
            h = hm1 - hmn;

            f1 = p1 / pp;
            fn = pn / pp;
            // oo is the gap between turns, dm1 the inner diameter and dm2 the outer diameter; dm2
            // is not displayed.
            oo = t - d;
            dm1 = dm - d;
            dm2 = dm + d;


            h = Math.Round(h, 2);
            d1t.Text = d.ToString();
            nt.Text = n.ToString();
            // Rounded only after every derived height and deflection has been computed from the
            // exact stiffness.
            pp = Math.Round(pp, 2);


            ppt.Text = pp.ToString();
            dmt.Text = dm.ToString();
            dm1t.Text = dm1.ToString();
            oot.Text = oo.ToString();
            tt.Text = t.ToString();
            hm1 = Math.Round(hm1, 2);
            hm1t.Text = hm1.ToString();
            hmn = Math.Round(hmn, 2);
            hmnt.Text = hmn.ToString();
            hmj = Math.Round(hmj, 2);
            hmjt.Text = hmj.ToString();

            f1 = Math.Round(f1, 2);
            f1t.Text = f1.ToString();
            fn = Math.Round(fn, 2);
            fnt.Text = fn.ToString();
            fmj = Math.Round(fmj, 2);
            fmjt.Text = fmj.ToString();
            n1t.Text = n1.ToString();
            n2t.Text = n2.ToString();
            aa = Math.Round(aa, 2);
            at.Text = aa.ToString();
            l = Math.Round(l, 2);
            lt.Text = l.ToString();

            // Free height, solid height and limit load are shown without rounding.
            hm0t.Text = hm0.ToString();
            hmbt.Text = hmb.ToString();
            pjt.Text = pj.ToString();
        }

        /// <summary>
        /// Builds the spring for ends that are neither closed nor ground: a helix of n turns and a
        /// circular wire profile swept along it. It needs jisuan1 to have set d, dm, n and t.
        /// Because it rescales d and dm in place, a second call without recalculating scales them
        /// again. It returns the same document it was given.
        /// </summary>
        internal IModelDoc2 bubingjinbumoping(IModelDoc2 modDoc)
        {

            if (xx.Text == "右旋")
                xx1 = false;
            else
                xx1 = true;


            // Diameter in mm divided by 2000 gives a radius in metres. Example: d = 2 mm becomes
            // 0.001.
            d = d / 2000;      //线材直径
            dm = dm / 2000;    //弹簧中径

            // InsertSketch2(true) toggles sketch mode; this call opens the sketch that holds the
            // mid-diameter circle the helix is built on.
            modDoc.InsertSketch2(true);
            modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);

            modDoc.CreateCircle2(0, 0, 0, dm, 0, 0);   // 绘制中径圆

            // n revolutions with pitch t, so the height is n * t.
            modDoc.InsertHelix(false, xx1, true, true, 0, n * t, t, n, 0, 0);


            // Closes the first sketch; the top plane is then selected so the next toggle opens the
            // profile sketch on it.
            modDoc.InsertSketch2(true);
            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 2, 2, 0, true, 4, null, 0);   //在上视基准面上创建草图2

            modDoc.InsertSketch2(true);
            // Circle of radius d centred at distance dm from the axis, the helix radius, giving
            // the wire cross-section.
            modDoc.CreateCircle2(dm, 0, 0, dm + d, 0, 0);
            modDoc.InsertSketch2(true);
            modDoc.ClearSelection2(true);

            // Mark 1 sets the profile and mark 4 the path; the second selection appends, so the
            // sweep receives both.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 1, null, 0);   //选中草图2

            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);   //点击螺旋线/涡状线1
            ((IFeatureManager)modDoc.FeatureManager).InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);     //创建基体-扫描压缩弹簧

            // Clears the sweep selection so the helix and first sketch can be picked one at a time
            // and hidden.
            modDoc.ClearSelection();   //清除所有选取项目
            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, false, 0, null, 0);     //点击螺旋线/涡状线1
            modDoc.BlankRefGeom();   //隐藏基准线
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);             //点击草图1
            modDoc.BlankSketch();   //隐藏草图1

            modDoc.ViewZoomtofit2();                //零件在VIEW区域中间显示
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);   //切换到等轴测视图

            return modDoc;
        }

        /// <summary>
        /// Builds the spring with unclosed ends ground by a quarter coil. It sweeps the wire along
        /// n + 0.5 turns, then cuts each end flat from an offset plane. The same preconditions and
        /// in-place rescaling of d and dm apply as in bubingjinbumoping.
        /// </summary>
        internal IModelDoc2 bubingjinmoping025(IModelDoc2 modDoc)
        {
            if (xx.Text == "右旋")
                xx1 = false;
            else
                xx1 = true;

            d = d / 2000;      //线材直径
            dm = dm / 2000;    //弹簧中径

            modDoc.ViewZoomTo2(0.001, 0.001, 0, -0.001, -0.001, 0);
            modDoc.InsertSketch2(true);

            modDoc.CreateCircle2(0, 0, 0, dm, 0, 0);   // 绘制中径圆

            // n + 0.5 turns match the total coil count n1 that jisuan1 sets for this end type.
            modDoc.InsertHelix(false, xx1, true, true, 0, (n + 0.50) * t, t, n + 0.50, 0, 0);


            modDoc.InsertSketch2(true);
            modDoc.Extension.SelectByID2("上视基准面", "PLANE", 2, 2, 0, true, 4, null, 0);       //在上视基准面上创建草图2

            modDoc.InsertSketch2(true);
            modDoc.CreateCircle2(dm, 0, 0, dm + d, 0, 0);
            modDoc.InsertSketch2(true);
            modDoc.ClearSelection2(true);

            modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 1, null, 0); //选中草图2

            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);   //点击螺旋线/涡状线1
            ((IFeatureManager)modDoc.FeatureManager).InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);     //创建基体-扫描压缩弹簧

            modDoc.ClearSelection();
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);

            // Plane 1 lies (n + 0.5)·t + d from the front plane, that is, one wire radius beyond
            // the helix height.
            Feature swFeat = (Feature)modDoc.CreatePlaneAtOffset3((n + 0.50) * t + d, false, true);

            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);

            // Plane 2 lies a wire radius d from the front plane, with the offset flipped to the
            // opposite side from plane 1.
            Feature swFeat1 = (Feature)modDoc.CreatePlaneAtOffset3(d, true, true);

            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(swFeat.Name, "PLANE", 0, 0, 0, false, 0, null, 0);   //点击基准面1

            // Radius dm + 3d is larger than the coil's outer radius dm + d, so the cut covers the
            // whole coil cross-section.
            modDoc.CreateCircle(0, 0, 0, dm + d * 2 + d, 0, 0);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);

            modDoc.Extension.SelectByID2(swFeat1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);   //点击基准面2
            modDoc.CreateCircle(0, 0, 0, dm + d * 2 + d, 0, 0);
            modDoc.ClearSelection2(true);
            modDoc.SketchManager.InsertSketch(true);

            // The cuts select sketches by the names 草图3 and 草图4, so they depend on the circles on
            // plane 1 and plane 2 being created in that order.
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0, 0, 0, false, 0, null, 0);             //点击草图3


            // With plane 1 at (n + 0.5)·t + d, a depth of t/4 + d reaches down to (n + 0.5)·t −
            // t/4 from the front plane.
            modDoc.FeatureManager.FeatureCut(true, false, false, 0, 0, (t / 4) + d, .01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, false, true, true);     //拉伸-切除
            modDoc.ClearSelection2(true);
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图4"), "SKETCH", 0, 0, 0, false, 0, null, 0);             //点击草图4
            // Differs from the first cut only in its third argument, which reverses the cut
            // direction for plane 2 on the opposite end. Its depth of t/4 + d from −d reaches t/4
            // past the front plane.
            modDoc.FeatureManager.FeatureCut(true, false, true, 0, 0, (t / 4) + d, .01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, false, true, true);     //拉伸-切除
            modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, false, 0, null, 0);   //点击螺旋线/涡状线1
            modDoc.BlankRefGeom();   //隐藏螺旋线/涡状线1
            modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);             //点击草图1
            modDoc.BlankSketch();   //隐藏草图1
            // The planes are selected by the feature names returned at creation, not by assumed
            // default names.
            modDoc.Extension.SelectByID2(swFeat.Name, "PLANE", 0, 0, 0, false, 0, null, 0);             //点击基准面1
            modDoc.BlankRefGeom();   //隐藏基准面1

            modDoc.Extension.SelectByID2(swFeat1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);             //点击基准面2
            modDoc.BlankRefGeom();   //隐藏基准面2


            modDoc.ViewZoomtofit2();                //零件在VIEW区域中间显示
            modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);   //切换到等轴测视图
            return modDoc;
        }



    }
}
