/*
 * Shows a Windows Forms dialog for editing a cylindrical cam's motion as a chain of OneStep
 * segments, then builds the part through the SolidWorks interop. Segments are held in arSteps and
 * also linked to each other through Next/Preview. FirstStep, LastStep and CurrStep search arSteps
 * for the ends of that chain and for the flagged current segment, and CreateControls draws one
 * button per segment in link order. The text boxes write edits straight into the current segment
 * unless bIsOperating marks the change as programmatic. btnOK_Click checks the chain, asks
 * TLMethod for each segment's points, and then sketches, extrudes, wraps and cuts the model in
 * that order; btnLine_Click feeds the same points to a curve dialog.
 */
namespace Interop.Office.Core
{
    using CamDesign.Properties;
    using SolidWorks.Interop.sldworks;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class tulun6 : Form
    {
        /// <summary>
        /// Set while SetValues or btnAddStep fill controls from code, so the TextChanged and
        /// SelectedIndexChanged handlers do not copy those values back into a segment.
        /// </summary>
        private bool bIsOperating;
        /// <summary>
        /// The button of the segment being edited; its Tag holds that OneStep, and several handlers
        /// read the segment through it rather than through CurrStep.
        /// </summary>
        private Button btnCurrStep;
        private IContainer components;
        /// <summary>
        /// True while a segment button is being loaded or a segment deleted;
        /// camf1_SelectedIndexChanged then keeps the button's existing name instead of renaming the
        /// segment to "推程".
        /// </summary>
        private bool bLoadingStep = false;
        private GroupBox groupStep;
        private GroupBox groupBox3;
        private Label label3;
        private Label label8;
        private Label label7;
        private TextBox txtHS;
        private TextBox txtAngel2;
        private TextBox txtAngel1;
        private Label label9;
        private PictureBox picG;
        private Button btnOK;
        private Button btnDeleteStep;
        private Button btnAddStep;
        private TextBox txtRb;
        private Label label10;
        private Label label11;
        private ComboBox cmbJd;
        private Label label12;
        private Button btnLine;
        private PictureBox pictureBox1;
        private Label label4;
        private Label label5;
        private TextBox txtHE;
        private TextBox bttt;
        private TextBox yzhd;
        private Label label1;
        internal Panel panel1;
        private Panel panel2;
        /// <summary>
        /// While true, cmbStep11_TextChanged does not rename the current segment to "停止" when the
        /// combo text becomes "停止".
        /// </summary>
        private bool bKeepStepName = false;
        private TextBox pianju;
        private CheckBox tlfx;
        private ComboBox cmbStep11;
        private ComboBox camf1;
        private Label label6;
        private TextBox txtHole;
        private Label label14;
        private RadioButton rdoBaidong;
        private RadioButton rdoZhidong;
        private Label lblL;
        private TLMethod tlmethod = new TLMethod();
        /// <summary>
        /// Holds every segment in insertion order, which need not match chain order; the chain
        /// order comes only from Next/Preview.
        /// </summary>
        private ArrayList arSteps = new ArrayList();

        internal tulun6()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the default four-segment chain each time the form loads, so segments edited
        /// earlier are discarded.
        /// </summary>
        internal void tulun_Load(object sender, EventArgs e)
        {
            this.cmbTLs();
            this.pictureBox1.ImageLocation = AllData.WYXPath + @"tulun\tulun_6.png";
        }

        /// <summary>
        /// Clears the segment's P as well as renaming it, so points computed under the old name are
        /// not kept.
        /// </summary>
        private void cmbStep_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep currStep = this.CurrStep;
                if (currStep == null)
                {
                    return;
                }
                currStep.P = null;
                currStep.btn.Text = currStep.StepName = this.cmbStep11.Text;
            }
        }

        /// <summary>
        /// Text that does not parse (empty, "-", letters) is swallowed, so the segment keeps its
        /// last valid start angle; the same pattern holds for the end angle and the two lift boxes
        /// below.
        /// </summary>
        private void txtAngel1_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep currStep = this.CurrStep;
                if (currStep == null)
                {
                    return;
                }
                try
                {
                    currStep.dStartAngle = Convert.ToDouble(this.txtAngel1.Text);
                }
                catch
                {
                }
            }
        }

        private void txtAngel2_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep currStep = this.CurrStep;
                if (currStep == null)
                {
                    return;
                }
                try
                {
                    currStep.dEndAngle = Convert.ToDouble(this.txtAngel2.Text);
                }
                catch
                {
                }
            }
        }

        private void txtHS_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep currStep = this.CurrStep;
                if (currStep == null)
                {
                    return;
                }
                try
                {
                    currStep.dHStart = Convert.ToDouble(this.txtHS.Text);
                }
                catch
                {
                }
            }
        }

        private void txtHE_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep currStep = this.CurrStep;
                if (currStep == null)
                {
                    return;
                }
                try
                {
                    currStep.dHEnd = Convert.ToDouble(this.txtHE.Text);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Recreates every segment button from scratch, walking the chain from FirstStep; old
        /// buttons are removed and disposed first so the panel never holds two buttons for one
        /// segment. Buttons are 56 px wide and placed 62 px apart, so left edges fall at 10, 72,
        /// 134 and so on. The current segment gets the highlight colour, becomes btnCurrStep, and
        /// has its values loaded into the editors.
        /// </summary>
        private void CreateControls()
        {
            int left = 10;
            for (OneStep step = this.FirstStep; step != null; step = step.Next)
            {
                if (step.btn != null)
                {
                    if (this.panel2.Controls.Contains(step.btn))
                    {
                        this.panel2.Controls.Remove(step.btn);
                    }
                    step.btn.Dispose();
                }
                Button button = new Button();
                if (step.bIsCurrent)
                {
                    this.btnCurrStep = button;
                    button.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
                    this.SetValues(step);
                }
                else
                {
                    button.BackColor = Color.White;
                }
                button.FlatStyle = FlatStyle.Popup;
                button.Image = Resources.CharMore;
                button.ImageAlign = ContentAlignment.MiddleRight;
                button.Size = new Size(0x38, 0x17);
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.UseVisualStyleBackColor = false;
                // AutoScrollPosition.X is zero or negative, so adding it places new buttons at
                // their unscrolled positions even when the panel has been scrolled.
                button.Location = new Point(left + this.panel2.AutoScrollPosition.X, 4);
                button.Text = step.StepName;
                button.Click += new EventHandler(this.btnSetp_Click);
                button.Tag = step;
                step.btn = button;
                this.panel2.Controls.Add(button);
                left += 0x3e;
            }
        }

        /// <summary>
        /// Copies a segment into the editors with bIsOperating raised, so the resulting TextChanged
        /// events do not write the same values back or clear P.
        /// </summary>
        private void SetValues(OneStep ones)
        {
            this.bIsOperating = true;
            this.cmbStep11.Text = ones.StepName;
            this.camf1.Text = ones.radioG_Name;
            this.txtHS.Text = ones.dHStart.ToString();
            this.txtHE.Text = ones.dHEnd.ToString();
            this.txtAngel1.Text = ones.dStartAngle.ToString();
            this.txtAngel2.Text = ones.dEndAngle.ToString();
            this.bIsOperating = false;
        }

        /// <summary>
        /// Loads the clicked segment into the editors. Setting camf1.Text with bLoadingStep raised
        /// runs camf1_SelectedIndexChanged, which stores the curve name on the button's segment
        /// without renaming it. CurrStep is assigned last, so that setter recolours all buttons.
        /// </summary>
        private void btnSetp_Click(object sender, EventArgs e)
        {
            this.bLoadingStep = true;
            Button button = (Button) sender;
            this.btnCurrStep = (Button) sender;
            OneStep tag = (OneStep) button.Tag;
            if (tag.StepName == "停止")
            {
                this.camf1.Text = tag.radioG_Name;
            }
            else
            {
                this.camf1.Text = tag.radioG_Name;
            }
            this.SetValues(tag);
            this.CurrStep = tag;
            this.bLoadingStep = false;
        }

        /// <summary>
        /// Inserts a new segment directly after the current one and relinks both neighbours, so A⇄B
        /// becomes A⇄New⇄B. If the current segment is not named "停止", the editors are switched to
        /// "停止" under bIsOperating, so the old segment is not altered. The new segment starts where
        /// its predecessor ends and spans 10°; for example, after a segment ending at 110° it
        /// covers 110°–120°. btnOK_Click later rejects any mismatch this creates with the next
        /// segment.
        /// </summary>
        private void btnAddStep_Click(object sender, EventArgs e)
        {
            OneStep currStep = this.CurrStep;
            if (currStep != null)
            {
                OneStep step = new OneStep(currStep.Next, currStep);
                this.arSteps.Add(step);
                if (currStep.Next != null)
                {
                    currStep.Next.Preview = step;
                }
                currStep.Next = step;
                this.bIsOperating = true;
                if (currStep.StepName != "停止")
                {
                    this.cmbStep11.Items.Clear();
                    this.cmbStep11.Items.Add("停止");
                    this.bKeepStepName = true;
                    this.cmbStep11.Text = "停止";
                    this.bKeepStepName = false;
                    this.camf1.Text = "停止";
                }
                this.bIsOperating = false;
                step.StepName = this.cmbStep11.Text;
                step.dStartAngle = step.Preview.dEndAngle;
                step.dEndAngle = step.dStartAngle + 10.0;
                step.radioG_Name = this.camf1.Text;
                this.CurrStep = step;
                this.CreateControls();
            }
        }

        /// <summary>
        /// Does nothing while only one segment is left. Otherwise the current segment is unlinked
        /// from both neighbours, and the current flag moves to the previous segment, or to the next
        /// one when the first segment is deleted.
        /// </summary>
        private void btnDeleteStep_Click(object sender, EventArgs e)
        {
            if (this.arSteps.Count != 1)
            {
                OneStep currStep = this.CurrStep;
                if (currStep != null)
                {
                    if (currStep.Next != null)
                    {
                        currStep.Next.Preview = currStep.Preview;
                    }
                    if (currStep.Preview != null)
                    {
                        currStep.Preview.Next = currStep.Next;
                        currStep.bIsCurrent = false;
                        currStep.Preview.bIsCurrent = true;
                    }
                    else
                    {
                        currStep.bIsCurrent = false;
                        currStep.Next.bIsCurrent = true;
                    }
                    this.panel2.Controls.Remove(currStep.btn);
                    currStep.btn.Dispose();
                    this.arSteps.Remove(currStep);
                    this.CreateControls();
                    this.bLoadingStep = true;
                    // Replays the curve-combo handler for the newly current segment with
                    // bLoadingStep set, so its button name is kept while the visibility of the
                    // curve pictures is refreshed.
                    this.camf1_SelectedIndexChanged(null, null);
                    this.bLoadingStep = false;
                }
            }
        }

        /// <summary>
        /// Checks the inputs and the segment chain, then builds the cam in a new document. Every
        /// failed check shows an alert and returns before any document is created.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A size box without a number stops the build here instead of failing below.
            foreach (TextBox box in new[] { pianju, txtRb, txtHole, bttt, yzhd })
                if (!double.TryParse(box.Text, out _))
                {
                    StringOperate.Alert("输入不正确");
                    return;
                }
            double wrapDepth;
            double holeRadius;
            double leverLength = 0.0;
            // For a straight-moving follower the value in pianju is not used, and leverLength
            // stays 0.
            if (this.rdoZhidong.Checked)
            {
                Convert.ToDouble(this.pianju.Text);
            }
            else
            {
                leverLength = Convert.ToDouble(this.pianju.Text);
            }
            // The bore radius must be smaller than the base radius; the defaults 80 and 20 pass.
            if (Convert.ToDouble(this.txtRb.Text) <= Convert.ToDouble(this.txtHole.Text))
            {
                StringOperate.Alert("孔半径过大");
            }
            else
            {
                int stepIndex;
                OneStep firstStep = this.FirstStep;
                OneStep lastStep = this.LastStep;
                double dHMin = firstStep.dHStart;
                double dHMax = lastStep.dHEnd;
                // The segments must cover exactly one turn; the defaults run from 0° to 360°. The
                // test uses exact double equality, so 359.9 fails.
                if ((lastStep.dEndAngle - firstStep.dStartAngle) != 360.0)
                {
                    StringOperate.Alert("请检查角度综合值,角度综合值必须为360度!");
                    return;
                }
                // Walks the chain in order with a 1-based stepIndex for the messages. It tracks
                // the lowest start lift and the highest end lift, requires each span to be
                // positive, and requires each end angle to equal the next segment's start angle.
                for (stepIndex = 1; firstStep != null; firstStep = firstStep.Next, stepIndex++)
                {
                    if (firstStep.dHStart < dHMin)
                    {
                        dHMin = firstStep.dHStart;
                    }
                    if (firstStep.dHEnd > dHMax)
                    {
                        dHMax = firstStep.dHEnd;
                    }
                    if (firstStep.dEndAngle <= firstStep.dStartAngle)
                    {
                        StringOperate.Alert("第" + stepIndex.ToString() + " 阶段的起始角大于结束角!");
                        return;
                    }
                    if (firstStep.Next != null && firstStep.dEndAngle != firstStep.Next.dStartAngle)
                    {
                        StringOperate.Alert("第" + stepIndex.ToString() + " 阶段的终止角和其下一阶段的开始角不一致!");
                        return;
                    }
                    // A segment flagged bLine_Stop must have a constant lift. When its lifts
                    // differ, both are forced to the previous segment's end lift (for example 40 →
                    // 40/40), or to the next segment's start lift when it is the first segment.
                    // dHMin and dHMax were updated from the old values before this step.
                    if (firstStep.bLine_Stop && (firstStep.dHStart != firstStep.dHEnd))
                    {
                        if (firstStep.Preview != null)
                        {
                            firstStep.dHEnd = firstStep.Preview.dHEnd;
                            firstStep.dHStart = firstStep.dHEnd;
                        }
                        else if (firstStep.Next != null)
                        {
                            firstStep.dHEnd = firstStep.Next.dHStart;
                            firstStep.dHStart = firstStep.dHEnd;
                        }
                    }
                }
                // Rejects a cylinder too short for the lift range using half of yzhd. With the
                // default height 200, half is 100, so a maximum end lift of 100 or more fails; the
                // default chain peaks at 40.
                if ((((Convert.ToDouble(this.yzhd.Text) / 2.0) <= Math.Abs(dHMin - Convert.ToDouble(this.bttt.Text))) && (dHMin > 0.0)) || (((Convert.ToDouble(this.yzhd.Text) / 2.0) <= dHMax) || (((Convert.ToDouble(this.yzhd.Text) / 2.0) <= (Convert.ToDouble(this.bttt.Text) - dHMin)) && (dHMin <= 0.0))))
                {
                    StringOperate.Alert("圆柱高度过小");
                }
                else
                {
                    IModelDoc2 document;
                    double cylinderHeight;
                    // Without a running SolidWorks application the method returns silently, after
                    // validation has already passed.
                    if (AllData.iSwApp == null)
                    {
                        return;
                    }
                    // Builds a reference axis where the two selected planes meet, then names the
                    // document from the prefix, the base radius and the current start-lift text.
                    document = AllData.NewDoc(true, true, "");
                    document.Extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
                    document.Extension.SelectByID2("右视基准面", "PLANE", 0.0, 0.0, 0.0, true, 0, null, 0);
                    document.InsertAxis2(true);
                    document.ClearSelection2(true);
                    document.SetTitle2(StringOperate.Big5Convert("凸轮") + this.txtRb.Text + "x" + this.txtHS.Text);
                    document.Extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
                    // Draws the cylinder's section circle through the origin with its centre at Rb
                    // + bttt. With the defaults, 80 + 20 = 100 mm becomes 0.1 m, because the API
                    // works in metres.
                    document.SketchManager.InsertSketch(true);
                    document.CreateCircle(0.0, (Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0, 0.0, 0.0, 0.0, 0.0);
                    document.SketchManager.InsertSketch(true);
                    // The sketch arc is selected by a name translated through StringOperate.CEN,
                    // so it relies on this being the first sketch in the new document.
                    document.Extension.SelectByID2(StringOperate.CEN("Arc1@草图1"), "EXTSKETCHSEGMENT", 0.0, 0.0, 0.0, false, 0, null, 0);
                    cylinderHeight = Convert.ToDouble(this.yzhd.Text);
                    // Extrudes the circle by the cylinder height in metres; for example, 200 mm
                    // becomes 0.2.
                    document.FeatureManager.FeatureExtrusion2(true, false, true, 0, 0, cylinderHeight / 1000.0, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true, 0, 0.0, false);
                    // Opens the front-plane sketch that receives the unrolled cam groove profile
                    // drawn below.
                    document.Extension.SelectByID2("前视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
                    document.InsertSketch2(true);
                    document.ShowNamedView2(StringOperate.CEN("*正视于"), 0);
                    double baseRadius = Convert.ToDouble(this.txtRb.Text);
                    Sketch activeSketch = (Sketch) document.GetActiveSketch2();
                    SelectionMgr selectionManager = (SelectionMgr) document.SelectionManager;
                    double startX = 0.0;
                    double startY = 0.0;
                    double endX = 0.0;
                    double endY = 0.0;
                    // For each segment, TLMethod fills the segment's points at the precision in
                    // cmbJd; the last argument is true only for the swinging-follower option.
                    OneStep step = this.FirstStep;
                    while (step != null)
                    {
                        double arcX;
                        if (this.rdoZhidong.Checked)
                        {
                            this.tlmethod.GetPoints(step, this.cmbJd.Text, false);
                        }
                        else
                        {
                            this.tlmethod.GetPoints(step, this.cmbJd.Text, true);
                        }
                        // P is read as rows of two values. More than four elements means more than
                        // two rows, which are drawn as a spline; exactly two rows are drawn as one
                        // straight line.
                        if (step.P.Length > 4)
                        {
                            int lastIndex = step.P.GetLength(0) - 1;
                            document.ClearSelection();
                            for (int i = 0; i <= lastIndex; i++)
                            {
                                // Unrolls the cylinder by turning the absolute angle into arc
                                // length on radius Rb + bttt. For example, 90° at radius 100 gives
                                // 90/360 × 2π × 100 ≈ 157.1 mm. With tlfx checked the sign is
                                // flipped so the profile runs the other way.
                                double angle = step.P[i, 0] + step.dStartAngle;
                                arcX = ((angle / 360.0) * (Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text))) * 2.0 * Math.PI;
                                double lift = step.P[i, 1];
                                if (this.rdoZhidong.Checked)
                                {
                                    if (this.tlfx.Checked)
                                    {
                                        arcX = -arcX;
                                    }
                                }
                                else
                                {
                                    // For a swinging follower the row's second value is subtracted
                                    // inside a sine, in radians, from half of dH_Max taken as
                                    // degrees, and the difference of sines is scaled by
                                    // leverLength. When that value is 0 the lift is 0.
                                    lift = leverLength * (Math.Sin((((step.dH_Max / 2.0) * Math.PI) / 180.0)) - Math.Sin((((step.dH_Max / 2.0) * Math.PI) / 180.0) - step.P[i, 1]));
                                    if (this.tlfx.Checked)
                                    {
                                        arcX = -arcX;
                                    }
                                }
                                // The points at exactly 0° and 360° are remembered so the open
                                // profile can be closed with straight lines after the loop.
                                if (angle == 0.0)
                                {
                                    startX = arcX / 1000.0;
                                    startY = lift / 1000.0;
                                }
                                if (angle == 360.0)
                                {
                                    endX = arcX / 1000.0;
                                    endY = lift / 1000.0;
                                }
                                // The first argument counts how many rows remain after this one
                                // and reaches 0 on the last row. Each y value is shifted down by
                                // half the cylinder height; for example, 40 mm of lift on a 200 mm
                                // cylinder gives 0.04 − 0.1 = −0.06 m.
                                document.SketchSpline((lastIndex - i), arcX / 1000.0, lift / 1000.0 - (cylinderHeight / 2000.0), 0.0);
                            }
                        }
                        else if (step.P.Length > 0)
                        {
                            // The two-row case does the same unrolling as the spline branch, but
                            // flips the sign whenever tlfx is checked. Its start and end points
                            // are recorded before any swinging-follower conversion of the lifts.
                            double angle1 = step.P[0, 0];
                            double angle2 = step.P[1, 0];
                            double lift1 = step.P[0, 1];
                            double lift2 = step.P[1, 1];
                            double arcX2 = (angle2 / 360.0) * (Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) * 2.0 * Math.PI;
                            double arcX1 = (angle1 / 360.0) * (Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) * 2.0 * Math.PI;
                            if (this.tlfx.Checked)
                            {
                                arcX1 = -arcX1;
                                arcX2 = -arcX2;
                            }
                            if (angle1 == 0.0)
                            {
                                startX = arcX1 / 1000.0;
                                startY = lift1 / 1000.0;
                            }
                            if (angle2 == 360.0)
                            {
                                endX = arcX2 / 1000.0;
                                endY = lift2 / 1000.0;
                            }
                            if (!this.rdoZhidong.Checked)
                            {
                                lift1 = leverLength * (Math.Sin((((step.dH_Max / 2.0) * Math.PI) / 180.0)) - Math.Sin((((step.dH_Max / 2.0) * Math.PI) / 180.0) - step.P[0, 1]));
                                lift2 = leverLength * (Math.Sin((((step.dH_Max / 2.0) * Math.PI) / 180.0)) - Math.Sin((((step.dH_Max / 2.0) * Math.PI) / 180.0) - step.P[1, 1]));
                            }
                            document.CreateLine2(arcX1 / 1000.0, lift1 / 1000.0 - (cylinderHeight / 2000.0), 0.0, arcX2 / 1000.0, lift2 / 1000.0 - (cylinderHeight / 2000.0), 0.0);
                        }
                        step = step.Next;
                    }
                    // The wrap depth is bttt converted to metres, the same value that was added to
                    // Rb for the unrolled radius.
                    wrapDepth = Convert.ToDouble(this.bttt.Text);
                    wrapDepth /= 1000.0;
                    // Closes the profile with two vertical lines from the recorded 0° and 360°
                    // points down to y = 0, plus a base line between them. These points stay at 0
                    // when no row hits those angles exactly.
                    document.CreateLine2(startX, startY - (cylinderHeight / 2000.0), 0.0, startX, 0.0, 0.0);
                    document.CreateLine2(endX, endY - (cylinderHeight / 2000.0), 0.0, endX, 0.0, 0.0);
                    document.CreateLine2(startX, 0.0, 0.0, endX, 0.0, 0.0);
                    document.Insert3DSketch2(true);
                    document.ClearSelection2(true);
                    // Selects the profile sketch by its translated name and a face found at a
                    // fixed point just below the origin, then wraps the profile onto that face
                    // with depth wrapDepth.
                    document.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0.0, 0.0, 0.0, false, 4, null, 0);
                    document.Extension.SelectByID2("", "FACE", 0.0, -0.003, 0.0, true, 1, null, 0);
                    document.FeatureManager.InsertWrapFeature(1, wrapDepth, true);
                    holeRadius = Convert.ToDouble(this.txtHole.Text);
                    // The bore radius is capped at half the base radius; for example, a 50 mm hole
                    // on an 80 mm base becomes 40.
                    if (holeRadius > (baseRadius / 2.0))
                    {
                        holeRadius = baseRadius / 2.0;
                    }
                    double keyWidth = holeRadius / 4.0;
                    double keyDepth = keyWidth / 3.0;
                    // The quarter and third ratios just above are replaced by the width and depth
                    // that getKeyValue returns for the bore diameter, given as a float.
                    float[] keyValues = new ConstMethod().getKeyValue(Convert.ToSingle(holeRadius * 2.0));
                    keyWidth = keyValues[0];
                    keyDepth = keyValues[1];
                    double halfWidth = keyWidth / 2.0;
                    // chordHeight is where the keyway sides meet the bore circle. For example, a
                    // bore radius of 20 and a key width of 12 give √(400 − 36) ≈ 19.08 mm. iL is
                    // the bore radius plus the key depth.
                    double chordHeight = Math.Sqrt((holeRadius * holeRadius) - (halfWidth * halfWidth));
                    double iL = holeRadius + keyDepth;
                    halfWidth /= 1000.0;
                    chordHeight /= 1000.0;
                    iL /= 1000.0;
                    document.ClearSelection2(true);
                    document.Extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
                    document.ShowNamedView2(StringOperate.CEN("*正视于"), 0);
                    document.InsertSketch2(true);
                    // Draws the keyway's three lines and the bore circle on the top plane, all
                    // offset by Rb + bttt so they sit on the cylinder's centre. The trim at the
                    // top of the circle then leaves the arc and the three lines as one closed
                    // outline.
                    document.CreateLine2(-halfWidth, chordHeight + ((Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0), 0.0, -halfWidth, iL + ((Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0), 0.0);
                    document.CreateLine2(-halfWidth, iL + ((Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0), 0.0, halfWidth, iL + ((Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0), 0.0);
                    document.CreateLine2(halfWidth, iL + ((Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0), 0.0, halfWidth, chordHeight + ((Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0), 0.0);
                    document.CreateCircleByRadius2(0.0, 0.0 + ((Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0), 0.0, holeRadius / 1000.0);
                    document.Extension.SelectByID2(StringOperate.CEN("圆弧1"), "SKETCHSEGMENT", 0.0, 0.0, 0.0, false, 0, null, 0);
                    document.SketchManager.SketchTrim(0, 0.0, ((Convert.ToDouble(this.txtRb.Text) + Convert.ToDouble(this.bttt.Text)) / 1000.0) + (holeRadius / 1000.0), 0.0);
                    document.ClearSelection2(true);
                    document.ViewZoomtofit2();
                    // Selects the trimmed outline by its default segment names and cuts it through
                    // the part.
                    document.Extension.SelectByID2("Line2", "SKETCHSEGMENT", 0.0, 0.0, 0.0, false, 0, null, 0);
                    document.Extension.SelectByID2("Line1", "SKETCHSEGMENT", 0.0, 0.0, 0.0, true, 0, null, 0);
                    document.Extension.SelectByID2("Line3", "SKETCHSEGMENT", 0.0, 0.0, 0.0, true, 0, null, 0);
                    document.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0.0, 0.0, 0.0, true, 0, null, 0);
                    document.FeatureManager.FeatureCut(true, false, false, 6, 0, 0.4, 0.01, false, false, false, false, 0.0, 0.0, false, false, false, false, false, true, true);
                    document.ClearSelection2(true);
                    // Finishes in the isometric view, zoomed to fit the part.
                    document.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
                    document.ViewZoomtofit2();
                    document.SetUserPreferenceToggle(198, true);
                }
            }
        }

        /// <summary>
        /// Recomputes points for every segment with the current precision and follower type before
        /// opening the curve dialog. The dialog is modal, so this form waits until it is closed.
        /// </summary>
        private void btnLine_Click(object sender, EventArgs e)
        {
            for (OneStep step = this.FirstStep; step != null; step = step.Next)
            {
                if (this.rdoZhidong.Checked)
                {
                    this.tlmethod.GetPoints(step, this.cmbJd.Text, false);
                }
                else
                {
                    this.tlmethod.GetPoints(step, this.cmbJd.Text, true);
                }
            }
            tulun_line2 line = null;
            if (this.rdoZhidong.Checked)
            {
                line = new tulun_line2(this.FirstStep, false);
            }
            else
            {
                line = new tulun_line2(this.FirstStep, true);
            }
            line.ShowDialog();
        }

        /// <summary>
        /// Disposes any existing segment buttons, then builds the default chain: a rise from 0° to
        /// 110° (lift 0→40), a hold from 110° to 140° at 40, a return from 140° to 250° (40→0) and
        /// a hold from 250° to 360° at 0. The first segment is made current.
        /// </summary>
        private void cmbTLs()
        {
            if (this.arSteps.Count > 0)
            {
                foreach (OneStep step in this.arSteps)
                {
                    if (step.btn != null)
                    {
                        this.panel2.Controls.Remove(step.btn);
                        step.btn.Dispose();
                    }
                }
            }
            this.arSteps.Clear();
            this.arSteps = new ArrayList();
            OneStep onestep = new OneStep(null, null);
            OneStep onestep2 = new OneStep(null, onestep);
            OneStep onestep3 = new OneStep(null, onestep2);
            OneStep onestep4 = new OneStep(null, onestep3);
            onestep.Next = onestep2;
            onestep2.Next = onestep3;
            onestep3.Next = onestep4;
            onestep.StepName = "推程";
            onestep.dStartAngle = 0.0;
            onestep.dEndAngle = 110.0;
            onestep.dHStart = 0.0;
            onestep.dHEnd = 40.0;
            onestep.bLine_PaoW = true;
            onestep.bIsCurrent = true;
            onestep2.StepName = "停止";
            onestep2.dStartAngle = 110.0;
            onestep2.dEndAngle = 140.0;
            onestep2.dHStart = 40.0;
            onestep2.dHEnd = 40.0;
            onestep2.bLine_Stop = true;
            onestep3.StepName = "回程";
            onestep3.dStartAngle = 140.0;
            onestep3.dEndAngle = 250.0;
            onestep3.dHStart = 40.0;
            onestep3.dHEnd = 0.0;
            onestep3.bLine_YuX = true;
            onestep4.StepName = "停止";
            onestep4.dStartAngle = 250.0;
            onestep4.dEndAngle = 360.0;
            onestep4.dHStart = 0.0;
            onestep4.dHEnd = 0.0;
            onestep4.bLine_Stop = true;
            this.arSteps.Add(onestep);
            this.arSteps.Add(onestep2);
            this.arSteps.Add(onestep3);
            this.arSteps.Add(onestep4);
            this.CreateControls();
        }

        /// <summary>
        /// Renames the segment behind btnCurrStep and clears its P when the user picks a name from
        /// the list.
        /// </summary>
        private void cmbStep11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep tag = (OneStep) this.btnCurrStep.Tag;
                if (tag != null)
                {
                    tag.P = null;
                    tag.btn.Text = tag.StepName = this.cmbStep11.Text;
                }
            }
        }

        /// <summary>
        /// Copies the chosen name onto the current button and segment. "停止" is copied only when
        /// bKeepStepName is false; any other text is ignored.
        /// </summary>
        private void cmbStep11_TextChanged(object sender, EventArgs e)
        {
            OneStep tag = (OneStep) this.btnCurrStep.Tag;
            if (tag != null)
            {
                if (this.btnCurrStep != null)
                {
                    if (this.cmbStep11.Text == "推程")
                    {
                        this.btnCurrStep.Text = tag.StepName = "推程";
                    }
                    else if (this.cmbStep11.Text == "回程")
                    {
                        this.btnCurrStep.Text = tag.StepName = "回程";
                    }
                    else if ((this.cmbStep11.Text == "停止") && !this.bKeepStepName)
                    {
                        this.btnCurrStep.Text = tag.StepName = "停止";
                    }
                }
            }
        }

        /// <summary>
        /// The three curve labels and picG are hidden for "停止", and picG loads "&lt;curve
        /// name&gt;.png" from the startup folder. Choosing "停止" limits the step-name list to "停止".
        /// Choosing a motion curve while the step is named "停止" switches the list to "推程"/"回程". It
        /// renames the step to "推程" unless a step is being loaded, in which case the button's
        /// existing text is restored.
        /// </summary>
        private void camf1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.label8.Visible = this.label9.Visible = this.picG.Visible = this.label7.Visible = !(this.camf1.Text == "停止");
            this.picG.ImageLocation = AllData.StartUpPath + @"\WYX\tulun\" + this.camf1.Text + ".png";
            if (!this.bIsOperating)
            {
                OneStep tag = (OneStep) this.btnCurrStep.Tag;
                if (tag != null)
                {
                    if (this.camf1.Text == "停止")
                    {
                        tag.radioG_Name = "停止";
                        this.cmbStep11.Items.Clear();
                        this.cmbStep11.Items.Add("停止");
                        this.cmbStep11.Text = "停止";
                        if (this.btnCurrStep != null)
                        {
                            this.btnCurrStep.Text = "停止";
                        }
                    }
                    else
                    {
                        tag.radioG_Name = this.camf1.Text;
                        if (this.cmbStep11.Text == "停止")
                        {
                            this.cmbStep11.Items.Clear();
                            this.cmbStep11.Items.Add("推程");
                            this.cmbStep11.Items.Add("回程");
                            if (!this.bLoadingStep)
                            {
                                this.cmbStep11.Text = "推程";
                                this.btnCurrStep.Text = "推程";
                                this.cmbStep11.Text = this.btnCurrStep.Text;
                            }
                            else
                            {
                                this.bKeepStepName = true;
                                this.cmbStep11.Text = this.btnCurrStep.Text;
                                this.bKeepStepName = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches the lift label's unit text to mm and hides the lever-length input for a
        /// straight-moving follower.
        /// </summary>
        private void rdoZhidong_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoZhidong.Checked)
            {
                this.label5.Text = this.label5.Text.Replace("°", "mm");
                this.lblL.Visible = this.lblL.Visible = this.pianju.Visible = false;
            }
        }

        /// <summary>
        /// Switches the lift label's unit text to ° and shows the lever-length input for a swinging
        /// follower.
        /// </summary>
        private void rdoBaidong_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoBaidong.Checked)
            {
                this.label5.Text = this.label5.Text.Replace("mm", "°");
                this.lblL.Visible = this.lblL.Visible = this.pianju.Visible = true;
            }
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, before the base Form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout code. The defaults it sets are a straight-moving follower,
        /// precision 1, base radius 80, hole 20, bttt 20, yzhd 200 and pianju 20. Only the editors,
        /// combos, radio buttons and action buttons are wired to handlers here; segment buttons are
        /// wired in CreateControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupStep = new GroupBox();
            this.tlfx = new CheckBox();
            this.cmbStep11 = new ComboBox();
            this.pianju = new TextBox();
            this.camf1 = new ComboBox();
            this.rdoBaidong = new RadioButton();
            this.label6 = new Label();
            this.rdoZhidong = new RadioButton();
            this.panel2 = new Panel();
            this.lblL = new Label();
            this.txtHE = new TextBox();
            this.label9 = new Label();
            this.txtAngel2 = new TextBox();
            this.txtAngel1 = new TextBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.txtHS = new TextBox();
            this.label3 = new Label();
            this.picG = new PictureBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.groupBox3 = new GroupBox();
            this.txtHole = new TextBox();
            this.label14 = new Label();
            this.pictureBox1 = new PictureBox();
            this.yzhd = new TextBox();
            this.bttt = new TextBox();
            this.cmbJd = new ComboBox();
            this.txtRb = new TextBox();
            this.label10 = new Label();
            this.label1 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.btnOK = new Button();
            this.btnDeleteStep = new Button();
            this.btnAddStep = new Button();
            this.btnLine = new Button();
            this.panel1 = new Panel();
            this.groupStep.SuspendLayout();
            ((ISupportInitialize) this.picG).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.groupStep.Controls.Add(this.tlfx);
            this.groupStep.Controls.Add(this.cmbStep11);
            this.groupStep.Controls.Add(this.pianju);
            this.groupStep.Controls.Add(this.camf1);
            this.groupStep.Controls.Add(this.rdoBaidong);
            this.groupStep.Controls.Add(this.label6);
            this.groupStep.Controls.Add(this.rdoZhidong);
            this.groupStep.Controls.Add(this.panel2);
            this.groupStep.Controls.Add(this.lblL);
            this.groupStep.Controls.Add(this.txtHE);
            this.groupStep.Controls.Add(this.label9);
            this.groupStep.Controls.Add(this.txtAngel2);
            this.groupStep.Controls.Add(this.txtAngel1);
            this.groupStep.Controls.Add(this.label8);
            this.groupStep.Controls.Add(this.label7);
            this.groupStep.Controls.Add(this.txtHS);
            this.groupStep.Controls.Add(this.label3);
            this.groupStep.Controls.Add(this.picG);
            this.groupStep.Controls.Add(this.label4);
            this.groupStep.Controls.Add(this.label5);
            this.groupStep.Location = new Point(0xa5, 2);
            this.groupStep.Name = "groupStep";
            this.groupStep.Size = new Size(0x1a0, 0x128);
            this.groupStep.TabIndex = 5;
            this.groupStep.TabStop = false;
            this.groupStep.Text = "运动过程";
            this.tlfx.AutoSize = true;
            this.tlfx.Location = new Point(360, 0x3d);
            this.tlfx.Name = "tlfx";
            this.tlfx.Size = new Size(0x30, 0x10);
            this.tlfx.TabIndex = 0x34;
            this.tlfx.Text = "反转";
            this.tlfx.UseVisualStyleBackColor = true;
            this.cmbStep11.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStep11.FormattingEnabled = true;
            this.cmbStep11.Items.AddRange(new object[] { "推程", "停止", "回程" });
            this.cmbStep11.Location = new Point(0x4b, 0x19);
            this.cmbStep11.Name = "cmbStep11";
            this.cmbStep11.Size = new Size(0x34, 20);
            this.cmbStep11.TabIndex = 0x33;
            this.cmbStep11.SelectedIndexChanged += new EventHandler(this.cmbStep11_SelectedIndexChanged);
            this.cmbStep11.TextChanged += new EventHandler(this.cmbStep11_TextChanged);
            this.pianju.Location = new Point(0x14e, 0x57);
            this.pianju.Name = "pianju";
            this.pianju.Size = new Size(0x2a, 0x15);
            this.pianju.TabIndex = 0x35;
            this.pianju.Text = "20";
            this.pianju.Visible = false;
            this.pianju.WordWrap = false;
            this.camf1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.camf1.FormattingEnabled = true;
            this.camf1.Items.AddRange(new object[] { 
                "停止", "等速（直线）", "等加速（抛物线）", "余弦加速度（简谐）", "正弦加速度（摆线）", "抛物线-直线-抛物线", "简谐-直线-简谐", "摆线-直线-摆线", "摆线-抛物线-摆线（改进梯形加速度）", "改进正弦加速度", 
                "3-4-5次多项式", "4-5-6-7次多项式"
             });
            this.camf1.Location = new Point(0xf3, 0x19);
            this.camf1.Name = "camf1";
            this.camf1.Size = new Size(0x9a, 20);
            this.camf1.TabIndex = 50;
            this.camf1.SelectedIndexChanged += new EventHandler(this.camf1_SelectedIndexChanged);
            this.rdoBaidong.AutoSize = true;
            this.rdoBaidong.ForeColor = Color.Navy;
            this.rdoBaidong.Location = new Point(0x133, 60);
            this.rdoBaidong.Name = "rdoBaidong";
            this.rdoBaidong.Size = new Size(0x2f, 0x10);
            this.rdoBaidong.TabIndex = 0x3d;
            this.rdoBaidong.TabStop = true;
            this.rdoBaidong.Text = "摆动";
            this.rdoBaidong.UseVisualStyleBackColor = true;
            this.rdoBaidong.CheckedChanged += new EventHandler(this.rdoBaidong_CheckedChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x94, 0x1d);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x59, 12);
            this.label6.TabIndex = 0x31;
            this.label6.Text = "从动件运动规律";
            this.rdoZhidong.AutoSize = true;
            this.rdoZhidong.Checked = true;
            this.rdoZhidong.Location = new Point(0x100, 0x3c);
            this.rdoZhidong.Name = "rdoZhidong";
            this.rdoZhidong.Size = new Size(0x2f, 0x10);
            this.rdoZhidong.TabIndex = 60;
            this.rdoZhidong.TabStop = true;
            this.rdoZhidong.Text = "直动";
            this.rdoZhidong.UseVisualStyleBackColor = true;
            this.rdoZhidong.CheckedChanged += new EventHandler(this.rdoZhidong_CheckedChanged);
            this.panel2.AutoScroll = true;
            this.panel2.Location = new Point(8, 240);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(400, 50);
            this.panel2.TabIndex = 0x18;
            this.lblL.AutoSize = true;
            this.lblL.ForeColor = Color.Navy;
            this.lblL.Location = new Point(280, 90);
            this.lblL.Name = "lblL";
            this.lblL.Size = new Size(0x77, 12);
            this.lblL.TabIndex = 0x3b;
            this.lblL.Text = "摆杆长度         mm";
            this.lblL.Visible = false;
            this.txtHE.Location = new Point(0xbd, 0x3b);
            this.txtHE.Name = "txtHE";
            this.txtHE.Size = new Size(0x2a, 0x15);
            this.txtHE.TabIndex = 0x16;
            this.txtHE.TextChanged += new EventHandler(this.txtHE_TextChanged);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x134, 0xd8);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x41, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "加速度曲线";
            this.txtAngel2.Location = new Point(0xbd, 0x5d);
            this.txtAngel2.Name = "txtAngel2";
            this.txtAngel2.Size = new Size(0x2a, 0x15);
            this.txtAngel2.TabIndex = 9;
            this.txtAngel2.TextChanged += new EventHandler(this.txtAngel2_TextChanged);
            this.txtAngel1.Location = new Point(0x4b, 0x5d);
            this.txtAngel1.Name = "txtAngel1";
            this.txtAngel1.Size = new Size(0x2a, 0x15);
            this.txtAngel1.TabIndex = 8;
            this.txtAngel1.TextChanged += new EventHandler(this.txtAngel1_TextChanged);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0xb2, 0xd8);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x35, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "速度曲线";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x1c, 0xd8);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x35, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "位移曲线";
            this.txtHS.Location = new Point(0x4b, 0x3b);
            this.txtHS.Name = "txtHS";
            this.txtHS.Size = new Size(0x2a, 0x15);
            this.txtHS.TabIndex = 10;
            this.txtHS.TextChanged += new EventHandler(this.txtHS_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 0x1c);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "工作阶段：";
            this.picG.Location = new Point(7, 0x7b);
            this.picG.Name = "picG";
            this.picG.Size = new Size(400, 90);
            this.picG.TabIndex = 13;
            this.picG.TabStop = false;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(11, 0x61);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xef, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "起始角度：         终止角度：        °";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(11, 0x3f);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xef, 12);
            this.label5.TabIndex = 0x15;
            this.label5.Text = "起始升程：         终止升程：        mm";
            this.groupBox3.Controls.Add(this.txtHole);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Controls.Add(this.yzhd);
            this.groupBox3.Controls.Add(this.bttt);
            this.groupBox3.Controls.Add(this.cmbJd);
            this.groupBox3.Controls.Add(this.txtRb);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x9d, 0x127);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "凸轮参数";
            this.txtHole.Location = new Point(0x4a, 0x47);
            this.txtHole.Name = "txtHole";
            this.txtHole.Size = new Size(0x24, 0x15);
            this.txtHole.TabIndex = 0x20;
            this.txtHole.Text = "20";
            this.label14.AutoSize = true;
            this.label14.Location = new Point(12, 0x4c);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x7d, 12);
            this.label14.TabIndex = 0x1f;
            this.label14.Text = "孔半径：          mm";
            this.pictureBox1.Location = new Point(6, 0x9b);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(140, 0x86);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0x1e;
            this.pictureBox1.TabStop = false;
            this.yzhd.Location = new Point(0x4a, 0x7d);
            this.yzhd.Name = "yzhd";
            this.yzhd.Size = new Size(0x24, 0x15);
            this.yzhd.TabIndex = 11;
            this.yzhd.Text = "200";
            this.bttt.Location = new Point(0x4a, 0x62);
            this.bttt.Name = "bttt";
            this.bttt.Size = new Size(0x24, 0x15);
            this.bttt.TabIndex = 11;
            this.bttt.Text = "20";
            this.cmbJd.FormattingEnabled = true;
            this.cmbJd.Items.AddRange(new object[] { "0.25", "0.5", "0.75", "1", "1.5", "2", "2.5", "3", "3.5" });
            this.cmbJd.Location = new Point(0x33, 20);
            this.cmbJd.Name = "cmbJd";
            this.cmbJd.Size = new Size(0x3b, 20);
            this.cmbJd.TabIndex = 7;
            this.cmbJd.Text = "1";
            this.txtRb.Location = new Point(0x4a, 0x2d);
            this.txtRb.Name = "txtRb";
            this.txtRb.Size = new Size(0x24, 0x15);
            this.txtRb.TabIndex = 5;
            this.txtRb.Text = "80";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(12, 50);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x7d, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "最小半径：        mm";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 0x80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x7d, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "圆柱高度：        mm";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(14, 0x18);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x89, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "精度：          （°）";
            this.label12.AutoSize = true;
            this.label12.Location = new Point(12, 0x65);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x7d, 12);
            this.label12.TabIndex = 9;
            this.label12.Text = "滚子宽度：        mm";
            this.btnOK.Image = Resources.ok_16x16;
            this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Location = new Point(0x1f0, 0x12f);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "完成";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnDeleteStep.Image = Resources.delete;
            this.btnDeleteStep.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDeleteStep.Location = new Point(0x14e, 0x12f);
            this.btnDeleteStep.Name = "btnDeleteStep";
            this.btnDeleteStep.Size = new Size(0x4d, 0x17);
            this.btnDeleteStep.TabIndex = 9;
            this.btnDeleteStep.Text = "删除阶段";
            this.btnDeleteStep.TextAlign = ContentAlignment.MiddleRight;
            this.btnDeleteStep.UseVisualStyleBackColor = true;
            this.btnDeleteStep.Click += new EventHandler(this.btnDeleteStep_Click);
            this.btnAddStep.Image = Resources.add;
            this.btnAddStep.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAddStep.Location = new Point(0xfb, 0x12f);
            this.btnAddStep.Name = "btnAddStep";
            this.btnAddStep.Size = new Size(0x4e, 0x17);
            this.btnAddStep.TabIndex = 10;
            this.btnAddStep.Text = "添加阶段";
            this.btnAddStep.TextAlign = ContentAlignment.MiddleRight;
            this.btnAddStep.UseVisualStyleBackColor = true;
            this.btnAddStep.Click += new EventHandler(this.btnAddStep_Click);
            this.btnLine.Location = new Point(0x1a0, 0x12f);
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new Size(0x4b, 0x17);
            this.btnLine.TabIndex = 0x15;
            this.btnLine.Text = "运动曲线";
            this.btnLine.UseVisualStyleBackColor = true;
            this.btnLine.Click += new EventHandler(this.btnLine_Click);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btnLine);
            this.panel1.Controls.Add(this.groupStep);
            this.panel1.Controls.Add(this.btnAddStep);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnDeleteStep);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x249, 330);
            this.panel1.TabIndex = 0x1b;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(900, 0x1bd);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "tulun6";
            this.Tag = "3";
            this.Text = "迈迪凸轮设计系统1.0——空间圆柱凸轮";
            base.Load += new EventHandler(this.tulun_Load);
            this.groupStep.ResumeLayout(false);
            this.groupStep.PerformLayout();
            ((ISupportInitialize) this.picG).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the first segment in arSteps with no Preview, which is the chain head as long as
        /// the links are consistent. It returns null when arSteps is empty.
        /// </summary>
        private OneStep FirstStep
        {
            get
            {
                foreach (OneStep step in this.arSteps)
                {
                    if (step.Preview == null)
                    {
                        return step;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the first segment in arSteps with no Next, which is the chain tail; it returns
        /// null when arSteps is empty.
        /// </summary>
        private OneStep LastStep
        {
            get
            {
                foreach (OneStep step in this.arSteps)
                {
                    if (step.Next == null)
                    {
                        return step;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the first segment flagged bIsCurrent, or null. The setter flags only the given
        /// segment, clears every other one, and repaints each button that exists. Passing a segment
        /// not in arSteps leaves no segment current.
        /// </summary>
        private OneStep CurrStep
        {
            get
            {
                foreach (OneStep step in this.arSteps)
                {
                    if (step.bIsCurrent)
                    {
                        return step;
                    }
                }
                return null;
            }
            set
            {
                foreach (OneStep step in this.arSteps)
                {
                    if (step == value)
                    {
                        step.bIsCurrent = true;
                    }
                    else
                    {
                        step.bIsCurrent = false;
                    }
                    if (step.btn != null)
                    {
                        if (step.bIsCurrent)
                        {
                            step.btn.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
                        }
                        else
                        {
                            step.btn.BackColor = Color.White;
                        }
                    }
                }
            }
        }
    }
}
