using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;
using SpringDesign;
using Xunit;

namespace Tests.Spring
{
    /// <summary>The tool's start and the leaf, volute and conical spring forms.</summary>
    public class SpringTests
    {
        [Fact]
        public void RunShowsTheChooserWhoseButtonsOpenTheDesignForms()
        {
            AllData.iSwApp = new SldWorks();
            var opened = new List<string>();
            Exception error = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var chooser = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "Spring");
                    if (chooser == null) return;
                    timer.Stop();
                    try
                    {
                        foreach (var b in new[] { "板弹簧", "拉伸弹簧", "蜗卷弹簧", "圆锥弹簧", "压缩弹簧", "扭转弹簧" })
                        {
                            var form = chooser.Open(b);
                            Pictures.Ship(form);
                            opened.Add(form.GetType().Name);
                        }
                    }
                    catch (Exception ex) { error = ex; }
                    chooser.Close();
                };
                timer.Start();
                new Spr().Run();
            }
            Assert.Null(error);
            Assert.Equal(new[] { "ban", "lashen", "wojuan", "jiezhui", "yasuo", "niuzhuan" }, opened);
        }

        [Fact]
        public void LeafSpringIsComputedAndBuiltForEachEyeType()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("板弹簧");
                Assert.Equal(new[] { "115", "0.97", "10.67", "21.8", "83.95", "4.96", "7", "0.71" },
                    new[] { "lct", "ht", "bt", "hmt", "r0t", "eikt", "nt", "ikt" }.Select(f.Value));
                foreach (var eye in new[] { "sjet", "xjet", "pjet" })
                {
                    ((RadioButton)f.Get(eye)).Checked = true;
                    f.Press("主片");
                    Assert.Equal(new[] { "凸台-拉伸1", "旋转1", "镜向1", "弯曲1" }, SpringForms.Features.Where(n => !n.StartsWith("草图") && !n.StartsWith("基准面")).Skip(4));
                    Assert.Contains("板弹簧设计报告", SpringForms.Doc.InsertedObjects.Single());
                }
                ((CheckBox)f.Get("houdubutong")).Checked = true;
                f.Retype("pt");
                Assert.Equal("0.81", f.Value("i1t"));   // b h^3 / 12
                // a cleared box leaves the results as they were while another box is typed
                f.Set("lt", "");
                f.Retype("pt");
                Assert.Equal("0.81", f.Value("i1t"));
            }
        }

        [Fact]
        public void VoluteSpringReadsItsCoefficientFromTheNextTableRow()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("蜗卷弹簧");
                // b/h = 28/4 = 7 -> row 10 (ξ1 0.312): n = 2 ξ1 b h³ G (R2 - R1) / (π P' (R2⁴ - R1⁴))
                Assert.Equal(new[] { "5.09", "2.98" }, new[] { "nt", "at" }.Select(f.Value));
                f.Press("零件状态");
                Assert.Equal(6, SpringForms.Doc.FindFeature("螺旋线/涡状线1").HelixRegions.Count);
                Assert.Equal("扫描1", SpringForms.Features.Last());
                ((RadioButton)f.Get("luoxuanjiao")).Checked = true;
                f.Press("零件状态");
                Assert.Single(SpringForms.Doc.FindFeature("螺旋线/涡状线1").HelixRegions);
                Assert.Contains("蜗卷弹簧设计报告", SpringForms.Doc.InsertedObjects.Single());

                f.Set("bt", "9");                          // b/h = 2.25 -> row 2.5 (ξ1 0.249)
                Assert.Equal("1.31", f.Value("nt"));
                // a thickness typed as 0.5 starts with 0 (b/h infinite); 0.5 gives b/h 18, past the table's 10
                f.Set("ht", "0");
                f.Set("ht", "0.5");
                f.Set("n1t", "");
                f.Retype("r1t");
                Assert.Equal("1.31", f.Value("nt"));
                f.Set("n1t", "0.75");
                f.Set("ht", "4");
                f.Press("生成报表");
                Assert.Contains("有效圈数n                       1.31", File.ReadAllText(Path.Combine(AllData.StartUpPath, "WYX", "Spring", "report.txt")));
            }
        }

        [Fact]
        public void ConicalSpringForBothPitchTypes()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("圆锥弹簧");
                f.Press("零件状态");
                // d 2, R1 10, R2 20, H0 25, n 4.25: the coils nest (R2 - R1 >= n d)
                // at Pj every coil has closed (Pc / Pj = (R1/R2)³), so Fj = H0
                Assert.Equal(new[] { "14.43", "115.44", "25", "5.41", "2" }, new[] { "pct", "pjt", "fjt", "tt", "hbt" }.Select(f.Value));
                Assert.Equal("扫描1", SpringForms.Features.Last());
                var sketch = SpringForms.Doc.FindFeature("草图1").GetSpecificFeature2();
                Assert.Equal("前视基准面", ((Feature)typeof(ISketch).GetField("plane", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sketch)).Name);
                f.Press("装配状态");
                Assert.Equal(0, SpringForms.Doc.FindFeature("螺旋线/涡状线1").HelixRegions[0][0]);   // flat spiral

                f.Set("dt", "3");                          // n d > R2 - R1: Hb = √((n d)² - (R2 - R1)²)
                f.Press("生成报表");
                // Fj = (H0 - Hb) (4 - 3 (Pc/Pj)^⅓ - Pj/Pc (R1/R2)⁴) / 4 / (1 - R1/R2) = H0 - Hb
                Assert.Equal(new[] { "7.91", "49.94", "399.52", "17.09" }, new[] { "hbt", "pct", "pjt", "fjt" }.Select(f.Value));

                f.Set("dt", "2");
                ((RadioButton)f.Get("rdbDlx")).Checked = true;
                f.Press("零件状态");
                // constant helix angle: at Pj the large end has rolled down to R1, so Fj = H0
                Assert.Equal(new[] { "20.39", "81.55", "25" }, new[] { "pct1", "pjt1", "fjt1" }.Select(f.Value));
                // coils that cannot nest: no deflection is given, not the one of the spring before
                f.Set("dt", "3");
                f.Press("生成报表");
                Assert.Equal("0", f.Value("fjt1"));
                Assert.Equal(10, SpringForms.Doc.FindFeature("螺旋线/涡状线1").HelixRegions.Count);
            }
        }

        [Fact]
        public void ConicalAssemblyStateRefusesCoilsThatCannotClose()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("圆锥弹簧");
                f.Set("dt", "4");
                f.Set("nt", "1.2");
                f.Set("r2t", "12.2");
                Assert.Equal(new[] { "参数不正确，增大r1,r2或减小n,d数值。" }, MessageBoxes.Capture(() => f.Press("装配状态")));
                Assert.DoesNotContain("扫描1", SpringForms.Features);
            }
        }
    }
}
