/*
 * Edits the shared LoadConfig.Instance.Value settings: which property names go into the BOM and in
 * what order, plus the filter, unit, weight-column, screenshot and weldment options. The static
 * constructor loads two property trees, CommonNode and SpecialNode, from JSON files in the program
 * folder, and writes built-in defaults there when a file is absent. On Load, InitUiData copies the
 * config into a two-column DataTable bound to propGrid and into the controls. Checking tree nodes
 * or screenshot boxes then adds or removes rows through AddRow and DeleteRow, and the arrow
 * buttons reorder rows through MoveRow. Save checks $-names with CheckProp, writes everything back
 * with LoadData and serialises the config to setting.json.
 */
using Galrarix.WinForm.BomTool.Properties;
using Galrarix.WinForm.BomTool.SolidWorksManager;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Galrarix.WinForm.BomTool
{
    public partial class SettingForm : Form
    {

        /// <summary>
        /// Backing table for propGrid. Column 0 ("PropName") holds the property name and column 1
        /// ("Index") its order key. MoveRow replaces it with a new table, so every replacement must
        /// be followed by a rebind.
        /// </summary>
        DataTable data;
        /// <summary>
        /// Property tree shown in commonSettingTree. It is assigned only in the static constructor,
        /// either from CommonNode.json or from the defaults written to that file.
        /// </summary>
        public static ProNode CommonNode { get; }
        /// <summary>
        /// Property tree shown in specialTree, loaded or defaulted from SpecialNode.json in the
        /// same way as CommonNode.
        /// </summary>
        public static ProNode SpecialNode { get; }
        /// <summary>
        /// Every $-name that CheckProp accepts. It starts with the screenshot names and grows with
        /// each node name that LoadCommonSettingTree visits. Being static, it keeps growing across
        /// tree builds; duplicates are harmless because it is only queried with Contains.
        /// </summary>
        static List<string> AllProps = new List<string>();
        /// <summary>
        /// Holds the same nine screenshot names that the static constructor adds to AllProps.
        /// </summary>
        public static string[] ScreenShotProps = {"$展开截图","$三维截图","$正视图","$前视图","$后视图","$左视图","$右视图","$上视图","$下视图" };
        // Mono 的表格的私有字段 (见 propGrid_RowEnter), Windows 的表格没有
        static readonly FieldInfo MonoNewRowEditing = typeof(DataGridView).GetField("new_row_editing", BindingFlags.NonPublic | BindingFlags.Instance);
        /// <summary>
        /// Runs once, before the type is first used. For each tree it either deserialises the JSON
        /// file beside the program or builds the defaults and writes them out, so later runs read
        /// the file and any edits made to it.
        /// </summary>
        static SettingForm()
        {

            // The screenshot names are not tree nodes, so they are registered here; otherwise
            // CheckProp would reject a saved "$正视图" row.
            AllProps.AddRange(new string[] { "$展开截图", "$三维截图", "$正视图", "$前视图", "$后视图", "$左视图", "$右视图", "$上视图", "$下视图" });
            var path = Extensions.GetCurrentPath();
            if (File.Exists(Path.Combine(path, "CommonNode.json")))
            {
                // The file content is used as-is. If deserialisation throws inside a static
                // constructor, the type cannot be initialised, and every later use of SettingForm
                // fails with TypeInitializationException.
                CommonNode = JsonConvert.DeserializeObject<ProNode>(File.ReadAllText(Path.Combine(path, "CommonNode.json")));
            }
            else
            {
                // Default common tree: a root whose children become the top-level tree nodes
                // (categories). Only nodes below them map to grid rows, because
                // commonSettingTree_AfterCheck ignores Level 0.
                CommonNode = new ProNode()
                {
                    Index = 0,
                    Name = "根节点",
                    Text = "根节点",
                    Nodes = new List<ProNode>()
                    {
                        new ProNode()
                        {
                            // Index orders siblings only. Both LoadCommonSettingTree and
                            // InitUiData sort by it before creating tree nodes, so list order here
                            // does not matter.
                            Index=0,
                            Name="$标识插件统计的信息(非属性)",
                            Text="$标识插件统计的信息(非属性)",
                            Nodes=new List<ProNode>()
                            {
                                new ProNode()
                                {

                                    // Name is the key stored in Properties and shown in the grid,
                                    // while Text is only the tree label. Here the two are the
                                    // same.
                                    Index=0,
                                    Name="$文件名",
                                    Text="$文件名",
                                    Nodes=new List<ProNode>()
                                    {
                                        new ProNode()
                                        {
                                            // Nodes can nest to any depth; LoadCommonSettingTree
                                            // recurses into each Nodes list.
                                            Index=0,
                                            Name="$文件名中的代号",
                                            Text="$文件名中的代号",

                                        },
                                        new ProNode()
                                        {
                                            Index=1,
                                            Name="$文件名中的名称",
                                            Text="$文件名中的名称",
                                        }
                                     }
                                },
                                 new ProNode()
                                {
                                     Index=1,
                                    Name="$路径",
                                    Text="$路径",

                                },
                                 new ProNode()
                                {
                                     Index=2,
                                    Name="$配置名",
                                    Text="$配置名",

                                },
                                 new ProNode()
                                {
                                     Index=3,
                                    Name="$本级别数量",
                                    Text="$本级别数量",

                                },
                                 new ProNode()
                                {
                                     Index=4,
                                    Name="$数量小计",
                                    Text="$数量小计",

                                },
                                 new ProNode()
                                {
                                     Index=5,
                                    Name="$总数量",
                                    Text="$总数量",

                                },
                                   new ProNode()
                                {
                                     Index=6,
                                    Name="$材质",
                                    Text="$材质",

                                },
                                      new ProNode()
                                {
                                     Index=7,
                                    Name="$单重",
                                    Text="$单重",

                                },
                                         new ProNode()
                                {
                                     Index=8,
                                    Name="$总重",
                                    Text="$总重",
                                },
                                   new ProNode()
                                {
                                     Index=9,
                                    Name="$表面积",
                                    Text="$表面积",
                                },
                                         new ProNode()
                                {
                                     Index=10,
                                    Name="$体积",
                                    Text="$体积",
                                },
                                        new ProNode()
                                {
                                     Index=11,
                                    Name="$包络尺寸",
                                    Text="$包络尺寸",
                                    Nodes=new List<ProNode>()
                                    {
                                        new ProNode()
                                        {
                                            // Children of "$包络尺寸". As level-2 nodes they can each
                                            // be checked on their own and become separate rows.
                                            Index=0,
                                            Name="$长",
                                            Text="$长"
                                        },
                                        new ProNode()
                                        {
                                            Index=1,
                                            Name="$宽",
                                            Text="$宽"
                                        },
                                        new ProNode()
                                        {
                                            Index=2,
                                            Name="$高",
                                            Text="$高"
                                        }
                                     }
                                },
                                         new ProNode()
                                {
                                     Index=12,
                                    Name="$纸张大小",
                                    Text="$纸张大小"
                                }

                            }
                        },

                            new ProNode()
                        {
                            Index=1,
                            Name="$文件查找【$.扩展名】",
                            Text="$文件查找【$.扩展名】",
                            Nodes=new List<ProNode>()
                            {
                                new ProNode()
                                {
                                    // This name enters AllProps through LoadCommonSettingTree like
                                    // any other descendant, so CheckProp accepts it as a $-name.
                                    Index=0,
                                    Name="$.slddrw",
                                    Text="$.slddrw"
                                }
                            }
                        }

                    }
                };

                // The defaults are serialised and written so the next start takes the file branch
                // above.
                var json = JsonConvert.SerializeObject(CommonNode);
                // The file does not exist on this branch, so AppendAllText creates it and the file
                // holds just this JSON.
                File.AppendAllText(Path.Combine(path, "CommonNode.json"), json);
            }

            // Same load-or-default pattern as the common tree, using SpecialNode.json.
            if (File.Exists(Path.Combine(path, "SpecialNode.json")))
            {
                SpecialNode = JsonConvert.DeserializeObject<ProNode>(File.ReadAllText(Path.Combine(path, "SpecialNode.json")));

            }
            else
            {
                // The root is never shown; only its Nodes become top-level tree nodes, so its
                // empty Name is never used as a property.
                SpecialNode = new ProNode()
                {
                    Text = "根节点",
                    Name = "",
                    Index = 0,
                    Nodes = new List<ProNode>
                    {
                        new ProNode()
                        {
                            // Unlike the common tree, InitUiData pre-checks these first-level
                            // nodes when their Name is in Properties, but specialTree_AfterCheck
                            // still ignores them because they are Level 0.
                            Index=0,
                            Text="读取钣金件信息",
                            Name="读取钣金件信息",
                            Nodes=new List<ProNode>()
                            {
                                new ProNode()
                                {

                                   // A leaf node; its Name is what a checked node puts in the
                                   // grid.
                                   Index=0,
                                    Name="$钣金厚度",
                                    Text="$钣金厚度",

                                },
                                new ProNode()
                                {
                                    Name="$钣金展开尺寸",
                                    Text="$钣金展开尺寸[长X宽]",
                                    Index=1,
                                     Nodes=new List<ProNode>()
                                     {
                                        new ProNode()
                                        {
                                            // Children of "$钣金展开尺寸"; their parent's Name and Text
                                            // differ, and only the Name goes into the grid.
                                            Index=0,
                                            Name="$钣金展开长",
                                            Text="$钣金展开长"
                                        },
                                        new ProNode()
                                        {
                                            Index=1,
                                            Name="$钣金展开宽",
                                            Text="$钣金展开宽"
                                        },
                                        new ProNode()
                                        {
                                            Index=2,
                                            Name="$钣金展开长宽高",
                                            Text="$钣金展开长宽高"
                                        }
                                     }
                                },
                                   new ProNode()
                                {
                                    Name="$钣金加工周长[外+内]",
                                    Text="$钣金加工周长[外+内]",
                                    Index=2,
                                    Nodes=new List<ProNode>()
                                    {
                                        new ProNode()
                                        {
                                            // Each of these three names is a separate row when
                                            // checked; checking the parent adds only the parent's
                                            // own Name.
                                            Index=0,
                                            Name="$外部切割长度",
                                            Text="$外部切割长度",
                                        },
                                        new ProNode()
                                        {
                                            Index=1,
                                            Name="$内部切割长度",
                                            Text="$内部切割长度"
                                        },
                                        new ProNode()
                                        {
                                            Index=2,
                                            Name="$钣金孔数量",
                                            Text="$钣金孔数量"
                                        }
                                    }
                                },
                                  new ProNode()
                                {
                                    Name="$折弯道数",
                                    Text="$折弯道数",
                                    Index=3,
                                      Nodes=new List<ProNode>()
                                    {
                                        new ProNode()
                                        {
                                            // Sibling Index values need not be consecutive.
                                            // OrderBy only sorts, so 2 and 4 just put "$折弯半径"
                                            // before "$折弯系数".
                                            Index=2,
                                            Name="$折弯半径",
                                            Text="$折弯半径"
                                        },
                                        new ProNode()
                                        {
                                            Index=4,
                                            Name="$折弯系数",
                                            Text="$折弯系数"
                                        }
                                    }
                                },
                                    new ProNode()
                                {
                                    Name="$边界框区域",
                                    Text="$边界框区域",
                                    Index=4,
                                                                           Nodes=new List<ProNode>()
                                    {
                                        new ProNode()
                                        {
                                            // Ordered by Index like the others: 0 before 2.
                                            Index=0,
                                            Name="$边界框区域-空白",
                                            Text="$边界框区域-空白",

                                        },
                                        new ProNode()
                                        {
                                            Index=2,
                                            Name="$是否钣金件",
                                            Text="$是否钣金件"
                                        }
                                    }
                                }
                            }
                        },
                            new ProNode()
                        {
                            Index=1,
                            Text="读取其他信息",
                            Name="读取其他信息",
                            Nodes=new List<ProNode>()
                            {
                                new ProNode()
                                {
                                    // Name and Text differ. The grid and Properties receive
                                    // "$级别号", while the tree shows the bracketed label.
                                    Index=0,
                                    Name="$级别号",
                                    Text="$级别号[1.2.3]"
                                },
                                 new ProNode()
                                {
                                    Index=1,
                                    Name="$层级",
                                    Text="$层级"
                                } ,
                                new ProNode()
                                {
                                    Index=2,
                                    Name="$焊件规格",
                                    Text="$焊件规格[轮廓]"
                                } ,
                                new ProNode()
                                {
                                    Index=3,
                                    Name="$焊件名称",
                                    Text="$焊件名称"
                                }
                            }
                        },
                        new ProNode()
                        {
                            Index=2,
                            Text="某一列的一部分",
                            Name="某一列的一部分",
                            Nodes=new List<ProNode>()
                            {
                                new ProNode()
                                {
                                    // propGrid_RowPrePaint matches this exact Name and tags its
                                    // cell, and CheckProp then skips the AllProps test for that
                                    // row.
                                    Index=0,
                                    Name="$文件名[-][1]",
                                    Text="文件名[-][1]"
                                }
                            }
                        }
                    }

                };
                // The defaults are written out so later starts deserialise them instead.
                var json = JsonConvert.SerializeObject(SpecialNode);
                // The file is known to be absent here, so AppendAllText creates it.
                File.AppendAllText(Path.Combine(path, "SpecialNode.json"), json);
            }
        }

        /// <summary>
        /// Builds the controls only. data stays null until SettingForm_Load calls InitUiData, and
        /// every handler that touches data depends on that having run.
        /// </summary>
        public SettingForm()
        {
            InitializeComponent();
            // The white background is applied after InitializeComponent, so it overrides anything
            // the designer set.
            this.BackColor = Color.White;
            // WinForms shows the title-bar help button only when MaximizeBox and MinimizeBox are
            // false, which the designer sets.
            HelpButton = true;
        }


        /// <summary>
        /// Adds nodes under parent, sorted by Index, recursing into children. Every name is
        /// recorded in AllProps, and a node is pre-checked when its Name is already in the saved
        /// Properties. If AfterCheck fires for a pre-checked node, AddRow finds the row that
        /// InitUiData already loaded and adds nothing.
        /// </summary>
        private void LoadCommonSettingTree(List<ProNode> nodes, TreeNode parent)
        {
            // The sort produces a new list; the ProNode's own list keeps its stored order.
            nodes = nodes.OrderBy(c => c.Index).ToList();


            nodes.ForEach(c =>
           {
               var treeNode = new TreeNode()
               {
                   Name = c.Name,
                   Text = c.Text,

               };
               // Every descendant name is added, checked or not, so any tree name typed by hand
               // also passes CheckProp.
               AllProps.Add(c.Name);
               if (LoadConfig.Instance.Value.Properties.Contains(c.Name))
                   treeNode.Checked = true;

               // The node is attached before recursion, so its children are added beneath it.
               parent.Nodes.Add(treeNode);
               // For a leaf, Nodes is null; "null > 0" is false, so the recursion ends there.
               if (c.Nodes?.Count > 0)
                   LoadCommonSettingTree(c.Nodes, treeNode);
           });

        }


        /// <summary>
        /// Opens the help page through the shell. Setting Cancel stops WinForms from switching to
        /// its question-mark cursor mode.
        /// </summary>
        private void SettingForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.bomtool-help.example");
            e.Cancel = true;
        }

        /// <summary>
        /// Columns exist only after DataSource is set, so they are configured afterwards. Column 0
        /// fills the width, and the Index column stays hidden.
        /// </summary>
        private void SettingForm_Load(object sender, EventArgs e)
        {
            InitUiData();
            propGrid.DataSource = data;


            propGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            propGrid.Columns[1].Visible = false;
        }

        /// <summary>
        /// Setting DataSource to null first forces the grid to regenerate columns for a replaced
        /// table. The column settings are therefore reapplied on every rebind.
        /// </summary>
        private void ReBind()
        {
            propGrid.DataSource = null;
            propGrid.DataSource = data;

            propGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            propGrid.Columns[1].Visible = false;
        }
        /// <summary>
        /// Although it is raised per row, it walks all rows each time. Even positions are tinted
        /// pink and odd ones white, so rows 0 and 2 share a colour.
        /// </summary>
        private void propGrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            for (int i = 0; i < propGrid.Rows.Count; i++)
            {
                propGrid.Rows[i].DefaultCellStyle.BackColor = i % 2 == 0 ? System.Drawing.Color.FromArgb(255, 230, 230) : System.Drawing.Color.White;
                // Grid row i is read against data row i, which assumes the two line up. The
                // new-row placeholder has a null value, so the test fails there and data.Rows[i]
                // is never read past the end.
                if (propGrid.Rows[i].Cells[0].Value?.ToString().StartsWith("$") == true)
                {
                    // Index is rewritten to the row's current position so that MoveRow can swap
                    // adjacent values. Rows not starting with "$" keep whatever Index they had.
                    // Written only when it differs: each write repaints the row, which would
                    // otherwise repaint the grid without end.
                    if (data.Rows[i][1]?.ToString() != i.ToString())
                        data.Rows[i][1] = i;
                    // Tags this cell with its own value; a non-null Tag makes CheckProp accept the
                    // row without looking in AllProps.
                    if (propGrid.Rows[i].Cells[0].Value?.ToString() == "$文件名[-][1]")
                    {
                        propGrid.Rows[i].Cells[0].Tag = propGrid.Rows[i].Cells[0].Value;
                    }
                }
            }

        }

        /// <summary>
        /// Categories (Level 0) do nothing when checked, and their children are not checked along
        /// with them. Each deeper node adds or removes exactly the row with its Name.
        /// </summary>
        private void commonSettingTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level > 0)
            {
                if (e.Node.Checked)
                    AddRow(e.Node.Name);
                else
                    DeleteRow(e.Node.Name);
            }
        }

        /// <summary>
        /// Moves the selected row one place up. The bounds are checked here, so MoveRow itself
        /// assumes a neighbour exists.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Row 0 has nothing above it to swap with, and the new-row placeholder no data row.
            if (propGrid.SelectedRows.Count > 0 && propGrid.SelectedRows[0].Index > 0 && propGrid.SelectedRows[0].Index < data.Rows.Count)
                MoveRow(Direction.Up);
        }

        /// <summary>
        /// Moves the selected row one place down, if a real row lies below it.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (propGrid.SelectedRows.Count > 0)
            {
                // Compared with data rather than grid rows because the grid has an extra new-row
                // placeholder. This stops at the last real row and on the placeholder.
                if (propGrid.SelectedRows[0].Index + 1 >= data.Rows.Count)
                    return;
                MoveRow(Direction.Down);
            }

        }

        /// <summary>
        /// Swaps the Index values of the selected row and its neighbour, rebuilds the table sorted
        /// by Index, rebinds, and reselects the moved row. For example, with rows A(0), B(1), C(2)
        /// and B moved up, temp is 1, B becomes 0 and A becomes 1, so the sorted order is B, A, C.
        /// </summary>
        private void MoveRow(Direction direction)
        {
            var index = propGrid.SelectedRows[0].Index;

            var temp = (data.Rows[index][1]).ToInt();
            var row = data.Rows[index];
            row[1] = direction == Direction.Up ? temp - 1 : temp + 1;
            data.Rows[direction == Direction.Up ? index - 1 : index + 1][1] = temp;

            // A new table is built from the sorted rows, so data now refers to a new object. The
            // guards ensure at least two rows, so CopyToDataTable, which throws on an empty
            // sequence, always has rows.
            data = data.AsEnumerable().OrderBy(c => c[1].ToInt()).CopyToDataTable();
            ReBind();
            // After sorting, the moved row sits one place above or below its old position; it is
            // selected and scrolled into view.
            propGrid.Rows[direction == Direction.Up ? index - 1 : index + 1].Selected = true;
            propGrid.FirstDisplayedScrollingRowIndex = direction == Direction.Up ? index - 1 : index + 1;

        }

        /// <summary>
        /// Removes the selected property row and clears whatever control or tree node added it.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (propGrid.SelectedRows.Count > 0)
            {
                var row = propGrid.SelectedRows[0];
                // The new-row placeholder's index equals data.Rows.Count, so it is excluded here.
                if (row.Index >= 0 && row.Index < this.data.Rows.Count)
                {
                    var prop = row.Cells[0].Value?.ToString();

                    var IsScreenshot = false;
                    // groupBox8 must hold only CheckBoxes with a non-null Tag, or the cast or
                    // Tag.ToString() throws. A screenshot row is deleted by unchecking its box,
                    // whose CheckStateChanged handler calls DeleteRow. Setting CheckState, not
                    // Checked, raises that event under Mono too.
                    foreach (CheckBox item in groupBox8.Controls)
                    {
                        // The first matching box wins; the flag skips the remaining boxes.
                        if (!IsScreenshot && item.Tag.ToString() == prop)
                        {
                            item.CheckState = CheckState.Unchecked;
                            IsScreenshot = true;
                        }
                    }
                    if (!IsScreenshot)
                    {
                        // Clears the current cell before the removal for the same reason as in
                        // DeleteRow.
                        propGrid.CurrentCell = null;
                        data.Rows.RemoveAt(row.Index);
                        // Unchecking a matching node raises AfterCheck, which calls DeleteRow. The
                        // row is already gone, so that call finds nothing.
                        CheckTree(specialTree, prop);
                        CheckTree(commonSettingTree, prop);
                    }

                }
            }
        }

        /// <summary>
        /// Unchecks every node below level 0 whose Name equals prop. Level-0 nodes are left alone
        /// because they never create rows.
        /// </summary>
        private void CheckTree(TreeView tree, string prop)
        {
            // GetAllNodes is an extension that returns a list, so ForEach runs over every node it
            // yields.
            var allNodes = tree.GetAllNodes();
            allNodes.ForEach(c =>
            {
                if (c.Level > 0 && c.Name == prop)
                {
                    c.Checked = false;
                }
            });
        }
        /// <summary>
        /// Edits on the placeholder row (index &gt;= data.Rows.Count) are ignored.
        /// </summary>
        private void propGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= data.Rows.Count)
                return;
            // The edited row's Index becomes its position, so a row edited at position 3 gets
            // Index 3.
            data.Rows[e.RowIndex][1] = e.RowIndex;
            // The emptied row is removed once the grid has finished ending the edit, as the grid
            // cannot lose its current row while it does.
            if (string.IsNullOrEmpty(data.Rows[e.RowIndex][0]?.ToString()))
                BeginInvoke(new Action(() =>
                {
                    // e.RowIndex is captured by the closure, so the removal targets the row that
                    // was edited when the edit ended.
                    propGrid.CurrentCell = null;
                    data.Rows.RemoveAt(e.RowIndex);
                }));

        }

        /// <summary>
        /// Returns true for an empty table. Otherwise each row starting with "$" must have a tagged
        /// cell or a name in AllProps. A typed "$abc" that no tree or screenshot list defines shows
        /// the error and returns false, which stops the save.
        /// </summary>
        private bool CheckProp()
        {
            if (data.Rows.Count > 0)
            {
                foreach (DataRow row in data.Rows)
                {
                    var val = row[0]?.ToString() ?? "";
                    // The grid row is found by the table position, which relies on grid and table
                    // rows lining up.
                    if (val.StartsWith("$") && propGrid.Rows[data.Rows.IndexOf(row)].Cells[0].Tag == null && !AllProps.Contains(val))
                    {
                        MessageBox.Show($"$开头的属性属于系统自定义属性，【{val}】未在系统内定义,请重新修改!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }


            }
            return true;

        }

        /// <summary>
        /// Same rule as commonSettingTree_AfterCheck: only nodes below level 0 add or remove rows.
        /// </summary>
        private void specialTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level > 0)
            {
                if (e.Node.Checked)
                    AddRow(e.Node.Name);
                else
                    DeleteRow(e.Node.Name);
            }
        }

        /// <summary>
        /// Clicking the path box opens the folder dialog. Cancelling leaves the current text
        /// unchanged.
        /// </summary>
        private void txtPicSavePath_Click(object sender, EventArgs e)
        {
            if (selectFilePath.ShowDialog() == DialogResult.OK)
            {
                txtPicSavePath.Text = selectFilePath.SelectedPath;
            }
        }

        /// <summary>
        /// Handles all five display-style buttons and does nothing; the chosen style is read only
        /// when LoadData runs on save.
        /// </summary>
        private void rbDisplayStyle_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each screenshot box's Tag is the property name it adds to or removes from the grid.
        /// </summary>
        private void chbProp_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;

            // The 3D-screenshot box copies its state onto cbWeldPic, whose handler copies it back.
            // CheckStateChanged fires only on a real change, so the exchange stops after one
            // round.
            if (checkbox.Tag.ToString() == "$三维截图")
            {
                cbWeldPic.Checked = checkbox.Checked;
            }
            if (checkbox.Checked)
            {
                AddRow(checkbox.Tag.ToString());
            }
            else
            {
                DeleteRow(checkbox.Tag.ToString());

            }
        }
        /// <summary>
        /// Adds a row only when no row already has this Name; duplicates are ignored. With three
        /// rows, the new row gets Index 4 and sits at position 3, sorting after every existing row.
        /// For $-names, RowPrePaint later rewrites the Index to the row's position.
        /// </summary>
        private void AddRow(string Name)
        {
            var row = data.AsEnumerable().Where(c => c[0]?.ToString() == Name).FirstOrDefault();
            if (row == null)
            {
                row = data.NewRow();
                row[0] = Name;
                row[1] = data.Rows.Count + 1;
                // 与 MoveRow 一样重新绑定: Mono 下表格不显示新加的行。先解绑再加: 表格绑着时, Mono 把加进空表的第一行的位置当作新行
                propGrid.DataSource = null;
                data.Rows.Add(row);
                ReBind();
            }
        }
        /// <summary>
        /// Removes the first row with this Name and does nothing when there is none, so repeated
        /// unchecks are harmless.
        /// </summary>
        private void DeleteRow(string Name)
        {
            var row = data.AsEnumerable().Where(c => c[0]?.ToString() == Name).FirstOrDefault();
            if (row != null)
            {
                // Under Mono the grid keeps a removed row as its current cell and fails on the
                // next move, so the current cell is cleared first.
                propGrid.CurrentCell = null;
                data.Rows.Remove(row);
            }

        }

        /// <summary>
        /// Validates first, so an undefined $-name leaves both the config and the file untouched.
        /// LoadData updates the in-memory config, and the file is deleted and written anew with its
        /// JSON.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckProp())
                return;

            LoadData();
            var path = Path.Combine(Extensions.GetCurrentPath(), "setting.json");
            if (File.Exists(path))
                File.Delete(path);
            File.AppendAllText(path, JsonConvert.SerializeObject(LoadConfig.Instance.Value));
            MessageBox.Show("设置保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Hides instead of closing, so the instance and its table survive. Load does not run again
        /// on the next Show, so the grid and trees keep their state.
        /// </summary>
        private void SettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }


        /// <summary>
        /// Copies every control and the grid back into LoadConfig.Instance.Value, the reverse of
        /// InitUiData.
        /// </summary>
        private void LoadData()
        {
            // Every control in the group is cast to RadioButton. The checked button's numeric Tag
            // becomes ReadPropType, and a Tag that does not parse falls back to 1.
            foreach (RadioButton radioBtn in gbPropStyle.Controls)
            {
                if (radioBtn.Checked)
                {
                    LoadConfig.Instance.Value.ReadType = (ReadPropType)(radioBtn.Tag.ToInt() ?? 1);
                    break;
                }
            }
            LoadConfig.Instance.Value.IsIgnoreAssembly = cbAssemble.Checked;
            LoadConfig.Instance.Value.IsIgnoreMirrorPart = cbMirror.Checked;
            LoadConfig.Instance.Value.IsIgnoreZipPart = cbZip.Checked;
            LoadConfig.Instance.Value.IsIgnoreNotInDetail = cbDetail.Checked;
            LoadConfig.Instance.Value.IsIgnoreSpeedPak = cbSpeedPak.Checked;
            LoadConfig.Instance.Value.IsIgnoreHidden = cbHidden.Checked;
            LoadConfig.Instance.Value.IsIgnoreEnveloped = cbEnvelop.Checked;
            LoadConfig.Instance.Value.IsIgnoreStandardPart = cbStandard.Checked;

            LoadConfig.Instance.Value.ListAllConfigProps = cbListAllConf.Checked;
            LoadConfig.Instance.Value.IsShowIndexInLevel = cbShowIndexInLevel.Checked;
            LoadConfig.Instance.Value.IsOrderByAsseble = cbShowOrder.Checked;
            LoadConfig.Instance.Value.IsCached = cbUseCache.Checked;
            // Any state other than rbMeter checked is saved as millimetres.
            LoadConfig.Instance.Value.Unit = rbMeter.Checked ? Unit.Meter : Unit.MilliMeter;
            LoadConfig.Instance.Value.XIsLenth = cbLenthX.Checked;

            // Column names are trimmed, so surrounding spaces never reach the config.
            LoadConfig.Instance.Value.TotalWeightProp = txtTotalWeight.Text.Trim();
            LoadConfig.Instance.Value.SingleWeightProp = txtSingleWeight.Text.Trim();
            LoadConfig.Instance.Value.CountProp = txtCount.Text.Trim();


            foreach (RadioButton radioBtn in gbDisplayStyle.Controls)
            {
                if (radioBtn.Checked)
                {
                    LoadConfig.Instance.Value.DisplayStyle = (DisplayStyle)(radioBtn.Tag.ToInt() ?? 1);
                    break;
                }
            }
            // There is no break, but only one button in a group can be checked, so at most one
            // assignment happens.
            foreach (RadioButton radioBtn in gbSize.Controls)
            {
                if (radioBtn.Checked)
                {
                    LoadConfig.Instance.Value.ImageSize = radioBtn.Tag.ToInt() ?? 1;
                }
            }
            LoadConfig.Instance.Value.IsAlwaysScreenShot = cbAlways.Checked;
            LoadConfig.Instance.Value.AutoChangeSwView = cbAuto.Checked;
            LoadConfig.Instance.Value.IsEnlargeModel = cbOnce.Checked;
            LoadConfig.Instance.Value.IsNeedLink = cbLink.Checked;
            LoadConfig.Instance.Value.FilePath = txtPicSavePath.Text.Trim();
            LoadConfig.Instance.Value.IsSaveSubPart = cbSaveAsPart.Checked;
            LoadConfig.Instance.Value.IsWeldPartScreenShot = cbWeldPic.Checked;
            LoadConfig.Instance.Value.IsReadWedPartProp = cbWeldProp.Checked;

            // Properties is rebuilt in the table's current row order, which is the order shown in
            // the grid. A null cell is saved as an empty string.
            LoadConfig.Instance.Value.Properties.Clear();
            if (data.Rows.Count > 0)
            {
                foreach (DataRow row in data.Rows)
                {
                    var val = row[0]?.ToString() ?? "";
                    LoadConfig.Instance.Value.Properties.Add(val);

                }
            }

        }

        /// <summary>
        /// Builds the table from Properties, pushes the config into the controls, then builds both
        /// trees. The table must exist before the screenshot boxes are set, because their handler
        /// calls AddRow on data. Setting cbWeldPic further down copies its state onto checkBox14,
        /// which can add or remove the "$三维截图" row.
        /// </summary>
        private void InitUiData()
        {
            data = new DataTable();
            data.Columns.Add(new DataColumn()
            {
                ColumnName = "PropName"
            });
            data.Columns.Add(new DataColumn()
            {
                ColumnName = "Index"
            });

            LoadConfig.Instance.Value.Properties.ForEach(c =>
            {
                var row = data.NewRow();
                row["PropName"] = c;
                // IndexOf returns the first occurrence, so duplicate names share an Index. For
                // example, [A, B, A] gives 0, 1, 0.
                row["Index"] = LoadConfig.Instance.Value.Properties.IndexOf(c);
                data.Rows.Add(row);
            });
            // The screenshot boxes start checked for the saved screenshot rows, so that deleting
            // such a row unchecks its box and the box's handler removes it.
            foreach (CheckBox item in groupBox8.Controls)
                item.Checked = LoadConfig.Instance.Value.Properties.Contains(item.Tag.ToString());
            // Checks the button whose Tag matches the saved ReadType. If none matches, the
            // designer default (rbList) stays checked.
            foreach (RadioButton item in gbPropStyle.Controls)
            {
                if ((item.Tag.ToInt() ?? 1) == (int)LoadConfig.Instance.Value.ReadType)
                {
                    item.Checked = true;
                    break;
                }
            }
            cbAssemble.Checked = LoadConfig.Instance.Value.IsIgnoreAssembly;
            cbMirror.Checked = LoadConfig.Instance.Value.IsIgnoreMirrorPart;
            cbZip.Checked = LoadConfig.Instance.Value.IsIgnoreZipPart;
            cbDetail.Checked = LoadConfig.Instance.Value.IsIgnoreNotInDetail;
            cbSpeedPak.Checked = LoadConfig.Instance.Value.IsIgnoreSpeedPak;
            cbHidden.Checked = LoadConfig.Instance.Value.IsIgnoreHidden;
            cbEnvelop.Checked = LoadConfig.Instance.Value.IsIgnoreEnveloped;
            cbStandard.Checked = LoadConfig.Instance.Value.IsIgnoreStandardPart;

            cbListAllConf.Checked = LoadConfig.Instance.Value.ListAllConfigProps;
            cbShowIndexInLevel.Checked = LoadConfig.Instance.Value.IsShowIndexInLevel;
            cbShowOrder.Checked = LoadConfig.Instance.Value.IsOrderByAsseble;
            cbUseCache.Checked = LoadConfig.Instance.Value.IsCached;
            // Both buttons are set from the one enum value, so the saved unit decides which one is
            // checked.
            rbMeter.Checked = LoadConfig.Instance.Value.Unit == Unit.Meter;
            rbMilliMeter.Checked = LoadConfig.Instance.Value.Unit == Unit.MilliMeter;
            cbLenthX.Checked = LoadConfig.Instance.Value.XIsLenth;

            txtTotalWeight.Text = LoadConfig.Instance.Value.TotalWeightProp;
            txtSingleWeight.Text = LoadConfig.Instance.Value.SingleWeightProp;
            txtCount.Text = LoadConfig.Instance.Value.CountProp;

            foreach (RadioButton item in gbDisplayStyle.Controls)
            {
                if ((item.Tag.ToInt() ?? 1) == (int)LoadConfig.Instance.Value.DisplayStyle)
                {
                    item.Checked = true;
                    break;
                }
            }
            // Selects the size button whose Tag matches ImageSize. If none matches, the designer
            // default rbOne remains.
            foreach (RadioButton item in gbSize.Controls)
            {
                if (LoadConfig.Instance.Value.ImageSize == (item.Tag.ToInt() ?? 1))
                {
                    item.Checked = true;
                    break;
                }
            }
            cbAlways.Checked = LoadConfig.Instance.Value.IsAlwaysScreenShot;
            cbAuto.Checked = LoadConfig.Instance.Value.AutoChangeSwView;
            cbOnce.Checked = LoadConfig.Instance.Value.IsEnlargeModel;
            cbLink.Checked = LoadConfig.Instance.Value.IsNeedLink;
            txtPicSavePath.Text = LoadConfig.Instance.Value.FilePath;
            cbSaveAsPart.Checked = LoadConfig.Instance.Value.IsSaveSubPart;
            cbWeldPic.Checked = LoadConfig.Instance.Value.IsWeldPartScreenShot;
            cbWeldProp.Checked = LoadConfig.Instance.Value.IsReadWedPartProp;

            // Top-level common nodes are neither pre-checked nor added to AllProps; only
            // LoadCommonSettingTree does both, for deeper nodes.
            CommonNode.Nodes.OrderBy(c => c.Index).ToList().ForEach(c =>
           {
               var treeNode = new TreeNode()
               {
                   Name = c.Name,
                   Text = c.Text,
               };
               commonSettingTree.Nodes.Add(treeNode);
               if (c.Nodes?.Count > 0)
               {
                   LoadCommonSettingTree(c.Nodes, treeNode);
               }
           });
            // Expanded so every checkable property is visible without opening categories.
            commonSettingTree.ExpandAll();

            // Unlike the common tree, top-level special nodes are pre-checked when their Name is
            // saved; their children go through LoadCommonSettingTree as usual.
            SpecialNode.Nodes.OrderBy(c => c.Index).ToList().ForEach(c =>
            {
                var treeNode = new TreeNode()
                {
                    Name = c.Name,
                    Text = c.Text,
                };
                if (LoadConfig.Instance.Value.Properties.Contains(c.Name))
                    treeNode.Checked = true;
                specialTree.Nodes.Add(treeNode);
                if (c.Nodes?.Count > 0)
                {
                    LoadCommonSettingTree(c.Nodes, treeNode);
                }
            });
            specialTree.ExpandAll();

        }
        /// <summary>
        /// With EditMode set to EditProgrammatically, this is the only way into editing. Making the
        /// clicked cell current and then calling BeginEdit(true) opens it with its text selected.
        /// Header clicks give -1 indices and are ignored.
        /// </summary>
        private void propGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Mono 的表格的新行在数据里没有行 (见 propGrid_RowEnter): 双击它时先向数据加一行空行, 编辑的是那一行 (没有输入的空行由 CellEndEdit 删去)
            if (propGrid.Rows[e.RowIndex].IsNewRow && MonoNewRowEditing != null)
                AddRow("");
            var cell = propGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            propGrid.CurrentCell = cell;
            propGrid.BeginEdit(true);

        }

        private void propGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Mono 的表格一进新行就向数据加一行未提交的行; 当前行原是最后一行时它还加第二行, 把第一行作为空行提交。
            // 标记新行已在编辑 (new_row_editing), 它就不加; 离开新行或重新绑定时它自己清掉这个标记
            if (e.RowIndex >= data.Rows.Count && MonoNewRowEditing != null)
            {
                MonoNewRowEditing.SetValue(propGrid, true);
                // 进新行时绑定的位置变了的话, 表格已把当前单元格移到数据的最后一行; 移回新行
                if (propGrid.CurrentCell.RowIndex != e.RowIndex)
                    propGrid.CurrentCell = propGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }

        private void propGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Mono 的表格单击当前单元格也开始编辑, 双击新行的第二下便落进编辑框。新行不在表格里编辑 (见 CellDoubleClick)
            e.Cancel = MonoNewRowEditing != null && e.RowIndex >= data.Rows.Count;
        }

        /// <summary>
        /// Mirrors cbWeldPic onto the 3D-screenshot box, so weldment screenshots and the "$三维截图"
        /// row stay switched together.
        /// </summary>
        private void cbWeldPic_CheckedChanged(object sender, EventArgs e)
        {
            checkBox14.CheckState = cbWeldPic.CheckState;
        }
    }
}
