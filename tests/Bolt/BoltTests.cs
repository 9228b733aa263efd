/*
 * These tests exercise the bolted-joint window against a small model built in a temporary folder.
 * The constructor installs a fresh SldWorks in AllData.iSwApp, builds and saves the plate part,
 * inserts it into a saved assembly and keeps the faces and edges of the inserted body for
 * selection. It then starts the window through BoltNut.Run and switches on two of its options.
 * Tests reach the form's private controls by reflection through F. They select geometry and press
 * "read" through Read, fill slots from the library through Pick, and then press the form's other
 * buttons. Dispose closes the window and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Interop.Office.Core;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace Tests.Bolt
{
    /// <summary>
    /// The bolted-joint window, started through its plug-in, on a saved assembly holding a plate 20 mm thick
    /// with a 13.5 mm hole (the medium clearance hole of M12): faces top plane, hole, bottom plane; rim edges
    /// top and bottom.
    /// </summary>
    public class BoltTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps parallel or repeated runs from sharing files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "螺栓_" + Guid.NewGuid().ToString("N"));
        readonly AssemblyDoc asm;
        readonly List<Face2> faces;
        readonly List<Edge> rims;
        readonly ftnBoltNut form;

        public BoltTests()
        {
            Directory.CreateDirectory(dir);
            AllData.iSwApp = new SldWorks();
            // A part document, cast as PartDoc.
            var plate = (PartDoc)AllData.NewDoc(true, true, "");
            // Surface type 4001 is a plane given by its normal and a point, and 4002 is a cylinder
            // given by its origin, axis and radius. This gives a top plane at z = 0.02, a hole of
            // radius 0.00675 (13.5 mm diameter) and a bottom plane at z = 0. The two circular
            // edges are the rims, each shared by the hole and one plane. The box makes the plate
            // 100 × 100 × 20 mm.
            plate.BodyList.Add(new Body2
            {
                Faces = { Face(4001, 0, 0, 1, 0, 0, 0.02), Face(4002, 0, 0, 0, 0, 0, 1, 0.00675), Face(4001, 0, 0, -1, 0, 0, 0) },
                Edges = { new Edge { Params = new[] { 0, 0, 0.02, 0, 0, 1, 0.00675 }, Faces = new[] { 0, 1 } }, new Edge { Params = new[] { 0, 0, 0, 0, 0, 1, 0.00675 }, Faces = new[] { 1, 2 } } },
                Box = new[] { -0.05, -0.05, 0, 0.05, 0.05, 0.02 }
            });
            plate.SaveAs(Path.Combine(dir, "底板.SLDPRT"));
            // An assembly document, saved before the plate is inserted into it.
            asm = (AssemblyDoc)AllData.NewDoc(false, true, "");
            asm.SaveAs(Path.Combine(dir, "装配体.SLDASM"));
            // Faces and edges come from the inserted component's body, so selections and mates
            // refer to the assembly occurrence rather than the part document.
            Body2 body = asm.AddComponent4(plate.GetPathName(), "", 0, 0, 0).GetBody();
            faces = body.Faces;
            rims = body.Edges;

            new BoltNut().Run();
            // The window most recently opened is the one this Run just created.
            form = Application.OpenForms.OfType<ftnBoltNut>().Last();
            F<RadioButton>("radioBtn1").Checked = true;
            F<CheckBox>("chkCustom").Checked = true;
        }

        public void Dispose()
        {
            form.Close();
            Directory.Delete(dir, true);
        }

        static Face2 Face(int type, params double[] p) => new Face2 { Type = type, Params = p };

        /// <summary>
        /// Reads a private field by name; a misspelt name leaves GetField with null, so the call
        /// fails with an exception.
        /// </summary>
        T F<T>(string name) => (T)typeof(ftnBoltNut).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        void Click(string button) => F<Button>(button).PerformClick();

        frmAll Library => F<frmAll>("fall");

        List<string> Read(params Entity[] selection)
        {
            // Clearing first means only the given entities are selected, since Select4(true, …)
            // adds to the selection.
            asm.ClearSelection2(true);
            foreach (var e in selection)
                e.Select4(true, null);
            // Returns the texts of every message box shown while "read" runs.
            return MessageBoxes.Capture(() => Click("btnRead"));
        }

        /// <summary>Opens the library on a slot and takes the size it pre-selected; returns that size.</summary>
        string Pick(string button)
        {
            Click(button);
            var grid = Library.dgv;
            // The size the library pre-selected is the one on the row of the first selected cell.
            string style = grid.Rows[grid.SelectedCells[0].RowIndex].Cells["style"].Value.ToString();
            Library.btnOK.PerformClick();
            return style;
        }

        [Fact]
        public void ReadsHoleFromThreeFaces_ShowingDepthAndDiameter()
        {
            // The three faces give a depth of 20 mm (the 0.02 m plane gap) and a diameter of 13.5
            // mm (twice 6.75).
            Assert.Equal(new[] { "已成功选取三个面" }, Read(faces[0], faces[1], faces[2]));
            Click("btn0Bolt");
            Assert.Equal("孔深度：20", Library.lblLength.Text);
            Assert.Equal("孔直径：13.5", Library.lblRadious.Text);
        }

        [Fact]
        public void ReadsHoleFromTwoRimEdges()
        {
            // Two rim edges are enough: the three faces are recovered from the edges, and the
            // message reports three faces.
            Assert.Equal(new[] { "已成功选取三个面" }, Read(rims[0], rims[1]));
            Click("btn0Bolt");
            Assert.Equal("孔深度：20", Library.lblLength.Text);
            Assert.Equal("孔直径：13.5", Library.lblRadious.Text);
        }

        [Fact]
        public void RefusesSelectionsOfTheWrongKind()
        {
            // One face alone is refused with the prompt to select three faces.
            Assert.StartsWith("请首先在装配体中同时选中装配的三个面", Read(faces[0]).Single());
            // With the hole first, the first face is not planar and the read is refused.
            Assert.Equal(new[] { "您选择的第一个面应为平面！请重新选择！" }, Read(faces[1], faces[0], faces[2]));
            // the refused faces are not kept: a part button reads the (now empty) selection again
            Assert.StartsWith("请首先在装配体中同时选中装配的三个面", MessageBoxes.Capture(() => Click("btn0Bolt")).Single());
            // A cylinder in the third place is refused with the third-face message.
            Assert.Equal(new[] { "您选择的第三个面应为平面！请重新选择！" }, Read(faces[0], faces[1], faces[1]));
        }

        [Fact]
        public void SizeRule_BoltTakesLargestSizeBelowHole_ScrewSmallestAbove()
        {
            var grid = new DataGridView();
            grid.Columns.Add("style", "规格");
            foreach (var s in new[] { "M10×50", "(M12×50)", "M16×60" })
                grid.Rows.Add(s);
            // leixing true picks the largest size whose diameter is below the hole: M10 and M12
            // are below 13.5 and M16 is above, so row 1 is chosen. The parentheses around M12 do
            // not stop it from being read.
            var slot = new BNInfo(new Button()) { leixing = true };
            slot.ListBoxSelectedIndex(grid, 13.5);
            Assert.Equal(1, grid.SelectedCells[0].RowIndex);
            slot.leixing = false;
            // leixing false picks the smallest size above the hole, so M16 in row 2.
            slot.ListBoxSelectedIndex(grid, 13.5);
            Assert.Equal(2, grid.SelectedCells[0].RowIndex);
        }

        [Fact]
        public void FillsSlotsFromLibrary_WithSizesPreselectedForHole()
        {
            Read(faces[0], faces[1], faces[2]);
            // Screws get M16, above the 13.5 hole, and the button takes the screw's name.
            Assert.Equal("M16×50", Pick("btn0Screw"));
            Assert.Equal("内六角圆柱头螺钉", F<Button>("btn0Screw").Text);
            Assert.Equal("M12×60", Pick("btn0Bolt"));
            // Choosing a bolt clears the screw slot, so the bolt and the screw cannot both be
            // filled.
            Assert.Equal("<螺钉>", F<Button>("btn0Screw").Text);
            Assert.Equal("12", Pick("btn1Gasket"));
            Assert.Equal("M12", Pick("btn5Nut"));

            BNInfo bolt = Library.InfoArr[0];
            Assert.Equal("六角头螺杆带孔螺栓", bolt.btn.Text);
            // OnlyName joins the standard number and the size, and dgvLength is the length part of
            // the size.
            Assert.Equal("GB31.1 M12×60", bolt.OnlyName);
            Assert.Equal("60", bolt.dgvLength);
            Assert.Equal("名称=六角头螺杆带孔螺栓;标准=GB/T 31.1-2013;规格=M12×60", bolt.AtttibuetStr);
            Assert.True(File.Exists(bolt.tnFullPath));
            // A washer slot's dgvLength holds its thickness, 2.5 for size 12.
            Assert.Equal("2.5", Library.InfoArr[1].dgvLength);
        }

        [Fact]
        public void Generate_MakesPartsWithAutomaticLength_InsertsAndMatesThem()
        {
            Read(faces[0], faces[1], faces[2]);
            foreach (var b in new[] { "btn0Bolt", "btn1Gasket", "btn2Gasket", "btn3Gasket", "btn4Gasket", "btn5Nut", "btn6Nut", "btn7Pin" })
                Pick(b);
            F<RadioButton>("radioAutoL").Checked = true;
            Assert.Contains("螺栓副创建完成", MessageBoxes.Capture(() => Click("button1")));

            // 20 deep + 2 + four 2.5 mm washers + 2 × 13.5 for two nuts + 6.75 for the pin
            Assert.Equal("65.75", Library.InfoArr[0].dgvLength);
            int e = 0, w = 0;
            // The generated bolt is saved under its name with the computed length, so the file
            // name carries 65.75.
            ModelDoc2 bolt = AllData.iSwApp.OpenDoc6(Path.Combine(dir, "GB31.1 M12×65.75.SLDPRT"), 1, 1, "", ref e, ref w);
            Assert.Equal("M12×65.75", bolt.Extension.CustomPropertyManager[""].Get("规格"));
            // The sketch dimension holds the length in metres: 65.75 mm gives 0.06575.
            Assert.Equal(0.06575, ((Dimension)bolt.Parameter("l@草图1")).SystemValue, 6);
            Assert.True(File.Exists(Path.Combine(dir, "GB97.1 12.SLDPRT")) && File.Exists(Path.Combine(dir, "GB6170 M12.SLDPRT")));

            // Nine components: the plate plus the eight parts picked above.
            Assert.Equal(9, asm.ComponentList.Count);
            var mates = asm.FeatureList.OfType<Mate2>().ToList();
            string Names(Mate2 m) => string.Join(",", m.Entities.Select(e => asm.GetEntityName(e)));
            // Eight concentric mates, one for each inserted part, all against the hole face.
            Assert.Equal(8, mates.Count(m => m.Type == (int)swMateType_e.swMateCONCENTRIC && m.Entities[0] == faces[1]));
            Assert.Equal(7, mates.Count(m => m.Type == (int)swMateType_e.swMateDISTANCE));
            Assert.Contains(mates, m => Names(m) == "Bface4,Pline2");
            // The first entity of 距离1 is the plate's top face, which has no name in the assembly
            // and so gives an empty string before the comma.
            Assert.Contains(mates, m => m.Name == "距离1" && m.Entities[0] == faces[0] && Names(m) == ",Bface1");
        }

        [Fact]
        public void Generate_WithAutomaticLengthAndNoBolt_StillPlacesTheOtherParts()
        {
            Read(faces[0], faces[1], faces[2]);
            Pick("btn0Bolt");
            Pick("btn1Gasket");
            // The bolt slot is emptied after picking, so automatic length runs with no bolt to
            // size.
            Click("btnDel0");
            F<RadioButton>("radioAutoL").Checked = true;
            Assert.Contains("螺栓副创建完成", MessageBoxes.Capture(() => Click("button1")));
            // The plate and the one washer are the only components, so the missing bolt does not
            // stop the washer from being placed.
            Assert.Equal(2, asm.ComponentList.Count);
        }

        [Fact]
        public void Favourites_SaveLoadRenameDelete_KeepChineseNames()
        {
            // A random suffix keeps this test's favourite apart from others in the shared start-up
            // folder.
            string name = "常用组合" + Guid.NewGuid().ToString("N").Substring(0, 6), renamed = name + "改";
            string folder = AllData.StartUpPath + "\\prtdot\\BoltNut\\";
            Read(faces[0], faces[1], faces[2]);
            Pick("btn0Bolt");
            Pick("btn2Gasket");
            Click("btnSave");
            F<TextBox>("txtP1Name").Text = name;
            Click("btnP1OK");
            // A favourite is stored as its name followed by "md.mdfs".
            Assert.True(File.Exists(folder + name + "md.mdfs"));

            var list = F<ComboBox>("cmbList");
            // Slot 2 is emptied so that loading the favourite has to restore it.
            Click("btnDel2");
            list.SelectedItem = name;
            Click("btnUse");
            Assert.Equal("GB31.1 M12×60", F<Button>("btn0Bolt").Text);
            BNInfo washer = Library.InfoArr[2];
            Assert.Equal("名称=平垫圈;标准=GB/T 97.1-2002;规格=12", washer.AtttibuetStr);
            Assert.Same(F<Button>("btn2Gasket"), washer.btn);
            // Slot 1 was never filled, so the loaded favourite leaves it null.
            Assert.Null(Library.InfoArr[1]);

            Click("btnEdit");
            var edit = F<ListBox>("listPL2Selected");
            edit.SelectedItem = name;
            Click("btnPL2Edit");
            F<TextBox>("txtPL2Edit").Text = renamed;
            // The rename handler is invoked directly with Return, and a null sender is enough for
            // it.
            typeof(ftnBoltNut).GetMethod("txtPL2Edit_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new KeyEventArgs(Keys.Return) });
            // Renaming moves the file and updates the combo box list.
            Assert.True(File.Exists(folder + renamed + "md.mdfs") && !File.Exists(folder + name + "md.mdfs"));
            Assert.Contains(renamed, list.Items.Cast<string>());

            edit.SelectedItem = renamed;
            Click("btnPL2Delete");
            // Deleting from the edit list removes the favourite's file.
            Assert.False(File.Exists(folder + renamed + "md.mdfs"));
        }

        /// <summary>A copy of the washer model, open as a part of its own, to be put into the assembly.</summary>
        ModelDoc2 NewPart(string name)
        {
            string path = Path.Combine(dir, name + ".SLDPRT");
            // The washer template from the prtdot/GB folder is copied, so each call opens a
            // separate document.
            File.Copy(AllData.StartUpPath + "/prtdot/GB/GB97.1.SLDPRT", path);
            int e = 0, w = 0;
            return AllData.iSwApp.OpenDoc6(path, (int)swDocumentTypes_e.swDocPART, 1, "", ref e, ref w);
        }

        [Fact]
        public void AddPartToAssem_MatesThePartConcentricToTheGivenFace()
        {
            ModelDoc2 model = asm, part = NewPart("垫圈");
            // The point and the hole face are passed, so the part is mated to the face.
            new AddPartToAssembly().AddPartToAssem(ref model, ref part, form, new[] { 0, 0, 0.1 }, faces[1]);
            Component2 comp = asm.ComponentList.Last();
            Assert.Equal("垫圈-1", comp.Name);
            Mate2 mate = asm.FeatureList.OfType<Mate2>().Single();
            Assert.Equal((int)swMateType_e.swMateCONCENTRIC, mate.Type);
            // The mate is concentric and anti-aligned, with the hole face first and the part's
            // face second.
            Assert.Equal((int)swMateAlign_e.swMateAlignANTI_ALIGNED, mate.Alignment);
            Assert.Same(faces[1], mate.Entities[0]);
            Assert.Equal("face2", asm.GetEntityName(mate.Entities[1]));
            // The part's own document is closed once it has been added.
            Assert.DoesNotContain(part, AllData.iSwApp.OpenDocuments);
        }

        [Fact]
        public void AddPartToAssem_WithoutFace_PutsThePartAtTheTopLeftCornerOfTheView()
        {
            // A view turned so that the corner (x2, y1, z2), the last of the eight, is nearest the screen's top left.
            asm.GetFirstModelView().Transform.ArrayData = new double[] { -1, 0, 0, 0, 0.6, -0.8, 0, -0.8, -0.6, 400, 300, 0, 1000, 0, 0, 0 };
            ModelDoc2 model = asm, part = NewPart("垫圈");
            new AddPartToAssembly().AddPartToAssem(ref model, ref part, form, null, null);
            // With no face or point, the part is placed at a corner of the assembly's box (x from
            // ±0.05, y from ±0.05, z from 0 to 0.02): x = 0.05, y = −0.05, z = 0.02.
            Assert.Equal(new[] { 0.05, -0.05, 0.02 }, asm.ComponentList.Last().Position);
        }
    }
}
