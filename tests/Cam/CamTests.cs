/*
 * Drives the cam design forms through reflection, as a user would. Open puts a new SldWorks on
 * AllData.iSwApp and shows a form found by name in the CamDesign.Cam assembly. Get, Set and Click
 * reach the form's fields, and Chain walks the linked OneStep stages from FirstStep through Next.
 * Edit presses a stage's button before writing into the shared stage editors, so edits land on
 * whichever stage was clicked last. Build tests press btnOK and read the active document's
 * features and sketch segments, while other tests call the motion laws, point generation and key
 * table directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests.Cam
{
    /// <summary>The cam forms driven as the user drives them: stage buttons, editors, 运动曲线 and 完成.</summary>
    public class CamTests
    {
        /// <summary>
        /// Public and non-public instance members are both reached, since form fields and the
        /// FirstStep property are read by reflection.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Each call replaces AllData.iSwApp with a new SldWorks, so Doc, Built and Sketch read
        /// that instance's active document. The form type is looked up by name in the
        /// Interop.Office.Core namespace of the CamDesign.Cam assembly, and the true argument lets
        /// CreateInstance use a non-public constructor.
        /// </summary>
        static Form Open(string form)
        {
            AllData.iSwApp = new SldWorks();
            var f = (Form)Activator.CreateInstance(typeof(CamDesign.Cam).Assembly.GetType("Interop.Office.Core." + form), true);
            f.Show();
            return f;
        }

        /// <summary>
        /// If the field name is misspelled, GetField returns null and the GetValue call throws.
        /// </summary>
        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, Any).GetValue(f);
        static void Set(Form f, string box, string text) => Get<Control>(f, box).Text = text;
        static void Click(Form f, string button) => Get<Button>(f, button).PerformClick();
        /// <summary>
        /// Follows Next links from FirstStep until null, so a list index is the stage's position in
        /// the chain; an empty chain gives an empty list.
        /// </summary>
        static List<OneStep> Chain(Form f)
        {
            var list = new List<OneStep>();
            for (var s = (OneStep)f.GetType().GetProperty("FirstStep", Any).GetValue(f); s != null; s = s.Next) list.Add(s);
            return list;
        }

        /// <summary>Picks a stage by its button and edits it in the stage editors.</summary>
        static void Edit(Form f, int stage, string law = null, string start = null, string end = null)
        {
            // The click makes the stage current, and the editor values written after it apply to
            // that stage, so this step must come first.
            Chain(f)[stage].btn.PerformClick();
            // A null argument leaves that editor untouched.
            if (law != null) Get<ComboBox>(f, "camf1").Text = law;
            if (start != null) Set(f, "txtAngel1", start);
            if (end != null) Set(f, "txtAngel2", end);
        }

        static ModelDoc2 Doc => AllData.iSwApp.IActiveDoc2;
        /// <summary>
        /// Drops the first four entries of the feature list so the comparison starts with the
        /// features after them.
        /// </summary>
        static string[] Built => Doc.FeatureList.Skip(4).Select(x => x.Name).ToArray();
        static List<SketchSegment> Sketch(string name) => ((Sketch)Doc.FindFeature(name).GetSpecificFeature2()).Segments;

        [Theory]
        [InlineData("tulun3", "基准轴1 草图1 凸台-拉伸1 草图2 包覆1 草图3 切除-拉伸1")]
        [InlineData("tulun4", "基准轴1 草图1 凸台-拉伸1 草图2 切除-拉伸1 草图3 切除-拉伸2")]
        [InlineData("tulun5", "基准轴1 草图1 凸台-拉伸1 草图2 包覆1 草图3 切除-拉伸1")]
        [InlineData("tulun6", "基准轴1 草图1 凸台-拉伸1 草图2 包覆1 草图3 切除-拉伸1")]
        [InlineData("tulun7", "基准轴1 草图1 凸台-拉伸1 草图2 包覆1 草图3 切除-拉伸1")]
        public void Build_MakesTheCamPart(string form, string features)
        {
            using (var f = Open(form))
            {
                // A build from the form's initial values must raise no message box, and the
                // feature names must match the expected list in order.
                Assert.Empty(MessageBoxes.Capture(() => Click(f, "btnOK")));
                Assert.Equal(features.Split(' '), Built);
            }
        }

        [Fact]
        public void Pictures_ShipForEachFormAndEachMotionLaw()
        {
            // For every form and each entry of its motion-law combo, choosing the law must point
            // picG at an image named after the law plus .png.
            foreach (var form in new[] { "tulun3", "tulun4", "tulun5", "tulun6", "tulun7" })
                using (var f = Open(form))
                {
                    var law = Get<ComboBox>(f, "camf1");
                    foreach (string name in law.Items)
                    {
                        law.Text = name;
                        Assert.EndsWith(name + ".png", Get<PictureBox>(f, "picG").ImageLocation);
                        Pictures.Ship(f);
                    }
                }
        }

        [Fact]
        public void DiscGrooveCam_GrooveHasBothSidesAndKeyway()
        {
            using (var f = Open("tulun4"))
            {
                Click(f, "btnOK");
                // rise, dwell, return, dwell on each side of the groove: a spline per motion stage, an arc per dwell
                var groove = Sketch("草图2").Select(s => s.Name.Substring(0, 3)).ToArray();
                Assert.Equal("Spl Arc Spl Arc Spl Arc Spl Arc".Split(' '), groove);
                // outer side of the dwell at lift 40 on Rb 80: radius 80 + 40 + roller 30, from 110° to 140°
                var arc = Sketch("草图2")[1].Points;
                // Points is a flat coordinate array. Indices 3 and 7 are compared with 0.150 m (80
                // + 40 + 30 mm) times sin 110° ≈ 0.1410 and cos 140° ≈ -0.1149.
                Assert.Equal(0.150 * Math.Sin(110 * Math.PI / 180), arc[3], 6);
                Assert.Equal(0.150 * Math.Cos(140 * Math.PI / 180), arc[7], 6);
                // bore radius 20 (Ø40): key 12 wide, hub groove 3.3 deep
                var top = Sketch("草图3")[1].Points;
                // The segment runs from (-0.006, 0.0233, 0) to (0.006, 0.0233, 0): half the 12 mm
                // key either side, at 20 + 3.3 = 23.3 mm from the centre.
                Assert.Equal(new[] { -0.006, 0.0233, 0, 0.006, 0.0233, 0 }, top.Select(v => Math.Round(v, 6)));
            }
        }

        [Theory]
        [InlineData("tulun3", "txtHole")]
        [InlineData("tulun4", "txtHole")]
        [InlineData("tulun5", null)]
        [InlineData("tulun6", "txtHole")]
        [InlineData("tulun7", "txtHole")]
        public void Build_RefusesChainNotSpanning360AndBoreLargerThanRadius(string form, string hole)
        {
            using (var f = Open(form))
            {
                // Ending the fourth stage at 350 leaves the chain short of 360°, which is refused.
                // Setting it back to 360 clears that check so the later checks can be reached.
                Edit(f, 3, end: "350");
                Assert.Equal(new[] { "请检查角度综合值,角度综合值必须为360度!" }, MessageBoxes.Capture(() => Click(f, "btnOK")));
                Edit(f, 3, end: "360");
                // tulun5 is given no hole box, so the bore check is skipped for it.
                if (hole != null)
                {
                    Set(f, hole, "100");
                    Assert.Equal(new[] { "孔半径过大" }, MessageBoxes.Capture(() => Click(f, "btnOK")));
                }
                // An empty base radius is refused as bad input. After all three refusals, no
                // document has been opened.
                Set(f, "txtRb", "");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => Click(f, "btnOK")));
                Assert.Empty(AllData.iSwApp.OpenDocuments);
            }
        }

        [Fact]
        public void StageChain_AddDeleteAndEdit()
        {
            using (var f = Open("tulun3"))
            {
                // a stage added after a rise is a dwell of 10° starting where the rise ends
                Click(f, "btnAddStep");
                var chain = Chain(f);
                // The new stage is inserted right after the current rise, so the chain grows from
                // four to five stages with the new one at index 1.
                Assert.Equal("推程 停止 停止 回程 停止".Split(' '), chain.Select(s => s.btn.Text));
                Assert.True(chain[1].bIsCurrent && chain[1].bLine_Stop);
                Assert.Equal(new[] { 110.0, 120.0 }, new[] { chain[1].dStartAngle, chain[1].dEndAngle });

                // deleting the first stage makes the next one current, so editing and adding go on
                Edit(f, 0);
                // Delete acts on the current stage, which Edit(f, 0) made the first one.
                Click(f, "btnDeleteStep");
                chain = Chain(f);
                Assert.Equal(4, chain.Count);
                Assert.True(chain[0].bIsCurrent);
                // Index 2 is now the former fourth stage. Its law and angles change, but its
                // button text stays 回程.
                Edit(f, 2, law: "3-4-5次多项式", start: "150", end: "260");
                Assert.Equal("3-4-5次多项式", chain[2].LineName);
                Assert.Equal(new[] { 150.0, 260.0 }, new[] { chain[2].dStartAngle, chain[2].dEndAngle });
                Assert.Equal("回程", chain[2].btn.Text);
            }
        }

        [Fact]
        public void StageChain_LastStageIsChecked()
        {
            using (var f = Open("tulun7"))
            {
                // the last stage, now 360°-360°, is empty; the one before it ends at 360°
                Edit(f, 2, end: "360");
                Edit(f, 3, start: "360");
                // The message numbers stages from 1, so index 3 appears as 第4.
                Assert.Equal(new[] { "第4 阶段的起始角大于结束角!" }, MessageBoxes.Capture(() => Click(f, "btnOK")));
                // a dwell at the end with differing lifts is set to the lift before it
                Edit(f, 2, end: "250");
                Edit(f, 3, start: "250");
                // Even with the end lift at 5, the build raises nothing, and the last stage's
                // dHEnd reads 0 afterwards.
                Set(f, "txtHE", "5");
                Assert.Empty(MessageBoxes.Capture(() => Click(f, "btnOK")));
                Assert.Equal(0, Chain(f)[3].dHEnd);
            }
        }

        [Fact]
        public void Build_SingleStageChain()
        {
            using (var f = Open("tulun6"))
            {
                // Three deletes leave one stage, which is then made a 停止 stage spanning 0 to 360°.
                for (int i = 0; i < 3; i++) Click(f, "btnDeleteStep");
                Edit(f, 0, law: "停止", start: "0", end: "360");
                Assert.Single(Chain(f));
                Assert.Empty(MessageBoxes.Capture(() => Click(f, "btnOK")));
                Assert.Contains("切除-拉伸1", Built);
            }
        }

        [Fact]
        public void Build_CapsTheBoreAtHalfTheRadius()
        {
            using (var f = Open("tulun6"))
            {
                // A bore of 50 mm is asked for, but index 3 of the arc's point array comes out at
                // 0.04 m.
                Set(f, "txtHole", "50");
                Click(f, "btnOK");
                Assert.Equal(0.04, Sketch("草图3").Single(s => s.Name == "Arc1").Points[3], 9);
            }
        }

        [Theory]
        [InlineData("tulun5", "正弦加速度（摆线）")]
        [InlineData("tulun7", "等速（直线）")]
        public void Build_MirroredClosesTheProfileAtMinus360(string form, string law)
        {
            using (var f = Open(form))
            {
                // the stage ending at 360° moves, so its last sampled point gives the closing line
                Edit(f, 3, law: law);
                // Checking tlfx gives a profile whose closing vertical line must sit at x =
                // -2π·0.1 ≈ -0.6283.
                Get<CheckBox>(f, "tlfx").Checked = true;
                Click(f, "btnOK");
                double end = -2 * Math.PI * 0.1;
                // Vertical lines are picked as those whose Points[0] equals Points[3]; none of
                // them may lie on the positive side.
                var closing = Sketch("草图2").Where(s => s.Name.StartsWith("Line") && s.Points[0] == s.Points[3]).Select(s => s.Points[0]).ToArray();
                Assert.Contains(closing, x => Math.Abs(x - end) < 1e-9);
                Assert.DoesNotContain(closing, x => x > 1e-9);
            }
        }

        [Fact]
        public void Curves_ShowDisplacementVelocityAcceleration()
        {
            using (var f = Open("tulun3"))
            {
                List<double[]> curves = null;
                var timer = new Timer { Interval = 50 };
                // Each tick polls for the plot window opened by the click. It copies the plot's
                // Curves, renders the plot once to a bitmap and closes it, and curves must be set
                // by the time Click returns.
                timer.Tick += (s, e) =>
                {
                    var plot = Application.OpenForms.OfType<tulun_line2>().FirstOrDefault();
                    if (plot == null) return;
                    timer.Stop();
                    curves = plot.Curves;
                    using (var bmp = new System.Drawing.Bitmap(plot.Width, plot.Height)) plot.DrawToBitmap(bmp, plot.ClientRectangle);
                    plot.Close();
                };
                timer.Start();
                Click(f, "btnLine");
                timer.Dispose();
                Assert.NotNull(curves);
                // Rows are [angle, s, v, a]. The lookup matches the angle exactly, so only sampled
                // angles can be used.
                Func<double, double[]> at = a => curves.First(p => p[0] == a);
                double beta = 110 * Math.PI / 180;
                // rise 0→40 over 0-110° with constant acceleration, dwell, cosine return 140-250°, dwell
                Assert.Equal(new[] { 0, 0, 0, 4 * 40 / (beta * beta) }, at(0), new Tol());
                Assert.Equal(new[] { 55, 20, 2 * 40 / beta }, at(55).Take(3), new Tol());
                Assert.Equal(new[] { 110.0, 40, 0 }, at(110).Take(3), new Tol());
                Assert.Equal(new[] { 195, 20, -Math.PI / 2 * 40 / beta, 0 }, at(195), new Tol());
                Assert.Equal(new[] { 360.0, 0, 0, 0 }, curves.Last(), new Tol());
            }
        }

        class Tol : IEqualityComparer<double>
        {
            /// <summary>
            /// Values within 1e-5 count as equal. The constant hash keeps close values consistent
            /// with Equals.
            /// </summary>
            public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-5;
            public int GetHashCode(double a) => 0;
        }

        [Theory]
        // law, velocity at the middle, acceleration at the start, peak acceleration at t
        [InlineData("等加速（抛物线）", 2.0, 4.0, 0.25, 4.0)]
        [InlineData("余弦加速度（简谐）", Math.PI / 2, Math.PI * Math.PI / 2, 0.0, Math.PI * Math.PI / 2)]
        [InlineData("正弦加速度（摆线）", 2.0, 0.0, 0.25, 2 * Math.PI)]
        [InlineData("抛物线-直线-抛物线", 4.0 / 3, 16.0 / 3, 0.1, 16.0 / 3)]
        [InlineData("简谐-直线-简谐", 1.222031, 7.678247, 0.0, 7.678247)]
        [InlineData("摆线-直线-摆线", 4.0 / 3, 0.0, 0.125, 8 * Math.PI / 3)]
        [InlineData("摆线-抛物线-摆线（改进梯形加速度）", 2.0, 0.0, 0.25, 4.888124)]
        [InlineData("改进正弦加速度", 1.759603, 0.0, 0.125, 5.527957)]
        [InlineData("3-4-5次多项式", 1.875, 0.0, (3 - 1.7320508075688772) / 6, 5.773503)]
        [InlineData("4-5-6-7次多项式", 2.1875, 0.0, 0.5, 0.0)]
        [InlineData("等速（直线）", 1.0, 0.0, 0.5, 0.0)]
        public void MotionLaws_EndsAndMiddle(string law, double vMid, double aStart, double t, double aPeak)
        {
            // Law takes normalized time from 0 to 1 and returns normalized displacement, velocity
            // and acceleration, with displacement going from 0 to 1.
            double[] start = TLMethod.Law(law, 0), mid = TLMethod.Law(law, 0.5), end = TLMethod.Law(law, 1);
            // Only the constant-velocity law keeps unit velocity at its ends; every other case
            // starts and ends at rest.
            double vEnd = law == "等速（直线）" ? 1 : 0;
            Assert.Equal(new[] { 0, vEnd, aStart }, start, new Tol());
            Assert.Equal(new[] { 0.5, vMid }, mid.Take(2), new Tol());
            // The end acceleration is checked as the negative of the start value.
            Assert.Equal(new[] { 1, vEnd, -aStart }, end, new Tol());
            // The peak is checked to four decimals; for example, the cycloidal law gives 2π at t =
            // 0.25.
            Assert.Equal(aPeak, TLMethod.Law(law, t)[2], 4);
        }

        [Fact]
        public void Points_DwellIsTwoAbsoluteRowsAndMotionRowsRelative()
        {
            var m = new TLMethod();
            var dwell = new OneStep(null, null) { dStartAngle = 110, dEndAngle = 140, dHStart = 40, dHEnd = 40 };
            m.GetPoints(dwell, "1", false);
            // A dwell gives two rows of absolute angle and lift: its start and its end.
            Assert.Equal(new double[,] { { 110, 40 }, { 140, 40 } }, dwell.P);
            var rise = new OneStep(null, null) { radioG_Name = "等速（直线）", dStartAngle = 10, dEndAngle = 11, dHEnd = 30 };
            m.GetPoints(rise, "2", true);
            // The 等速 stage from 10° to 11° with end lift 30 gives three rows from (0, 0). At 0.5
            // the second column is 15·π/180, half of the final 30·π/180.
            Assert.Equal(new double[,] { { 0, 0 }, { 0.5, 15 * Math.PI / 180 }, { 1, 30 * Math.PI / 180 } }, rise.P);
        }

        [Theory]
        [InlineData(5f, 2f, 1.0f)]
        [InlineData(40f, 12f, 3.3f)]
        [InlineData(30f, 8f, 3.3f)]
        [InlineData(30.5f, 10f, 3.3f)]
        [InlineData(80f, 22f, 5.4f)]
        [InlineData(600f, 100f, 19.5f)]
        public void KeyTable_ByBoreDiameter(float d, float width, float depth)
        {
            // For example, a 40 mm bore gives a 12 mm wide by 3.3 mm deep key, the values the
            // tulun4 keyway check reads.
            Assert.Equal(new[] { width, depth }, new ConstMethod().getKeyValue(d));
        }

        [Fact]
        public void PlugIn_RunShowsAChooserThatOpensEachCamForm()
        {
            var opened = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                // closes each window the plug-in shows, noting which it was
                timer.Tick += (s, e) =>
                {
                    // Each tick closes at most one visible modal window and records its type name.
                    var shown = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                    if (shown == null) return;
                    opened.Add(shown.GetType().Name);
                    shown.Close();
                };
                timer.Start();
                // Run shows a chooser, which the timer closes. Then a chooser shown directly has
                // each button pressed, and the timer closes each form they open, which gives the
                // recorded order.
                new CamDesign.Cam().Run();
                using (var chooser = new CamDesign.CamChooser())
                {
                    chooser.Show();
                    foreach (Button b in chooser.Controls) b.PerformClick();
                }
            }
            Assert.Equal("CamChooser tulun3 tulun4 tulun5 tulun6 tulun7".Split(' '), opened);
        }
    }
}
