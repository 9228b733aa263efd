/*
 * Loads and runs the tolerance plug-in against a SldWorks instance placed in AllData.iSwApp, then
 * drives the frmTol window by finding its controls by name. Clicking top-level menu items switches
 * between pages. Query types a size and a class, clicks query and returns the upper and lower
 * deviations as one string. The tests cover deviation lookups at size-range edges, hole-basis and
 * shaft-basis fits, writing a tolerance onto a selected drawing dimension, and inserting a
 * geometric tolerance frame on a mouse click. xUnit creates a new instance per test, so each test
 * gets its own app and form, and Dispose closes that form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galrarix.Plugin;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests.Tolerance
{
    /// <summary>The tolerance tool (frmTol with its pages), started through its plug-in, on the SolidWorks stand-in.</summary>
    public class ToleranceTests : IDisposable
    {
        readonly SldWorks app = new SldWorks();
        readonly Form form;

        public ToleranceTests()
        {
            // AllData.iSwApp is set before Load and Run, so the plug-in starts against this test's
            // app.
            AllData.iSwApp = app;
            IPlugin plugin = new Tol();
            plugin.Load();
            plugin.Run();
            // Last picks the most recently opened frmTol if more than one is open.
            form = Application.OpenForms.Cast<Form>().Last(f => f.Name == "frmTol");
        }

        public void Dispose() => form.Close();

        /// <summary>
        /// The search is recursive, and Single throws when the name is missing or occurs twice.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        void Page(string text) => form.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();

        /// <summary>
        /// Busy-loops on DoEvents for the given number of milliseconds so that queued messages and
        /// timer ticks reach the form before the next assertion.
        /// </summary>
        static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
                Application.DoEvents();
        }

        /// <summary>Looks up a class for a size on the open page: the page's upper and lower deviation (mm).</summary>
        string Query(string size, string code)
        {
            Find<TextBox>("txtB").Text = size;
            Find<TextBox>("txtN").Text = code;
            Find<Button>("btnQuery").PerformClick();
            // For example, "-0.007 -0.02" for g6 at 30, with numbers as the form formats them.
            return Find<TextBox>("txtS").Text + " " + Find<TextBox>("txtX").Text;
        }

        [Fact]
        public void ShaftDeviation()
        {
            Assert.Equal("-0.007 -0.02", Query("30", "g6"));
            // Upper-case G6 on the shaft page still gives negative shaft-like deviations. 30.001
            // lands in the next size range, so the values grow from −0.007/−0.02 to −0.009/−0.025.
            Assert.Equal("-0.009 -0.025", Query("30.001", "G6"));
        }

        [Fact]
        public void EveryPage_ShowsTheWholeMenu()
        {
            var menu = form.Controls.OfType<MenuStrip>().Single();
            foreach (var page in new[] { "轴偏差", "孔偏差", "基孔制配合", "基轴制配合", "形位公差" })
            {
                Page(page);
                Pump(100);
                // Every top-level item must still be placed on the main strip after each page
                // switch, so none has moved into overflow.
                Assert.All(menu.Items.Cast<ToolStripItem>(), i => Assert.Equal(ToolStripItemPlacement.Main, i.Placement));
            }
        }

        [Fact]
        public void HoleDeviationIsWrittenToTheSelectedDimension()
        {
            string path = Path.Combine(Path.GetTempPath(), "tol_" + Guid.NewGuid().ToString("N") + ".SLDDRW");
            // The file holds JSON rather than drawing data. The opened document's dimension D1
            // carries 0.03 m and hole fit H8, and the page shows these as 30 and H8 once it is
            // selected.
            File.WriteAllText(path, "{\"dimensions\":[{\"FullName\":\"D1@工程图视图1\",\"SystemValue\":0.03,\"Tolerance\":{\"holeFit\":\"H8\"}}]}");
            Page("孔偏差");
            int errors = 0, warnings = 0;
            var doc = (DrawingDoc)app.OpenDoc6(path, (int)swDocumentTypes_e.swDocDRAWING, 0, "", ref errors, ref warnings);
            try
            {
                Assert.True(doc.Extension.SelectByID2("D1@工程图视图1", "DIMENSION", 0, 0, 0, false, 0, null, 0));
                // Pumping lets the form react to the selection before its boxes are read.
                Pump(500);
                Assert.Equal("30", Find<TextBox>("txtB").Text);
                Assert.Equal("H8", Find<TextBox>("txtN").Text);

                Page("设置");
                // The settings page sets chkGCD and a precision of 4. The assertions after btnOK
                // show the precision in display.Precisions[2].
                Find<CheckBox>("chkGCD").Checked = true;
                Find<NumericUpDown>("numPrecision").Value = 4;
                Page("孔偏差");
                Assert.Equal("0.006 -0.015", Query("30", "K7"));
                Find<Button>("btnOK").PerformClick();

                var display = (DisplayDimension)((SelectionMgr)doc.SelectionManager).GetSelectedObject6(1, -1);
                DimensionTolerance tol = display.GetDimension().Tolerance;
                Assert.Equal((int)swTolType_e.swTolFITWITHTOL, tol.Type);
                Assert.Equal("K7", tol.GetHoleFitValue());
                Assert.Equal("", tol.GetShaftFitValue());
                // Deviations are stored in metres: 0.006 mm becomes 0.000006 and −0.015 mm becomes
                // −0.000015.
                Assert.Equal(0.000006, tol.GetMaxValue(), 9);
                Assert.Equal(-0.000015, tol.GetMinValue(), 9);
                Assert.Equal(4, display.Precisions[2]);
            }
            finally
            {
                // The settings are put back to unchecked and 3 even when an assertion fails, so
                // later tests start from those values.
                Page("设置");
                Find<CheckBox>("chkGCD").Checked = false;
                Find<NumericUpDown>("numPrecision").Value = 3;
                File.Delete(path);
            }
        }

        [Fact]
        public void HoleBasisFit()
        {
            Page("基孔制配合");
            Find<TextBox>("txtM").Text = "g6";
            Assert.Equal("0.021 0", Query("30", "H7"));
            Assert.Equal("-0.007 -0.02", Find<TextBox>("txtS2").Text + " " + Find<TextBox>("txtX2").Text);
            // With H7 0.021/0 and g6 −0.007/−0.02, the largest clearance is 0.021 − (−0.02) =
            // 0.041 and the smallest is 0 − (−0.007) = 0.007.
            Assert.Equal("间隙配合: 最大间隙 0.041, 最小间隙 0.007", Find<Label>("lblFit").Text);
            Assert.Equal(new[] { "H7", "g6" }, (string[])Find<Button>("btnOK").Tag);
        }

        [Fact]
        public void ShaftBasisFit()
        {
            Page("基轴制配合");
            Find<TextBox>("txtM").Text = "p7";
            Assert.Equal("0 -0.013", Query("30", "h6"));
            Assert.Equal("-0.014 -0.035", Find<TextBox>("txtS2").Text + " " + Find<TextBox>("txtX2").Text);
            // Hole P7 −0.014/−0.035 against shaft h6 0/−0.013 gives a largest interference of 0 −
            // (−0.035) = 0.035 and a smallest of −0.013 − (−0.014) = 0.001.
            Assert.Equal("过盈配合: 最大过盈 0.035, 最小过盈 0.001", Find<Label>("lblFit").Text);
            // The lower-case p7 typed in txtM comes back in the tag as the hole class P7.
            Assert.Equal(new[] { "P7", "h6" }, (string[])Find<Button>("btnOK").Tag);
        }

        [Fact]
        public void ClickOnTheGeometricPageInsertsAFrame()
        {
            ModelDoc2 doc = app.NewDocument(app.GetUserPreferenceStringValue((int)swUserPreferenceStringValue_e.swDefaultTemplateDrawing), 0, 0, 0);
            Page("形位公差");
            Find<ComboBox>("cboSymbol").SelectedIndex = 7;
            Find<CheckBox>("chkDia").Checked = true;
            Find<TextBox>("TolVal").Text = "0.02";
            Find<TextBox>("txtDatum1").Text = "A";
            Find<ComboBox>("cboDt1Mc").SelectedIndex = 1;
            // The page is pumped before the click so it has applied the typed frame values.
            Pump(500);
            ((ModelView)doc.GetFirstModelView()).GetMouse().MoveXYZ(0.1, 0.05, 0, 0x200);

            Gtol gtol = doc.GtolList.Single();
            // Symbol index 7 and modifier index 1 show up as the perpendicularity and MMC symbols.
            // The frame is placed at the click position.
            Assert.Equal(new[] { "<IGTOL-PERP>", "", "", "<MOD-MMC>", "", "" }, gtol.FrameSymbols[1]);
            Assert.Equal(new[] { "<MOD-DIAM>0.02", "", "A", "", "" }, gtol.FrameValues[1]);
            Assert.Equal(new[] { 0.1, 0.05, 0 }, gtol.GetAnnotation().Position);
        }

        [Fact]
        public void SizeOutsideTheTableOrNoClassIsRefused()
        {
            // Sizes must lie in (0, 500]. The same message is given for 500.001 and for 0.
            Assert.Equal(new[] { "公称尺寸应大于 0 且不大于 500 mm" }, MessageBoxes.Capture(() => Query("500.001", "h7")));
            Assert.Equal(new[] { "公称尺寸应大于 0 且不大于 500 mm" }, MessageBoxes.Capture(() => Query("0", "h7")));
            Assert.Equal(new[] { "请输入公差带代号" }, MessageBoxes.Capture(() => Query("30", "")));
            // A class that the table lacks for a given size is refused with a message naming both.
            Assert.Equal(new[] { "标准中没有公称尺寸 24 mm 的公差带 t6" }, MessageBoxes.Capture(() => Query("24", "t6")));
        }

        /// <summary>
        /// Each row sits on a size-range edge. For example, h7 gives −0.01 at 3 and −0.012 at
        /// 3.001. t6 at 24.001 equals u6 at 24. js7 at 30 is symmetric at ±0.0105.
        /// </summary>
        [Theory]
        [InlineData("h7", "3", "0 -0.01")]
        [InlineData("h7", "3.001", "0 -0.012")]
        [InlineData("h7", "500", "0 -0.063")]
        [InlineData("u6", "24", "0.054 0.041")]
        [InlineData("u6", "24.001", "0.061 0.048")]
        [InlineData("t6", "24.001", "0.054 0.041")]
        [InlineData("a11", "315", "-1.05 -1.37")]
        [InlineData("a11", "315.001", "-1.2 -1.56")]
        [InlineData("js7", "30", "0.0105 -0.0105")]
        [InlineData("k6", "30", "0.015 0.002")]
        [InlineData("k8", "30", "0.033 0")]
        [InlineData("j6", "50", "0.011 -0.005")]
        [InlineData("zc9", "500", "2.755 2.6")]
        public void ShaftTableAtRangeEdges(string code, string size, string limits)
        {
            Assert.Equal(limits, Query(size, code));
        }

        [Theory]
        [InlineData("F8", "30", "0.053 0.02")]
        [InlineData("J7", "30", "0.012 -0.009")]
        [InlineData("K7", "3", "0 -0.01")]
        [InlineData("M7", "30", "0 -0.021")]
        [InlineData("M6", "300", "-0.009 -0.041")]
        [InlineData("M6", "315.001", "-0.01 -0.046")]
        [InlineData("N7", "30", "-0.007 -0.028")]
        [InlineData("N9", "30", "0 -0.052")]
        [InlineData("N9", "3", "-0.004 -0.029")]
        [InlineData("P7", "30", "-0.014 -0.035")]
        [InlineData("P8", "30", "-0.022 -0.055")]
        [InlineData("S7", "100", "-0.058 -0.093")]
        public void HoleFromShaftRules(string code, string size, string limits)
        {
            // The same Query is used after switching to the hole page. N9 at 3 and at 30 shows
            // that the result changes with the size range.
            Page("孔偏差");
            Assert.Equal(limits, Query(size, code));
        }
    }
}
