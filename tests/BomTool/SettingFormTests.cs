/*
 * Exercises the BOM settings dialog through its named controls: ticking tree nodes and screenshot
 * boxes, typing into the grid's new row, moving, editing, deleting and saving. Each test first
 * sets the shared LoadConfig instance through Saved, because the dialog reads that instance when
 * it opens and the instance keeps whatever the previous test left in it. Rows reads the grid's
 * DataTable, which holds the list without the grid's empty new row. Saving is checked by reading
 * setting.json back with LoadConfig.Load and by opening another dialog, while a timer closes the
 * message box Save raises so that the click returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galrarix.WinForm.BomTool;
using Galrarix.WinForm.BomTool.SolidWorksManager;
using Xunit;

namespace Tests.BomTool
{
    // One class, so the tests that share the dialog's static settings never run at the same time.
    public class SettingFormTests : IDisposable
    {
        static readonly string SettingPath = Path.Combine(Extensions.GetCurrentPath(), "setting.json");
        /// <summary>
        /// Every opened dialog is listed here and disposed after the test, since xUnit calls
        /// Dispose on each test instance.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        static LoadConfig Config => LoadConfig.Instance.Value;

        static void Saved(params string[] props)
        {
            // Resets every field the tests depend on, and sets the screenshot flag only when $三维截图
            // is in the list.
            Config.Properties = props.ToList();
            Config.ReadType = ReadPropType.List;
            Config.IsIgnoreAssembly = false;
            Config.IsWeldPartScreenShot = props.Contains("$三维截图");
        }

        SettingForm Open()
        {
            var form = new SettingForm();
            forms.Add(form);
            // Show raises the form's Load event before it returns.
            form.Show();
            return form;
        }

        public void Dispose() => forms.ForEach(f => f.Dispose());

        /// <summary>
        /// Searches nested controls too; Single fails the test when the name is missing or appears
        /// twice.
        /// </summary>
        static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static DataGridView Grid(Form form) => Get<DataGridView>(form, "propGrid");

        static string[] Rows(Form form) => ((DataTable)Grid(form).DataSource).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();

        static TreeNode Node(Form form, string tree, string name) => Get<TreeView>(form, tree).GetAllNodes().First(n => n.Name == name);

        /// <summary>
        /// Making a cell current selects the row that Up, Down and Delete act on.
        /// </summary>
        static void Select(Form form, int row) => Grid(form).CurrentCell = Grid(form).Rows[row].Cells[0];

        /// <summary>
        /// Calls a non-public DataGridView handler through reflection, as the control itself would
        /// on input.
        /// </summary>
        static void Call(DataGridView grid, string method, object args) =>
            typeof(DataGridView).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new[] { args });

        // As a user does: the two clicks of a double click on the empty row, which make it current and start no edit there,
        // the double click itself, the name typed and Enter.
        static void TypeIntoNewRow(DataGridView grid, string name)
        {
            // The whole rectangle of the new row's first cell; the clicks land five pixels inside
            // it.
            var bounds = grid.GetCellDisplayRectangle(0, grid.NewRowIndex, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 5, bounds.Y + 5, 0);
            for (int i = 0; i < 2; i++)
            {
                Call(grid, "OnMouseDown", click);
                Call(grid, "OnMouseUp", click);
                // Neither click may start an edit; only the double click below should.
                Assert.Equal(grid.NewRowIndex, grid.CurrentCell.RowIndex);
                Assert.False(grid.IsCurrentCellInEditMode);
            }
            Call(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, grid.NewRowIndex));
            grid.EditingControl.Text = name;
            Call(grid, "ProcessDialogKey", Keys.Enter);
            // Processes pending messages before the rows are read.
            Application.DoEvents();
        }

        // Runs a click that ends in the dialog's message box ("提示" or "错误"), closes the box from a
        // timer and gives its caption.
        static string ClickThroughMessageBox(Button button)
        {
            string caption = null;
            // The timer ticks on this thread while the modal box's message loop runs inside
            // PerformClick, so a tick can find the box and close it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "提示" || f.Text == "错误");
                if (box == null)
                    return;
                timer.Stop();
                caption = box.Text;
                box.Close();
            };
            timer.Start();
            button.PerformClick();
            // Stopping again covers a click that raised no box, in which case the caption stays
            // null.
            timer.Stop();
            return caption;
        }

        [Fact]
        public void Open_ShowsTheSavedSettings()
        {
            Saved("$文件名", "$钣金厚度", "$前视图", "物料编码");
            // Replaces the list read type that Saved set, so the Custom radio button can be
            // checked.
            Config.ReadType = ReadPropType.Custom;
            var form = Open();

            Assert.Equal(new[] { "$文件名", "$钣金厚度", "$前视图", "物料编码" }, Rows(form));
            Assert.True(Get<RadioButton>(form, "rbCustom").Checked);
            Assert.True(Node(form, "commonSettingTree", "$文件名").Checked);
            Assert.True(Node(form, "specialTree", "$钣金厚度").Checked);
            // checkBox17 goes with $前视图, which is listed; checkBox16 stays unticked.
            Assert.True(Get<CheckBox>(form, "checkBox17").Checked);
            Assert.False(Get<CheckBox>(form, "checkBox16").Checked);
        }

        [Fact]
        public void TickingTreeNodesAndScreenshotBoxes_AddsAndRemovesRows()
        {
            Saved();
            var form = Open();
            var material = Node(form, "commonSettingTree", "$材质");
            var thickness = Node(form, "specialTree", "$钣金厚度");
            var front = Get<CheckBox>(form, "checkBox17");

            material.Checked = true;
            thickness.Checked = true;
            front.CheckState = CheckState.Checked;
            // This node adds no row, as the expected list shows.
            Node(form, "specialTree", "读取钣金件信息").Checked = true;
            Assert.Equal(new[] { "$材质", "$钣金厚度", "$前视图" }, Rows(form));

            material.Checked = false;
            front.CheckState = CheckState.Unchecked;
            Assert.Equal(new[] { "$钣金厚度" }, Rows(form));

            // every ticked node shows as a row in the grid (besides its new row)
            foreach (var name in new[] { "$文件名", "$路径", "$配置名", "$材质", "$单重", "$总重", "$表面积", "$体积" })
                Node(form, "commonSettingTree", name).Checked = true;
            Application.DoEvents();
            // Nine rows: the eight names ticked here plus $钣金厚度, still ticked from above.
            Assert.Equal(9, Rows(form).Length);
            // The grid's non-empty cells match the table in order, so the new row is the only
            // empty one.
            Assert.Equal(Rows(form), Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value?.ToString()).Where(v => !string.IsNullOrEmpty(v)));
        }

        [Fact]
        public void TypingANameIntoTheNewRow_AddsItToTheList_AndSaveKeepsItInItsPlace()
        {
            Saved("$文件名", "$路径");
            var form = Open();
            TypeIntoNewRow(Grid(form), "规格");
            Assert.Equal(new[] { "$文件名", "$路径", "规格" }, Rows(form));

            Assert.Equal("提示", ClickThroughMessageBox(Get<Button>(form, "btnSave")));
            // The typed name stays last in the saved list, where it was typed.
            Assert.Equal(new[] { "$文件名", "$路径", "规格" }, LoadConfig.Load(SettingPath).Properties);
            Assert.Equal(new[] { "$文件名", "$路径", "规格" }, Rows(Open()));
        }

        [Fact]
        public void TickingAndTypingInTurn_TheGridShowsTheListAndOneEmptyRow_AndSaveKeepsTheOrder()
        {
            Saved();
            var form = Open();
            var grid = Grid(form);
            void Shows(params string[] names)
            {
                Assert.Equal(names, Rows(form));
                // The grid shows the same names in the same order, followed by exactly one empty
                // new row.
                Assert.Equal(names.Append(""), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value?.ToString() ?? ""));
            }
            foreach (var name in new[] { "$路径", "$材质", "$单重" })
                Node(form, "commonSettingTree", name).Checked = true;
            Shows("$路径", "$材质", "$单重");
            TypeIntoNewRow(grid, "gg");
            Shows("$路径", "$材质", "$单重", "gg");
            // A node ticked after typing goes to the end of the list, not next to the other ticked
            // names.
            Node(form, "commonSettingTree", "$总重").Checked = true;
            Shows("$路径", "$材质", "$单重", "gg", "$总重");
            TypeIntoNewRow(grid, "hh");
            Shows("$路径", "$材质", "$单重", "gg", "$总重", "hh");

            Assert.Equal("提示", ClickThroughMessageBox(Get<Button>(form, "btnSave")));
            Assert.Equal(new[] { "$路径", "$材质", "$单重", "gg", "$总重", "hh" }, LoadConfig.Load(SettingPath).Properties);
        }

        [Fact]
        public void UpDownAndDelete_ChangeTheGrid()
        {
            Saved("$文件名", "$路径", "$材质", "$前视图");
            var form = Open();

            Select(form, 0);
            // Down on row 0 swaps it with row 1, giving $路径, $文件名, $材质, $前视图.
            Get<Button>(form, "btnDown").PerformClick();
            Assert.Equal(new[] { "$路径", "$文件名", "$材质", "$前视图" }, Rows(form));
            Select(form, 2);
            // Up on row 2 moves $材质 above $文件名.
            Get<Button>(form, "btnUp").PerformClick();
            Assert.Equal(new[] { "$路径", "$材质", "$文件名", "$前视图" }, Rows(form));

            Select(form, 3);
            Get<Button>(form, "btnDelete").PerformClick();
            // Deleting the $前视图 row unticks its screenshot box, and deleting $材质 below unticks its
            // tree node.
            Assert.False(Get<CheckBox>(form, "checkBox17").Checked);
            Select(form, 1);
            Get<Button>(form, "btnDelete").PerformClick();
            Assert.False(Node(form, "commonSettingTree", "$材质").Checked);
            Assert.Equal(new[] { "$路径", "$文件名" }, Rows(form));
        }

        [Fact]
        public void Edit_RenamesARow_AndAnEmptiedRowIsRemoved()
        {
            Saved("$文件名", "$路径");
            var form = Open();
            var grid = Grid(form);

            void Edit(int row, string text)
            {
                Select(form, row);
                // BeginEdit(true) selects the whole cell text, so setting the editing control's
                // text replaces it.
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                grid.EndEdit();
                Application.DoEvents();
            }
            Edit(0, "物料编码");
            Assert.Equal(new[] { "物料编码", "$路径" }, Rows(form));
            // Emptying a cell removes its row instead of keeping a blank one.
            Edit(1, "");
            Assert.Equal(new[] { "物料编码" }, Rows(form));
            Edit(0, "规格");
            Assert.Equal(new[] { "规格" }, Rows(form));
        }

        [Fact]
        public void Save_WritesSettingJson_AndTheNextOpenShowsIt()
        {
            Saved("$文件名");
            var form = Open();
            Node(form, "commonSettingTree", "$材质").Checked = true;
            Get<RadioButton>(form, "rbBoth").Checked = true;
            Get<CheckBox>(form, "cbAssemble").Checked = true;

            Assert.Equal("提示", ClickThroughMessageBox(Get<Button>(form, "btnSave")));

            var saved = LoadConfig.Load(SettingPath);
            Assert.Equal(new[] { "$文件名", "$材质" }, saved.Properties);
            Assert.Equal(ReadPropType.Both, saved.ReadType);
            Assert.True(saved.IsIgnoreAssembly);
            var next = Open();
            Assert.Equal(new[] { "$文件名", "$材质" }, Rows(next));
            Assert.True(Get<RadioButton>(next, "rbBoth").Checked);
            Assert.True(Get<CheckBox>(next, "cbAssemble").Checked);
        }

        [Fact]
        public void Save_RefusesAnUnknownDollarName()
        {
            Saved("$文件名");
            var form = Open();
            ((DataTable)Grid(form).DataSource).Rows[0][0] = "$未定义";
            // The first row now holds an unknown $ name, written straight into the table, and
            // setting.json is deleted so that any write would show.
            File.Delete(SettingPath);

            Assert.Equal("错误", ClickThroughMessageBox(Get<Button>(form, "btnSave")));
            Assert.False(File.Exists(SettingPath));
            // The refused save leaves the shared settings as they were.
            Assert.Equal(new[] { "$文件名" }, Config.Properties);
        }

        [Fact]
        public void LoadConfig_GivesTheDialogDefaults_WithoutAFile_AndReadsBackAWrittenOne()
        {
            // A fresh file name, so no file exists and Load has to give the defaults.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            var defaults = LoadConfig.Load(path);
            Assert.Empty(defaults.Properties);
            Assert.Equal(ReadPropType.List, defaults.ReadType);
            Assert.Equal(Unit.MilliMeter, defaults.Unit);
            Assert.Equal(1, defaults.ImageSize);
            Assert.Equal("$总重", defaults.TotalWeightProp);

            defaults.Properties.AddRange(new[] { "$单重", "$文件名" });
            defaults.DisplayStyle = DisplayStyle.WireFrame;
            defaults.FilePath = "/tmp/shots";
            // Round trip: the changed defaults are serialized and then read back through Load.
            File.WriteAllText(path, Newtonsoft.Json.JsonConvert.SerializeObject(defaults));
            var read = LoadConfig.Load(path);
            File.Delete(path);
            Assert.Equal(new[] { "$单重", "$文件名" }, read.Properties);
            Assert.Equal(DisplayStyle.WireFrame, read.DisplayStyle);
            Assert.Equal("/tmp/shots", read.FilePath);
        }
    }
}
