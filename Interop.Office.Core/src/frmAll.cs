/*
 * Picks a standard part for the current bolt-set slot and later builds the real part files from
 * library templates. frmNut_Load lists the types whose category matches the slot button's Tag.
 * Choosing a type loads that type's CSV size table into the grid. OK, or a double-click, writes
 * name, template path, attribute string and axial length into CurrInfo. CreateParts then walks
 * InfoArr: it opens each template, copies the matching CSV row into sketch dimensions, writes
 * properties and saves under BNInfo.FullName. The attribute string written by btnOK_Click is
 * parsed again in CreateParts, so both must keep the "key=value;" format.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Interop.Office.Core
{
    /// <summary>
    /// 标准件库: 为螺栓副的当前槽位选择零件类型与规格, 并由库模型生成零件
    /// </summary>
    internal class frmAll : Form
    {
        /// <summary>
        /// 零件类型: 按钮类别 (按钮 Tag), 名称, 标准号, 库文件名 (prtdot\GB\ 下的 .SLDPRT 模型与 .csv 尺寸表), 沿轴向的长度列
        /// </summary>
        static readonly string[][] types =
        {
            new[] { "螺栓", "六角头螺杆带孔螺栓", "GB/T 31.1-2013", "GB31.1", "l" },
            new[] { "螺钉", "内六角圆柱头螺钉", "GB/T 70.1-2008", "GB70.1", "l" },
            new[] { "垫圈", "平垫圈", "GB/T 97.1-2002", "GB97.1", "h" },
            new[] { "螺母", "1型六角螺母", "GB/T 6170-2015", "GB6170", "m" },
            new[] { "销", "开口销", "GB/T 91-2000", "GB91", "l" },
        };

        internal static int btnID;                        //当前槽位 0-7
        internal static BNInfo[] LastArr = new BNInfo[8]; //各槽位上一次的标准件信息
        /// <summary>
        /// Slots that CreateParts turns into files; null entries are skipped.
        /// </summary>
        internal BNInfo[] InfoArr { get; set; }
        /// <summary>
        /// Must be set before frmNut_Load, which reads CurrInfo.btn.Tag.
        /// </summary>
        internal BNInfo CurrInfo { get; set; }

        /// <summary>
        /// Ends with a backslash, so file names are appended directly.
        /// </summary>
        static string LibPath => AllData.StartUpPath + "\\prtdot\\GB\\";

        internal ListBox lstType;
        internal DataGridView dgv;
        internal Label lblLength;
        internal Label lblRadious;
        internal Button btnOK;

        /// <summary>
        /// 参数为调用方的库选项 (螺栓副调用为 true, false, false, false); 本库只有螺栓副用的零件
        /// </summary>
        internal frmAll(bool bBoltNut, bool b2, bool b3, bool b4)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lstType = new ListBox { Location = new System.Drawing.Point(8, 8), Size = new System.Drawing.Size(150, 220), Name = "lstType" };
            dgv = new DataGridView
            {
                Location = new System.Drawing.Point(166, 8), Size = new System.Drawing.Size(330, 220), Name = "dgv", ReadOnly = true, MultiSelect = false,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
            };
            lblLength = new Label { Location = new System.Drawing.Point(8, 240), AutoSize = true, Text = "孔深度：" };
            lblRadious = new Label { Location = new System.Drawing.Point(140, 240), AutoSize = true, Text = "孔直径：" };
            btnOK = new Button { Location = new System.Drawing.Point(421, 235), Size = new System.Drawing.Size(75, 23), Text = "确定", Name = "btnOK" };
            lstType.SelectedIndexChanged += new EventHandler(lstType_SelectedIndexChanged);
            dgv.CellDoubleClick += new DataGridViewCellEventHandler((s, e) => btnOK_Click(s, e));
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lstType, dgv, lblLength, lblRadious, btnOK });
            ClientSize = new System.Drawing.Size(504, 266);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            Text = "标准件库";
            FormClosing += new FormClosingEventHandler(frmAll_FormClosing);
        }

        /// <summary>
        /// 列出当前槽位可选的零件类型 (按钮 Tag 为类别), 选中第一个
        /// </summary>
        internal void frmNut_Load(object sender, EventArgs e)
        {
            Show();
            lstType.Items.Clear();
            dgv.Rows.Clear();
            // Example: a button tagged "螺母" lists only "1型六角螺母". When nothing matches, the list
            // stays empty and no type is selected.
            string kind = CurrInfo.btn.Tag.ToString();
            foreach (string[] t in types)
            {
                if (t[0] == kind)
                    lstType.Items.Add(t[1]);
            }
            if (lstType.Items.Count > 0)
                lstType.SelectedIndex = 0;
        }

        private void lstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the cast gives null and TypeOf returns null, so the grid ends up
            // with no columns.
            string[] t = TypeOf(lstType.SelectedItem as string);
            dgv.Columns.Clear();
            if (t == null)
                return;
            // The first CSV line gives the column names. Cells are later looked up by these names
            // ("style" and the length column t[4]); only "style" is shown under another header.
            string[] lines = File.ReadAllLines(LibPath + t[3] + ".csv", Encoding.UTF8);
            foreach (string head in lines[0].Split(','))
                dgv.Columns.Add(head, head == "style" ? "规格" : head);
            // Data starts at the second line, and blank lines are skipped. Each row's cells fill
            // the columns in header order.
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                    dgv.Rows.Add(lines[i].Split(','));
            }
            //按孔径预选规格 (mm)
            CurrInfo.ListBoxSelectedIndex(dgv, BNInfo.dbRadius * 2000);
        }

        /// <summary>
        /// 选中的类型与规格写入当前槽位, 按钮显示零件名称
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is written unless a slot, a type and a grid cell are all present.
            string[] t = TypeOf(lstType.SelectedItem as string);
            if (CurrInfo == null || t == null || dgv.SelectedCells.Count == 0)
                return;
            // Any selected cell works; only its row is used.
            DataGridViewRow row = dgv.Rows[dgv.SelectedCells[0].RowIndex];
            string style = row.Cells["style"].Value.ToString();
            CurrInfo.OnlyName = t[3] + " " + style;
            CurrInfo.ConfigName = "默认";
            CurrInfo.tnFullPath = LibPath + t[3] + ".SLDPRT";
            // CreateParts splits this on ';' and '=', so values containing either character would
            // break the pairs.
            CurrInfo.AtttibuetStr = "名称=" + t[1] + ";标准=" + t[2] + ";规格=" + style;
            // The axial length comes from the column named by the type, e.g. "l" for bolts or "h"
            // for washers.
            CurrInfo.dgvLength = row.Cells[t[4]].Value.ToString();
            CurrInfo.jiedianlei = t[0];
            CurrInfo.btn.Text = t[1];
        }

        /// <summary>
        /// 关闭时只隐藏, 螺栓副窗口继续使用本窗口
        /// </summary>
        private void frmAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closing by the user is turned into hiding; closing for any other reason goes
            // ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Matches either the display name (as the list shows it) or the library file name (as
        /// CreateParts derives from the path).
        /// </summary>
        static string[] TypeOf(string nameOrFile)
        {
            foreach (string[] t in types)
            {
                if (t[1] == nameOrFile || t[3] == nameOrFile)
                    return t;
            }
            return null;
        }

        /// <summary>
        /// 由各槽位的库模型生成零件 (BNInfo.FullName): 按尺寸表设置尺寸, 自动长度时用计算的螺栓长度, 按选项写入自定义属性与配置特定属性
        /// </summary>
        internal void CreateParts()
        {
            foreach (BNInfo info in InfoArr)
            {
                if (info == null)
                    continue;
                string tn = info.tnFullPath;
                // Example: "...\prtdot\GB\GB31.1.SLDPRT" gives "GB31.1".
                string[] t = TypeOf(tn.Substring(tn.LastIndexOf('\\') + 1).Replace(".SLDPRT", ""));
                if (t == null)
                    continue;
                int err = 0, war = 0;
                ModelDoc2 doc = AllData.iSwApp.OpenDoc6(tn, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref err, ref war);
                if (doc == null)
                    continue;
                string style = Attribute(info.AtttibuetStr, "规格");
                // Example: style "M10×40" with a computed length of "45" becomes "M10×45". The
                // local style keeps the old text, so d below still reads "M10".
                if (info.bAutoLength && style.IndexOf('×') != -1)
                {
                    //规格与文件名用计算的长度
                    string newStyle = style.Remove(style.IndexOf('×') + 1) + info.dgvLength;
                    info.OnlyName = info.OnlyName.Replace(style, newStyle);
                    info.AtttibuetStr = info.AtttibuetStr.Replace("规格=" + style, "规格=" + newStyle);
                }
                //尺寸表中同一直径的第一行
                string[] lines = File.ReadAllLines(LibPath + t[3] + ".csv", Encoding.UTF8);
                string[] heads = lines[0].Split(',');
                // The CSV header line is also checked, but its first cell is the column name and
                // not a size. The loop stops at the first row whose part before '×' equals d.
                string d = style.Split('×')[0];
                foreach (string line in lines)
                {
                    string[] cells = line.Split(',');
                    if (cells[0].Split('×')[0] != d)
                        continue;
                    for (int i = 1; i < heads.Length && i < cells.Length; i++)
                        SetDimension(doc, heads[i], heads[i] == t[4] ? info.dgvLength : cells[i]);
                    break;
                }
                doc.ShowConfiguration2(info.ConfigName);
                foreach (string pair in info.AtttibuetStr.Split(';'))
                {
                    string[] kv = pair.Split('=');
                    if (kv.Length < 2)
                        continue;
                    // The ftnBoltNut options choose file-level properties (configuration "")
                    // and/or properties of the slot's configuration.
                    if (ftnBoltNut._chkCuctom)
                        SetProperty(doc.Extension.CustomPropertyManager[""], kv[0], kv[1]);
                    if (ftnBoltNut._chkConfig)
                        SetProperty(doc.Extension.CustomPropertyManager[info.ConfigName], kv[0], kv[1]);
                }
                //同名零件已打开时先关闭, 再另存
                AllData.iSwApp.CloseDoc(info.FullName);
                doc.SaveAs(info.FullName);
                // After SaveAs the open document carries the new file's title, so this closes the
                // saved part.
                AllData.iSwApp.CloseDoc(doc.GetTitle());
            }
        }

        /// <summary>
        /// Example: ("名称=开口销;规格=2×20", "规格") gives "2×20". A missing key gives an empty string.
        /// </summary>
        static string Attribute(string attributes, string name)
        {
            foreach (string pair in attributes.Split(';'))
            {
                if (pair.StartsWith(name + "="))
                    return pair.Substring(name.Length + 1);
            }
            return "";
        }

        static void SetDimension(ModelDoc2 doc, string name, string mm)
        {
            Dimension dim = doc.Parameter(name + "@草图1");
            double value;
            if (dim != null && double.TryParse(mm, out value))
                dim.SetSystemValue2(value / 1000, (int)swSetValueInConfiguration_e.swSetValue_InAllConfigurations);
        }

        static void SetProperty(CustomPropertyManager cpm, string name, string value)
        {
            // Set follows Add2 so that a property which already exists also receives the new
            // value.
            cpm.Add2(name, (int)swCustomInfoType_e.swCustomInfoText, value);
            cpm.Set(name, value);
        }
    }
}
