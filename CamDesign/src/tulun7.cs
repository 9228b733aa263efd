/*
 * Edits a follower motion program as a doubly linked chain of OneStep stages and, on confirmation,
 * builds a flanged cylindrical cam part in SolidWorks. Stages are stored in arSteps for lookup and
 * ordered only by their Preview/Next links. FirstStep, LastStep and CurrStep scan that list to
 * find the head, the tail and the flagged stage being edited. Editor TextChanged handlers write
 * back into the current stage, and SetValues raises bIsOperating so that loading a stage does not
 * feed back into it. btnOK_Click checks the chain, then extrudes a cylinder, sketches the unrolled
 * lift profile and an offset copy, wraps the closed outline onto the cylinder, and cuts a keyed
 * bore.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;


namespace Interop.Office.Core
{ 
    /// <summary>
    /// Dialog holding the stage chain, the per-stage editors, the cam size boxes and the SolidWorks
    /// build.
    /// </summary>
    internal class tulun7 : Form
    {
        /// <summary>
        /// The head is the first stage in arSteps whose Preview is null. When arSteps is empty the
        /// result is null.
        /// </summary>
        private OneStep FirstStep
        {
            get
            {
                foreach (OneStep oStep in arSteps)
                {
                    if (oStep.Preview == null)
                    {
                        return oStep;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The tail is the first stage in arSteps whose Next is null. btnOK_Click reads its end
        /// angle and end lift.
        /// </summary>
        private OneStep LastStep
        {
            get
            {
                foreach (OneStep oStep in arSteps)
                {
                    if (oStep.Next == null)
                    {
                        return oStep;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The getter returns the first stage with bIsCurrent set. The setter flags only the given
        /// stage and recolours every existing button. Passing null, or a stage not in arSteps,
        /// leaves no stage current.
        /// </summary>
        private OneStep CurrStep
        {
            get
            {
                foreach (OneStep oStep in arSteps)
                {
                    if (oStep.bIsCurrent)
                    {
                        return oStep;
                    }
                }
                return null;
            }
            set
            {
                foreach (OneStep oStep in arSteps)
                {
                    if (oStep == value)
                    {
                        oStep.bIsCurrent = true;
                    }
                    else
                    {
                        oStep.bIsCurrent = false;
                    }
                    // A stage added by btnAddStep has no button yet, so it is skipped here.
                    // CreateControls colours it when it builds the button.
                    if (oStep.btn == null) continue;
                    if (oStep.bIsCurrent)
                    {
                        oStep.btn.BackColor = Color.FromArgb(255, 0xe0, 0xc0);
                    }
                    else
                    {
                        oStep.btn.BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// One instance is shared by the build and the motion-curve dialog. GetPoints is called on
        /// a stage before that stage's P table is read.
        /// </summary>
        private TLMethod tlmethod = new TLMethod();

        /// <summary>
        /// Raised while code writes into the editors, so the TextChanged handlers and the step-name
        /// handler leave the stage alone.
        /// </summary>
        private bool bIsOperating;

        /// <summary>
        /// Button of the stage being edited. Its Tag is that OneStep, and the cmbStep11 and camf1
        /// handlers reach the stage through it rather than through CurrStep.
        /// </summary>
        private Button btnCurrStep;

        /// <summary>
        /// Entry order is not chain order, because btnAddStep appends at the end even when it links
        /// a stage into the middle. Only FirstStep and Next give the sequence.
        /// </summary>
        private ArrayList arSteps = new ArrayList();

        private System.ComponentModel.IContainer components;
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
        private TextBox txtHole;
        private Label label14;
        private Button btnLine;
        private PictureBox pictureBox1;
        private Label label5;
        private TextBox txtHE;
        private TextBox bttt;
        private TextBox yzhd;
        private Label label1;
        private TextBox rrttt;
        private Label label2;
        internal Panel panel1;
        private Panel panel2;
        private TextBox pianju;
        private CheckBox tlfx;
        private ComboBox cmbStep11;
        private ComboBox camf1;
        private Label label13;
        private RadioButton rdoBaidong;
        private RadioButton rdoZhidong;
        private Label lblL;
        private Label label6;

        internal tulun7()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Rebuilds the default four-stage program and its buttons, then shows the cam sketch
        /// picture.
        /// </summary>
        internal void tulun_Load(object sender, EventArgs e)
        {
            cmbTLs();
            pictureBox1.ImageLocation = AllData.WYXPath + "tulun\\tulun_7.png";
        }

        /// <summary>
        /// Renames the current stage and its button from cmbStep11 and drops its cached P table.
        /// </summary>
        private void cmbStep_TextChanged(object sender, EventArgs e)
        {
            if (bIsOperating)
            {
                return;
            }
            OneStep currStep = CurrStep;
            if (currStep == null)
            {
                return;
            }
            currStep.P = null;
            currStep.btn.Text = (currStep.StepName = cmbStep11.Text);
        }

        /// <summary>
        /// Text that does not parse, such as an empty box or a lone "-", throws and is ignored. The
        /// stage keeps its last valid start angle.
        /// </summary>
        private void txtAngel1_TextChanged(object sender, EventArgs e)
        {
            if (bIsOperating)
            {
                return;
            }
            OneStep currStep = CurrStep;
            if (currStep == null)
            {
                return;
            }
            try
            {
                currStep.dStartAngle = Convert.ToDouble(txtAngel1.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as the start angle, writing dEndAngle.
        /// </summary>
        private void txtAngel2_TextChanged(object sender, EventArgs e)
        {
            if (bIsOperating)
            {
                return;
            }
            OneStep currStep = CurrStep;
            if (currStep == null)
            {
                return;
            }
            try
            {
                currStep.dEndAngle = Convert.ToDouble(txtAngel2.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern, writing the stage's start lift dHStart.
        /// </summary>
        private void txtHS_TextChanged(object sender, EventArgs e)
        {
            if (bIsOperating)
            {
                return;
            }
            OneStep currStep = CurrStep;
            if (currStep == null)
            {
                return;
            }
            try
            {
                currStep.dHStart = Convert.ToDouble(txtHS.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern, writing the stage's end lift dHEnd.
        /// </summary>
        private void txtHE_TextChanged(object sender, EventArgs e)
        {
            if (bIsOperating)
            {
                return;
            }
            OneStep currStep = CurrStep;
            if (currStep == null)
            {
                return;
            }
            try
            {
                currStep.dHEnd = Convert.ToDouble(txtHE.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds every step button in chain order, starting at x = 10 and stepping 62 px. The
        /// third stage lands at 10 + 2·62 = 134. Each old button is detached and disposed before
        /// its replacement is made.
        /// </summary>
        private void CreateControls()
        {
            OneStep oStep = FirstStep;
            int num = 10;
            while (oStep != null)
            {
                if (oStep.btn != null)
                {
                    // The control is detached from panel2 before Dispose, so the panel does not
                    // keep a disposed child.
                    if (panel2.Controls.Contains(oStep.btn))
                    {
                        panel2.Controls.Remove(oStep.btn);
                    }
                    oStep.btn.Dispose();
                }
                Button button = new Button();
                if (oStep.bIsCurrent)
                {
                    btnCurrStep = button;
                    button.BackColor = Color.FromArgb(255, 0xe0, 0xc0);
                    // Loads the current step into the editors and points btnCurrStep at its new button,
                    // since the old button is disposed.
                    SetValues(oStep);
                }
                else
                {
                    button.BackColor = Color.White;
                }
                button.FlatStyle = FlatStyle.Popup;
                button.Image = CamDesign.Properties.Resources.CharMore;
                button.ImageAlign = ContentAlignment.MiddleRight;
                button.Size = new Size(56, 23);
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.UseVisualStyleBackColor = false;
                // AutoScrollPosition.X is zero or negative when panel2 is scrolled. Adding it
                // keeps the new buttons aligned with the scrolled content.
                button.Location = new Point(num + panel2.AutoScrollPosition.X, 4);
                button.Text = oStep.StepName;
                button.Click += new EventHandler(btnSetp_Click);
                // The Tag links the button back to its stage for btnSetp_Click and the combo
                // handlers.
                button.Tag = oStep;
                oStep.btn = button;
                panel2.Controls.Add(button);
                oStep = oStep.Next;
                num += 62;
            }
        }

        /// <summary>
        /// Fills the editors from a stage with bIsOperating raised, so the TextChanged handlers
        /// return at once. camf1_SelectedIndexChanged still refreshes its labels and picture before
        /// it checks the flag. cmbStep11_TextChanged does not check it.
        /// </summary>
        private void SetValues(OneStep ones)
        {
            bIsOperating = true;
            cmbStep11.Text = ones.StepName;
            camf1.Text = ones.radioG_Name;
            txtHS.Text = ones.dHStart.ToString();
            txtHE.Text = ones.dHEnd.ToString();
            txtAngel1.Text = ones.dStartAngle.ToString();
            txtAngel2.Text = ones.dEndAngle.ToString();
            bIsOperating = false;
        }

        /// <summary>
        /// True while a stage is loaded from its button or after a delete.
        /// camf1_SelectedIndexChanged then keeps the button's name instead of defaulting the stage
        /// to a rise.
        /// </summary>
        bool bLoadingStep = false;
        /// <summary>
        /// btnCurrStep is set first, so the handlers fired by writing camf1.Text act on the clicked
        /// stage. camf1 is written outside the SetValues guard, so its handler runs and resets
        /// cmbStep11's item list to suit the stage's law. SetValues then loads the values, and
        /// CurrStep moves the highlight.
        /// </summary>
        private void btnSetp_Click(object sender, EventArgs e)
        {
            bLoadingStep= true;
            Button button = (Button)sender;
            btnCurrStep = (Button)sender;
            OneStep oneStep = (OneStep)button.Tag;
            if (oneStep.StepName == "停止")
            {
                camf1.Text = oneStep.radioG_Name;
            }
            else
            {
                camf1.Text = oneStep.radioG_Name;
            }
            SetValues(oneStep);
            CurrStep = oneStep;
            bLoadingStep = false;

        }

        /// <summary>
        /// Links a new stage right after the current one, joining it to the old Next in both
        /// directions. Nothing happens when no stage is current.
        /// </summary>
        private void btnAddStep_Click(object sender, EventArgs e)
        {
            OneStep currStep = CurrStep;
            if (currStep == null)
            {
                return;
            }
            OneStep oneStep = new OneStep(currStep.Next, currStep);
            arSteps.Add(oneStep);
            if (currStep.Next != null)
            {
                currStep.Next.Preview = oneStep;
            }
            currStep.Next = oneStep;
            bIsOperating = true;
            // After a motion stage a dwell is inserted, and the stage list offers only a dwell.
            // bKeepStepName is raised because btnCurrStep still points at the previous step, which the
            // TextChanged handler would otherwise rename.
            if (currStep.StepName != "停止")
            {
                cmbStep11.Items.Clear();
                cmbStep11.Items.Add("停止");
                bKeepStepName = true;
                cmbStep11.Text = "停止";
                bKeepStepName = false;
                camf1.Text = "停止";
            }
            bIsOperating = false;
            // The new stage takes whatever name cmbStep11 shows: a dwell after a motion stage,
            // otherwise the current text.
            oneStep.StepName = cmbStep11.Text;
            // The new stage starts where its predecessor ends and spans 10°. After a stage ending
            // at 110° it covers 110–120°, while the following stage still starts at 110°.
            // btnOK_Click reports the joint mismatch until the angles are edited.
            oneStep.dStartAngle = oneStep.Preview.dEndAngle;
            oneStep.dEndAngle = oneStep.dStartAngle + 10.0;
            oneStep.radioG_Name = camf1.Text;
            // The stage is made current before CreateControls, so its new button is highlighted
            // and loaded into the editors.
            CurrStep = oneStep;
            CreateControls();
        }

        /// <summary>
        /// Unlinks the current stage by joining its neighbours. A lone remaining stage cannot be
        /// deleted.
        /// </summary>
        private void btnDeleteStep_Click(object sender, EventArgs e)
        {
            if (arSteps.Count == 1)
            {
                return;
            }
            OneStep currStep = CurrStep;
            if (currStep == null)
            {
                return;
            }
            if (currStep.Next != null)
            {
                currStep.Next.Preview = currStep.Preview;
            }
            // The previous step (the next one when the first is deleted) becomes current, and
            // CreateControls then reloads it into the editors.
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

            // The stage is already out of the chain, so CreateControls would never reach its
            // button. It is removed and disposed here instead.
            panel2.Controls.Remove(currStep.btn);
            currStep.btn.Dispose();
            arSteps.Remove(currStep);
            CreateControls();
            // Re-runs the law handler for the reloaded step, with bLoadingStep set so its stage name
            // is kept.
            bLoadingStep = true;
            camf1_SelectedIndexChanged(null, null);
            bLoadingStep = false; 
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A size box without a number stops the build here instead of failing below.
            foreach (TextBox box in new[] { pianju, txtRb, txtHole, bttt, yzhd, rrttt })
                if (!double.TryParse(box.Text, out _))
                {
                    StringOperate.Alert("输入不正确");
                    return;
                }
            // dDistans stays 0 in translating mode and is only read on the swinging branches.
            double dDistans = 0.0;
            if (rdoZhidong.Checked)
            {
                Convert.ToDouble(pianju.Text);//等于偏距
            }
            else
            {
                dDistans = Convert.ToDouble(pianju.Text);//摆动设置为中心距 
            }

            // The txtRb value must exceed txtHole. The defaults 80 and 20 pass.
            if (Convert.ToDouble(txtRb.Text) <= Convert.ToDouble(txtHole.Text))
            {
                StringOperate.Alert("孔半径过大");
                return;
            }
            double dHs;
            double dHe;
            OneStep firstStep = FirstStep;
            OneStep lastStep = LastStep;
            dHs = firstStep.dHStart;
            dHe = lastStep.dHEnd;
            // The exact comparison needs the tail end angle minus the head start angle to equal
            // 360. The default program spans 0 to 360.
            if (lastStep.dEndAngle - firstStep.dStartAngle != 360.0)
            {
                StringOperate.Alert("请检查角度综合值,角度综合值必须为360度!");
                return;
            }
            // 1-based stage number used in the error messages.
            int num = 1;
            // Every step is checked, the tail included; only the joint check needs a next step.
            while (firstStep != null)
            {
                // dHs ends as the lowest start lift and dHe as the highest end lift, seeded from
                // the head and tail.
                if (firstStep.dHStart < dHs)
                {
                    dHs = firstStep.dHStart;
                }
                if (firstStep.dHEnd > dHe)
                {
                    dHe = firstStep.dHEnd;
                }
                if (firstStep.dEndAngle <= firstStep.dStartAngle)
                {
                    StringOperate.Alert("第" + num.ToString() + " 阶段的起始角大于结束角!");
                    return;
                }
                if (firstStep.Next != null && firstStep.dEndAngle != firstStep.Next.dStartAngle)
                {
                    StringOperate.Alert("第" + num.ToString() + " 阶段的终止角和其下一阶段的开始角不一致!");
                    return;
                }
                // A dwell whose two lifts differ is flattened to the previous stage's end lift, or
                // to the next stage's start lift for the head. This changes the stored stage
                // before drawing.
                if (firstStep.bLine_Stop && firstStep.dHStart != firstStep.dHEnd)
                {
                    if (firstStep.Preview != null)
                    {
                        firstStep.dHStart = (firstStep.dHEnd = firstStep.Preview.dHEnd);
                    }
                    else if (firstStep.Next != null)
                    {
                        firstStep.dHStart = (firstStep.dHEnd = firstStep.Next.dHStart);
                    }
                }
                firstStep = firstStep.Next;
                num++;
            }
            // Three height checks compare half the yzhd value with the lift range. With the
            // defaults (yzhd 200, bttt 20, dHs 0, dHe 40), half is 100. The first check is skipped
            // because dHs is not above 0, 100 > 40 passes the second, and 100 > 20 − 0 passes the
            // third.
            if ((Convert.ToDouble(yzhd.Text) / 2.0 <= Math.Abs(dHs - Convert.ToDouble(bttt.Text))) & (dHs > 0.0))
            {
                StringOperate.Alert("圆柱高度过小");
                return;
            }
            if ((Convert.ToDouble(yzhd.Text) / 2.0 <= dHe))
            {
                StringOperate.Alert("圆柱高度过小");
                return;
            }
            if ((Convert.ToDouble(yzhd.Text) / 2.0 <= Convert.ToDouble(bttt.Text) - dHs) & (dHs <= 0.0))
            {
                StringOperate.Alert("圆柱高度过小");
                return;
            }
            // Without a SolidWorks connection the build stops here, after validation, with no
            // message.
            if (AllData.iSwApp == null)
            {
                return;
            }
            IModelDoc2 oModeDoc = AllData.NewDoc(true, true, "");
            // The top and right planes are selected together so that InsertAxis2 places the axis
            // on their intersection.
            oModeDoc.Extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
            oModeDoc.Extension.SelectByID2("右视基准面", "PLANE", 0.0, 0.0, 0.0, true, 0, null, 0);
            oModeDoc.InsertAxis2(true);
            oModeDoc.ClearSelection2(true);
            oModeDoc.SetTitle2(StringOperate.Big5Convert("凸轮" + txtRb.Text + "x" + txtHS.Text));

            oModeDoc.Extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
            oModeDoc.SketchManager.InsertSketch(true);
            // Circle centred at (0, R) and passing through the origin, where R = txtRb + bttt in
            // mm. With the defaults R = 100 mm, given to SolidWorks as 0.1 m, as all lengths here
            // are divided by 1000.
            oModeDoc.CreateCircle(0.0, (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0, 0.0, 0.0, 0.0, 0.0);
            oModeDoc.SketchManager.InsertSketch(true);
            oModeDoc.Extension.SelectByID2(StringOperate.CEN("Arc1@草图1"), "EXTSKETCHSEGMENT", 0.0, 0.0, 0.0, false, 0, null, 0);
            double dDepth = Convert.ToDouble(yzhd.Text);
            // The cylinder is extruded by the yzhd value. dDepth is reused below to pick its face.
            oModeDoc.FeatureManager.FeatureExtrusion2(true, false, false, 6, 0, dDepth / 1000.0, 0.04, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true, 0, 0.0, false);
            oModeDoc.Extension.SelectByID2("前视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
            // The front-plane sketch holds the unrolled profile: x is arc length on radius R, and
            // y is lift.
            oModeDoc.InsertSketch2(true);
            oModeDoc.ShowNamedView2(StringOperate.CEN("*正视于"), 0);
            double rs = Convert.ToDouble(txtRb.Text);
            Sketch activeSketch = (Sketch)oModeDoc.GetActiveSketch2();
            SelectionMgr selectionMgr = (SelectionMgr)oModeDoc.SelectionManager;
            // x,y and x2,y2 capture the profile points at exactly 0° and 360°, which the closing
            // lines use later.
            double x = 0.0;
            double y = 0.0;
            double x2 = 0.0;
            double y2 = 0.0;
            firstStep = FirstStep;
            while (firstStep != null)
            {
                // The boolean passed to GetPoints is false for translating and true for swinging
                // mode.
                if (rdoZhidong.Checked)
                {
                    tlmethod.GetPoints(firstStep, cmbJd.Text, false);
                }
                else
                {
                    tlmethod.GetPoints(firstStep, cmbJd.Text, true);
                }
                // With more than four elements in P, a spline runs through all rows. With fewer
                // but some, only rows 0 and 1 form a straight line.
                if (firstStep.P.Length > 4)
                {
                    int lastIndex = firstStep.P.GetLength(0) - 1;
                    oModeDoc.ClearSelection();
                    for (int i = 0; i <= lastIndex; i++)
                    {
                        double angle = firstStep.P[i, 0] + firstStep.dStartAngle;
                        // Angle to arc length: angle/360·2πR. With R = 100 mm, 90° gives 157.08
                        // mm, drawn at 0.157 m.
                        double arcX = (angle / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI);
                        double lift = firstStep.P[i, 1];
                        if (rdoZhidong.Checked)
                        {
                            if (tlfx.Checked)
                            {
                                arcX = -arcX;
                            }
                        }
                        else
                        {
                            // Swinging lift is dDistans·(sin(h) − sin(h − P)), where h is half of
                            // dH_Max converted from degrees. P[i,1] is subtracted as radians. At
                            // P[i,1] = 0 the lift is 0.
                            lift = dDistans*(Math.Sin (firstStep.dH_Max /2.0 * Math.PI / 180.0) - Math.Sin(firstStep.dH_Max /2.0 * Math.PI / 180.0- firstStep.P[i, 1]));
                            if (tlfx.Checked)
                            {
                                arcX = -arcX;
                            }
                        }
                        // Exact equality means only points whose angle is exactly 0 or 360 update
                        // the closing-line ends.
                        if (angle == 0.0)
                        {
                            x = arcX / 1000.0;
                            y = lift / 1000.0;
                        }
                        if (angle == 360.0)
                        {
                            x2 = arcX / 1000.0;
                            y2 = lift / 1000.0;
                        }
                        // The first argument counts the points still to come, from lastIndex down to 0.
                        // The call with 0 on the last point ends the spline, so each stage becomes
                        // one spline.
                        oModeDoc.SketchSpline(lastIndex - i, arcX / 1000.0, (lift / 1000.0), 0.0);
                    }
                }
                else if (firstStep.P.Length > 0)
                {
                    // This branch uses P[0,0] and P[1,0] directly as angles, without adding
                    // dStartAngle.
                    double x3 = (firstStep.P[0, 0]);
                    double x4 = (firstStep.P[1, 0]);
                    double y3 = (firstStep.P[0, 1]);
                    double y4 = (firstStep.P[1, 1] );
                    double arcX2 = (x4 / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI);
                    double arcX1 = (x3 / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI);
                    if (x3 == 0.0)
                    {
                        x = arcX1 / 1000.0;
                        y = y3 / 1000.0;
                    }
                    if (x4 == 360.0)
                    {
                        x2 = arcX2 / 1000.0;
                        y2 = y4 / 1000.0;
                    }
                    if (tlfx.Checked)
                    {
                        arcX1 = -arcX1;
                        arcX2 = -arcX2;
                    }
                    if (!rdoZhidong.Checked)
                    {
                        y3 = dDistans*(Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0) - Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0 - firstStep.P[0, 1]));
                        y4 = dDistans* (Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0) - Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0 - firstStep.P[1, 1]));
                    }
                    oModeDoc.CreateLine2(arcX1 / 1000.0, y3 / 1000.0, 0.0, arcX2 / 1000.0, y4 / 1000.0, 0.0);//绘制直线
                }
                firstStep = firstStep.Next;
            }
            //底面偏距
            double flangeThickness = Convert.ToDouble(rrttt.Text);
            flangeThickness /= 1000.0;
            // Second pass: every stage is drawn again, offset below the first profile, to form the
            // other edge of the flange.
            firstStep = FirstStep;
            while (firstStep != null)
            {
                if (rdoZhidong.Checked)
                {
                    tlmethod.GetPoints(firstStep, cmbJd.Text, false);
                }
                else
                {
                    tlmethod.GetPoints(firstStep, cmbJd.Text, true);
                }
                // Constant-velocity stages are straight in the unrolled view, so their offset is a
                // plain downward shift by flangeThickness. Curved stages below need a normal offset instead.
                if (firstStep.LineName == "等速（直线）")
                {
                    int lastIndex = firstStep.P.GetLength(0) - 1;
                    oModeDoc.ClearSelection();
                    for (int j = 0; j <= lastIndex; j++)
                    {
                        double angle = firstStep.P[j, 0] + firstStep.dStartAngle;
                        double arcX = (angle / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI);
                        double lift = firstStep.P[j, 1];
                        // In swinging mode the lift is recomputed as in the first pass before the
                        // straight shift.
                        if (!rdoZhidong.Checked)
                        {
                            lift = dDistans * (Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0) - Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0 - firstStep.P[j, 1]));
                        }
                        if (angle == 0.0)
                        {
                            x = arcX / 1000.0;
                            y = lift / 1000.0;
                        }
                        if (angle == 360.0)
                        {
                            x2 = arcX / 1000.0;
                            y2 = lift / 1000.0;
                        }
                        // The end points are kept unmirrored, as in the other branches; the closing
                        // lines mirror them.
                        if (tlfx.Checked)
                        {
                            arcX = -arcX;
                        }
                        oModeDoc.SketchSpline(lastIndex - j, arcX / 1000.0, lift / 1000.0 - flangeThickness, 0.0);
                    }
                }
                else if (firstStep.P.Length > 4)
                {
                    int lastIndex = firstStep.P.GetLength(0) - 1;
                    oModeDoc.ClearSelection();
                    for (int k = 0; k <= lastIndex; k++)
                    {
                        double angle = firstStep.P[k, 0] + firstStep.dStartAngle;
                        double arcX = (angle / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI);
                        double lift = firstStep.P[k, 1];
                        if (angle == 0.0)
                        {
                            x = arcX / 1000.0;
                            y = lift / 1000.0;
                        }
                        if (angle == 360.0)
                        {
                            x2 = arcX / 1000.0;
                            y2 = lift / 1000.0;
                        }
                        if (k == 0 || k == lastIndex)
                        {
                            if (tlfx.Checked)
                            {
                                arcX = -arcX;
                            }
                            if (!rdoZhidong.Checked)
                            {
                                lift = dDistans * (Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0) - Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0 - firstStep.P[k, 1]));
                            }
                            oModeDoc.SketchSpline(lastIndex - k, arcX / 1000.0, lift / 1000.0 - flangeThickness, 0.0);
                        }
                        else
                        {
                            // pointX/pointY is the unmirrored point. x5,y5 and x6,y6 are its
                            // neighbours, built from raw P lifts.
                            double pointX = (arcX / 1000.0);
                            double pointY = (lift / 1000.0);
                            arcX = (firstStep.P[k + 1, 0] + firstStep.dStartAngle) / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI;
                            lift = (firstStep.P[k + 1, 1]);
                            double x5 = arcX / 1000.0;
                            double y5 = lift / 1000.0;
                            arcX = (firstStep.P[k - 1, 0] + firstStep.dStartAngle) / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI;
                            lift = firstStep.P[k - 1, 1];
                            double x6 = (arcX / 1000.0);
                            double y6 = (lift/1000.0);
                            // Interior spline points are offset normal to the profile rather than
                            // straight down, so the flange keeps its thickness on sloped flanks.
                            // The slope comes from the neighbours k−1 and k+1, which exist because
                            // k is neither 0 nor lastIndex. Their x values differ as long as their
                            // angles differ.
                            double slopeAngle = Math.Atan((y5 - y6) / (x5 - x6));
                            // The offset moves the point by t along the normal: x + sin θ·t, y −
                            // cos θ·t. On a flat run θ = 0, so the point drops by t. At a 45°
                            // slope with t = 10 mm it moves 7.07 mm right and 7.07 mm down.
                            double offsetX = pointX + Math.Sin(slopeAngle) * (Convert.ToDouble(rrttt.Text) / 1000.0);
                            double y7 = pointY - Math.Cos(slopeAngle) * Convert.ToDouble(rrttt.Text) / 1000.0;
                            if (tlfx.Checked)
                            {
                                offsetX = -offsetX;
                            }
                            if (rdoZhidong.Checked)
                            {
                                oModeDoc.SketchSpline(lastIndex - k, offsetX, y7, 0.0);
                            }
                            else
                            {
                                // In swinging mode the y coordinate is the swing lift shifted
                                // straight down, while x keeps the normal offset.
                                lift = dDistans * (Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0) - Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0 - firstStep.P[k , 1]));
                                oModeDoc.SketchSpline(lastIndex - k, offsetX, lift / 1000.0 - flangeThickness, 0.0);
                            }
                        }
                    }
                }
                else if (firstStep.P.Length > 0)
                {
                    // Straight two-point stages are offset by a plain downward shift, as in the
                    // first pass's line branch.
                    double x7 = (firstStep.P[0, 0]);
                    double x8 = (firstStep.P[1, 0]);
                    double y8 = (firstStep.P[0, 1]);
                    double y9= (firstStep.P[1, 1] );
                    double arcX2 =  (x8 / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI);
                    double arcX1 = (x7 / 360.0 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2.0 * Math.PI);
                    if (x7 == 0.0)
                    {
                        x = arcX1 / 1000.0;
                        y = y8 / 1000.0;
                    }
                    if (x8 == 360.0)
                    {
                        x2 = arcX2 / 1000.0;
                        y2 = y9 / 1000.0;
                    }
                    if (tlfx.Checked)
                    {
                        arcX1 = -arcX1;
                        arcX2 = -arcX2;
                    }
                    if (!rdoZhidong.Checked)
                    {
                        y8 = dDistans * (Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0) - Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0 - firstStep.P[0, 1]));
                        y9 = dDistans * (Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0) - Math.Sin(firstStep.dH_Max / 2.0 * Math.PI / 180.0 - firstStep.P[1, 1]));
                    }
                    // Zooms the view onto the segment before it is drawn.
                    oModeDoc.ViewZoomTo2(arcX1 / 1000.0, y8 / 1000.0 - flangeThickness, 0.0, arcX2 / 1000.0, y9 / 1000.0 - flangeThickness, 0.0);
                    oModeDoc.CreateLine2(arcX1 / 1000.0, y8 / 1000.0 - flangeThickness, 0.0, arcX2 / 1000.0, y9 / 1000.0 - flangeThickness, 0.0);
                }
                firstStep = firstStep.Next;
            }
            // The captured end points were stored unmirrored, so they are mirrored once here.
            if (tlfx.Checked)
            {
                x = -x;
                x2 = -x2;
            }
            // These two vertical lines, each flangeThickness long, join both ends of the profile to the
            // offset profile and close the flange outline before it is wrapped. They use the
            // mirrored x when tlfx is set, matching the sketched curves.
            oModeDoc.CreateLine2(x, y, 0.0, x, y - flangeThickness, 0.0);
            oModeDoc.CreateLine2(x2, y2, 0.0, x2, y2 - flangeThickness, 0.0);
            oModeDoc.Insert3DSketch2(true);
            oModeDoc.ClearSelection2(true);
            // Selection marks 4 and 1 tell the wrap which entity is the sketch and which is the
            // face.
            oModeDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0.0, 0.0, 0.0, false, 4, null, 0);
            // The wrap takes sketch 2 (the flange outline) and the cylinder face picked at a
            // quarter of its height. The wrap depth is the roller width in metres.
            oModeDoc.Extension.SelectByID2("", "FACE", 0.0, dDepth / 4000.0, 0.0, true, 1, null, 0);
            oModeDoc.FeatureManager.InsertWrapFeature(0, Convert.ToDouble(bttt.Text) / 1000.0, false);
            // The hole value is capped at half of txtRb. With txtRb 80 and 50 entered, 40 is used.
            double holeRadius = Convert.ToDouble(txtHole.Text);
            if (holeRadius > rs / 2.0)
            {
                holeRadius = rs / 2.0;
            }
            // These defaults are replaced by getKeyValue's results for the bore diameter: element
            // 0 is the width and element 1 the depth.
            double keyWidth = holeRadius / 4.0;
            double keyDepth = (keyWidth / 3.0);
            ConstMethod con = new ConstMethod();
            float[] k2 = con.getKeyValue(Convert.ToSingle(holeRadius * 2.0));
            keyWidth = k2[0];
            keyDepth = k2[1];
            double x9 = keyWidth / 2.0;
            // x9 is half the key width, and y10 is where each key side meets the bore circle. For
            // radius 20 and width 6: x9 = 3 and y10 = √(400 − 9) ≈ 19.77. keyTopY is radius plus
            // key depth.
            double y10 = Math.Sqrt(holeRadius * holeRadius - x9 * x9);
            double keyTopY = (holeRadius + keyDepth);
            x9 /= 1000.0;
            y10 /= 1000.0;
            keyTopY /= 1000.0;
            oModeDoc.ClearSelection2(true);
            // On the top plane the bore is centred at (0, R), the same centre as the cylinder
            // circle, so every key coordinate adds R.
            oModeDoc.Extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
            oModeDoc.ShowNamedView2(StringOperate.CEN("*正视于"), 0);
            oModeDoc.InsertSketch2(true);
            oModeDoc.CreateLine2(-x9, y10 + (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0, 0.0, -x9, keyTopY + (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0, 0.0);
            oModeDoc.CreateLine2(-x9, keyTopY + (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0, 0.0, x9, keyTopY + (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0, 0.0);
            oModeDoc.CreateLine2(x9, keyTopY + (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0, 0.0, x9, y10 + (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0, 0.0);
            oModeDoc.CreateCircleByRadius2(0.0, 0.0 + (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0 , 0.0, holeRadius / 1000.0);
            oModeDoc.Extension.SelectByID2(StringOperate.CEN("圆弧1"), "SKETCHSEGMENT", 0.0, 0.0, 0.0, false, 0, null, 0);
            // Trims the circle at (0, R + r), the stretch between the two key sides. This leaves
            // an arc that meets the three key lines in one closed profile.
            oModeDoc.SketchManager.SketchTrim(0, 0.0, (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000.0 + holeRadius / 1000.0, 0.0);
            oModeDoc.ClearSelection2(true);
            oModeDoc.ViewZoomtofit2();
            // The cut selects the sketch entities by their default names Line1–3 and Arc1, so the
            // lines must be created in this order.
            oModeDoc.Extension.SelectByID2("Line2", "SKETCHSEGMENT", 0.0, 0.0, 0.0, false, 0, null, 0);
            oModeDoc.Extension.SelectByID2("Line1", "SKETCHSEGMENT", 0.0, 0.0, 0.0, true, 0, null, 0);
            oModeDoc.Extension.SelectByID2("Line3", "SKETCHSEGMENT", 0.0, 0.0, 0.0, true, 0, null, 0);
            oModeDoc.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0.0, 0.0, 0.0, true, 0, null, 0);
            oModeDoc.FeatureManager.FeatureCut(true, false, false, 6, 0, 0.4, 0.01, false, false, false, false, 0.0, 0.0, false, false, false, false, false, true, true);
            oModeDoc.ClearSelection2(true);
            oModeDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
            oModeDoc.ViewZoomtofit2();
            oModeDoc.SetUserPreferenceToggle(198, true);
        }

        /// <summary>
        /// Computes points for every stage, then opens the motion-curve dialog modally with the
        /// head stage and the swinging flag.
        /// </summary>
        private void btnLine_Click(object sender, EventArgs e)
        {
            for (OneStep oneStep = FirstStep; oneStep != null; oneStep = oneStep.Next)
            {
                if (rdoZhidong.Checked)
                {
                    tlmethod.GetPoints(oneStep, cmbJd.Text, false);
                }
                else
                {
                    tlmethod.GetPoints(oneStep, cmbJd.Text, true);
                }
            }
            Form form = null;
            if (rdoZhidong.Checked)
            {
                form = new tulun_line2(FirstStep,false);
            }
            else
            {
                form = new tulun_line2(FirstStep,true);
            }
            form.ShowDialog();
        }

        /// <summary>
        /// Disposes the existing step buttons and replaces the program with four stages: rise 0→40
        /// over 0–110°, dwell at 40 over 110–140°, return 40→0 over 140–250°, and dwell at 0 over
        /// 250–360°.
        /// </summary>
        private void cmbTLs()
        {
            if (arSteps.Count > 0)
            {
                for (int i = 0; i < arSteps.Count; i++)
                {
                    OneStep oStep = (OneStep)arSteps[i];
                    if (oStep.btn != null)
                    {
                        panel2.Controls.Remove(oStep.btn);
                        oStep.btn.Dispose();
                    }
                }
            }
            arSteps.Clear();
            arSteps = new ArrayList();
            // The second constructor argument is the previous stage. Next links are set just
            // below.
            OneStep oneStep = new OneStep(null, null);
            OneStep oneStep2 = new OneStep(null, oneStep);
            OneStep oneStep3 = new OneStep(null, oneStep2);
            OneStep oneStep4 = new OneStep(null, oneStep3);
            oneStep.Next = oneStep2;
            oneStep2.Next = oneStep3;
            oneStep3.Next = oneStep4;
            oneStep.StepName = "推程";
            oneStep.dStartAngle = 0.0;
            oneStep.dEndAngle = 110.0;
            oneStep.dHStart = 0.0;
            oneStep.dHEnd = 40.0;
            oneStep.bLine_PaoW = true;
            // The head stage is marked current, so CreateControls highlights it and loads it into
            // the editors.
            oneStep.bIsCurrent = true;
            oneStep2.StepName = "停止";
            oneStep2.dStartAngle = 110.0;
            oneStep2.dEndAngle = 140.0;
            oneStep2.dHStart = 40.0;
            oneStep2.dHEnd = 40.0;
            oneStep2.bLine_Stop = true;
            oneStep3.StepName = "回程";
            oneStep3.dStartAngle = 140.0;
            oneStep3.dEndAngle = 250.0;
            oneStep3.dHStart = 40.0;
            oneStep3.dHEnd = 0.0;
            oneStep3.bLine_YuX = true;
            oneStep4.StepName = "停止";
            oneStep4.dStartAngle = 250.0;
            oneStep4.dEndAngle = 360.0;
            oneStep4.dHStart = 0.0;
            oneStep4.dHEnd = 0.0;
            oneStep4.bLine_Stop = true;

            arSteps.Add(oneStep);
            arSteps.Add(oneStep2);
            arSteps.Add(oneStep3);
            arSteps.Add(oneStep4);
            CreateControls();
        }

        /// <summary>
        /// Renames the stage behind btnCurrStep and drops its cached P table. It is skipped while
        /// bIsOperating is raised.
        /// </summary>
        private void cmbStep11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bIsOperating)
            {
                return;
            }
            OneStep oneStep = (OneStep)btnCurrStep.Tag;

            if (oneStep == null)
            {
                return;
            }
            oneStep.P = null;
            oneStep.btn.Text = (oneStep.StepName = cmbStep11.Text);
        }

        /// <summary>
        /// This handler is not guarded by bIsOperating. bKeepStepName only blocks renaming the step to a
        /// dwell, so rise and return names are always written through.
        /// </summary>
        private void cmbStep11_TextChanged(object sender, EventArgs e)
        {
            OneStep currStep = (OneStep)btnCurrStep.Tag;
            if (currStep == null)
            {
                return;
            }
            if (btnCurrStep != null)
            {
                // Only the three known names are written back. Any other text leaves the stage and
                // its button unchanged.
                if (cmbStep11.Text == "推程")
                {
                    btnCurrStep.Text = (currStep.StepName = "推程");
                }
                else if (cmbStep11.Text == "回程")
                {
                    btnCurrStep.Text = (currStep.StepName = "回程");
                }
                else if ((cmbStep11.Text == "停止") && (!bKeepStepName))
                {
                    btnCurrStep.Text = (currStep.StepName = "停止");
                }
            }
        }

        /// <summary>
        /// The curve labels and picture are hidden for a dwell, and the picture is loaded from a
        /// file named after the selected law. This runs before the bIsOperating check, so it also
        /// runs while SetValues loads a stage.
        /// </summary>
        private void camf1_SelectedIndexChanged(object sender, EventArgs e)
        {
            label7.Visible = ( label8.Visible = (label9.Visible = (camf1.Text != "停止")));
            picG.Visible = (label7.Visible);
            picG.ImageLocation = AllData.StartUpPath + "\\WYX\\tulun\\" + camf1.Text + ".png";
            if (bIsOperating)
            {
                return;
            }
            OneStep oneStep = (OneStep)btnCurrStep.Tag;
            if (oneStep == null)
            {
                return;
            }
            // Choosing a dwell law turns the stage into a dwell and narrows the stage list to a
            // dwell only.
            if (camf1.Text == "停止")
            {
                oneStep.radioG_Name = "停止";
                cmbStep11.Items.Clear();
                cmbStep11.Items.Add("停止");
                cmbStep11.Text = "停止";
                if (btnCurrStep != null)
                {
                    btnCurrStep.Text = "停止";
                }
                return;
            }
            else
            {
                oneStep.radioG_Name = camf1.Text;
                // Moving a dwell stage to a motion law restores the rise and return choices. A
                // user change defaults to a rise; while loading, the button's name is kept, with
                // bKeepStepName raised so a dwell name is not written back.
                if (cmbStep11.Text == "停止")
                {
                    cmbStep11.Items.Clear();
                    cmbStep11.Items.Add("推程");
                    cmbStep11.Items.Add("回程");
                    if (!bLoadingStep)
                    {
                        cmbStep11.Text = "推程";
                        btnCurrStep.Text = "推程";
                        cmbStep11.Text = btnCurrStep.Text;
                    }
                    else
                    {
                        bKeepStepName = true;
                        cmbStep11.Text = btnCurrStep.Text;
                        bKeepStepName = false;
                    }
                }
            }

        }
        /// <summary>
        /// Translating mode shows lifts in mm and hides the pianju box and its label.
        /// </summary>
        private void rdoZhidong_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoZhidong.Checked)
            {
                label5.Text = label5.Text.Replace("°", "mm");
                lblL.Visible =(pianju.Visible = false );
            }
            
        }
        /// <summary>
        /// Raised around code that writes a dwell into cmbStep11, so cmbStep11_TextChanged does not
        /// rename the stage behind btnCurrStep.
        /// </summary>
        bool bKeepStepName = false;


        /// <summary>
        /// Swinging mode shows lifts in degrees and shows the pianju box, which btnOK_Click reads
        /// as dDistans.
        /// </summary>
        private void rdoBaidong_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBaidong.Checked)
            {
                label5.Text = label5.Text.Replace("mm", "°");
                lblL.Visible = (pianju.Visible = true);  

            }
        }

        /// <summary>
        /// Disposes the designer container, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the layout. Translating mode is checked at start, and the size boxes
        /// start at txtRb 80, txtHole 20, bttt 20, rrttt 10, yzhd 200 and pianju 20, with cmbJd at
        /// 1.
        /// </summary>
        private void InitializeComponent()
        {
            groupStep = new GroupBox();
            pianju = new TextBox();
            cmbStep11 = new ComboBox();
            tlfx = new CheckBox();
            camf1 = new ComboBox();
            rdoBaidong = new RadioButton();
            label13 = new Label();
            rdoZhidong = new RadioButton();
            panel2 = new Panel();
            txtHE = new TextBox();
            label9 = new Label();
            txtAngel2 = new TextBox();
            txtAngel1 = new TextBox();
            label8 = new Label();
            label7 = new Label();
            txtHS = new TextBox();
            label3 = new Label();
            label5 = new Label();
            picG = new PictureBox();
            lblL = new Label();
            label6 = new Label();
            groupBox3 = new GroupBox();
            pictureBox1 = new PictureBox();
            yzhd = new TextBox();
            rrttt = new TextBox();
            bttt = new TextBox();
            txtHole = new TextBox();
            label14 = new Label();
            cmbJd = new ComboBox();
            txtRb = new TextBox();
            label10 = new Label();
            label1 = new Label();
            label2 = new Label();
            label11 = new Label();
            label12 = new Label();
            btnOK = new Button();
            btnDeleteStep = new Button();
            btnAddStep = new Button();
            btnLine = new Button();
            panel1 = new Panel();
            groupStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picG).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // groupStep
            // 
            groupStep.Controls.Add(pianju);
            groupStep.Controls.Add(cmbStep11);
            groupStep.Controls.Add(tlfx);
            groupStep.Controls.Add(camf1);
            groupStep.Controls.Add(rdoBaidong);
            groupStep.Controls.Add(label13);
            groupStep.Controls.Add(rdoZhidong);
            groupStep.Controls.Add(panel2);
            groupStep.Controls.Add(txtHE);
            groupStep.Controls.Add(label9);
            groupStep.Controls.Add(txtAngel2);
            groupStep.Controls.Add(txtAngel1);
            groupStep.Controls.Add(label8);
            groupStep.Controls.Add(label7);
            groupStep.Controls.Add(txtHS);
            groupStep.Controls.Add(label3);
            groupStep.Controls.Add(label5);
            groupStep.Controls.Add(picG);
            groupStep.Controls.Add(lblL);
            groupStep.Controls.Add(label6);
            groupStep.Location = new Point(165, 2);
            groupStep.Name = "groupStep";
            groupStep.Size = new Size(416, 296);
            groupStep.TabIndex = 5;
            groupStep.TabStop = false;
            groupStep.Text = "运动过程";
            // 
            // pianju
            // 
            pianju.Location = new Point(334, 88);
            pianju.Name = "pianju";
            pianju.Size = new Size(42, 21);
            pianju.TabIndex = 60;
            pianju.Text = "20";
            pianju.Visible = false;
            pianju.WordWrap = false;
            // 
            // cmbStep11
            // 
            cmbStep11.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStep11.FormattingEnabled = true;
            cmbStep11.Items.AddRange(new object[] { "推程", "停止", "回程" });
            cmbStep11.Location = new Point(75, 25);
            cmbStep11.Name = "cmbStep11";
            cmbStep11.Size = new Size(52, 20);
            cmbStep11.TabIndex = 58;
            cmbStep11.SelectedIndexChanged += new EventHandler(cmbStep11_SelectedIndexChanged);
            cmbStep11.TextChanged += new EventHandler(cmbStep11_TextChanged);
            // 
            // tlfx
            // 
            tlfx.AutoSize = true;
            tlfx.Location = new Point(360, 62);
            tlfx.Name = "tlfx";
            tlfx.Size = new Size(48, 16);
            tlfx.TabIndex = 59;
            tlfx.Text = "反转";
            tlfx.UseVisualStyleBackColor = true;
            // 
            // camf1
            // 
            camf1.DropDownStyle = ComboBoxStyle.DropDownList;
            camf1.FormattingEnabled = true;
            camf1.Items.AddRange(new object[] { "停止", "等速（直线）", "等加速（抛物线）", "余弦加速度（简谐）", "正弦加速度（摆线）", "抛物线-直线-抛物线", "简谐-直线-简谐", "摆线-直线-摆线", "摆线-抛物线-摆线（改进梯形加速度）", "改进正弦加速度", "3-4-5次多项式", "4-5-6-7次多项式" });
            camf1.Location = new Point(243, 25);
            camf1.Name = "camf1";
            camf1.Size = new Size(154, 20);
            camf1.TabIndex = 57;
            camf1.SelectedIndexChanged += new EventHandler(camf1_SelectedIndexChanged);
            // 
            // rdoBaidong
            // 
            rdoBaidong.AutoSize = true;
            rdoBaidong.ForeColor = Color.Navy;
            rdoBaidong.Location = new Point(307, 61);
            rdoBaidong.Name = "rdoBaidong";
            rdoBaidong.Size = new Size(47, 16);
            rdoBaidong.TabIndex = 66;
            rdoBaidong.TabStop = true;
            rdoBaidong.Text = "摆动";
            rdoBaidong.UseVisualStyleBackColor = true;
            rdoBaidong.CheckedChanged += new EventHandler(rdoBaidong_CheckedChanged);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(148, 29);
            label13.Name = "label13";
            label13.Size = new Size(89, 12);
            label13.TabIndex = 56;
            label13.Text = "从动件运动规律";
            // 
            // rdoZhidong
            // 
            rdoZhidong.AutoSize = true;
            rdoZhidong.Checked = true;
            rdoZhidong.Location = new Point(256, 61);
            rdoZhidong.Name = "rdoZhidong";
            rdoZhidong.Size = new Size(47, 16);
            rdoZhidong.TabIndex = 65;
            rdoZhidong.TabStop = true;
            rdoZhidong.Text = "直动";
            rdoZhidong.UseVisualStyleBackColor = true;
            rdoZhidong.CheckedChanged += new EventHandler(rdoZhidong_CheckedChanged);
            // 
            // panel2
            // 
            panel2.AutoScroll = true;
            panel2.Location = new Point(8, 243);
            panel2.Name = "panel2";
            panel2.Size = new Size(400, 50);
            panel2.TabIndex = 24;
            // 
            // txtHE
            // 
            txtHE.Location = new Point(189, 59);
            txtHE.Name = "txtHE";
            txtHE.Size = new Size(42, 21);
            txtHE.TabIndex = 22;
            txtHE.TextChanged += new EventHandler(txtHE_TextChanged);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(308, 227);
            label9.Name = "label9";
            label9.Size = new Size(65, 12);
            label9.TabIndex = 11;
            label9.Text = "加速度曲线";
            // 
            // txtAngel2
            // 
            txtAngel2.Location = new Point(189, 93);
            txtAngel2.Name = "txtAngel2";
            txtAngel2.Size = new Size(42, 21);
            txtAngel2.TabIndex = 9;
            txtAngel2.TextChanged += new EventHandler(txtAngel2_TextChanged);
            // 
            // txtAngel1
            // 
            txtAngel1.Location = new Point(75, 93);
            txtAngel1.Name = "txtAngel1";
            txtAngel1.Size = new Size(42, 21);
            txtAngel1.TabIndex = 8;
            txtAngel1.TextChanged += new EventHandler(txtAngel1_TextChanged);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(178, 227);
            label8.Name = "label8";
            label8.Size = new Size(53, 12);
            label8.TabIndex = 7;
            label8.Text = "速度曲线";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(28, 227);
            label7.Name = "label7";
            label7.Size = new Size(53, 12);
            label7.TabIndex = 6;
            label7.Text = "位移曲线";
            // 
            // txtHS
            // 
            txtHS.Location = new Point(75, 59);
            txtHS.Name = "txtHS";
            txtHS.Size = new Size(42, 21);
            txtHS.TabIndex = 10;
            txtHS.TextChanged += new EventHandler(txtHS_TextChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(11, 28);
            label3.Name = "label3";
            label3.Size = new Size(65, 12);
            label3.TabIndex = 0;
            label3.Text = "工作阶段：";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(11, 63);
            label5.Name = "label5";
            label5.Size = new Size(239, 12);
            label5.TabIndex = 21;
            label5.Text = "起始升程：         终止升程：        mm";
            // 
            // picG
            // 
            picG.Location = new Point(9, 122);
            picG.Name = "picG";
            picG.Size = new Size(400, 90);
            picG.TabIndex = 12;
            picG.TabStop = false;
            // 
            // lblL
            // 
            lblL.AutoSize = true;
            lblL.ForeColor = Color.Navy;
            lblL.Location = new Point(280, 91);
            lblL.Name = "lblL";
            lblL.Size = new Size(119, 12);
            lblL.TabIndex = 64;
            lblL.Text = "摆杆长度         mm";
            lblL.Visible = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(11, 97);
            label6.Name = "label6";
            label6.Size = new Size(239, 12);
            label6.TabIndex = 67;
            label6.Text = "起始角度：         终止角度：        °";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(pictureBox1);
            groupBox3.Controls.Add(yzhd);
            groupBox3.Controls.Add(rrttt);
            groupBox3.Controls.Add(bttt);
            groupBox3.Controls.Add(txtHole);
            groupBox3.Controls.Add(label14);
            groupBox3.Controls.Add(cmbJd);
            groupBox3.Controls.Add(txtRb);
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(label11);
            groupBox3.Controls.Add(label12);
            groupBox3.Location = new Point(3, 3);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(157, 323);
            groupBox3.TabIndex = 6;
            groupBox3.TabStop = false;
            groupBox3.Text = "凸轮参数";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(6, 183);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(140, 134);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 30;
            pictureBox1.TabStop = false;
            // 
            // yzhd
            // 
            yzhd.Location = new Point(74, 153);
            yzhd.Name = "yzhd";
            yzhd.Size = new Size(36, 21);
            yzhd.TabIndex = 11;
            yzhd.Text = "200";
            // 
            // rrttt
            // 
            rrttt.Location = new Point(74, 126);
            rrttt.Name = "rrttt";
            rrttt.Size = new Size(36, 21);
            rrttt.TabIndex = 11;
            rrttt.Text = "10";
            // 
            // bttt
            // 
            bttt.Location = new Point(74, 99);
            bttt.Name = "bttt";
            bttt.Size = new Size(36, 21);
            bttt.TabIndex = 11;
            bttt.Text = "20";
            // 
            // txtHole
            // 
            txtHole.Location = new Point(74, 72);
            txtHole.Name = "txtHole";
            txtHole.Size = new Size(36, 21);
            txtHole.TabIndex = 11;
            txtHole.Text = "20";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(12, 77);
            label14.Name = "label14";
            label14.Size = new Size(125, 12);
            label14.TabIndex = 10;
            label14.Text = "孔半径：          mm";
            // 
            // cmbJd
            // 
            cmbJd.FormattingEnabled = true;
            cmbJd.Items.AddRange(new object[] { "0.25", "0.5", "0.75", "1", "1.5", "2", "2.5", "3", "3.5" });
            cmbJd.Location = new Point(51, 20);
            cmbJd.Name = "cmbJd";
            cmbJd.Size = new Size(59, 20);
            cmbJd.TabIndex = 7;
            cmbJd.Text = "1";
            // 
            // txtRb
            // 
            txtRb.Location = new Point(74, 45);
            txtRb.Name = "txtRb";
            txtRb.Size = new Size(36, 21);
            txtRb.TabIndex = 5;
            txtRb.Text = "80";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(12, 50);
            label10.Name = "label10";
            label10.Size = new Size(125, 12);
            label10.TabIndex = 4;
            label10.Text = "最小半径：        mm";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 156);
            label1.Name = "label1";
            label1.Size = new Size(125, 12);
            label1.TabIndex = 9;
            label1.Text = "圆柱高度：        mm";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 129);
            label2.Name = "label2";
            label2.Size = new Size(125, 12);
            label2.TabIndex = 9;
            label2.Text = "凸缘厚度：        mm";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(14, 24);
            label11.Name = "label11";
            label11.Size = new Size(137, 12);
            label11.TabIndex = 6;
            label11.Text = "精度：          （°）";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(12, 102);
            label12.Name = "label12";
            label12.Size = new Size(125, 12);
            label12.TabIndex = 9;
            label12.Text = "滚子宽度：        mm";
            // 
            // btnOK
            // 
            btnOK.Image = CamDesign.Properties.Resources.ok_16x16;
            btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            btnOK.Location = new Point(496, 303);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 8;
            btnOK.Text = "完成";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnDeleteStep
            // 
            btnDeleteStep.Image = CamDesign.Properties.Resources.delete;
            btnDeleteStep.ImageAlign = ContentAlignment.MiddleLeft;
            btnDeleteStep.Location = new Point(334, 303);
            btnDeleteStep.Name = "btnDeleteStep";
            btnDeleteStep.Size = new Size(77, 23);
            btnDeleteStep.TabIndex = 9;
            btnDeleteStep.Text = "删除阶段";
            btnDeleteStep.TextAlign = ContentAlignment.MiddleRight;
            btnDeleteStep.UseVisualStyleBackColor = true;
            btnDeleteStep.Click += new EventHandler(btnDeleteStep_Click);
            // 
            // btnAddStep
            // 
            btnAddStep.Image = CamDesign.Properties.Resources.add;
            btnAddStep.ImageAlign = ContentAlignment.MiddleLeft;
            btnAddStep.Location = new Point(251, 303);
            btnAddStep.Name = "btnAddStep";
            btnAddStep.Size = new Size(78, 23);
            btnAddStep.TabIndex = 10;
            btnAddStep.Text = "添加阶段";
            btnAddStep.TextAlign = ContentAlignment.MiddleRight;
            btnAddStep.UseVisualStyleBackColor = true;
            btnAddStep.Click += new EventHandler(btnAddStep_Click);
            // 
            // btnLine
            // 
            btnLine.Location = new Point(416, 303);
            btnLine.Name = "btnLine";
            btnLine.Size = new Size(75, 23);
            btnLine.TabIndex = 21;
            btnLine.Text = "运动曲线";
            btnLine.UseVisualStyleBackColor = true;
            btnLine.Click += new EventHandler(btnLine_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(groupBox3);
            panel1.Controls.Add(btnLine);
            panel1.Controls.Add(groupStep);
            panel1.Controls.Add(btnAddStep);
            panel1.Controls.Add(btnOK);
            panel1.Controls.Add(btnDeleteStep);
            panel1.Location = new Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(585, 330);
            panel1.TabIndex = 26;
            // 
            // tulun7
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(897, 414);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "tulun7";
            Tag = "3";
            Text = "迈迪凸轮设计系统1.0——空间凸缘凸轮";
            Load += new System.EventHandler(tulun_Load);
            groupStep.ResumeLayout(false);
            groupStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picG).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
