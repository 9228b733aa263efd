/*
 * These tests drive the BOM add-in by sending a command on the local channel "BomServerChannel"
 * and reading the JSON reply that Sw.Bom collects. Each test first builds parts, assemblies or
 * drawings in a fresh directory through the Sw helpers. It then sends Init, Start, write, Open or
 * ScreenShot commands and checks the TreeModel rows in the reply's "Data" field. Ask is the single
 * path for every command: it sends, takes the next reply and checks its ResultType before the test
 * looks at any rows. Rows and Children turn that reply into lists of names that the assertions
 * compare in order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galrarix.Melretra.Library;
using Galrarix.WinForm.BomTool.SolidWorksManager;
using Newtonsoft.Json.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests.Addin
{
    /// <summary>The BOM tool's commands on BomServerChannel and the add-in's replies on BomClientChannel.</summary>
    public class BomTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so Sw.Reset runs before every test and no
        /// documents or replies carry over from the previous one.
        /// </summary>
        public BomTests() => Sw.Reset();

        static JObject Ask(ICommand command, ResultType expected)
        {
            LocalChannel.SendMessage("BomServerChannel", command, 5000);
            // Assert.IsType fails when the next item is not exactly a JObject, including when no
            // reply arrived at all, so a missing reply fails here rather than later on a null.
            var reply = Assert.IsType<JObject>(Sw.Bom.Next());
            // Checking the reply kind first means a wrong command or an error reply fails with a
            // clear mismatch before Rows tries to read "Data".
            Assert.Equal(expected, reply["ResultType"].ToObject<ResultType>());
            return reply;
        }

        static List<TreeModel> Rows(JObject reply) => reply["Data"].ToObject<List<TreeModel>>();

        /// <summary>
        /// The parent is looked up with First, so with duplicate names the first row wins, and a
        /// missing name throws. Children are sorted by their Index field, not by their position in
        /// the reply.
        /// </summary>
        static IEnumerable<string> Children(List<TreeModel> rows, string name) =>
            rows.Where(r => r.ParentKey == rows.First(p => p.Name == name).Key).OrderBy(r => r.Index).Select(r => r.Name);

        /// <summary>
        /// 机器: 轴 twice, GB93垫圈 and the sub-assembly 箱体 (盖, 座), inserted in that order; in the
        /// FeatureManager tree 箱体 is moved to the top and 座 before 盖.
        /// </summary>
        static AssemblyDoc Machine(string dir, string first = null)
        {
            var shaft = Sw.Part(dir, "轴", "名称", "传动轴").GetPathName();
            var washer = Sw.Part(dir, "GB93垫圈").GetPathName();
            var lid = Sw.Part(dir, "盖").GetPathName();
            var seat = Sw.Part(dir, "座").GetPathName();
            var box = Sw.Assembly(dir, "箱体", a =>
            {
                a.AddComponent4(lid, "默认", 0, 0, 0);
                // AddComponent4 returns the new 座 component, which is moved relative to
                // ComponentList[0] (盖). Insertion order stays 盖, 座 while the tree shows 座 first,
                // so a test can tell the two orders apart.
                a.ReorderComponents(new object[] { a.AddComponent4(seat, "默认", 0, 0, 0) }, a.ComponentList[0], 2);
            });
            return Sw.Assembly(dir, "机器", a =>
            {
                // An optional extra component goes in before everything else; the filter test uses
                // it to add a component whose file it later deletes.
                if (first != null) a.AddComponent4(first, "默认", 0, 0, 0);
                a.AddComponent4(shaft, "默认", 0, 0, 0);
                a.AddComponent4(shaft, "默认", 0, 0, 0);
                a.AddComponent4(washer, "默认", 0, 0, 0);
                // 箱体 is inserted last but moved to the top, so the tree order 箱体, 轴, GB93垫圈
                // differs from the insertion order 轴, 轴, GB93垫圈, 箱体.
                a.ReorderComponents(new object[] { a.AddComponent4(box.GetPathName(), "默认", 0, 0, 0) }, a.ComponentList[0], 2);
            });
        }

        [Fact]
        public void Init_ReadsTheTreeInAssemblyOrder_WithDuplicatesMergedAndTheirProps()
        {
            Machine(Sw.NewDir());
            // IsOrderByAsseble asks for the FeatureManager order; "$文件名" is a computed property,
            // while "名称" is read from the part's own properties.
            var config = new LoadConfig { Properties = { "名称", "$文件名" }, ReadType = ReadPropType.Both, IsOrderByAsseble = true };
            var rows = Rows(Ask(new InitCommand { LoadConfig = config }, ResultType.InitResult));

            Assert.Equal(new[] { "箱体", "轴", "GB93垫圈" }, Children(rows, "机器"));
            Assert.Equal(new[] { "座", "盖" }, Children(rows, "箱体"));
            var shaft = rows.Single(r => r.Name == "轴");
            // The two 轴 instances collapse into one row whose RefCount is 2, instead of producing
            // two rows.
            Assert.Equal(2, shaft.RefCount);
            Assert.Equal("传动轴", shaft.PropList["名称"]);
            Assert.Equal("轴", shaft.PropList["$文件名"]);
            // After the merge, the three rows under 机器 are numbered 1, 2, 3 with no gap, so Index
            // counts from one over the merged rows.
            Assert.Equal(new[] { 1, 2, 3 }, rows.Where(r => r.ParentKey == shaft.ParentKey).Select(r => r.Index));
        }

        [Fact]
        public void Init_FiltersHiddenAndStandardParts_AndKeepsTheSiblingsOfAComponentWithoutAModel()
        {
            var dir = Sw.NewDir();
            var pin = Sw.Part(dir, "销").GetPathName();
            var machine = Machine(dir, pin);
            // The pin is closed and its file deleted, leaving a component in 机器 with no model
            // behind it; the assertion below shows that its siblings are still read.
            Sw.App.CloseDoc(pin);
            File.Delete(pin);
            // The sub-assembly is fetched by its path so that 盖-1 can be hidden inside it.
            var box = (AssemblyDoc)Sw.App.IGetOpenDocumentByName2(Path.Combine(dir, "箱体.SLDASM"));
            box.ComponentList.Single(c => c.Name2 == "盖-1").Visible = 0;
            // 机器 is made the active document again before Init is sent.
            Sw.App.ActivateDoc(machine.GetTitle());

            var config = new LoadConfig { IsIgnoreHidden = true, IsIgnoreStandardPart = true };
            var rows = Rows(Ask(new InitCommand { LoadConfig = config }, ResultType.InitResult));

            // This order is the insertion order, because IsOrderByAsseble is not set here. GB93垫圈
            // is dropped by IsIgnoreStandardPart, and the two 轴 instances still share one row.
            Assert.Equal(new[] { "销", "轴", "箱体" }, Children(rows, "机器"));
            Assert.Equal(new[] { "座" }, Children(rows, "箱体"));
        }

        [Fact]
        public void Init_APartWithoutBodiesHasNoSize_AndItsSiblingsAreStillRead()
        {
            var dir = Sw.NewDir();
            var empty = Sw.Part(dir, "空件").GetPathName();
            var shaft = Sw.Part(dir, "轴").GetPathName();
            Sw.Assembly(dir, "机座", a => { a.AddComponent4(empty, "默认", 0, 0, 0); a.AddComponent4(shaft, "默认", 0, 0, 0); });
            var rows = Rows(Ask(new InitCommand { LoadConfig = new LoadConfig { Properties = { "$长", "$宽", "$高" } } }, ResultType.InitResult));
            Assert.Equal(new[] { "空件", "轴" }, Children(rows, "机座"));
            // A part without bodies gives an empty string for "$长" instead of failing the whole
            // read.
            Assert.Equal("", rows.Single(r => r.Name == "空件").PropList["$长"]);
        }

        [Fact]
        public void Init_ReadsTheSheetSizeAndTheNameOfTheModelsDrawing()
        {
            var dir = Sw.NewDir();
            var seat = Sw.Part(dir, "底座").GetPathName();
            var drawing = Sw.Drawing(dir, "底座.slddrw");
            // A sheet of 0.594 by 0.42 m is the ISO A2 size, which Init is expected to report as
            // "A2".
            drawing.SetupSheet5("图纸1", 9, 12, 1, 1, true, "", 0.594, 0.42, "", false);
            drawing.Save();
            // The drawing is closed, so Init has to find and open 底座.slddrw by itself.
            Sw.App.CloseDoc(drawing.GetPathName());
            Sw.Assembly(dir, "机座", a => a.AddComponent4(seat, "默认", 0, 0, 0));
            var config = new LoadConfig { Properties = { "$纸张大小", "$.slddrw" }, ReadType = ReadPropType.Both };
            var row = Rows(Ask(new InitCommand { LoadConfig = config }, ResultType.InitResult)).Single(r => r.Name == "底座");
            Assert.Equal("A2", row.PropList["$纸张大小"]);
            Assert.Equal("底座.slddrw", row.PropList["$.slddrw"]);

            // a drawing the user has open is read and left open
            int e = 0, w = 0;
            // The second pass opens the drawing as the user would, to check that Init reads an
            // already open drawing.
            var open = Sw.Ui(() => Sw.App.OpenDoc6(drawing.GetPathName(), 3, 0, "", ref e, ref w));
            Sw.App.ActivateDoc(Path.Combine(dir, "机座.SLDASM"));
            row = Rows(Ask(new InitCommand { LoadConfig = config }, ResultType.InitResult)).Single(r => r.Name == "底座");
            Assert.Equal("A2", row.PropList["$纸张大小"]);
            // Assert.Same proves that Init left the user's document object open, rather than
            // closing it and opening a new one.
            Assert.Same(open, Sw.App.IGetOpenDocumentByName2(drawing.GetPathName()));
        }

        [Fact]
        public void Start_CountsEachInstanceOnce_AndExpandsASuppressedSubAssembly()
        {
            var machine = Machine(Sw.NewDir());
            // Suppression state 0 suppresses 箱体-1. Start still expands it: its children 座 and 盖
            // come back at Level 2.
            machine.ComponentList.Single(c => c.Name2 == "箱体-1").SetSuppression2(0);
            var rows = Rows(Ask(new ICommand { CommandType = CommandType.StartCommand }, ResultType.StartResult));

            // RefCount counts instances, so the two 轴 components give 2 and the single washer
            // gives 1.
            Assert.Equal(2, rows.Single(r => r.Name == "轴").RefCount);
            Assert.Equal(1, rows.Single(r => r.Name == "GB93垫圈").RefCount);
            Assert.Equal(new[] { 2, 2 }, rows.Where(r => r.Name == "座" || r.Name == "盖").Select(r => r.Level));
        }

        [Fact]
        public void WriteCommands_WriteTheInputValue_AndTheSheetSizeOfTheModelsDrawing()
        {
            var dir = Sw.NewDir();
            var plate = Sw.Part(dir, "板");
            var drawing = Sw.Drawing(dir, "板.slddrw");
            drawing.SetupSheet5("图纸1", 9, 12, 1, 1, true, "", 0.594, 0.42, "", false);
            drawing.Save();
            Sw.App.CloseDoc(drawing.GetPathName());
            var bar = Sw.Part(dir, "条");
            // Both nodes point at the default configuration; only 板 has a drawing beside it.
            var nodes = new List<TreeModel> { new TreeModel { FilePath = plate.GetPathName(), ConfigName = "默认" }, new TreeModel { FilePath = bar.GetPathName(), ConfigName = "默认" } };

            // The same InputValue is written into the custom property 图号 of every node. The reply
            // key "SucccessMessage" is matched exactly as spelled.
            var reply = Ask(new WritePropCommand { Nodes = nodes, PropertyName = "图号", InputValue = "B-01", PropType = PropType.Custom }, ResultType.FinishResult);
            Assert.Equal("成功写入2个零部件！", (string)reply["SucccessMessage"]);
            Assert.Equal(new[] { "B-01", "B-01" }, new[] { plate, bar }.Select(p => p.Extension.CustomPropertyManager[""].Get("图号")));

            // Only 板 has a drawing, so only one node is written; 条 is skipped without failing the
            // command.
            reply = Ask(new WriteDrawSizeCommand { Nodes = nodes, PropertyName = "图幅", PropType = PropType.Custom }, ResultType.FinishResult);
            Assert.Equal("成功写入1个零部件！", (string)reply["SucccessMessage"]);
            Assert.Equal("A2", plate.Extension.CustomPropertyManager[""].Get("图幅"));
            // After the writes, the last created part 条 is still the active document, so no
            // drawing opened for the sheet size is left in front.
            Assert.Same(bar, Sw.App.IActiveDoc2);
        }

        [Fact]
        public void OpenAndScreenShot_ReadEachFileAndSaveTheShots_ADrawingWithoutViewsIsSkipped()
        {
            var dir = Sw.NewDir();
            var shots = Directory.CreateDirectory(Path.Combine(dir, "截图")).FullName;
            var plate = Sw.Part(dir, "板").GetPathName();
            var empty = Sw.Drawing(dir, "空.slddrw").GetPathName();
            // Sw.Reset runs after the files are made, so the Open command starts from the files on
            // disk.
            Sw.Reset();

            var config = new LoadConfig { Properties = { "$三维截图" }, FilePath = shots };
            // Two paths go in but one row comes back, because the drawing without views is
            // skipped. "$三维截图" is answered with the path of a saved image in the configured
            // folder.
            var row = Assert.Single(Rows(Ask(new OpenCommand { FilePath = new List<string> { plate, empty }, LoadConfig = config }, ResultType.OpenResult)));
            Assert.Equal(plate, row.FilePath);
            Assert.True(File.Exists(row.PropList["$三维截图"]));

            var shot = Rows(Ask(new ScreenShotCommand { FilePath = new List<string> { plate }, Props = new List<string> { "$前视图", "$上视图" }, LoadConfig = config }, ResultType.ScreenShotResult));
            // Every requested view property of the single row must name a file that now exists.
            Assert.All(Assert.Single(shot).PropList.Values, f => Assert.True(File.Exists(f)));
        }

        [Fact]
        public void Init_OnAWeldment_ListsEachCutListWithItsBodyCountAndProps_AndSavesItsBodies()
        {
            var dir = Sw.NewDir();
            var frame = Sw.Part(dir, "焊接架");
            // A solid-body folder holding one cut-list item is enough for the part to be read as a
            // weldment.
            var item = frame.AddFeature("实体", "SolidBodyFolder").AddSubFeature("切割清单项目1", "CutListFolder");
            item.BodyCount = 3;
            // Type 30 adds a text property; "说明" is the value expected back as "$焊件规格".
            item.CustomPropertyManager.Add2("说明", 30, "方管 40x40x3");
            var config = new LoadConfig { Properties = { "$焊件规格" }, IsReadWedPartProp = true, IsSaveSubPart = true };
            var rows = Rows(Ask(new InitCommand { LoadConfig = config }, ResultType.InitResult));

            var cut = rows.Single(r => r.ParentKey == rows.Single(p => p.Name == "焊接架").Key);
            // A cut-list row's RefCount is its body count, here 3.
            Assert.Equal(3, cut.RefCount);
            Assert.Equal("方管 40x40x3", cut.PropList["$焊件规格"]);
            // IsSaveSubPart saves each cut-list item as a part in a folder named after the
            // weldment, and that saved file contains the item's description.
            Assert.Contains("方管 40x40x3", File.ReadAllText(Path.Combine(dir, "焊接架", "切割清单项目1.SLDPRT")));
            Assert.Same(frame, Sw.App.IActiveDoc2);

            // in an assembly whose rows are dropped, the part becomes a root and keeps its cut list
            Sw.Assembly(dir, "焊架组", a => a.AddComponent4(frame.GetPathName(), "默认", 0, 0, 0));
            // With IsIgnoreAssembly the assembly row is dropped, and the weldment's cut-list row
            // must survive with its body count.
            config = new LoadConfig { Properties = { "$焊件规格" }, IsReadWedPartProp = true, IsIgnoreAssembly = true };
            rows = Rows(Ask(new InitCommand { LoadConfig = config }, ResultType.InitResult));
            Assert.Equal(3, rows.Single(r => r.ParentKey == rows.Single(p => p.Name == "焊接架").Key).RefCount);
        }
    }
}
