/*
 * Drives the compression-spring and torsion-spring forms through the chooser: the tests type into
 * boxes, retype them, press buttons and read results back by control name. They then check what
 * SpringForms.Doc holds: feature names, helix regions and the inserted report. Refusals are
 * checked by capturing the message boxes that a press or an entry raises. Drawings are found among
 * the open forms by type name, shipped as pictures and closed. Each test opens its own chooser
 * inside a using block, so the chooser is disposed when the test ends.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Interop.Office.Core;
using Xunit;

namespace Tests.Spring
{
    /// <summary>The compression spring form (yasuo: round and rectangular wire, quick design) and the torsion spring form.</summary>
    public class YasuoTests
    {
        /// <summary>
        /// Index i of this array lines up with index i of the free and total arrays in the first
        /// test, so the order of these six texts matters.
        /// </summary>
        static readonly string[] Ends = { "端部不并紧不磨平", "端部不并紧磨平0.25圈", "端部并紧不磨平，支撑圈为1圈", "端部不并紧磨平，支撑圈为0.75圈", "端部并紧磨平，支撑圈为1圈", "端部并紧磨平，支撑圈为1.25圈" };

        static double Pitch => SpringForms.Doc.FindFeature("螺旋线/涡状线1").HelixRegions.Max(r => r[2]);

        [Fact]
        public void RoundWireSpringForEachEndTypeWithItsPartAssemblyReportAndDrawing()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("压缩弹簧");
                // Pn 500 N, class II: Pj >= 625 N within D2max 30 -> row d 3.5, Dm 16 (Pj 645.69, fj 1.8, p'd 359.5);
                // P' = (500 - 200) / 10 -> n = 359.5 / 30 = 11.98 -> 12.5 from the coil-count series; t = fj + d
                Assert.Equal(new[] { "645.69", "3.5", "16", "12.5", "5.3", "28.76" }, new[] { "pjt", "d1t", "dmt", "nt", "tt", "ppt" }.Select(f.Value));
                // Free heights for n 12.5, t 5.3 mm and d 3.5 mm. Loose, unground ends give n t +
                // d = 66.25 + 3.5 = 69.75. Ground by 0.25 coil gives n t = 66.25. Closed and
                // unground gives n t + 3 d + d/100 = 76.785. Closed and ground with 1 support coil
                // gives n t + 1.5 d = 71.5, and with 1.25 coils n t + 2 d = 73.25.
                var free = new[] { "69.75", "66.25", "76.785", "69.75", "71.5", "73.25" };
                // Total coils are n plus 0, 0.5, 2, 1.5, 2 and 2.5 for the six end types in order.
                var total = new[] { "12.5", "13", "14.5", "14", "14.5", "15" };
                for (int i = 0; i < Ends.Length; i++)
                {
                    f.Set("db", Ends[i]);
                    // The end type is chosen first and p1t is retyped afterwards, so the free
                    // height and total coils read next are recomputed with that end type.
                    f.Retype("p1t");
                    Assert.Equal(free[i], f.Value("hm0t"));
                    Assert.Equal(total[i], f.Value("n1t"));
                    f.Press("button2");
                    Assert.Contains("扫描1", SpringForms.Features);
                    // A text counts as ground when it contains 磨平 but not 不磨平. Exactly those end
                    // types must produce the cut-extrude feature.
                    Assert.Equal(Ends[i].Contains("磨平") && !Ends[i].Contains("不磨平"), SpringForms.Features.Contains("切除-拉伸1"));
                    // The pitch stays at t = 5.3 mm for every end type, so changing the end type
                    // alters only heights and coil counts.
                    Assert.Equal(0.0053, Pitch, 9);
                    Assert.Contains("圆柱压缩弹簧设计报告", SpringForms.Doc.InsertedObjects.Single());
                }

                f.Set("db", Ends[0]);
                f.Set("hmn1t", "60");
                f.Press("button10");
                // An installed height of 60 gives (60 − 3.5) / 12.5 = 4.52 mm per coil.
                Assert.Equal((60 - 3.5) / 12.5 / 1000, Pitch, 9);   // installed height between Hn and H0
                // 80 lies above the free height of 69.75. The value "6o" (with a letter o) does
                // not parse. Both give the same single message.
                f.Set("hmn1t", "80");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => f.Press("button10")));
                f.Set("hmn1t", "6o");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => f.Press("button10")));

                f.Press("button3");
                var drawing = Application.OpenForms.Cast<Form>().Single(x => x.GetType().Name == "yasuotu");
                Pictures.Ship(drawing);
                // dm2 19.5 is Dm 16 plus d 3.5. The other values repeat the Pj, free height and
                // pitch from the main form.
                Assert.Equal(new[] { "645.69", "69.75", "5.3", "19.5" }, new[] { "pj", "h0", "t", "dm2" }.Select(drawing.Value));
                drawing.Close();
            }
        }

        [Fact]
        public void CoilCountTableWalkAndRefusals()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("压缩弹簧");
                f.Set("ht", "1.75");                         // n = 359.5 / 171.43 = 2.10
                Assert.Equal("2.25", f.Value("nt"));         // 不并紧 series
                f.Set("db", Ends[4]);
                f.Retype("ht");
                Assert.Equal("2.5", f.Value("nt"));          // 并紧 series has no quarter coils

                Assert.Equal(new[] { "圈数过大" }, MessageBoxes.Capture(() => f.Set("ht", "30")));
                f.Set("ht", "10");
                f.Set("dm2t", "10");
                Assert.Equal(new[] { "输入不正确,外径最大值过小" }, MessageBoxes.Capture(() => f.Retype("p1t")));
                f.Set("dm2t", "100");
                Assert.Equal(new[] { "输入不正确,外径最大值过大" }, MessageBoxes.Capture(() => f.Set("pnt", "103000")));
                Assert.Equal(new[] { "输入不正确,载荷过大" }, MessageBoxes.Capture(() => f.Set("pnt", "200000")));   // Pj past the table's 129361
                // the first box typed while another is still empty
                f.Set("ht", "");
                // No message box is raised at all, so an empty box is passed over silently and no
                // refusal is raised.
                Assert.Empty(MessageBoxes.Capture(() => f.Retype("p1t")));
            }
        }

        [Fact]
        public void GetDrawingInsertsTheReportItJustWrote()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("压缩弹簧");
                // A report of another spring type is written to report.txt first. The assertion
                // then shows that GetDrawing inserts a round-wire report, not whatever the file
                // held before.
                File.WriteAllText(Path.Combine(AllData.StartUpPath, "WYX", "Spring", "report.txt"), "拉伸弹簧设计报告");
                // GetDrawing is called through reflection rather than through a button.
                f.GetType().GetMethod("GetDrawing").Invoke(f, null);
                Assert.Contains("圆柱压缩弹簧设计报告", SpringForms.Doc.InsertedObjects.Single());
            }
        }

        [Fact]
        public void RectangularWireSpringWithLoadClassesEndsAndDrawing()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("压缩弹簧");
                ((RadioButton)f.Get("radioButton2")).Checked = true;
                // D2 36: a = D2/6, b = 0.8 a, Dm = D2 - a; n = ceil(G a² b² Fn / (5.6 Pn Dm³)), t = 0.3 Dm
                Assert.Equal(new[] { "6", "4.8", "9", "48.15", "9", "88.2" }, new[] { "jat", "jbt", "jnt", "jppt", "jtt", "jhm0t" }.Select(f.Value));
                // Pj for each load class, in the order of the jcomboBox1 items.
                var pj = new[] { "1670", "1250", "1120" };
                var classes = ((ComboBox)f.Get("jcomboBox1")).Items.Cast<string>().ToArray();
                for (int i = 0; i < 3; i++)
                {
                    f.Set("jcomboBox1", classes[i]);
                    Assert.Equal(pj[i], f.Value("jpjt"));
                }

                f.Press("jbutton2");
                // With the default ground ends, the sweep is followed by a cut-extrude as the last
                // two features.
                Assert.Equal(new[] { "扫描1", "切除-拉伸1" }, SpringForms.Features.Skip(SpringForms.Features.Length - 2));
                Assert.Contains("矩形截面圆柱压缩弹簧设计报告", SpringForms.Doc.InsertedObjects.Single());
                f.Press("jbutton4");                         // installed height H0 - Fn
                // 68.2 = H0 88.2 − Fn 20.
                Assert.Equal("68.2", f.Value("hmn2t"));
                // (68.2 − 1.5 × 4.8) / 9 = 61 / 9, about 6.78 mm per coil.
                Assert.Equal((68.2 - 1.5 * 4.8) / 9 / 1000, Pitch, 9);
                // 100 lies above H0 88.2, and "6o" does not parse. Both are refused with the same
                // message.
                f.Set("hmn2t", "100");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => f.Press("jbutton4")));
                f.Set("hmn2t", "6o");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => f.Press("jbutton4")));
                // An empty jfnt is retyped around and no assertion follows, so this step only
                // shows that the form does not fail. 20 is put back afterwards for the next step.
                f.Set("jfnt", "");
                f.Retype("jpnt");
                f.Set("jfnt", "20");

                f.Set("jdb", "端部并紧、不磨平，支撑圈为1圈");
                f.Retype("jpnt");
                // 9 × 9 + 3 × 4.8 + 0.048 = 95.448.
                Assert.Equal("95.448", f.Value("jhm0t"));     // n t + 3 b + b / 100
                f.Press("jbutton2");
                Assert.DoesNotContain("切除-拉伸1", SpringForms.Features);

                f.Press("jbutton3");
                var drawing = Application.OpenForms.Cast<Form>().Single(x => x.GetType().Name == "juxingtu");
                Pictures.Ship(drawing);
                Assert.Equal("95.448", drawing.Value("h0"));
                drawing.Close();
            }
        }

        [Fact]
        public void QuickDesignBuildsFromPitchOrFreeHeight()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("压缩弹簧");
                f.Press("button4");                          // d 2, D2 20, n 3, t 5
                // The values match n t = 3 × 5 mm, D2 − d = 20 − 2 mm and t = 5 mm, in metres.
                Assert.Equal(new[] { 0.015, 0.018, 0.005 }, SpringForms.Doc.FindFeature("螺旋线/涡状线1").HelixRegions.Single());
                ((CheckBox)f.Get("checkBox1")).Checked = true;
                f.Set("ykhm0tt", "20");
                f.Press("button4");
                // (20 − 2) / 3 = 6 mm per coil.
                Assert.Equal((20 - 2) / 3.0 / 1000, Pitch, 9);   // t = (H0 - d) / n

                ((RadioButton)f.Get("radioButton2")).Checked = true;
                f.Press("button5");                          // a 4, b 3, D2 30, n 3, t 6, ground ends
                Assert.Equal(0.006, Pitch, 9);
                Assert.Contains("切除-拉伸1", SpringForms.Features);

                // The number of open documents is recorded so the test can show that an empty
                // jkatt makes button5 open nothing.
                var docs = AllData.iSwApp.OpenDocuments.Count;
                f.Set("jkatt", "");
                f.Press("button5");
                Assert.Equal(docs, AllData.iSwApp.OpenDocuments.Count);
            }
        }

        [Fact]
        public void TorsionSpringWorkedExampleAndItsDrawing()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("扭转弹簧");
                // T1 1000, Tn 3000 N·mm over 60°, d 4, D2 28 (D 24), δ 0.5, E 206000:
                // n = ceil(E d⁴ φ / (3667 D (Tn - T1))) = ceil(17.98); T' = E d⁴ / (3667 D n); φ = T / T'; Tj = 1.25 Tn
                Assert.Equal(new[] { "18", "33.29", "3750", "30.04", "90.12", "112.65", "4.5", "85", "1357.17" },
                    new[] { "nt", "ppt", "tjt", "f1t", "fnt", "fjt", "tt", "hm0t", "lt" }.Select(f.Value));
                f.Press("工作图");
                var drawing = Application.OpenForms.Cast<Form>().Single(x => x.GetType().Name == "niuzhuantu");
                Pictures.Ship(drawing);
                // tj 3750 is 1.25 × Tn 3000, fn and h0 repeat the main form's values, and dm2 is
                // the typed D2 of 28.
                Assert.Equal(new[] { "1000", "3750", "90.12", "85", "28", "90°", "30" }, new[] { "t1", "tj", "fn", "h0", "dm2", "oo", "l2" }.Select(drawing.Value));
                drawing.Close();

                // Tn 800 lies below T1 1000. The press is refused and no drawing form stays open.
                f.Set("tnt", "800");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => f.Press("工作图")));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x.GetType().Name == "niuzhuantu");
            }
        }
    }
}
