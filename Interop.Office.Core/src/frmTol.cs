/*
 * Reads the tolerance of a dimension selected in a SolidWorks document, shows it on one of six
 * lazily built pages, and writes edited limits and fit codes back, or places geometric tolerance
 * frames at mouse clicks. The selection handler stores the dimension value, the limits scaled by
 * 1000 and both fit codes in fields, then raises bHasNewValue. The 200 ms timer later moves those
 * fields into the text boxes of the page picked by idx, and on the geometric page it copies that
 * page's inputs back into fields. btnOK_Click reads the active page's texts, divides the limits by
 * 1000 and sets the dimension's tolerance type, values and fit. swMouse_MouseSelectNotify acts
 * only while idx is 6 and uses the fields the timer filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.CSharp;

namespace Interop.Office.Core
{
    internal partial class frmTol : Form
    {
        /// <summary>
        /// bDisplayTolerance decides in btnOK_Click whether the limits are checked, written and
        /// shown, or left off; bDisplayParenthesis is passed to ShowParenthesis.
        /// </summary>
        private bool bDisplayTolerance = true, bDisplayParenthesis = true;
        /// <summary>
        /// Fit display style used on the two fit pages (idx 3 and 4); in fit mode the other pages
        /// use style 3.
        /// </summary>
        private int iFitTolDisplay = 1;
        /// <summary>
        /// Geometric frame texts, filled by the timer from geoTolPage and read when a frame is
        /// inserted; strDimValue instead holds the selected dimension's value.
        /// </summary>
        private string strDimValue = "", strGeoValue = "", strGeoSymbol = "", strPreSymbol = "",
            strDatum1 = "", strDatum2 = "", strDatum3 = "";

        /// <summary>
        /// Material condition symbols for the tolerance and the three datums, passed to
        /// SetFrameSymbols2 for frame row 1.
        /// </summary>
        private string strDatum1Mc = "", strDatum2Mc = "", strDatum3Mc = "", strTolMc = "";
        /// <summary>
        /// Leader settings from the geometric page; they stay -1 until that page reports a change.
        /// An intLeaderStyle of 0 selects the single-insert path in swMouse_MouseSelectNotify.
        /// </summary>
        private int intLeaderStyle = -1, intLeaderSide = -1, intAutoMod = -1;

        /// <summary>
        /// Text forms of the selected dimension's limits (scaled by 1000) and of its hole and shaft
        /// fit codes, waiting for the timer to copy them onto a page.
        /// </summary>
        private string strTolMax = "", strTolMin = "", strHoleFit = "", strShaftFit = "";
        /// <summary>
        /// Extra width and height that SetDynamicForm adds to a page's size to get the window size.
        /// </summary>
        private int xadd, yadd;
        /// <summary>
        /// bHasNewValue is set by the selection handler and cleared by the timer, so each new
        /// selection is copied to a page once.
        /// </summary>
        private bool bHasNewValue, bIsPerpen, bIsAllaround;
        /// <summary>
        /// Active page: 1 shaft deviation, 2 hole deviation, 3 hole-basis fit, 4 shaft-basis fit, 5
        /// settings, 6 geometric tolerance. It picks which page the timer fills and which page
        /// btnOK_Click reads.
        /// </summary>
        private int idx = 1;
        /// <summary>
        /// Prefix of the window title; SetDynamicForm appends the page name after a dash.
        /// </summary>
        private string baseText = "";

        private SolidWorks.Interop.sldworks.ModelDoc2 swModel;
        private SolidWorks.Interop.sldworks.DrawingDoc swDrow;
        private SolidWorks.Interop.sldworks.Mouse swMouse;
        private SolidWorks.Interop.sldworks.ModelView swView;
        /// <summary>
        /// Frame being filled; it is created on demand and set back to null after each placement,
        /// so the next placement inserts a new frame.
        /// </summary>
        private SolidWorks.Interop.sldworks.Gtol MyGtol;
        private SolidWorks.Interop.sldworks.DisplayDimension swDispDim;
        private SolidWorks.Interop.sldworks.Annotation swDimAnno;
        /// <summary>
        /// Click point and entity type of the last face, edge, sketch segment or silhouette met in
        /// the selection, kept so that entity can be selected again by position before a frame is
        /// inserted; isSel says whether one is pending.
        /// </summary>
        private double dbx, dby, dbz;
        private string strType;
        private bool isSel;
        /// <summary>
        /// Dimension and tolerance from the last dimension selection; btnOK_Click does nothing
        /// while swDimension is null.
        /// </summary>
        private SolidWorks.Interop.sldworks.Dimension swDimension;
        private SolidWorks.Interop.sldworks.DisplayDimension swDisplayDimension;
        private SolidWorks.Interop.sldworks.DimensionTolerance swDimTolerance;
        internal frmTol()
        {
            InitializeComponent();
            // The help file path is set after the designer code, which has already set the form's
            // help keyword and topic.
            this.helpProvider1.HelpNamespace = AllData.strHelpFile;
        }
        //通过菜单打开frmTol,自动获取尺寸的公差
        //通过按钮打开frmTol，则不执行此方法
        private int SwEventPtr_ActiveModelDocChangeNotify()
        {
            // SetNewDocument runs before MouseClickreg; like the other notify handlers here, this
            // returns 0.
            SetNewDocument();
            //公差值区域起始
            MouseClickreg();
            //公差值区域终止
            return 0;
        }
        //通过对应的swDrow_NewSelectionNotify相应新的选择
        internal int swDrow_NewSelectionNotify()
        {
            SolidWorks.Interop.sldworks.SelectionMgr SelMgr = (SolidWorks.Interop.sldworks.SelectionMgr)swModel.SelectionManager;

            // Only a dimension as the first selected item is read; any other selection leaves the
            // stored values and bHasNewValue as they were.
            if (SelMgr.GetSelectedObjectType3(1, -1) != (int)SolidWorks.Interop.swconst.swSelectType_e.swSelDIMENSIONS)
            {
                return 0;
            }
            swDisplayDimension = (SolidWorks.Interop.sldworks.DisplayDimension)SelMgr.GetSelectedObject6(1, 0);
            swDimension = (SolidWorks.Interop.sldworks.Dimension)swDisplayDimension.GetDimension();
            swDimTolerance = swDimension.Tolerance;
            bHasNewValue = true;
            strDimValue = swDimension.Value.ToString();
            double dbTolMax = swDimTolerance.GetMaxValue();
            double dbTolMin = swDimTolerance.GetMinValue();
            // The limits are multiplied by 1000 for display and divided by 1000 again in
            // btnOK_Click: a max value of 0.000025 shows as "0.025" and is written back as
            // 0.000025.
            dbTolMax *= 1000;
            dbTolMin *= 1000;
            strTolMax = dbTolMax.ToString();
            strTolMin = dbTolMin.ToString();
            // Both fit codes are kept; the timer puts the hole fit on pages 2 and 3 and the shaft
            // fit on pages 1 and 4.
            strHoleFit = swDimTolerance.GetHoleFitValue();
            strShaftFit = swDimTolerance.GetShaftFitValue();

            return 0;
        }
        internal int swMouse_MouseSelectNotify(int ix, int iy, double x, double y, double z)
        {
            //如果不是设置形位公差，则 返回
            if (idx != 6)
                return 0;

            // Symbol indexes 0 to 13 map to a frame symbol code; any other index keeps the
            // previous strGeoSymbol.
            switch (geoTolPage.selIndex)
            {
                case 0:
                    strGeoSymbol = "<IGTOL-STRAIGHT>";
                    break;
                case 1:
                    strGeoSymbol = "<IGTOL-FLAT>";
                    break;
                case 2:
                    strGeoSymbol = "<IGTOL-CIRC>";
                    break;
                case 3:
                    strGeoSymbol = "<IGTOL-CYL>";
                    break;
                case 4:
                    strGeoSymbol = "<IGTOL-LPROF>";
                    break;
                case 5:
                    strGeoSymbol = "<IGTOL-SPROF>";
                    break;
                case 6:
                    strGeoSymbol = "<IGTOL-PARA>";
                    break;
                case 7:
                    strGeoSymbol = "<IGTOL-PERP>";
                    break;
                case 8:
                    strGeoSymbol = "<IGTOL-ANGULAR>";
                    break;
                case 9:
                    strGeoSymbol = "<IGTOL-POSI>";
                    break;
                case 10:
                    strGeoSymbol = "<IGTOL-CONC>";
                    break;
                case 11:
                    strGeoSymbol = "<IGTOL-SYMMETRY>";
                    break;
                case 12:
                    strGeoSymbol = "<IGTOL-SRUN>";
                    break;
                case 13:
                    strGeoSymbol = "<IGTOL-TRUN>";
                    break;
            }
            //如果是一次性插入
            if (intLeaderStyle == 0)
            {
                // Single insert: one frame goes to the click point with row 1 filled from the
                // fields and row 2 cleared, then the reference is dropped so the next click starts
                // a new frame.
                if (MyGtol == null)
                {
                    MyGtol = (SolidWorks.Interop.sldworks.Gtol)swModel.InsertGtol();
                }
                MyGtol.SetFrameSymbols2(1, strGeoSymbol, false, strTolMc, false, "", strDatum1Mc, strDatum2Mc, strDatum3Mc);
                MyGtol.SetFrameValues(1, strGeoValue, "", strDatum1, strDatum2, strDatum3);
                MyGtol.SetFrameSymbols2(2, "", false, "", false, "", "", "", "");
                MyGtol.SetFrameValues(2, "", "", "", "", "");
                MyGtol.SetPTZHeight("", false); //无文本
                MyGtol.SetCompositeFrame(false);
                MyGtol.SetBetweenTwoPoints(false, "", "");
                SolidWorks.Interop.sldworks.Annotation annotation = (SolidWorks.Interop.sldworks.Annotation)MyGtol.GetAnnotation();
                // Only x and y of the click are used; z is set to 0.
                annotation.SetPosition(x, y, 0.0);
                annotation.SetLeader3(intLeaderStyle, intLeaderSide, true, bIsPerpen, bIsAllaround, false);
                MyGtol = null;
                return 0;

            }
            //多次插入
            SolidWorks.Interop.sldworks.SelectionMgr SelMgr = (SolidWorks.Interop.sldworks.SelectionMgr)swModel.SelectionManager;

            // Multi insert walks the selection. Faces, edges, sketch segments and silhouettes only
            // record the click point and type, and dimensions only record their annotation. A
            // frame is inserted only when a drawing view or sheet entry is reached; every other
            // type is skipped.
            int count = SelMgr.GetSelectedObjectCount2(-1);

            for (int i = 1; i <= count; i++)
            {
                int type = SelMgr.GetSelectedObjectType3(i, -1);
                switch (type)
                {
                    case (int)SolidWorks.Interop.swconst.swSelectType_e.swSelFACES:
                        dbx = x;
                        dby = y;
                        dbz = z;
                        strType = "FACE";
                        isSel = true;
                        continue;
                    case (int)SolidWorks.Interop.swconst.swSelectType_e.swSelEDGES:
                        dbx = x;
                        dby = y;
                        dbz = z;
                        strType = "EDGE";
                        isSel = true;
                        continue;
                    case (int)SolidWorks.Interop.swconst.swSelectType_e.swSelSKETCHSEGS:
                        dbx = x;
                        dby = y;
                        dbz = z;
                        strType = "SKETCHSEGMENT";
                        isSel = true;
                        continue;
                    case (int)SolidWorks.Interop.swconst.swSelectType_e.swSelSILHOUETTES:
                        dbx = x;
                        dby = y;
                        dbz = z;
                        strType = "SILHOUETTE";
                        isSel = true;
                        continue;
                    case (int)SolidWorks.Interop.swconst.swSelectType_e.swSelDIMENSIONS:
                        swDispDim = (SolidWorks.Interop.sldworks.DisplayDimension)SelMgr.GetSelectedObject6(i, -1);
                        swDimAnno = (SolidWorks.Interop.sldworks.Annotation)swDispDim.GetAnnotation();
                        continue;
                    case (int)SolidWorks.Interop.swconst.swSelectType_e.swSelDRAWINGVIEWS:
                        break;
                    case (int)SolidWorks.Interop.swconst.swSelectType_e.swSelSHEETS:
                        break;
                    default:
                        continue;

                }
                // Before inserting, the recorded entity is selected again at the stored point as a
                // new selection, then the recorded dimension annotation is selected; both records
                // are cleared so they apply to one frame only.
                if (isSel)
                {
                    swModel.Extension.SelectByID2("", strType, dbx, dby, dbz, false, 0, null, 0);
                    isSel = false;
                }
                if (swDimAnno != null)
                {
                    swDimAnno.Select(false);
                    swDimAnno = null;
                }
                if (MyGtol == null)
                {
                    MyGtol = (SolidWorks.Interop.sldworks.Gtol)swModel.InsertGtol();

                }
                MyGtol.SetFrameSymbols2(1, strGeoSymbol, false, strTolMc, false, "", strDatum1Mc, strDatum2Mc, strDatum3Mc);
                MyGtol.SetFrameValues(1, strGeoValue, "", strDatum1, strDatum2, strDatum3);
                MyGtol.SetFrameSymbols2(2, "", false, "", false, "", "", "", "");
                MyGtol.SetFrameValues(2, "", "", "", "", "");
                MyGtol.SetPTZHeight("", false); //无文本
                MyGtol.SetCompositeFrame(false);
                MyGtol.SetBetweenTwoPoints(false, "", "");
                SolidWorks.Interop.sldworks.Annotation s = (SolidWorks.Interop.sldworks.Annotation)MyGtol.GetAnnotation();
                s.SetLeader3(intLeaderStyle, intLeaderSide, false, bIsPerpen, bIsAllaround, false);
                // Arrow indexes 0 to 10 pass the same number as the arrowhead style, with index
                // -1; other values leave the arrowhead as SetLeader3 made it.
                switch (geoTolPage.selArrowIndex)
                {
                    case 0:
                        s.SetArrowHeadStyleAtIndex(-1, 0);
                        break;
                    case 1:
                        s.SetArrowHeadStyleAtIndex(-1, 1);
                        break;
                    case 2:
                        s.SetArrowHeadStyleAtIndex(-1, 2);
                        break;
                    case 3:
                        s.SetArrowHeadStyleAtIndex(-1, 3);
                        break;
                    case 4:
                        s.SetArrowHeadStyleAtIndex(-1, 4);
                        break;
                    case 5:
                        s.SetArrowHeadStyleAtIndex(-1, 5);
                        break;
                    case 6:
                        s.SetArrowHeadStyleAtIndex(-1, 6);
                        break;
                    case 7:
                        s.SetArrowHeadStyleAtIndex(-1, 7);
                        break;
                    case 8:
                        s.SetArrowHeadStyleAtIndex(-1, 8);
                        break;
                    case 9:
                        s.SetArrowHeadStyleAtIndex(-1, 9);
                        break;
                    case 10:
                        s.SetArrowHeadStyleAtIndex(-1, 10);
                        break;
                }
                s.SetPosition(x, y, 0.0);
                // Both branches drop the frame reference, so each drawing view or sheet entry gets
                // its own frame.
                if (intAutoMod == 1)
                {
                    MyGtol = null;
                }
                else
                {
                    MyGtol = null;
                }
            }
            return 0;
        }
        #region 动态显示页面
        /// <summary>
        /// Replaces panel1's content with a page panel. The window size becomes the page size plus
        /// the xadd and yadd margins, and at least as wide as the whole menu.
        /// </summary>
        private void SetDynamicForm(string strName, Control ctl)
        {
            panel1.Controls.Clear();
            panel1.Controls.Add(ctl);
            this.Text = baseText + "-" + strName;
            ctl.Location = new System.Drawing.Point(0, 0);
            // For example, a 400x300 page with a menu preferred width of 520, an xadd of 16 and a
            // yadd of 60 gives a 536x360 window.
            this.Size = new System.Drawing.Size(Math.Max(ctl.Width, menuStrip1.PreferredSize.Width) + xadd, ctl.Height + yadd);
            StringOperate.Big5Convert(this.FindForm());
        }

        private void 轴偏差ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            idx = 1;
            // Each page is built and loaded once, on its first menu click, and reused after that,
            // so its text boxes keep their contents between switches.
            if (shaftPage == null)
            {
                shaftPage = new Tolerance1();
                shaftPage.TolPage_Load(null, null);
            }
            SetDynamicForm("轴偏差", shaftPage.panel2);
        }

        private void 孔偏差ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            idx = 2;
            if (holePage == null)
            {
                holePage = new Tolerance2();
                holePage.TolPage_Load(null, null);
            }
            SetDynamicForm("孔偏差", holePage.panel2);
        }

        private void 轴配合ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shaft-basis page uses idx 4 and the hole-basis page idx 3; the fit handling in
            // btnOK_Click and the fit choice in the timer both depend on these numbers.
            idx = 4;
            if (shaftBasisPage == null)
            {
                shaftBasisPage = new Tolerance4();
                shaftBasisPage.TolPage_Load(null, null);
            }
            SetDynamicForm("基轴制配合", shaftBasisPage.panel2);
        }

        private void 孔配合ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            idx = 3;
            if (holeBasisPage == null)
            {
                holeBasisPage = new Tolerance3();
                holeBasisPage.TolPage_Load(null, null);
            }
            SetDynamicForm("基孔制配合", holeBasisPage.panel2);
        }

        private void 设置toolitem_Click(object sender, EventArgs e)
        {
            idx = 5;
            if (settingsPage == null)
            {
                settingsPage = new TolInfo();
                settingsPage.TolInfo_Load(null, null);
            }
            SetDynamicForm("设置", settingsPage.panel2);
        }

        private void 形位公差ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            idx = 6;
            if (geoTolPage == null)
            {
                geoTolPage = new XingWei();
                geoTolPage.XingWei_Load(null, null);
            }
            SetDynamicForm("形位公差", geoTolPage.panel2);
        }
        /// <summary>
        /// Pages stay null until their menu item is first clicked; the timer and btnOK_Click pick
        /// among them by idx.
        /// </summary>
        private Tolerance1 shaftPage;
        private Tolerance2 holePage;
        private Tolerance3 holeBasisPage;
        private Tolerance4 shaftBasisPage;
        private TolInfo settingsPage;
        private XingWei geoTolPage;
        #endregion

        #region 主要事件 定时器 确定按钮
        /// <summary>
        /// 定时器,主要是刷新用户数据
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // While the geometric page is open, its inputs are copied on every 200 ms tick that geoTolPage
            // reports a change. geoTolPage exists here because idx becomes 6 only after the menu handler
            // creates it.
            if (idx == 6)
            {
                if (geoTolPage.isChanged)
                {
                    strGeoValue = geoTolPage.preSymbol + geoTolPage.TolVal.Text;
                    strDatum1 = geoTolPage.txtDatum1.Text;
                    strDatum2 = geoTolPage.txtDatum2.Text;
                    strDatum3 = geoTolPage.txtDatum3.Text;
                    intLeaderStyle = geoTolPage.leaderType2;
                    intLeaderSide = geoTolPage.leaderSide;
                    bIsAllaround = geoTolPage.isAllaround;
                    bIsPerpen = geoTolPage.isPerpen;
                    intAutoMod = geoTolPage.leaderType1;

                    strTolMc = geoTolPage.TolMaterialCondition;
                    strDatum1Mc = geoTolPage.Dt1MaterialCondition;
                    strDatum2Mc = geoTolPage.Dt2MaterialCondition;
                    strDatum3Mc = geoTolPage.Dt3MaterialCondition;
                }
            }
            if (bHasNewValue)
            {
                // The flag is cleared first, so the values are copied once per selection, to
                // whichever page is active on that tick. The settings page takes nothing, and the
                // geometric page takes only the dimension value.
                bHasNewValue = false;
                if (idx == 1)
                {
                    shaftPage.txtB.Text = strDimValue;
                    shaftPage.txtS.Text = strTolMax;
                    shaftPage.txtX.Text = strTolMin;
                    shaftPage.txtN.Text = strShaftFit;
                }
                else if (idx == 2)
                {
                    holePage.txtB.Text = strDimValue;
                    holePage.txtS.Text = strTolMax;
                    holePage.txtX.Text = strTolMin;
                    holePage.txtN.Text = strHoleFit;
                }
                else if (idx == 3)
                {
                    holeBasisPage.txtB.Text = strDimValue;
                    holeBasisPage.txtS.Text = strTolMax;
                    holeBasisPage.txtX.Text = strTolMin;
                    holeBasisPage.txtN.Text = strHoleFit;
                }
                else if (idx == 4)
                {
                    shaftBasisPage.txtB.Text = strDimValue;
                    shaftBasisPage.txtS.Text = strTolMax;
                    shaftBasisPage.txtX.Text = strTolMin;
                    shaftBasisPage.txtN.Text = strShaftFit;
                }
                else if (idx == 5)
                {

                }
                else if (idx == 6)
                {
                    geoTolPage.txtB0.Text = strDimValue;
                }
            }
        }

        /// <summary>
        /// 确定按钮,关闭页面
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a dimension picked in the document there is nothing to write to.
            if (swDimension == null)
                return;
            SolidWorks.Interop.sldworks.DimensionTolerance swTol =
                        swDimension.Tolerance;
            // On pages 5 and 6 the three texts stay empty.
            string txtN = "", txtS = "", txtX = "";
            if (idx == 1)
            {
                txtN = shaftPage.txtN.Text;
                txtS = shaftPage.txtS.Text;
                txtX = shaftPage.txtX.Text;
            }
            else if (idx == 2)
            {
                txtN = holePage.txtN.Text;
                txtS = holePage.txtS.Text;
                txtX = holePage.txtX.Text;
            }
            else if (idx == 3)
            {
                txtN = holeBasisPage.txtN.Text;
                txtS = holeBasisPage.txtS.Text;
                txtX = holeBasisPage.txtX.Text;
            }
            else if (idx == 4)
            {
                txtN = shaftBasisPage.txtN.Text;
                txtS = shaftBasisPage.txtS.Text;
                txtX = shaftBasisPage.txtX.Text;
            }
            // Without valid limits on the page (settings or geometric page, nothing looked up)
            // the dimension is left as it is.
            double dbLimit;
            if (bDisplayTolerance && !(double.TryParse(txtS, out dbLimit) && double.TryParse(txtX, out dbLimit)))
                return;
            // In fit mode, the page's code is written as the hole fit on the hole pages (idx 2 and
            // 3), else as the shaft fit, with display style 3. On the fit pages, a [hole, shaft]
            // array in btnOK.Tag replaces it, and iFitTolDisplay sets the style.
            if (Properties.Settings.Default.Tolerance_bDisplayGCD)
            {
                if (idx == 2 || idx == 3)
                    swTol.SetFitValues(txtN, "");
                else
                    swTol.SetFitValues("", txtN);
                swTol.FitDisplayStyle = 3;
                if (idx == 3 || idx == 4)
                {
                    if (btnOK.Tag != null)
                    {
                        string[] sv = (string[])btnOK.Tag;
                        swTol.SetFitValues(sv[0], sv[1]);
                    }
                    swTol.FitDisplayStyle = iFitTolDisplay;
                }
                // With limits shown the type is fit-with-tolerance, otherwise fit only; outside
                // fit mode it is bilateral or none.
                if (bDisplayTolerance)
                    swTol.Type = (int)SolidWorks.Interop.swconst.swTolType_e.swTolFITWITHTOL;

                else
                    swTol.Type = (int)SolidWorks.Interop.swconst.swTolType_e.swTolFIT;
            }
            else
            {
                if (bDisplayTolerance)
                    swTol.Type = (int)SolidWorks.Interop.swconst.swTolType_e.swTolBILAT;
                else
                    swTol.Type = (int)SolidWorks.Interop.swconst.swTolType_e.swTolNONE;
            }
            if (bDisplayTolerance)
            {
                // The TryParse check above means these conversions cannot fail here, since both
                // parse with the current culture.
                double tolMax = Convert.ToDouble(txtS);
                double tolMin = Convert.ToDouble(txtX);
                // Texts "0.025" and "-0.010" become 0.000025 and -0.00001; SetValues takes the
                // minimum first.
                tolMax /= 1000; //pmax/1000
                tolMin /= 1000; //pmin/1000
                swTol.ShowParenthesis = bDisplayParenthesis;
                swTol.SetValues(tolMin, tolMax);

                // Only the two tolerance precisions take the saved setting; the two dimension
                // precisions are passed as -1.
                int intDimJustification = -1;
                if (swDisplayDimension != null)
                {
                    int iPrec = Properties.Settings.Default.Tolerance_iPrecision;
                    swDisplayDimension.SetPrecision2(intDimJustification, intDimJustification, iPrec, iPrec);
                }
            }
            // Redraws the document so the new tolerance appears at once.
            swModel.GraphicsRedraw2();

            // A click runs the whole update a second time with a null sender; the null check stops
            // it after that one repeat.
            if (sender != null)
            {
                btnOK_Click(null, null);
            }
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// Holds timer1, so Dispose releases the timer together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 轴偏差ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 孔偏差ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 轴配合ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置toolitem;
        private System.Windows.Forms.ToolStripMenuItem 孔配合ToolStripMenuItem;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripMenuItem 形位公差ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The timer is enabled here with a 200 ms interval, so polling starts as
        /// soon as the form is built, while every page field is still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTol));
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.轴偏差ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.孔偏差ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.轴配合ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.孔配合ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.形位公差ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置toolitem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 348);
            this.panel1.TabIndex = 1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.轴偏差ToolStripMenuItem,
            this.孔偏差ToolStripMenuItem,
            this.轴配合ToolStripMenuItem,
            this.孔配合ToolStripMenuItem,
            this.形位公差ToolStripMenuItem,
            this.设置toolitem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(648, 25);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 轴偏差ToolStripMenuItem
            // 
            this.轴偏差ToolStripMenuItem.Image = Properties.Resources.sldStalk;
            this.轴偏差ToolStripMenuItem.Name = "轴偏差ToolStripMenuItem";
            this.轴偏差ToolStripMenuItem.Size = new System.Drawing.Size(72, 21);
            this.轴偏差ToolStripMenuItem.Text = "轴偏差";
            this.轴偏差ToolStripMenuItem.Click += new System.EventHandler(this.轴偏差ToolStripMenuItem_Click);
            // 
            // 孔偏差ToolStripMenuItem
            // 
            this.孔偏差ToolStripMenuItem.Image = Properties.Resources.sldhole;
            this.孔偏差ToolStripMenuItem.Name = "孔偏差ToolStripMenuItem";
            this.孔偏差ToolStripMenuItem.Size = new System.Drawing.Size(72, 21);
            this.孔偏差ToolStripMenuItem.Text = "孔偏差";
            this.孔偏差ToolStripMenuItem.Click += new System.EventHandler(this.孔偏差ToolStripMenuItem_Click);
            // 
            // 轴配合ToolStripMenuItem
            // 
            this.轴配合ToolStripMenuItem.Image = Properties.Resources.sldStalk;
            this.轴配合ToolStripMenuItem.Name = "轴配合ToolStripMenuItem";
            this.轴配合ToolStripMenuItem.Size = new System.Drawing.Size(96, 21);
            this.轴配合ToolStripMenuItem.Text = "基轴制配合";
            this.轴配合ToolStripMenuItem.Click += new System.EventHandler(this.轴配合ToolStripMenuItem_Click);
            // 
            // 孔配合ToolStripMenuItem
            // 
            this.孔配合ToolStripMenuItem.Image = Properties.Resources.sldhole;
            this.孔配合ToolStripMenuItem.Name = "孔配合ToolStripMenuItem";
            this.孔配合ToolStripMenuItem.Size = new System.Drawing.Size(96, 21);
            this.孔配合ToolStripMenuItem.Text = "基孔制配合";
            this.孔配合ToolStripMenuItem.Click += new System.EventHandler(this.孔配合ToolStripMenuItem_Click);
            // 
            // 形位公差ToolStripMenuItem
            // 
            this.形位公差ToolStripMenuItem.Image = Properties.Resources.xingwei2;
            this.形位公差ToolStripMenuItem.Name = "形位公差ToolStripMenuItem";
            this.形位公差ToolStripMenuItem.Size = new System.Drawing.Size(84, 21);
            this.形位公差ToolStripMenuItem.Text = "形位公差";
            this.形位公差ToolStripMenuItem.Click += new System.EventHandler(this.形位公差ToolStripMenuItem_Click);
            // 
            // 设置toolitem
            // 
            this.设置toolitem.Image = Properties.Resources.settings;
            this.设置toolitem.Name = "设置toolitem";
            this.设置toolitem.Size = new System.Drawing.Size(60, 21);
            this.设置toolitem.Text = "设置";
            this.设置toolitem.Click += new System.EventHandler(this.设置toolitem_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 39);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "确定提交";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmTol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 373);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider1.SetHelpKeyword(this, "22.二维---公差查询.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "22.二维---公差查询.html");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmTol";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "1";
            this.Text = "迈迪公差查询";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTol_FormClosing);
            this.Load += new System.EventHandler(this.frmTol_Load_1);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
