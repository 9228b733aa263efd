/*
 * Builds a bolted joint in the active SolidWorks assembly from up to eight standard parts, one per
 * button slot from 0 to 7. btnRead_Click turns the user's selected faces or edges into the
 * insert-end plane, the hole cylinder and the tail plane, and derives the hole depth, the radius
 * and two insertion points from them; every later step needs these. Clicking a part button opens
 * the shared frmAll window on that slot, and frmAll's InfoArr holds the chosen part for each slot.
 * btnCreate_Click inserts each filled slot through AddComponent and fixes it with a concentric
 * mate plus a distance mate from AddDistMate. Slot sets can be saved as text files under
 * prtdot\BoltNut, then listed, renamed, deleted and loaded back, and the path and property options
 * are restored on load and saved on close.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Microsoft.Win32;
using System.Drawing;

namespace Interop.Office.Core
{
    /// <summary>
    /// 标准件插件
    /// </summary>
    internal partial class ftnBoltNut : Form
    {
        /// <summary>
        /// Static mirrors of the two property check boxes. The CheckedChanged handlers flip them
        /// instead of copying, so they match the boxes only if they are assigned after the boxes'
        /// last programmatic change, as ftnBoltNut_Load does.
        /// </summary>
        public static bool _chkCuctom=false;
        public static bool _chkConfig=false;

        /// <summary>
        /// Set by btn0Bolt_Click from the slot button's text. When that text contains neither
        /// marker, the value left over from the previous click is reused to fill leixing.
        /// </summary>
        bool luoshuan;
        /// <summary>
        /// The active assembly document and its assembly view, refreshed by btnRead_Click and
        /// btnCreate_Click. AddComponent, AddDistMate and both SelectFaceByName overloads read
        /// them, so they must be set before those run.
        /// </summary>
        ModelDoc2 swDoc = null;
        AssemblyDoc swAsm = null;

        /// <summary>
        /// btnRead_Click sets all three together, and only after all three faces pass their type
        /// checks. They are cleared together on any failed check, by btnClear_Click and on closing,
        /// and callers test them for null to decide whether to read the selection again.
        /// </summary>
        Entity swEnty1 = null;//插入端平面
        Entity swEnty2 = null;//圆柱面
        Entity swEnty3 = null;//尾端平面

        /// <summary>
        /// Hole radius and hole depth in metres, each rounded to six decimals by btnRead_Click. The
        /// automatic bolt length is summed from them.
        /// </summary>
        double dbRadius;
        double dbDistance;
        /// <summary>
        /// Insertion points for new components. dbAddPoint1 lies 29 hole lengths behind the
        /// insert-end edge centre and is used for the bolt; dbAddPoint2 lies 20 hole lengths ahead
        /// of that centre and is used for every other part.
        /// </summary>
        double[] dbAddPoint1;
        double[] dbAddPoint2;
        /// <summary>
        /// Shared error output of the SolidWorks calls. AddDistMate reads it right after AddMate2
        /// and EditMate2, and the code treats the value 1 as success.
        /// </summary>
        int iErrors;
        bool b;
        /// <summary>
        /// The single frmAll window. btn0Bolt_Click or btnUse_Click creates it when first needed,
        /// and closing disposes it; its InfoArr has eight slots, indexed like the part buttons.
        /// </summary>
        frmAll fall;

        internal ftnBoltNut()
        {
            InitializeComponent();
        }
        private void ftnBoltNut_Load(object sender, EventArgs e)
        {
            // In the one-part-many-configurations mode the save path is forced to
            // PSetUp.strWorkPath and the path choice is locked. Otherwise the choices saved in
            // ftnBoltNut_FormClosing are restored.
            if (Properties.Settings.Default.bOnePartManyConf)
            {
                radioBtn2.Checked = true;
                // Checking radioBtn2 just ran radioBtn2_CheckedChanged, which enabled txtPath and
                // btnSelPath. This line disables txtPath again, so it must come after that
                // assignment; btnSelPath stays enabled so that PSetUp can still be opened.
                radioBtn1.Enabled = radioBtn2.Enabled = txtPath.Enabled = false;
                txtPath.Text = PSetUp.strWorkPath;
                chkCustom.Checked = true;
                chkConfig.Checked = false;//把配置特定的勾选去掉
            }
            else
            {
                radioBtn1.Checked = Properties.Settings.Default.ftnBoltNut_SaveAsmPath;
                radioBtn2.Checked = !radioBtn1.Checked;
                txtPath.Text = Properties.Settings.Default.ftnBoltNut_selPath;
                radioAutoL.Checked = Properties.Settings.Default.ftnBoltNut_AutoL;
                radioSetL.Checked = !radioAutoL.Checked;
                chkCustom.Checked = Properties.Settings.Default.CustomProperty;
                chkConfig.Checked = Properties.Settings.Default.ConfigProperty;
            }

            AddToolTips adds = new AddToolTips();
            adds.AddToolTipTxt(btnSave, "保存当前的选择");
            adds.AddToolTipTxt(btnEdit, "编辑列表项");
            adds.AddToolTipTxt(btnUse, "应用选择项");

            // Fills the saved-set combo box from the files on disk.
            GetAllmdfsFiles();

            // Setting the check boxes above already flipped these flags through their
            // CheckedChanged handlers. Copying the box states here, last, puts the flags back in
            // step with the boxes.
            _chkCuctom = chkCustom.Checked;
            _chkConfig = chkConfig.Checked;
        }

        /// <summary>
        /// Resets the three stored entities and their labels to the empty state. The next part
        /// click or create then reads the selection again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            swEnty1 = null;
            swEnty2 = null;
            swEnty3 = null;

            label1.Text = "插入端平面：";
            label2.Text = "孔圆柱面：";
            label3.Text = "尾端平面：";

            label1.Enabled = label2.Enabled = label3.Enabled = false;
        }
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Accepts either three faces in the order insert plane, cylinder, tail plane, or two
            // hole edges, first on the insert side and then on the tail side.
            string strMsg = "请首先在装配体中同时选中装配的三个面：\n\n    <插入端平面>，<孔圆柱面>，<尾端平面> \n\n或同时选择装配边线：\n\n    <插入端孔边线>，<尾端孔边线>";
            // Without a running SolidWorks session the method returns with no message, and the
            // entities stay as they were.
            if (AllData.iSwApp == null)
            {
                return;
            }
            swDoc = AllData.iSwApp.ActiveDoc;
            if (swDoc == null || swDoc.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                StringOperate.Alert(strMsg);
                return;
            }
            swAsm = (AssemblyDoc)swDoc;
            SelectionMgr swSelMgr = (SelectionMgr)swDoc.SelectionManager;
            // The mark -1 counts selections of every mark. Only two or three selected items are
            // accepted; any other count clears the selection and shows the help text.
            int iCount = swSelMgr.GetSelectedObjectCount2(-1);
            if (iCount < 2 || iCount > 3)
            {
                swDoc.ClearSelection2(true);
                StringOperate.Alert(strMsg);
                return;
            }
            Face2 swFc1 = null;
            Face2 swFc2 = null;
            Face2 swFc3 = null;
            Edge swEdge1 = null;
            Edge swEdge2 = null;

            // The first item becomes swEdge1 if it is an edge, or swFc1 if it is a face. Any other
            // entity type leaves both null and ends in the first alert below.
            if (swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelEDGES)
            {
                swEdge1 = (Edge)swSelMgr.GetSelectedObject6(1, -1);
            }
            else if (swSelMgr.GetSelectedObjectType3(1, -1) == (int)swSelectType_e.swSelFACES)
            {
                swFc1 = (Face2)swSelMgr.GetSelectedObject6(1, -1);
            }

            // A second face becomes the tail face when only two items are selected, and the
            // cylinder face when three are. Two faces therefore leave the cylinder slot empty and
            // end in the "second face" alert.
            if (swSelMgr.GetSelectedObjectType3(2, -1) == (int)swSelectType_e.swSelEDGES)
            {
                swEdge2 = (Edge)swSelMgr.GetSelectedObject6(2, -1);
            }
            else if (swSelMgr.GetSelectedObjectType3(2, -1) == (int)swSelectType_e.swSelFACES)
            {
                if (iCount == 2)
                {
                    swFc3 = (Face2)swSelMgr.GetSelectedObject6(2, -1);
                }
                else
                {
                    swFc2 = (Face2)swSelMgr.GetSelectedObject6(2, -1);
                }
            }
            // The third item is used only when it is a face.
            if (iCount > 2 && swSelMgr.GetSelectedObjectType3(3, -1) == (int)swSelectType_e.swSelFACES)
            {
                swFc3 = (Face2)swSelMgr.GetSelectedObject6(3, -1);
            }

            ISurface swSurf;
            ISurface swSurf1;
            ISurface swSurf3;
            object fpoint1;
            object fpoint2;
            // Of the faces beside the insert-side edge, a cylindrical first face becomes the hole
            // face and the other face the insert plane. Otherwise the order is taken the other way
            // round, without testing the second face.
            if (swEdge1 != null)
            {
                Object[] vFaceArray = (Object[])swEdge1.GetTwoAdjacentFaces2();
                Face2 swFc11 = (Face2)vFaceArray[0];
                Face2 swFc22 = (Face2)vFaceArray[1];
                Surface swSurf11 = (Surface)swFc11.GetSurface();
                Surface swSurf22 = (Surface)swFc22.GetSurface();
                if (swSurf11.IsCylinder())
                {
                    swFc1 = swFc22;
                    swFc2 = swFc11;
                }
                else
                {
                    swFc1 = swFc11;
                    swFc2 = swFc22;
                }
            }
            // Of the faces beside the tail-side edge, the face opposite a cylindrical neighbour
            // becomes the tail face. A neighbour fills the hole-face slot only while that slot is
            // still empty, so a hole face already found from the first edge is kept.
            if (swEdge2 != null)
            {
                Object[] vFaceArray = (Object[])swEdge2.GetTwoAdjacentFaces2();

                Face2 swFc11 = (Face2)vFaceArray[0];
                Face2 swFc22 = (Face2)vFaceArray[1];

                Surface swSurf11 = (Surface)swFc11.GetSurface();
                Surface swSurf22 = (Surface)swFc22.GetSurface();

                if (swSurf11.IsCylinder())
                {
                    swFc3 = swFc22;
                }
                else if (swFc2 == null)
                {
                    swFc2 = swFc22;
                }
                if (swSurf22.IsCylinder())
                {
                    swFc3 = swFc11;
                }
                else if (swFc2 == null)
                {
                    swFc2 = swFc11;
                }

            }

            // The selection is cleared before any check, so after a failure the user has to select
            // again.
            swDoc.ClearSelection2(true);

            if (swFc1 == null)
            {
                StringOperate.Alert(strMsg);
                return;
            }
            if (swFc2 == null)
            {
                StringOperate.Alert("您没有选择第二个面！请重新选择！");
                return;
            }
            if (swFc3 == null)
            {
                StringOperate.Alert("您没有选择第三个面！请重新选择！");
                return;
            }
            swEnty1 = (Entity)swFc1;
            swEnty2 = (Entity)swFc2;
            swEnty3 = (Entity)swFc3;
            // GetSafeEntity keeps the references usable after the selection is cleared and after
            // other documents are opened. The later mates select these entities again.
            swEnty1 = swEnty1.GetSafeEntity();
            swEnty2 = swEnty2.GetSafeEntity();
            swEnty3 = swEnty3.GetSafeEntity();

            swSurf = (ISurface)swFc1.GetSurface();
            swSurf1 = (ISurface)swFc2.GetSurface();
            swSurf3 = (ISurface)swFc3.GetSurface();

            // The faces are checked in order: plane, cylinder, plane. On the first failure all
            // three entities are nulled, so no partial set survives for the other handlers.
            if (swSurf.Identity() == (int)swSurfaceTypes_e.PLANE_TYPE)
            {
                label1.Enabled = true;
                label1.Text = "插入端平面：平面";
            }
            else
            {
                StringOperate.Alert("您选择的第一个面应为平面！请重新选择！");
                swEnty1 = swEnty2 = swEnty3 = null;
                return;
            }

            if (swSurf1.Identity() == (int)swSurfaceTypes_e.CYLINDER_TYPE)
            {
                label2.Enabled = true;
                label2.Text = "孔圆柱面：圆柱面";
                
            }
            else
            {
                StringOperate.Alert("您选择的第二个面应为圆柱面！请重新选择！");
                swEnty1 = swEnty2 = swEnty3 = null;
                return;
            }
            if (swSurf3.Identity() == (int)swSurfaceTypes_e.PLANE_TYPE)
            {
                label3.Enabled = true;
                label3.Text = "尾端平面：平面";
                // The list buttons are enabled only once all three faces have passed.
                btnUse.Enabled = btnSave.Enabled = btnEdit.Enabled = true;
                StringOperate.Alert("已成功选取三个面");
            }
            else
            {
                StringOperate.Alert("您选择的第三个面应为平面！请重新选择！");
                swEnty1 = swEnty2 = swEnty3 = null;
                return;
            }

            // The hole depth is the closest distance between the two planes. For example, planes
            // 20 mm apart give 0.02.
            double dbDist = swDoc.ClosestDistance(swFc1, swFc3, out fpoint1, out fpoint2);
            dbDistance = Math.Round(dbDist,6);

            // Index 6 of CylinderParams is the radius, which follows the origin and axis triples.
            double dbRad = ((double[])swSurf1.CylinderParams)[6];
            dbRad = Math.Round(dbRad,6);
            // The radius is also stored in the static BNInfo.dbRadius, which btn0Bolt_Click shows
            // as a diameter.
            BNInfo.dbRadius = dbRad;
            dbRadius = dbRad;

            // When faces were picked instead of edges, the hole edge is searched for on the
            // cylinder face: the first circular edge whose radius is within 5 percent. For a
            // radius of 0.005, values strictly between 0.00475 and 0.00525 match.
            if (swEdge1 == null)
            {
                object[] ocdge = (object[])swFc2.GetEdges();
                foreach (Edge edge in ocdge)
                {
                    Curve cv = edge.GetCurve() as Curve;
                    if (cv.IsCircle())
                    {
                        double dbRad1 = ((double[])cv.CircleParams)[6];
                        if (dbRad1 > dbRad * 0.95 && dbRad1 < dbRad * 1.05)
                        {
                            swEdge1 = edge;
                            break;
                        }
                    }
                }
            }
            // The same search runs on the tail face to find the tail-side hole edge.
            if (swEdge2 == null)
            {
                object[] ocdge = (object[])swFc3.GetEdges();
                foreach (Edge edge in ocdge)
                {
                    Curve cv = edge.GetCurve() as Curve;
                    if (cv.IsCircle())
                    {
                        double dbRad1 = ((double[])cv.CircleParams)[6];
                        if (dbRad1 > dbRad * 0.95 && dbRad1 < dbRad * 1.05)
                        {
                            swEdge2 = edge;
                            break;
                        }
                    }
                }
            }
            // The edge centres start at the origin, so an edge that was not found leaves its
            // centre at (0,0,0).
            double x = 0;
            double y = 0;
            double z = 0;
            double x1 = 0;
            double y1 = 0;
            double z1 = 0;
            if (swEdge1 != null)
            {
                double[] dbPara1 = (double[])(swEdge1.GetCurve() as Curve).CircleParams;
                x = Math.Round(dbPara1[0], 5);
                y = Math.Round(dbPara1[1], 5);
                z = Math.Round(dbPara1[2], 5);
            }
            if (swEdge2 != null)
            {
                double[] dbPara2 = (double[])(swEdge2.GetCurve() as Curve).CircleParams;
                x1 = Math.Round(dbPara2[0], 5);
                y1 = Math.Round(dbPara2[1], 5);
                z1 = Math.Round(dbPara2[2], 5);
            }
            // Both points lie on the line through the two edge centres P1 and P2: point 1 is P1 −
            // 29·(P2 − P1) and point 2 is P1 + 20·(P2 − P1). With P1 (0,0,0) and P2 (0,0,0.01),
            // point 1 has z −0.29 and point 2 has z 0.2, on opposite sides of the hole.
            dbAddPoint1 = new double[3];
            dbAddPoint1[0] = x - (x1 - x) * 29;
            dbAddPoint1[1] = y - (y1 - y) * 29;
            dbAddPoint1[2] = z - (z1 - z) * 29;

            dbAddPoint2 = new double[3];
            dbAddPoint2[0] = x + (x1 - x) * 20;
            dbAddPoint2[1] = y + (y1 - y) * 20;
            dbAddPoint2[2] = z + (z1 - z) * 20;
        }
        /// <summary>
        /// Handles clicks on all nine part buttons. The slot is the button's TabIndex minus 100:
        /// btn0Bolt and btn0Screw both have 100 and map to slot 0, and btn7Pin has 107 and maps to
        /// slot 7. Changing these TabIndex values moves buttons into other slots.
        /// </summary>
        private void btn0Bolt_Click(object sender, EventArgs e)
        {
            // The faces must be read first. If reading them still leaves any entity null, nothing
            // opens.
            if (swEnty1 == null || swEnty2 == null || swEnty3 == null)
            {
                btnRead_Click(null, null);
                if (swEnty1 == null || swEnty2 == null || swEnty3 == null)
                {
                    return;
                }
            }
            Button btn = sender as Button;
            int id = btn.TabIndex - 100;
            frmAll.btnID = id;

            // Before the slot is edited, its current entry is copied into frmAll.LastArr at the
            // same index.
            if (fall != null && fall.InfoArr != null)
            {
                frmAll.LastArr[id] = fall.InfoArr[id]; //保存为上一次的标准件信息
            }

            // The first click creates the frmAll window with an empty eight-slot array.
            if (fall == null)
            {
                fall = new frmAll(true, false, false, false);
                fall.InfoArr = new BNInfo[8];
                fall.Show();
            }
            // The entry is replaced when the slot is empty or belongs to another button, for
            // example when slot 0 switches from the bolt button to the screw button.
            if (fall.InfoArr[id] == null || fall.InfoArr[id].btn != btn)
            {
                fall.InfoArr[id] = new BNInfo(btn);
            }

            // The marker in the button text sets luoshuan. Text without either marker gets a fresh
            // BNInfo and keeps luoshuan as it was.
            if (fall.InfoArr[id].btn.Text.Contains("螺栓"))
            {
                luoshuan = true;
            }
            else if (fall.InfoArr[id].btn.Text.Contains("螺钉"))
            {
                luoshuan = false;
            }
            else
            {
                fall.InfoArr[id] = null;
                fall.InfoArr[id] = new BNInfo(btn);
            }
            // leixing follows luoshuan, including a value kept from an earlier click.
            if (luoshuan)
            {
                fall.InfoArr[id].leixing = true;
            }
            else
            {
                fall.InfoArr[id].leixing = false;
            }

            fall.Activate();
            fall.CurrInfo = fall.InfoArr[id];

            // The window starts in manual-length mode. btnCreate_Click switches slot 0 to
            // automatic only when radioAutoL is checked.
            fall.CurrInfo.bAutoLength = false;
            fall.Location = this.Location;
            // The window is moved onto this form and reloaded for the current slot before its
            // labels are filled.
            fall.frmNut_Load(null, null);
            // Depth and diameter are shown in millimetres, converted from metres.
            fall.lblLength.Text = "孔深度：" + (dbDistance*1000).ToString();
            // A radius of 0.005 m times 2000 shows as a diameter of 10.
            fall.lblRadious.Text = "孔直径：" + (BNInfo.dbRadius*2000).ToString();

        }
        /// <summary>
        /// Resets one slot. Only wide buttons are touched: the part buttons are 72 or 144 px wide
        /// and the delete buttons 18 px. A part button is reset when its name contains the slot
        /// digit, so slot 0 resets both btn0Bolt and btn0Screw to "&lt;Tag&gt;".
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;

            int index = Convert.ToInt16(btn.Tag);
            foreach (Control ctrl in groupBox1.Controls)
            {
                if (ctrl.GetType() == typeof(Button))
                {
                    if (ctrl.Width > 50)
                    {
                        if (ctrl.Name.IndexOf(index.ToString()) != -1)
                        {
                            // Changing the text runs the TextChanged handlers, which update the
                            // enabled state of the other buttons.
                            ctrl.Text = "<" + ctrl.Tag.ToString() + ">";
                        }
                    }
                }
            }
            // Empties the slot in frmAll, so btnCreate_Click and btnP1OK_Click skip it.
            fall.InfoArr[index] = null;

        }
        private void btn0Bolt_TextChanged(object sender, EventArgs e)
        {
            // Slot 0 is shared by the bolt and screw buttons. While both show placeholders, slots
            // 1 to 7 and the list buttons are disabled; once either holds a part, they are
            // enabled.
            btnDel0.Enabled = btn0Bolt.Text.StartsWith("<") || btn0Screw.Text.StartsWith("<");

            if (btn0Bolt.Text.StartsWith("<") && btn0Screw.Text.StartsWith("<"))
            {
                btn1Gasket.Enabled = btn2Gasket.Enabled = btn3Gasket.Enabled = btn4Gasket.Enabled = btn5Nut.Enabled = btn6Nut.Enabled = btn7Pin.Enabled = false;

                btnUse.Enabled = btnSave.Enabled = btnEdit.Enabled = false;
            }
            else
            {
                btn1Gasket.Enabled = btn2Gasket.Enabled = btn3Gasket.Enabled = btn4Gasket.Enabled = btn5Nut.Enabled = btn6Nut.Enabled = btn7Pin.Enabled = true;

                btnUse.Enabled = btnSave.Enabled = btnEdit.Enabled = true;
            }
            // A real part name has neither bracket, and then the other button is reset to its
            // placeholder so that only one of the two holds slot 0. The reset runs this handler
            // again, but its placeholder text prevents any further reset.
            string aa = (sender as Button).Text;

            //选择螺栓时，把螺钉状态修改为默认值
            if (!aa.StartsWith("<") && !aa.EndsWith(">"))
            {
                //螺栓
                if ((sender as Button).Tag.ToString().IndexOf("螺栓") != -1)
                    btn0Screw.Text = "<螺钉>";
                else
                    btn0Bolt.Text = "<螺栓>";
            }

        }
        private void btn1to7_TextChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // Finds the row's delete button by position, 10 px right of the part button and 5 px
            // below its top. For btn1Gasket at (74,69) with width 144 the point is (228,74), which
            // lies inside btnDel1 at (226,70), 18 by 18.
            Button btnDel = (Button)groupBox1.GetChildAtPoint(new Point(btn.Location.X + btn.Width + 10, btn.Location.Y + 5));
            string aa = btn.Text;
            if (btnDel != null)
            {
                // The delete button is enabled only while the text is a real part name, not a
                // "<...>" placeholder.
                if (aa.StartsWith("<") && aa.EndsWith(">"))
                {
                    btnDel.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;
                }
            }

        }
        private void radioBtn2_CheckedChanged(object sender, EventArgs e)
        {
            // The path box and its browse button follow radioBtn2.
            btnSelPath.Enabled = txtPath.Enabled = radioBtn2.Checked;
        }
        private void btnSelPath_Click(object sender, EventArgs e)
        {
            // In the one-part-many-configurations mode the path comes from the PSetUp dialog and
            // the path controls stay locked. Otherwise a folder browser is shown, and choosing OK
            // unlocks the controls.
            if (Properties.Settings.Default.bOnePartManyConf)
            {
                radioBtn1.Enabled = radioBtn2.Enabled = txtPath.Enabled = false;
                PSetUp ps = new PSetUp();
                ps.ShowDialog();
                txtPath.Text = PSetUp.strWorkPath;
            }
            else
            {
                FolderBrowserDialog fb = new FolderBrowserDialog();
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = fb.SelectedPath;
                    radioBtn1.Enabled = radioBtn2.Enabled = txtPath.Enabled = true;
                }
            }
        }
        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            // The static BNInfo.SavePath tracks the text box. btnCreate_Click overwrites it with
            // the final folder plus a trailing backslash.
            BNInfo.SavePath = txtPath.Text;
        }
        /// <summary>
        /// Disposes the frmAll window, clears the entities and saves the choices that
        /// ftnBoltNut_Load reads back.
        /// </summary>
        private void ftnBoltNut_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (fall != null)
            {
                fall.Dispose();
            }
            swEnty1 = null;
            swEnty2 = null;
            swEnty3 = null;
            Properties.Settings.Default.ftnBoltNut_SaveAsmPath = radioBtn1.Checked;
            Properties.Settings.Default.ftnBoltNut_selPath = txtPath.Text;
            Properties.Settings.Default.ftnBoltNut_AutoL = radioAutoL.Checked;
            Properties.Settings.Default.CustomProperty = chkCustom.Checked;
            Properties.Settings.Default.ConfigProperty = chkConfig.Checked;
            Properties.Settings.Default.Save();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving needs slot 0 filled. That check also guarantees the record layout that
            // btnUse_Click expects.
            if (fall == null || fall.InfoArr == null || fall.InfoArr[0] == null)
            {
                StringOperate.Alert("请首先标准件列表!");
                return;
            }

            // The proposed name joins the slot 0 button text and the first nut button text.
            txtP1Name.Text = fall.InfoArr[0].btn.Text + btn5Nut.Text;

            // panel1 is hidden by parking it at x 332, beyond the 301-px-wide client area, and
            // shown by moving it inside.
            panel1.Location = new Point(4, 480);
        }
        private void btnP1OK_Click(object sender, EventArgs e)
        {
            panel1.Location = new Point(332, 155);

            string filePath = AllData.StartUpPath + "\\prtdot\\BoltNut\\" + txtP1Name.Text + "md.mdfs";
            // Placeholder texts such as "<螺母1>" contain angle brackets, which Windows file names
            // cannot contain, so they are replaced by square brackets.
            filePath = filePath.Replace('<', '[').Replace('>', ']');
            // Each name clash inserts another "-2": "Amd.mdfs" becomes "A-2md.mdfs", then
            // "A-2-2md.mdfs".
            while (File.Exists(filePath))
            {
                filePath = filePath.Replace("md.mdfs", "-2md.mdfs");
            }

            string strSave = "";
            // Records are joined in slot order, and an empty slot adds a bare "≮". With slot 0
            // filled, removing the leading "≮" means that splitting on "≮" later gives back
            // exactly one part per slot.
            foreach (BNInfo info in fall.InfoArr)
            {
                strSave += GetInfoString(info);
            }
            strSave = strSave.TrimStart('≮');

            StringOperate so = new StringOperate();
            so.WriteTextFileCreate(filePath, strSave,System.Text.Encoding.UTF8);

            GetAllmdfsFiles();
        }
        private void btnP1Cancel_Click(object sender, EventArgs e)
        {
            panel1.Location = new Point(332, 155);
        }
        private string GetInfoString(BNInfo info) 
        {
            // Record layout: "≮" followed by ten fields separated by "♂": name, configuration,
            // button name, TabIndex, empty, part path, empty, attribute string, length, "1".
            // btnUse_Click reads fields 0, 1, 2, 5, 7 and 8 by these positions, so both methods
            // must change together. A null slot gives just "≮".
            string strSave = "≮";
            if (info != null)
            {
                strSave += info.OnlyName + "♂";
                strSave += info.ConfigName + "♂";
                strSave += info.btn.Name + "♂";
                strSave += info.btn.TabIndex + "♂";
                strSave += "♂";
                strSave += info.tnFullPath + "♂";
                strSave += "♂";
                strSave += info.AtttibuetStr + "♂";
                strSave += info.dgvLength + "♂";
                strSave += "1♂";//是否 自动计算
            }
            // Removes the trailing separator; the final "1" field stops the trim there.
            strSave=strSave.TrimEnd('♂');
            return strSave;
        }
        /// <summary>
        /// Lists the saved sets in the combo box. It takes the files in prtdot\BoltNut whose
        /// lowercased name contains "md.mdfs" and shows them without that suffix, so "M10md.mdfs"
        /// is listed as "M10". The folder is created when it is missing, which leaves an empty list
        /// rather than an error.
        /// </summary>
        private void GetAllmdfsFiles()
        {
            DirectoryInfo di = new DirectoryInfo(AllData.StartUpPath + "\\prtdot\\BoltNut");
            if (!di.Exists)
            {
                Directory.CreateDirectory(AllData.StartUpPath + "\\prtdot\\BoltNut");
            }
            cmbList.Items.Clear();
            foreach (FileInfo tfile in di.GetFiles())
            {
                if (tfile.Name.ToLower().IndexOf("md.mdfs") != -1)
                {
                    cmbList.Items.Add(tfile.Name.Replace("md.mdfs", ""));
                }
            }
        }
        /// <summary>
        /// Fills panel2's list box from the same folder with the same rule, for renaming and
        /// deleting.
        /// </summary>
        private void GetAllmdfsFiles2()
        {
            DirectoryInfo di = new DirectoryInfo(AllData.StartUpPath + "\\prtdot\\BoltNut");
            if (!di.Exists)
            {
                Directory.CreateDirectory(AllData.StartUpPath + "\\prtdot\\BoltNut");
            }
            listPL2Selected.Items.Clear();
            foreach (FileInfo tfile in di.GetFiles())
            {
                if (tfile.Name.ToLower().IndexOf("md.mdfs") != -1)
                {
                    listPL2Selected.Items.Add(tfile.Name.Replace("md.mdfs", ""));
                }
            }
        }
        /// <summary>
        /// Loads a saved set into the slots. Without an existing frmAll window it creates one and
        /// parks it off screen at (-5000,-5000).
        /// </summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            if (fall == null)
            {
                fall = new frmAll(true, false, false, false);
                fall.InfoArr = new BNInfo[8];
                fall.Show();
                fall.Location = new Point(-5000, -5000);
            }
            int index=cmbList.SelectedIndex;
            if(index<0)
            {
                return;
            }

            string strFilename=cmbList.Items[index].ToString();
            strFilename = AllData.StartUpPath + "\\prtdot\\BoltNut\\" + strFilename + "md.mdfs";
            if (!File.Exists(strFilename))
            {
                StringOperate.Alert("文件不存在!");
                return;
            }
            backMethod bm = new backMethod();

            string allText = bm.ReadTextFile(strFilename, System.Text.Encoding.UTF8, true);
            // Splitting gives one part per slot, and the loop below reads exactly eight of them.
            string[] allParts = allText.Split('≮');
            if (allParts.Length < 1)
            {
                return;
            }
            BNInfo[] biArr = new BNInfo[8];
            for (int i = 0; i < 8;i++ )
            {
                // An empty-slot record splits into a single part and stays null. A filled record
                // becomes a BNInfo bound to the button named in field 2.
                string[] partrParts = allParts[i].Split('♂');
                if (partrParts.Length > 1)
                {
                    BNInfo info = new BNInfo(groupBox1.Controls[partrParts[2]] as Button);//按钮名

                    info.OnlyName = partrParts[0];
                    info.ConfigName = partrParts[1];
                    info.tnFullPath = partrParts[5];//标准件路径
                    info.AtttibuetStr = partrParts[7];
                    info.dgvLength = partrParts[8];
                    biArr[i] = info;
                }
            }

            // The whole slot array is replaced. Filled slots show their part name on their button;
            // for each empty slot, the delete button with the same index is clicked to reset its
            // placeholder.
            fall.InfoArr = biArr;
            for (int i = 0; i < fall.InfoArr.Length;i++)
            {
                BNInfo info = fall.InfoArr[i];
                if (info != null)
                {
                    info.btn.Text = info.OnlyName;
                }
                else
                {
                    (groupBox1.Controls["btnDel" + i.ToString()] as Button).PerformClick();//删除该键X
                }
            }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Moves panel2 into view in front of the other controls and reloads its list.
            panel2.Location = new Point(4, 308);
            panel2.BringToFront();
            GetAllmdfsFiles2();
        }
        private void btnPL2OK_Click(object sender, EventArgs e)
        {
            // Hides panel2 and refreshes the combo box so that renames and deletions show up
            // there.
            panel2.Location = new Point(332, 308);
            GetAllmdfsFiles();
        }

        private void btnPL2Edit_Click(object sender, EventArgs e)
        {
            // Lays the edit box over the selected row. With ItemHeight 12, row 5 with TopIndex 2
            // sits 36 px below the list's top. The Tag keeps the row index for txtPL2Edit_KeyDown.
            int index = listPL2Selected.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            Point p =listPL2Selected.Location;
            p.Y = p.Y + (index -listPL2Selected.TopIndex) * 12;
            txtPL2Edit.Location = p;
            txtPL2Edit.Text = listPL2Selected.Items[index].ToString();
            txtPL2Edit.Tag = index;
            txtPL2Edit.Visible = true;
            txtPL2Edit.Focus();
        }
        private void listPL2Selected_DoubleClick(object sender, EventArgs e)
        {
            // A double-click starts the same edit as the edit button.
            btnPL2Edit_Click(null, null);
        }
        private void listPL2Selected_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key deletes the selected saved set.
            if (e.KeyCode == Keys.Delete)
            {
                btnPL2Delete_Click(null, null);
            }
        }
        private void txtPL2Edit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits a rename. The file is moved only when the old file exists, the new
            // name differs and no file has the new name; otherwise nothing changes. In every case
            // the box is hidden and its Tag cleared.
            if (e.KeyCode == Keys.Return)
            {
                // A null Tag means no edit is pending. This stops the Leave handler from
                // committing a second time after Enter or Escape.
                if (txtPL2Edit.Tag == null)
                {
                    return;
                }
                int index = (int)txtPL2Edit.Tag;

                if (index < 0)
                {
                    return;
                }
                string oldName = listPL2Selected.Items[index].ToString();
                string oldFile = AllData.StartUpPath + "\\prtdot\\BoltNut\\" + oldName + "md.mdfs";
                string newFile = AllData.StartUpPath + "\\prtdot\\BoltNut\\" + txtPL2Edit.Text + "md.mdfs";
                if (File.Exists(oldFile)
                    && oldFile != newFile
                    && !File.Exists(newFile))
                {
                    File.Move(oldFile, newFile);
                    GetAllmdfsFiles2();
                    GetAllmdfsFiles();
                }
                txtPL2Edit.Tag = null;
                txtPL2Edit.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape drops the edit without renaming.
                txtPL2Edit.Tag = null;
                txtPL2Edit.Visible = false;
            }
        }
        private void txtPL2Edit_Leave(object sender, EventArgs e)
        {
            // Leaving the edit box counts as pressing Enter, so clicking elsewhere commits the
            // rename.
            KeyEventArgs e2 = new KeyEventArgs(Keys.Return);
            this.txtPL2Edit_KeyDown(txtPL2Edit, e2);
        }
        private void btnPL2Delete_Click(object sender, EventArgs e)
        {
            // Deletes the file behind the selected entry and refreshes only panel2's list. The
            // combo box is refreshed when panel2 is closed with OK.
            int index = listPL2Selected.SelectedIndex;
            if (index == -1)
            {
                return;
            }
            string name = listPL2Selected.Items[index].ToString();
            string file = AllData.StartUpPath + "\\prtdot\\BoltNut\\" + name + "md.mdfs";
            if (File.Exists(file))
            {
                File.Delete(file);
                GetAllmdfsFiles2();
            }
        }
        /// <summary>
        /// Creates the joint in this order: check the assembly, choose the save folder, make sure
        /// the faces are read, set the automatic length, call CreateParts, then insert and mate
        /// slots 0 to 7. Each slot has its own try block, so a failure in one slot does not stop
        /// the rest.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            swDoc = AllData.iSwApp.ActiveDoc;
            if (swDoc == null)
            {
                StringOperate.Alert("请在装配环境下进行操作！");
                return;
            }
            if (swDoc.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                StringOperate.Alert("请在装配环境下进行操作！");
                return;
            }
            else
            {
                swAsm = (AssemblyDoc)swDoc;
            }
            // Saving next to the assembly needs a saved assembly; a path shorter than 2 characters
            // is treated as unsaved.
            if (radioBtn1.Checked)
            {
                string fullpath = swDoc.GetPathName();
                if (fullpath.Length < 2)
                {
                    StringOperate.Alert("您当前的装配体还没有保存，请保存后再操作");
                    return;
                }
                BNInfo.SavePath = Path.GetDirectoryName(fullpath) + "\\";
            }
            else
            {
                // The chosen folder is created when it is missing.
                if (!Directory.Exists(txtPath.Text))
                {
                    Directory.CreateDirectory(txtPath.Text);
                }
                BNInfo.SavePath = txtPath.Text + "\\";
            }

            // Reads the selection when the faces have not been read yet; if that fails, nothing is
            // created.
            if (swEnty1 == null && swEnty2 == null)
            {
                btnRead_Click(null, null);
                if (swEnty1 == null && swEnty2 == null)
                {
                    return;
                }
            }
            // Without a frmAll window no parts were chosen, so the method stops before any
            // insertion.
            if (fall == null)
            {
                return;
            }
            if (radioAutoL.Checked)
            {
                // The automatic length is computed in metres: hole depth plus 2 mm, plus each
                // chosen washer's thickness (slots 1 to 4), plus twice the hole radius per nut
                // (slots 5, 6), plus one radius for the pin (slot 7). It is then converted to
                // millimetres with 3 decimals. Example: depth 0.02, radius 0.005, one washer 0.002
                // thick and one nut give 0.034, stored as "34". With slot 0 empty there is no bolt to
                // take it.
                double dbLength = dbDistance + 0.002;
                if (fall.InfoArr[1] != null)
                {
                    dbLength += fall.InfoArr[1].dbThinkness;
                }
                if (fall.InfoArr[2] != null)
                {
                    dbLength += fall.InfoArr[2].dbThinkness;
                }
                if (fall.InfoArr[3] != null)
                {
                    dbLength += fall.InfoArr[3].dbThinkness;
                }
                if (fall.InfoArr[4] != null)
                {
                    dbLength += fall.InfoArr[4].dbThinkness;
                }
                if (fall.InfoArr[5] != null)
                {
                    dbLength += dbRadius*2;
                }
                if (fall.InfoArr[6] != null)
                {
                    dbLength += dbRadius*2;
                }
                if (fall.InfoArr[7] != null)
                {
                    dbLength += dbRadius;
                }
                dbLength = Math.Round(dbLength * 1000, 3);
                if (fall.InfoArr[0] != null)
                {
                    fall.InfoArr[0].dgvLength = dbLength.ToString();
                    fall.InfoArr[0].bAutoLength = true;
                }
            }
            // CreateParts runs before any insertion. AddComponent skips every slot whose FullName
            // file does not exist.
            fall.CreateParts();

            Entity[] swEntySM = null;
            Entity[] entArr1 = null;
            Entity[] entArr2 = null;
            Entity[] entArr3 = null;
            Entity[] entArr4 = null;
            Entity[] entArr5 = null;
            Entity[] entArr6 = null;
            Entity[] entArr7 = null;

            Component2 swComp = null;
            Component2 swComp1 = null;
            Mate2 swMT2 = null;

            try
            {
                swMT2 = null;
                // The bolt is inserted at dbAddPoint1. Its distance mate to the insert-end plane
                // is offset by the thickness of washers 1 and 2; for example, 0.002 and 0.003 give
                // 0.00500001.
                swComp = AddComponent(fall.InfoArr[0], true, out swEntySM, ref swMT2);
                if (swComp != null)
                {
                    double dbStdDis = 0.00000001;
                    if (fall.InfoArr[1] != null)
                    {
                        dbStdDis += fall.InfoArr[1].dbThinkness;
                    }
                    if (fall.InfoArr[2] != null)
                    {
                        dbStdDis += fall.InfoArr[2].dbThinkness;
                    }
                    AddDistMate(swEnty1, swEntySM[0], dbStdDis, swEntySM[1], swMT2);
                }
            }
            catch
            {
            }

        
            try
            {
                swMT2 = null;
                // Washer 1 is offset from the insert plane by washer 2's thickness, and washer 2
                // sits at the base offset.
                if (AddComponent(fall.InfoArr[1], false, out entArr1, ref swMT2) != null)
                {
                    double dbStdDis = 0.00000001;
                    if (fall.InfoArr[2] != null)
                    {
                        dbStdDis += fall.InfoArr[2].dbThinkness;
                    }
                    AddDistMate(swEnty1, entArr1[0], dbStdDis, entArr1[1], swMT2);
                }
            }
            catch
            {
            }

            try
            {
                swMT2 = null;
                if (AddComponent(fall.InfoArr[2], false, out entArr2, ref swMT2) != null)
                {
                    AddDistMate(swEnty1, entArr2[0], 0.00000001, entArr2[1], swMT2);
                }
            }
            catch
            {
            }

            try
            {
                swMT2 = null;
                // Washer 3 is mated to the tail plane at the base offset, and washer 4 is offset
                // from it by washer 3's thickness.
                if (AddComponent(fall.InfoArr[3], false, out entArr3, ref swMT2) != null)
                {

                    AddDistMate(swEnty3, entArr3[0], 0.00000001, entArr3[1], swMT2);
                }
            }
            catch
            {
            }

            try
            {
                swMT2 = null;
                if (AddComponent(fall.InfoArr[4], false, out entArr4, ref swMT2) != null)
                {
                    double dbStdDis = 0.00000001;
                    if (fall.InfoArr[3] != null)
                    {
                        dbStdDis += fall.InfoArr[3].dbThinkness;
                    }
                    AddDistMate(swEnty3, entArr4[0], dbStdDis, entArr4[1], swMT2);
                }
            }
            catch
            {
            }

            try
            {
                swMT2 = null;
                // Nut 5 is offset from the tail plane by the thickness of washers 3 and 4.
                if (AddComponent(fall.InfoArr[5], false, out entArr5, ref swMT2) != null)
                {
                    double dbStdDis = 0.00000001;
                    if (fall.InfoArr[3] != null)
                    {
                        dbStdDis += fall.InfoArr[3].dbThinkness;
                    }
                    if (fall.InfoArr[4] != null)
                    {
                        dbStdDis += fall.InfoArr[4].dbThinkness;
                    }
                    AddDistMate(swEnty3, entArr5[0], dbStdDis, entArr5[1], swMT2);
                }
            }
            catch
            {
            }

            try
            {
                swMT2 = null;
                // With slot 5 filled, nut 6 is placed against nut 5's third named face. Otherwise
                // it is offset from the tail plane by the thickness of washers 3 and 4.
                if (AddComponent(fall.InfoArr[6], false, out entArr6, ref swMT2) != null)
                {
                    double dbStdDis = 0.00000001;
                    if (fall.InfoArr[3] != null)
                    {
                        dbStdDis += fall.InfoArr[3].dbThinkness;
                    }
                    if (fall.InfoArr[4] != null)
                    {
                        dbStdDis += fall.InfoArr[4].dbThinkness;
                    }
                    if (fall.InfoArr[5] != null)
                    {
                        AddDistMate(entArr5[2], entArr6[0], 0.00000001, entArr6[1], swMT2);
                    }
                    else
                    {
                        AddDistMate(swEnty3, entArr6[0], dbStdDis, entArr6[1], swMT2);
                    }
                }
            }
            catch
            {
            }

            try
            {
                swMT2 = null;
                // The pin is mated concentric with the bolt face "Bface4", using the pin face
                // "Pface2" or else the pin edge "Pline2". That name lacks "face", so
                // SelectFaceByName searches it by substring among the edges; the mate is added
                // only when the bolt face is found.
                swComp1 = AddComponent(fall.InfoArr[7], false, out entArr7, ref swMT2);
                if (swComp1 != null)
                {
                    swDoc.ClearSelection2(true);
                    b = SelectFaceByName(swComp, "Bface4", true, 0);
                    if (b == true)
                    {
                        b = SelectFaceByName(swComp1, "Pface2", true, 0);
                        if (!b)
                        {
                            b = SelectFaceByName(swComp1, "Pline2", true, 0);
                        }
                        swAsm.AddMate2((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignANTI_ALIGNED, true, 0.001, 0, 0, 0.001, 0.001, 0.001, 0, 0, out iErrors);
                    }
                }
            }
            catch
            {
            }

            // The selection is cleared and the assembly rebuilt before the completion message.
            swDoc.ClearSelection2(true);
            swDoc.EditRebuild3();
            swDoc.SetUserPreferenceToggle(198, true);
            StringOperate.Alert("螺栓副创建完成");
        }
        /// <summary>
        /// Mates ent1 and ent2 at distance dist, trying an anti-aligned distance mate first. If
        /// SolidWorks returns no mate, a coincident mate is tried and, unless iErrors is 1, edited
        /// to aligned. If the distance mate exists but reports an error, the part's concentric mate
        /// mt0 between the hole face and ent0 is edited to aligned and, if that still fails, to
        /// anti-aligned, which flips the part along the hole axis.
        /// </summary>
        private void AddDistMate(Entity ent1, Entity ent2, double dist, Entity ent0, Mate2 mt0)
        {
            swDoc.ClearSelection2(true);
            ent1.Select4(false, null);
            ent2.Select4(true, null);
            Mate2 swMT2 = swAsm.AddMate2((int)swMateType_e.swMateDISTANCE, (int)swMateAlign_e.swMateAlignANTI_ALIGNED, false, dist, dist, dist, 0, 0, 0, 0, 0, out iErrors);
            if (swMT2 == null)
            {
                swDoc.ClearSelection2(true);
                ent1.Select4(false, null);
                ent2.Select4(true, null);
                swMT2 = swAsm.AddMate2((int)swMateType_e.swMateCOINCIDENT, (int)swMateAlign_e.swMateAlignANTI_ALIGNED, false, dist, dist, dist, 0, 0, 0, 0, 0, out iErrors);
                if (iErrors != 1)
                {
                    Feature fition = (Feature)swMT2;
                    // EditMate2 works on the selection: the mate feature first, then its two
                    // entities appended with mark 1, in that order.
                    swDoc.Extension.SelectByID2(fition.Name, "MATE", 0, 0, 0, false, 0, null, 0);
                    ent1.SelectByMark(true, 1);
                    ent2.SelectByMark(true, 1);
                    swAsm.EditMate2((int)swMateType_e.swMateCOINCIDENT, (int)swMateAlign_e.swMateAlignALIGNED, false, dist, dist, dist, 0, 0, 0, 0, 0, out iErrors);
                }
            }
            else
            {
                if (iErrors != 1)
                {
                    swDoc.ClearSelection2(true);
                    Feature fition = (Feature)mt0;
                    if (fition != null)
                    {
                        swDoc.Extension.SelectByID2(fition.Name, "MATE", 0, 0, 0, false, 0, null, 0);
                        swEnty2.SelectByMark(true, 1);
                        ent0.SelectByMark(true, 1);
                        swAsm.EditMate2((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignALIGNED, false, 0, 0, 0, 0, 0, 0, 0, 0, out iErrors);
                    }
                }
                if (iErrors != 1)
                {
                    swDoc.ClearSelection2(true);
                    Feature fition = (Feature)mt0;
                    if (fition != null)
                    {
                        swDoc.Extension.SelectByID2(fition.Name, "MATE", 0, 0, 0, false, 0, null, 0);
                        swEnty2.SelectByMark(true, 1);
                        ent0.SelectByMark(true, 1);
                        swAsm.EditMate2((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignANTI_ALIGNED, false, 0, 0, 0, 0, 0, 0, 0, 0, out iErrors);
                    }
                }
            }    
        }
        /// <summary>
        /// Inserts one slot's part and mates it concentric with the hole. It returns null, with
        /// entArr null, when the slot is empty or the file is missing, and the caller then skips
        /// its distance mate.
        /// </summary>
        private Component2 AddComponent(BNInfo info, bool bLeft,out Entity[] entArr, ref Mate2 swMT2)
        {
            entArr = null;

            if (info == null)
            {
                return null;
            }
            if (!File.Exists(info.FullName))
            {
                return null;
            }
            // The part is opened silently while parts are hidden, visibility is restored, and the
            // assembly is activated again by its title so that AddComponent4 adds into it.
            AllData.iSwApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);
            int iProcessed = 0;
            AllData.iSwApp.OpenDoc6(info.FullName, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref iErrors, ref iProcessed);
            AllData.iSwApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
            AllData.iSwApp.ActivateDoc2(swDoc.GetTitle(), true, ref iErrors);
            // The bolt (bLeft) goes in at the point behind the insert side; every other part goes
            // in at the point beyond it.
            double[] pp = bLeft ? dbAddPoint1 : dbAddPoint2;
            Component2 swComp = swAsm.AddComponent4(info.FullName, info.ConfigName, pp[0], pp[1], pp[2]);
            // entArr holds the part's face1 to face4 entities. Mates are made only when the first
            // three are found; otherwise the component is returned unmated.
            entArr = SelectFaceByName(swComp);
            if (entArr[0] != null && entArr[1] != null && entArr[2] != null)
            {
                swDoc.ClearSelection2(true);
                swEnty2.Select4(false, null);
                entArr[1].Select4(true, null);
                // The two bolt types named here are mated anti-aligned and never flipped; all
                // other parts are mated aligned with the flip flag set.
                if (info.btn.Text == "圆头椭圆颈螺栓" || info.btn.Text == "U形螺栓")
                {
                    swMT2 = (Mate2)swAsm.AddMate3((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignANTI_ALIGNED, false, 0,
                        0, 0, 0, 0, 0, 0, 0, false, out iErrors);
                }
                else
                {
                    swMT2 = (Mate2)swAsm.AddMate3((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignALIGNED, true, 0,
                        0, 0, 0, 0, 0, 0, 0, false, out iErrors);
                }

                swDoc.ClearSelection2(true);
                // Orientation check on the distances of face1 and face3 to the insert plane. The
                // bolt is reversed when face1 is nearer; other parts are reversed when face1 is
                // farther. If measuring throws, bReverse stays false.
                bool bReverse = false;
                bReverse = false;
                try
                {
                    object fpoint1, fpoint2;
                    double d1 = swDoc.ClosestDistance(entArr[0], swEnty1, out fpoint1, out fpoint2);
                    double d2 = swDoc.ClosestDistance(entArr[2], swEnty1, out fpoint1, out fpoint2);
                    if (bLeft)
                    {
                        bReverse = d1 < d2;
                    }
                    else
                    {
                        bReverse = d1 > d2;
                    }
                }
                catch
                {
                }
                // The listed part types keep their orientation and return before both the reversal
                // and the face swap.
                if (info.btn.Text == "蝶形螺母 圆翼" || info.btn.Text == "钢结构用扭剪型高强度螺栓连接副螺母"
                    || info.btn.Text == "环形螺母" || info.btn.Text == "焊接管接头用螺母" || info.btn.Text == "高强度螺栓专用垫圈")
                {
                    return swComp;
                }
                if (bReverse)
                {

                    Feature st = (Feature)swMT2;
                    if (st != null)
                    {
                        // Washers in slots 1 and 2 are never reversed; the slots are compared by
                        // reference.
                        if (info == fall.InfoArr[1] || info == fall.InfoArr[2])
                        {
                            return swComp;
                        }
                        swDoc.Extension.SelectByID2(st.Name, "MATE", 0, 0, 0, false, 0, null, 0);
                        swEnty2.SelectByMark(true, 1);
                        entArr[1].SelectByMark(true, 1);
                        // Reversing edits the concentric mate to anti-aligned.
                        swAsm.EditMate2((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignANTI_ALIGNED, false,
                            0.008, 0, 0, 0.001, 0.001, 0.001, 0, 0, out iErrors);
                    }
                }
                // For parts whose OnlyName contains one of the three listed strings, and for the
                // two named nut types, entries 0 and 2 are swapped, so the caller's distance mate
                // and nut stacking use the other end face. entArr[3] serves as the temporary, so
                // its face4 entry is replaced by the old face1.
                int xmIndex = info.OnlyName.IndexOf("6179");
                if (xmIndex == -1)
                {
                    xmIndex = info.OnlyName.IndexOf("6180");
                }
                if (xmIndex == -1)
                {
                    xmIndex = info.OnlyName.IndexOf("18230．3");
                }
                if (info.btn.Text == "六角厚螺母" || info.btn.Text == "钢结构用高强度大六角螺母"
                || xmIndex != -1)
                {
                    entArr[3] = entArr[0];
                    entArr[0] = entArr[2];
                    entArr[2] = entArr[3];
                }

               

            }
            return swComp;
        }
        /// <summary>
        /// Collects up to four entities of the component by name suffix, face1 to face4, checking
        /// every face of every solid body through GetEntityName. On error, including a null
        /// component, it alerts and returns the array as far as it was filled.
        /// </summary>
        private Entity[] SelectFaceByName(Component2 swComp) 
        {
            Entity[] entRet = new Entity[4];
            try
            {
                string jjj = swComp.Name;
                object[] oBodyArray = swComp.GetBodies2((int)swBodyType_e.swSolidBody);
                if (oBodyArray != null)
                {
                    foreach (object obody in oBodyArray)
                    {
                        Body2 swBody = (Body2)obody;
                        Face2 swFc = (Face2)swBody.GetFirstFace();
                        while (swFc != null)
                        {
                            string faceName = swDoc.GetEntityName(swFc);
                            if (faceName.IndexOf("face") != -1)
                            {
                                Entity ent=(Entity)swFc;
                                if (faceName.EndsWith("face1"))
                                {
                                    entRet[0] = ent;
                                }
                                else if (faceName.EndsWith("face2"))
                                {
                                    entRet[1] = ent;
                                }
                                else if (faceName.EndsWith("face3"))
                                {
                                    entRet[2] = ent;
                                }
                                else if (faceName.EndsWith("face4"))
                                {
                                    entRet[3] = ent;
                                }
                            }
                            swFc = (Face2)swFc.GetNextFace();
                        }
                        // When any of the first three entries is still missing after a body, edges
                        // ending in line1 to line3 fill the gaps.
                        if (entRet[0] == null || entRet[1] == null || entRet[2] == null)
                        {
                            Entity[] entEgde=new Entity[4];
                            object[] oEdgeArray = swBody.GetEdges();
                            foreach (Edge swEdge in oEdgeArray)
                            {
                                string edgeName = swDoc.GetEntityName(swEdge);
                                if (edgeName.Length > 1)
                                {
                                    Entity ent = (Entity)swEdge;
                                    // Each edge with a name is appended to the current selection
                                    // while it is scanned.
                                    ent.Select(true);
                                    if (edgeName.EndsWith("line1"))
                                    {
                                        entEgde[0] = ent.GetSafeEntity();
                                    }
                                    else if (edgeName.EndsWith("line2"))
                                    {
                                        entEgde[1] = ent.GetSafeEntity();
                                    }
                                    else if (edgeName.EndsWith("line3"))
                                    {
                                        entEgde[2] = ent.GetSafeEntity();
                                    }
                                }
                            }
                            // A missing line1 is replaced by line2, so entries 0 and 1 may hold
                            // the same edge.
                            if (entEgde[0] == null)
                            {
                                entEgde[0] = entEgde[1];
                            }
                            if (entRet[0] == null)
                            {
                                entRet[0] = entEgde[0];
                            }
                            if (entRet[1] == null)
                            {
                                entRet[1] = entEgde[1];
                            }
                            if (entRet[2] == null)
                            {
                                entRet[2] = entEgde[2];
                            }
                            if (entRet[3] == null)
                            {
                                entRet[3] = entEgde[3];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                StringOperate.Alert("读取标准件的面出错：" + ex.Message);
            }
            return entRet;
        }
        /// <summary>
        /// Selects the first entity on the component's body that matches the name. Names containing
        /// "face" must match a face name exactly; other names are matched as substrings of edge
        /// names. SelMark 1 selects with mark 1 for EditMate2, and any other value uses a plain
        /// Select4. It returns false when there is no body or no match.
        /// </summary>
        private bool SelectFaceByName(Component2 swComp, string faceName, bool AppendSelect, 
            int SelMark)
        {
            Body2 swBody = (Body2)swComp.GetBody();
            if (swBody == null)
            {
                return false;
            }
            if (faceName.IndexOf("face") != -1)
            {
                Face2 swFc = (Face2)swBody.GetFirstFace();
                while (swFc != null)
                {
                    if (swDoc.GetEntityName(swFc) == faceName)
                    {
                        Entity ent = (Entity)swFc;
                        if (SelMark == 1)
                        {
                            ent.SelectByMark(AppendSelect, SelMark);
                        }
                        else
                        {
                            ent.Select4(AppendSelect, null);
                        }
                        return true;
                    }
                    swFc = (Face2)swFc.GetNextFace();
                }
            }
            else
            {
                Object[] oEdgeArray = swBody.GetEdges();
                foreach (Edge swEdge in oEdgeArray)
                {
                    string edgeName = swDoc.GetEntityName(swEdge);
                    if (edgeName.IndexOf(faceName) != -1)
                    {
                        Entity ent = (Entity)swEdge;
                        if (SelMark == 1)
                        {
                            ent.SelectByMark(AppendSelect, SelMark);
                        }
                        else
                        {
                            ent.Select4(AppendSelect, null);
                        }
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Variant of AddComponent that inserts with an empty configuration name and makes the
        /// concentric mate with the face named strFaceName. It skips all mating when that name is
        /// empty.
        /// </summary>
        private Component2 AddComponent(BNInfo info, string strFaceName, bool bLeft)
        {
            if (info == null)
            {
                return null;
            }
            if (!File.Exists(info.FullName))
            {
                return null;
            }
            AllData.iSwApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);
            int iProcessed = 0;
            AllData.iSwApp.OpenDoc6(info.FullName, (int)swDocumentTypes_e.swDocPART, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref iErrors, ref iProcessed);
            AllData.iSwApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
            AllData.iSwApp.ActivateDoc2(swDoc.GetTitle(), true, ref iErrors);
            double[] pp = bLeft ? dbAddPoint1 : dbAddPoint2;
            Component2 swComp = swAsm.AddComponent4(info.FullName, "", pp[0], pp[1], pp[2]);
            if (strFaceName.Length > 0)
            {
                swDoc.ClearSelection2(true);
                swEnty2.Select4(false, null);
                SelectFaceByName(swComp, strFaceName, true, 0);
                Mate2 swMT2 = (Mate2)swAsm.AddMate3((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignALIGNED, true, 0,
                    0, 0, 0, 0, 0, 0, 0, false, out iErrors);
                swDoc.ClearSelection2(true);
                SelectionMgr swMgr = (SelectionMgr)swDoc.SelectionManager;
                // Each of these selections replaces the previous one, so index 1 is always the
                // face just selected.
                SelectFaceByName(swComp, "face1", false, 0);
                Face2 fc = (Face2)swMgr.GetSelectedObject6(1, -1);
                SelectFaceByName(swComp, "face3", false, 0);
                Face2 fc1 = (Face2)swMgr.GetSelectedObject6(1, -1);
                Face2 swFc = (Face2)swEnty1;
                object fpoint1, fpoint2;
                double d1 = swDoc.ClosestDistance(fc, swFc, out fpoint1, out fpoint2);
                double d2 = swDoc.ClosestDistance(fc1, swFc, out fpoint1, out fpoint2);
                bool bReverse = false;
                if (bLeft)
                {
                    bReverse = d1 < d2;
                }
                else
                {
                    bReverse = d1 > d2;
                }
                // Same reversal rule as the other overload: the mate is edited to anti-aligned
                // with the hole face and face2.
                if (bReverse)
                {
                    Feature st = (Feature)swMT2;
                    swDoc.Extension.SelectByID2(st.Name, "MATE", 0, 0, 0, false, 0, null, 0);
                    swEnty2.SelectByMark(true, 1);
                    SelectFaceByName(swComp, "face2", true, 1);
                    swAsm.EditMate2((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignANTI_ALIGNED, false, 0.008, 0, 0, 0.001, 0.001, 0.001, 0, 0, out iErrors);
                }
            }

            return swComp;
        }
        private void SelectFace(Component2 dcom, bool IsCylinder, bool IsPlane, bool MaxArea)
        {
            // Appends every cylindrical face of the component's body to the current selection.
            Body2 swBody = (Body2)dcom.GetBody();
            Face2 swFc = (Face2)swBody.GetFirstFace();
            while (swFc != null)
            {
                Surface swSurf = swFc.GetSurface() as Surface;
                if (swSurf.IsCylinder())
                {
                    SolidWorks.Interop.sldworks.Entity swEnty = (Entity)swFc;
                    swEnty.Select4(true, null);
                }
                else
                {
                    swSurf.IsPlane();
                }
                swFc = (Face2)swFc.GetNextFace();
            }
        }
        /// <summary>
        /// Rotates the component by dbAngle degrees about an axis through the origin. Each flag
        /// sets its axis component to 1: bZ alone gives (0,0,1), and 90 degrees becomes π/2
        /// radians. The drag operator applies the rotation as a drag and the view is then redrawn.
        /// </summary>
        private void RotateComponent(ModelDoc2 swDoc, AssemblyDoc swAsm, Component2 swComp,
            double dbAngle, bool bX, bool bY, bool bZ)
        {
            MathUtility swMathUtility = (MathUtility)AllData.iSwApp.GetMathUtility();
            DragOperator swDraggOperator = (DragOperator)swAsm.GetDragOperator();
            double[] narray = new double[3];
            object narrays = narray;
            // The point is created while narray is still all zeros, so the axis passes through the
            // origin.
            MathPoint poi = (MathPoint)swMathUtility.CreatePoint(narrays);
            narray[0] = 0;
            narray[1] = 0;
            narray[2] = 0;
            if (bX) { narray[0] = 1; }
            if (bY) { narray[1] = 1; }
            if (bZ) { narray[2] = 1; }
            narrays = narray;
            MathVector vt = (MathVector)swMathUtility.CreateVector(narrays);
            MathTransform transform = (MathTransform)swMathUtility.CreateTransformRotateAxis(poi, vt, dbAngle * Math.PI / 180);
            swDraggOperator.AddComponent(swComp, false);
            swDraggOperator.DynamicClearanceEnabled = false;
            swDraggOperator.TransformType = 1;
            swDraggOperator.DragMode = 2;
            swDraggOperator.BeginDrag();
            swDraggOperator.DragAsUI(transform);
            swDraggOperator.EndDrag();
            swDoc.GraphicsRedraw2();
        }
        #region
        private void chkCustom_CheckedChanged(object sender, EventArgs e)
        {
            // Flips the static flag on every change; see the note on the field.
            _chkCuctom = !_chkCuctom;
        }
        private void chkConfig_CheckedChanged(object sender, EventArgs e)
        {
            _chkConfig = !_chkConfig;
        }
        #endregion

        private void llbHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help file with the program associated with it. A missing file or a start
            // error is shown as an alert, and the using block disposes the returned process
            // object.
            if (!File.Exists(AllData.strHelpFile))
            {
                StringOperate.Alert("无法找到当前视频文件");
                return;
            }
            try
            {
                using (System.Diagnostics.Process hhi = System.Diagnostics.Process.Start(AllData.strHelpFile))
                { }
            }
            catch (System.Exception ex)
            { StringOperate.Alert(ex.Message); }

        }
    }
}
