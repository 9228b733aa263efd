/*
 * Builds a panel of labelled inputs for one geometric tolerance frame and exposes each input as a
 * read-only property, turning combo box positions into tolerance codes. Every text box, combo box
 * and check box added through the Add helpers has its change event wired to Input_Changed, so any
 * edit sets isChanged. The reader of these values is expected to clear that flag itself.
 * XingWei_Load must run before the material-condition properties are read, because they index an
 * array with SelectedIndex, which is -1 until a row is selected.
 */
using System;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    /// <summary>
    /// 形位公差页面: 14 种几何特征符号、公差值 (可加 Ø)、基准 A/B/C 与各自的材料条件、引线样式与位置、
    /// 箭头样式、全周与垂直. frmTol 的定时器在 isChanged 时取这些值, 在工程图中单击时插入形位公差框格.
    /// </summary>
    internal class XingWei : Form
    {
        /// <summary>材料条件: 无、最大实体 M、最小实体 L、与尺寸无关 S</summary>
        private static readonly string[] mcCodes = { "", "<MOD-MMC>", "<MOD-LMC>", "<MOD-RFS>" };
        /// <summary>
        /// Shown in the four material-condition combo boxes. Position i shows mcNames[i] and
        /// returns mcCodes[i], so both arrays must keep the same order and length.
        /// </summary>
        private static readonly string[] mcNames = { "无", "M", "L", "S" };

        internal Panel panel2;
        internal TextBox TolVal, txtDatum1, txtDatum2, txtDatum3, txtB0;
        internal ComboBox cboSymbol, cboTolMc, cboDt1Mc, cboDt2Mc, cboDt3Mc, cboLeader, cboSide, cboArrow;
        internal CheckBox chkDia, chkAllAround, chkPerpen, chkAuto;
        /// <summary>输入有改动</summary>
        internal bool isChanged;

        /// <summary>几何特征 0~13, 次序同 frmTol 的 &lt;IGTOL-...&gt; 代号</summary>
        internal int selIndex { get { return cboSymbol.SelectedIndex; } }
        /// <summary>箭头样式 0~10 (swArrowStyle_e)</summary>
        internal int selArrowIndex { get { return cboArrow.SelectedIndex; } }
        /// <summary>
        /// Prefix for the tolerance value: the diameter modifier when Ø is ticked, otherwise an
        /// empty string.
        /// </summary>
        internal string preSymbol { get { return chkDia.Checked ? "<MOD-DIAM>" : ""; } }
        /// <summary>1: 自动引线</summary>
        internal int leaderType1 { get { return chkAuto.Checked ? 1 : 0; } }
        /// <summary>引线样式 (swLeaderStyle_e): 0 无引线, 单击处插入一个框格; 1 直引线; 2 折弯引线</summary>
        internal int leaderType2 { get { return cboLeader.SelectedIndex; } }
        /// <summary>引线位置 (swLeaderSide_e): 0 智能, 1 左, 2 右</summary>
        internal int leaderSide { get { return cboSide.SelectedIndex; } }
        internal bool isAllaround { get { return chkAllAround.Checked; } }
        internal bool isPerpen { get { return chkPerpen.Checked; } }
        /// <summary>
        /// Example: with "M" (index 1) selected this returns "&lt;MOD-MMC&gt;". With "无" (index 0)
        /// it returns an empty string, so no modifier is added.
        /// </summary>
        internal string TolMaterialCondition { get { return mcCodes[cboTolMc.SelectedIndex]; } }
        internal string Dt1MaterialCondition { get { return mcCodes[cboDt1Mc.SelectedIndex]; } }
        internal string Dt2MaterialCondition { get { return mcCodes[cboDt2Mc.SelectedIndex]; } }
        internal string Dt3MaterialCondition { get { return mcCodes[cboDt3Mc.SelectedIndex]; } }

        internal XingWei()
        {
            // Rows sit at y = 50, 80, 110 and 140, 30 px apart. Each labelled control is shifted
            // 45 px right to leave room for its label.
            panel2 = new Panel { Size = new System.Drawing.Size(500, 180) };
            // The order of these 14 names defines selIndex, so it must not be changed on its own.
            cboSymbol = AddCombo("cboSymbol", "符号", 10, 50, 90, "直线度", "平面度", "圆度", "圆柱度", "线轮廓度", "面轮廓度", "平行度",
                "垂直度", "倾斜度", "位置度", "同轴度", "对称度", "圆跳动", "全跳动");
            chkDia = AddCheck("chkDia", "Ø", 150, 50, 40);
            TolVal = AddText("TolVal", "公差值", 195, 50, 60);
            // An empty label places the combo box at x itself, right after the value box: 195 + 45
            // = 240, plus a width of 60, ends at 300.
            cboTolMc = AddCombo("cboTolMc", "", 300, 50, 45, mcNames);
            txtDatum1 = AddText("txtDatum1", "基准1", 10, 80, 30);
            cboDt1Mc = AddCombo("cboDt1Mc", "", 80, 80, 45, mcNames);
            txtDatum2 = AddText("txtDatum2", "基准2", 150, 80, 30);
            cboDt2Mc = AddCombo("cboDt2Mc", "", 220, 80, 45, mcNames);
            txtDatum3 = AddText("txtDatum3", "基准3", 290, 80, 30);
            cboDt3Mc = AddCombo("cboDt3Mc", "", 360, 80, 45, mcNames);
            cboLeader = AddCombo("cboLeader", "引线", 10, 110, 80, "无引线", "直引线", "折弯引线");
            cboSide = AddCombo("cboSide", "位置", 150, 110, 60, "智能", "左", "右");
            // Eleven entries, so selArrowIndex runs from 0 to 10.
            cboArrow = AddCombo("cboArrow", "箭头", 290, 110, 90, "开口箭头", "实心箭头", "斜线", "圆点", "原点", "宽箭头",
                "ISO宽箭头", "RUS箭头", "上半箭头", "下半箭头", "无箭头");
            chkAllAround = AddCheck("chkAllAround", "全周", 10, 140, 60);
            chkPerpen = AddCheck("chkPerpen", "垂直", 80, 140, 60);
            chkAuto = AddCheck("chkAuto", "自动引线", 150, 140, 90);
            // Read-only only blocks typing. Setting its Text from code still raises TextChanged
            // and so sets isChanged.
            txtB0 = AddText("txtB0", "尺寸", 290, 140, 80);
            txtB0.ReadOnly = true;
        }

        /// <summary>
        /// Draws a fixed 45 px label, 3 px lower so its text lines up with the control beside it.
        /// It draws nothing for an empty label.
        /// </summary>
        private void AddLabel(string text, int x, int y)
        {
            if (text != "")
                panel2.Controls.Add(new Label { Text = text, Location = new System.Drawing.Point(x, y + 3), Size = new System.Drawing.Size(45, 20) });
        }

        private TextBox AddText(string name, string label, int x, int y, int width)
        {
            AddLabel(label, x, y);
            TextBox box = new TextBox { Name = name, Location = new System.Drawing.Point(x + 45, y), Size = new System.Drawing.Size(width, 21) };
            box.TextChanged += Input_Changed;
            panel2.Controls.Add(box);
            return box;
        }

        private ComboBox AddCombo(string name, string label, int x, int y, int width, params string[] items)
        {
            AddLabel(label, x, y);
            ComboBox box = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(label == "" ? x : x + 45, y), Size = new System.Drawing.Size(width, 20) };
            box.Items.AddRange(items);
            box.SelectedIndexChanged += Input_Changed;
            panel2.Controls.Add(box);
            return box;
        }

        private CheckBox AddCheck(string name, string text, int x, int y, int width)
        {
            CheckBox box = new CheckBox { Name = name, Text = text, Location = new System.Drawing.Point(x, y), Size = new System.Drawing.Size(width, 20) };
            // A check box carries its own caption, so no separate label is placed and no 45 px
            // offset is applied.
            box.CheckedChanged += Input_Changed;
            panel2.Controls.Add(box);
            return box;
        }

        private void Input_Changed(object sender, EventArgs e)
        {
            // The flag is only ever set here and in XingWei_Load; clearing it is left to whoever
            // reads the values.
            isChanged = true;
        }

        internal void XingWei_Load(object sender, EventArgs e)
        {
            // Only combo boxes are reset to their first entry; text boxes and check boxes keep
            // their contents.
            foreach (Control c in panel2.Controls)
                if (c is ComboBox)
                    ((ComboBox)c).SelectedIndex = 0;
            // Selecting index 0 when it is already selected raises no SelectedIndexChanged, so the
            // flag is set explicitly here.
            isChanged = true;
        }
    }
}
