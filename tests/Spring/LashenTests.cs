/*
 * Exercises the extension spring form through the SpringForms helpers. The chooser opens the form
 * by its button text, Set and Retype enter values so the form recomputes, Value reads a result
 * box, and Press runs the part, drawing and assembly actions. Results are compared as the strings
 * shown in the boxes, and built parts are checked through the active document's features, helix
 * regions and inserted report.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.Spring
{
    /// <summary>The extension spring form (lashen) over the WYX tables.</summary>
    public class LashenTests
    {
        [Fact]
        public void ExtensionSpringIsComputedBuiltAndDrawn()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("拉伸弹簧");
                // Retyping p1t makes the form recompute from its initial inputs.
                f.Retype("p1t");
                // Pn 350 N, class II: Pj >= 1.25 * 350 -> the row d 3, Dm 15 (Pj 444.99, p'd 235.5, P0 110.98); n = ceil(235.5 / 14.5)
                Assert.Equal(new[] { "444.99", "3", "15", "17", "3", "84", "4.48", "100.48", "109.7", "871.79" },
                    new[] { "pjt", "d1t", "dmt", "nt", "tt", "hm0t", "f1t", "hmnt", "hmjt", "lt" }.Select(f.Value));

                f.Press("零件状态");
                var doc = SpringForms.Doc;
                Assert.Equal("扫描1", doc.FeatureList.Last().Name);
                Assert.Contains("组合曲线1", SpringForms.Features);
                Assert.Equal(0.051, doc.FindFeature("螺旋线/涡状线1").HelixRegions[0][0], 6);
                // The design report must be the document's only inserted object.
                Assert.Contains("拉伸弹簧设计报告", doc.InsertedObjects.Single());

                // The drawing form lashentu carries pj and h0 over from the computed pjt and hm0t.
                f.Press("工作图");
                var drawing = Application.OpenForms.Cast<Form>().Single(x => x.GetType().Name == "lashentu");
                Pictures.Ship(drawing);
                Assert.Equal("444.99", drawing.Value("pj"));
                Assert.Equal("84", drawing.Value("h0"));
                drawing.Close();
            }
        }

        [Fact]
        public void HookTypeGapAndOuterDiameterSetTheSpring()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("拉伸弹簧");
                // With n 17, d 3 and Dm 15, this hook type gives (17 + 1.5) × 3 + 2 × 15 = 85.5.
                f.Set("db", "圆钩环压中心");
                f.Retype("p1t");
                Assert.Equal("85.5", f.Value("hm0t"));   // (n + 1.5) d + 2 Dm

                ((CheckBox)f.Get("mj")).Checked = false;
                // With mj cleared, a gap of 1 plus d 3 gives a pitch of 4.
                f.Set("oot", "1");
                Assert.Equal("4", f.Value("tt"));        // t = δ + d

                f.Set("dm2maxt", "16");
                f.Retype("p1t");
                Assert.Equal(new[] { "492.26", "3", "13" }, new[] { "pjt", "d1t", "dmt" }.Select(f.Value));

                // A cap of 10 on dm2maxt is reported as bad input.
                var alerts = MessageBoxes.Capture(() => { f.Set("dm2maxt", "10"); f.Retype("p1t"); });
                Assert.Equal(new[] { "输入不正确" }, alerts);

                // a load whose limit load is beyond the table's largest Pj
                f.Set("dm2maxt", "100");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => f.Set("pnt", "200000")));
            }
        }

        [Fact]
        public void AssemblyStateTakesItsPitchFromTheLengthAndRefusesAShortOne()
        {
            using (var chooser = SpringForms.Chooser())
            {
                var f = chooser.Open("拉伸弹簧");
                // With L 120: (120 - 3 - 30) / 18 ≈ 4.833 mm, checked in metres.
                f.Set("hmn1t", "120");
                f.Press("装配状态");
                // t = (L - d - 2 Dm) / (n + 1)
                Assert.Equal((120 - 3 - 30) / 18.0 / 1000, SpringForms.Doc.FindFeature("螺旋线/涡状线1").HelixRegions[0][2], 9);

                // The open-document count is taken here, so the final check shows that none of the
                // later inputs opened a document.
                var docs = Interop.Office.Core.AllData.iSwApp.OpenDocuments.Count;
                f.Set("hmn1t", "80");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => f.Press("装配状态")));
                // 8o is not a number and is refused just like the too-short 80.
                f.Set("hmn1t", "8o");
                Assert.Equal(new[] { "输入不正确" }, MessageBoxes.Capture(() => f.Press("装配状态")));
                // a cleared box while another is typed
                f.Set("oot", "");
                f.Retype("p1t");
                f.Set("ht", "");
                f.Retype("p1t");
                Assert.Equal(docs, Interop.Office.Core.AllData.iSwApp.OpenDocuments.Count);
            }
        }
    }
}
