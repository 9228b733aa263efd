/*
 * Edits a chain of cam motion stages and builds an end-face cylindrical cam from it in SolidWorks.
 * Each stage is a OneStep (rise 推程, dwell 停止 or return 回程) held in arSteps and linked through
 * Preview/Next. Each stage also gets a button in panel2 whose Tag points back to it. The edit
 * boxes write into the current stage unless bIsOperating is set, which SetValues uses while it
 * fills the boxes. btnOK_Click checks that the stages span 360° and fit the cylinder height, then
 * extrudes a cylinder, sketches the unrolled follower path, wraps it onto the face and cuts.
 * btnLine_Click computes the same points and shows them as curves.
 */
namespace Interop.Office.Core
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CamDesign;

    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    /// <summary>
    /// 名称：空间端面阿基米德螺线凸轮 
    /// </summary>
    internal partial class tulun5 : Form
    {
        #region 成员变量
        /// <summary>
        /// 是否处于处理模式 
        /// </summary>
        bool bIsOperating;
        /// <summary>
        /// 当前正要操作的按钮 
        /// </summary>
        Button btnCurrStep;
        #region 属性(步骤的索引)

        /// <summary>
        /// 阶段链的头
        /// </summary>
        OneStep FirstStep
        {
            // Scans arSteps for the step with no Preview and returns the first match in list
            // order, or null when the list is empty.
            get
            {
                foreach (OneStep step in arSteps)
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
        /// 阶段链的尾
        /// </summary>
        OneStep LastStep
        {
            // Returns the first step in list order whose Next is null, or null for an empty list.
            // btnOK_Click takes its final angle and end lift from here.
            get
            {
                foreach (OneStep step in arSteps)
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
        /// 当前阶段
        /// </summary>
        OneStep CurrStep
        {
            // Returns the first step flagged bIsCurrent, or null when none is flagged.
            get
            {
                foreach (OneStep step in arSteps)
                {
                    if (step.bIsCurrent)
                    {
                        return step;
                    }
                }
                return null;
            }
            // Makes value the only current step and recolors every button to match, using the same
            // highlight color as CreateControls. A value that is not in arSteps leaves no step
            // current.
            set
            {
                foreach (OneStep step in arSteps)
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
                            step.btn.BackColor = Color.FromArgb(255, 224, 192);
                        }
                        else
                        {
                            step.btn.BackColor = Color.White;
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 凸轮方法支持
        /// </summary>
        TLMethod tlmethod = new TLMethod();
        /// <summary>
        /// 凸轮每一步的数据集合 
        /// </summary>
        System.Collections.ArrayList arSteps = new System.Collections.ArrayList();
        #endregion

        /// <summary>
        /// 生成窗口
        /// </summary>
        internal tulun5()
        {
            this.InitializeComponent();
        }

        #region 初始化窗口

        /// <summary>
        /// 窗口载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void tulun_Load(object sender, EventArgs e)
        {
            // Builds the default four stages and their buttons. CreateControls also sets
            // btnCurrStep there, which the combo handlers need before the user clicks anything.
            cmbTLs();
            this.pictureBox1.ImageLocation = AllData.WYXPath + "tulun\\tulun_5.png";
        }
        #endregion

        #region 页面操作
        /// <summary>
        /// 阶段选择 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbStep_TextChanged(object sender, EventArgs e)
        {
            // While SetValues is filling the controls, bIsOperating is true, so programmatic text
            // changes are not written back into the step.
            if (!this.bIsOperating)
            {
                OneStep CurrentStep = this.CurrStep;
                if (CurrentStep == null)
                {
                    return;
                }
                // A changed stage type drops the step's point array P.
                CurrentStep.P = null;
                CurrentStep.btn.Text = CurrentStep.StepName = cmbStep11.Text;
            }
        }

        /// <summary>
        /// 角度改变 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAngel1_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep CurrentStep = this.CurrStep;
                if (CurrentStep == null)
                {
                    return;
                }
                try
                {
                    CurrentStep.dStartAngle = Convert.ToDouble(txtAngel1.Text);

                }
                catch { }
            }
        }

        /// <summary>
        /// 角度改变 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAngel2_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep CurrentStep = this.CurrStep;
                if (CurrentStep == null)
                {
                    return;
                }
                try
                {
                    CurrentStep.dEndAngle = Convert.ToDouble(txtAngel2.Text);
                }
                catch { }
            }
        }

        private void txtHS_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep CurrentStep = this.CurrStep;
                if (CurrentStep == null)
                {
                    return;
                }
                try
                {
                    CurrentStep.dHStart = Convert.ToDouble(txtHS.Text);
                }
                catch { }
            }
        }

        private void txtHE_TextChanged(object sender, EventArgs e)
        {
            if (!this.bIsOperating)
            {
                OneStep CurrentStep = this.CurrStep;
                if (CurrentStep == null)
                {
                    return;
                }
                try
                {
                    CurrentStep.dHEnd = Convert.ToDouble(txtHE.Text);
                }
                catch { }
            }
        }

        #endregion

        #region 创建控件
        /// <summary>
        /// 创建控件 
        /// </summary>
        private void CreateControls()
        {
            // The buttons are rebuilt in chain order and the old ones disposed. btnCurrStep is pointed
            // at the new button of the current step, because the stage handlers read the step from
            // btnCurrStep.Tag.
            OneStep step = this.FirstStep;
            // Buttons are 56 px wide and placed 62 px apart, starting at 10. The fourth stage (n =
            // 3) therefore sits at x = 10 + 3·62 = 196.
            int locationx = 10; ;
            while (step != null)
            {
                if (step.btn != null)
                {
                    if (this.panel2.Controls.Contains(step.btn))
                    {
                        panel2.Controls.Remove(step.btn);
                    }
                    step.btn.Dispose();
                }
                Button btn = new Button();
                if (step.bIsCurrent)
                {
                    btnCurrStep = btn;
                    btn.BackColor = Color.FromArgb(255, 224, 192);
                    // Only the current step's values are loaded into the edit boxes.
                    SetValues(step);
                }
                else
                {
                    btn.BackColor = Color.White;
                }
                //预览图标
                btn.FlatStyle = FlatStyle.Popup;
                btn.Image = global::CamDesign.Properties.Resources.CharMore;
                btn.ImageAlign = ContentAlignment.MiddleRight;
                btn.Size = new System.Drawing.Size(56, 23);
                btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btn.UseVisualStyleBackColor = false;

                // AutoScrollPosition.X is zero or negative when panel2 is scrolled. Adding it
                // places a new button relative to the scrolled content rather than the visible
                // edge.
                btn.Location = new Point(locationx + panel2.AutoScrollPosition.X, 4);
                btn.Text = step.StepName;
                btn.Click += new EventHandler(btnSetp_Click);
                // The Tag ties the button to its step. btnSetp_Click and the combo handlers read
                // the step back from it.
                btn.Tag = step;
                step.btn = btn;
                this.panel2.Controls.Add(btn);
                step = step.Next;
                locationx += 62;
            }
        }

        /// <summary>
        /// 设置数据 
        /// </summary>
        /// <param name="ones"></param>
        private void SetValues(OneStep ones)
        {
            // The flag stops the TextChanged handlers from writing each half-filled value back
            // into ones. cmbStep11_TextChanged ignores it, and camf1_SelectedIndexChanged still
            // updates its curve picture.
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
        /// 鼠标点击选择操作步骤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetp_Click(object sender, EventArgs e)
        {
            // With bLoadingStep set, camf1_SelectedIndexChanged restores the clicked stage's own
            // name instead of defaulting it to 推程.
            bLoadingStep = true;
            Button btn = (Button)sender;
            // btnCurrStep must be switched before camf1.Text changes, because the law handler
            // writes into btnCurrStep.Tag.
            btnCurrStep = (Button)sender;
            OneStep step = (OneStep)btn.Tag;
            if (step.StepName == "停止")
            {
                camf1.Text = step.radioG_Name;
            }
            else
            {
                camf1.Text = step.radioG_Name;
            }
            //设置值
            SetValues(step);
            // CurrStep is assigned after SetValues, so the highlight moves once the boxes already
            // show the new stage.
            CurrStep = step;
            bLoadingStep = false;

        }
        #endregion

        #region 事件
        /// <summary>
        /// 添加趋势阶段 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddStep_Click(object sender, EventArgs e)
        {
            OneStep CurrentStep = this.CurrStep;
            if (CurrentStep == null)
            {
                return;
            }
            // The new step is inserted directly after the current one. Nothing happens when no
            // step is current.
            OneStep newStep = new OneStep(CurrentStep.Next, CurrentStep);
            arSteps.Add(newStep);

            // Both sides of the chain are patched: the old successor points back to newStep, and
            // the current step points forward to it.
            if (CurrentStep.Next != null)
            {
                CurrentStep.Next.Preview = newStep;
            }
            CurrentStep.Next = newStep;
            //设置一些默认值
            bIsOperating = true;
            // When the current step is not a dwell, the new step is forced to be a dwell. bKeepStepName
            // stops cmbStep11_TextChanged from renaming btnCurrStep, which still belongs to the previous
            // step.
            if (CurrentStep.StepName != "停止")
            {
                cmbStep11.Items.Clear();
                cmbStep11.Items.Add("停止");
                bKeepStepName = true;
                cmbStep11.Text = "停止";
                bKeepStepName = false;
                camf1.Text = "停止";
            }
            bIsOperating = false;
            // The new step takes whatever the combos now show. After a rise or return this is 停止.
            // After a dwell it copies the dwell's own name and law.
            newStep.StepName = cmbStep11.Text;
            // Example: after a current step ending at 110°, the new step spans 110–120°. The
            // following step keeps its old start angle, so btnOK_Click rejects the joint until the
            // angles are edited.
            newStep.dStartAngle = newStep.Preview.dEndAngle;
            //终止角取起始角加10度
            newStep.dEndAngle = newStep.dStartAngle + 10;
            newStep.radioG_Name = camf1.Text;
            // CurrStep is set before CreateControls, so the rebuild points btnCurrStep at the new
            // step's button and loads its values.
            CurrStep = newStep;
            this.CreateControls();


        }

        /// <summary>
        /// 删除凸轮阶段 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteStep_Click(object sender, EventArgs e)
        {
            // A single stage is never deleted, so the chain and arSteps are never empty.
            if (arSteps.Count == 1)
            {
                return;
            }
            OneStep step = this.CurrStep;
            if (step == null)
            {
                return;
            }
            // The neighbours are linked around the removed step before it leaves the list.
            if (step.Next != null)
            {
                step.Next.Preview = step.Preview;
            }
            // The predecessor becomes current. When the head is deleted, its successor takes over
            // instead, and with more than one step the head has one.
            if (step.Preview != null)
            {
                step.Preview.Next = step.Next;
                step.bIsCurrent = false;
                step.Preview.bIsCurrent = true;
            }
            else
            {
                step.bIsCurrent = false;
                step.Next.bIsCurrent = true;
            }
            // The old button is removed here because CreateControls only replaces buttons of steps
            // still in the chain.
            this.panel2.Controls.Remove(step.btn);
            step.btn.Dispose();
            arSteps.Remove(step);
            // The rebuild also moves btnCurrStep and loads the new current step's values.
            this.CreateControls();

            // With bLoadingStep set, the law handler keeps the stage name already on the button
            // instead of resetting it to 推程.
            bLoadingStep = true;
            // Replays the law handler for the new current stage so the stage combo list and curve
            // picture match its law.
            camf1_SelectedIndexChanged(null, null);
            bLoadingStep = false;
        }


        /// <summary>
        /// 创建凸轮 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A size box without a number stops the build here instead of failing below.
            foreach (TextBox box in new[] { pianju, txtRb, bttt, yzhd })
                if (!double.TryParse(box.Text, out _))
                {
                    StringOperate.Alert("输入不正确");
                    return;
                }
            // dBWidth is read from pianju (the arm length box shown only for 摆动). It feeds the
            // swing conversion of lift below and stays 0 for 直动.
            double dBWidth = 0;
            if (rdoZhidong.Checked)
            {
                Convert.ToDouble(pianju.Text);
            }
            else
            {
                dBWidth = Convert.ToDouble(pianju.Text);
            }
            // HMin and HMax start from the first start lift and last end lift, then widen over
            // every stage in the loop.
            double HMin, HMax;
            OneStep posStep = this.FirstStep;
            OneStep step = this.LastStep;
            HMin = posStep.dHStart;
            HMax = step.dHEnd;
            //角度综合必须为360
            if (step.dEndAngle - posStep.dStartAngle != 360)
            {
                StringOperate.Alert("请检查角度综合值,角度综合值必须为360度!"); return;
            }

            // iNo is the 1-based stage number shown in the alerts.
            int iNo = 1;
            // Every step is checked, the tail included; only the joint check needs a next step.
            while (posStep != null)
            {
                //计算升程最大值和最小值
                if (posStep.dHStart < HMin)
                {
                    HMin = posStep.dHStart;
                }
                if (posStep.dHEnd > HMax)
                {
                    HMax = posStep.dHEnd;
                }

                //角度起始大于终止的检查
                if (posStep.dEndAngle <= posStep.dStartAngle)
                {
                    StringOperate.Alert("第" + iNo + " 阶段的起始角大于结束角!"); return;
                }

                //角度和下一阶段起始角对比检查
                if (posStep.Next != null && posStep.dEndAngle != posStep.Next.dStartAngle)
                {
                    StringOperate.Alert("第" + iNo + " 阶段的终止角和其下一阶段的开始角不一致!"); return;
                }

                //当多阶段角度和升程不一致时，按照第一阶段进行
                if (posStep.bLine_Stop)
                {
                    if (posStep.dHStart != posStep.dHEnd)
                    {
                        if (posStep.Preview != null)
                        {
                            posStep.dHStart = posStep.dHEnd = posStep.Preview.dHEnd;
                        }
                        else if (posStep.Next != null)
                        {
                            posStep.dHStart = posStep.dHEnd = posStep.Next.dHStart;
                        }
                    }
                }
                posStep = posStep.Next;
                iNo++;
            }
            // Three checks compare half the cylinder height with the lift range. Example: yzhd =
            // 200, bttt = 20, HMin = 0, HMax = 40. The first check is skipped (HMin is not > 0),
            // 100 ≤ 40 fails, and 100 ≤ 20 − 0 fails, so the build goes on.
            if (Convert.ToDouble(yzhd.Text) / 2 <= Math.Abs(HMin - Convert.ToDouble(bttt.Text)) && HMin > 0)
            {
                StringOperate.Alert("圆柱高度过小");
                return;
            }
            if (Convert.ToDouble(yzhd.Text) / 2 <= HMax)
            {
                StringOperate.Alert("圆柱高度过小");
                return;
            }
            if (Convert.ToDouble(yzhd.Text) / 2 <= Convert.ToDouble(bttt.Text) - HMin && HMin <= 0)
            {
                StringOperate.Alert("圆柱高度过小");
                return;
            }



            // Without a SolidWorks connection, the build stops quietly after validation.
            if (AllData.iSwApp == null)
            {
                return;
            }
            IModelDoc2 modeldoc = AllData.NewDoc(true, true, "");

            // The second selection appends (true). With two planes selected, InsertAxis2 creates
            // the axis along their intersection. The planes are selected by their Chinese default
            // names.
            modeldoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modeldoc.Extension.SelectByID2("右视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);
            //显示轴
            modeldoc.InsertAxis2(true);
            modeldoc.ClearSelection2(true);
            modeldoc.SetTitle2(StringOperate.Big5Convert("凸轮") + txtRb.Text + "x" + txtHS.Text);

            modeldoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modeldoc.SketchManager.InsertSketch(true);
            // Sizes are typed in mm but the API works in meters. With Rb = 80 and bttt = 20, the
            // circle is sized from 100 mm = 0.1 m.
            modeldoc.CreateCircle(0, (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000, 0, 0, 0, 0);
            modeldoc.SketchManager.InsertSketch(true);
            // Selects the circle just drawn in 草图1 and extrudes it by the cylinder height
            // dHeight/1000.
            modeldoc.Extension.SelectByID2(StringOperate.CEN("Arc1@草图1"), "EXTSKETCHSEGMENT", 0, 0, 0, false, 0, null, 0);
            double dHeight = Convert.ToDouble(yzhd.Text);
            modeldoc.FeatureManager.FeatureExtrusion2(true, false, true, 0, 0, dHeight / 1000, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true, 0, 0, false);

            #region 画内部凸缘曲线阶段

            //画内部凸缘曲线
            modeldoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modeldoc.InsertSketch2(true);
            modeldoc.ShowNamedView2(StringOperate.CEN("*正视于"), 0);
            double iConverW = Convert.ToDouble(txtRb.Text);//滚子半径 
            ISketch sketch5 = (ISketch)modeldoc.GetActiveSketch2();
            ISelectionMgr swSelMgr = (ISelectionMgr)modeldoc.SelectionManager;
            // These record the sketch points at exactly 0° and 360°. They are used to close the
            // profile after the loop.
            double startX = 0;
            double StartZ = 0, endX = 0, EndZ = 0;
            OneStep step3 = this.FirstStep;

            double iLen;
            while (step3 != null)
            {
                if (rdoZhidong.Checked)
                {
                    // P is read right after this call. Column 0 holds the angle and column 1 the
                    // lift. The bool selects swing (true) or straight (false) follower.
                    tlmethod.GetPoints(step3, cmbJd.Text, false);
                }
                else
                {
                    tlmethod.GetPoints(step3, cmbJd.Text, true);
                }
                // P is a rows×2 array, so Length > 4 means at least three points and the stage is
                // drawn as a spline. Two rows (Length 4) give a straight line.
                if (step3.P.Length > 4)
                {
                    int x2, x1 = step3.P.GetLength(0) - 1;
                    modeldoc.ClearSelection();
                    for (x2 = 0; x2 <= x1; x2++)//从左到右
                    {
                        double dA, iX, iZ;

                        dA = step3.P[x2, 0] + step3.dStartAngle;
                        // Unrolls the cam angle to arc length on the circumference of radius Rb +
                        // bttt. Example: 110° with a 100 mm radius gives 110/360·2π·100 ≈ 192 mm.
                        iX = dA / 360 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2 * Math.PI;
                        //在XZ平面上的坐标
                        iZ = step3.P[x2, 1];

                        //直动滚子
                        if (rdoZhidong.Checked)
                        {

                            // The 反转 box mirrors the unrolled path by negating x.
                            if (tlfx.Checked)
                                iX = iX * (-1);
                        }
                        else//摆动滚子
                        {
                            // For a swing follower, lift is converted with the arm length: z =
                            // L·(sin(dH_Max/2) − sin(dH_Max/2 − P)), where dH_Max/2 is turned from
                            // degrees to radians.
                            iZ = dBWidth * (Math.Sin((step3.dH_Max) / 2 * Math.PI / 180) - Math.Sin((step3.dH_Max) / 2 * Math.PI / 180 - step3.P[x2, 1])); ;
                            if (tlfx.Checked)
                                iX = iX * (-1);
                        }
                        // Exact comparisons, so only a point lying exactly on 0° or 360° sets the
                        // closing-line ends.
                        if (dA == 0)
                        {
                            startX = iX / 1000;//滚子中心面上的点in3
                            StartZ = iZ / 1000;
                        }

                        if (dA == 360)
                        {
                            endX = iX / 1000;//滚子中心面上的点in3
                            EndZ = iZ / 1000;
                        }

                        // The first argument counts the points still to come and reaches 0 on the
                        // last, which ends the spline. Lowering z by half the height moves the
                        // profile down: z = 40 mm with dHeight = 200 gives 0.04 − 0.1 = −0.06 m.
                        modeldoc.SketchSpline(x1 - x2, iX / 1000, iZ / 1000 - dHeight / 1000 / 2, 0);
                    }
                }
                //划停止和悬弧线
                else if (step3.P.Length > 0)
                {
                    // A two-point stage, normally a dwell, is drawn as one line from its first to
                    // its second row.
                    double a1 = step3.P[0, 0];
                    double a2 = step3.P[1, 0];
                    double iz1 = step3.P[0, 1];
                    double iz2 = step3.P[1, 1];

                    double iX2 = a2 / 360 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2 * Math.PI;
                    double iX1 = a1 / 360 * (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) * 2 * Math.PI;
                    if (tlfx.Checked)
                    {
                        iX1 = -iX1;
                        iX2 = -iX2;

                    }
                    if (a1 == 0)
                    {
                        startX = iX1 / 1000;//滚子中心面上的点in3
                        StartZ = iz1 / 1000;
                    }

                    if (a2 == 360)
                    {
                        endX = iX2 / 1000;//滚子中心面上的点in3
                        EndZ = iz2 / 1000;
                    }
                    if (!rdoZhidong.Checked)
                    {
                        iz1 = dBWidth * (Math.Sin((step3.dH_Max) / 2 * Math.PI / 180) - Math.Sin((step3.dH_Max) / 2 * Math.PI / 180 - step3.P[0, 1])); ;
                        iz2 = dBWidth * (Math.Sin((step3.dH_Max) / 2 * Math.PI / 180) - Math.Sin((step3.dH_Max) / 2 * Math.PI / 180 - step3.P[1, 1])); ;
                    }

                    modeldoc.CreateLine2(iX1 / 1000, (iz1) / 1000 - dHeight / 1000 / 2, 0, iX2 / 1000, (iz2) / 1000 - dHeight / 1000 / 2, 0);
                }
                step3 = step3.Next;

            }
            // The roller width bttt, in meters, is both the wrap depth and the thickness of the
            // later cut.
            iLen = Convert.ToDouble(bttt.Text);
            iLen /= 1000;
            //画滚子起点终点的直线
            modeldoc.CreateLine2(startX, StartZ - dHeight / 1000 / 2, 0, startX, 0, 0);
            modeldoc.CreateLine2(endX, EndZ - dHeight / 1000 / 2, 0, endX, 0, 0);
            modeldoc.CreateLine2(startX, 0, 0, endX, 0, 0);
            modeldoc.Insert3DSketch2(true);
            modeldoc.ClearSelection2(true);

            #endregion

            #region 造凸缘（沿着柱面走曲线，切出部分）

            // Selects the profile sketch (草图2) with mark 4 and the cylinder face at the given
            // point with mark 1, then wraps the profile onto that face to depth iLen.
            modeldoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 4, null, 0);
            modeldoc.Extension.SelectByID2("", "FACE", 0.0, -0.003, 0.0, true, 1, null, 0);
            modeldoc.FeatureManager.InsertWrapFeature(1, iLen, true);
            //切除成型好的滚子圆环
            modeldoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
            modeldoc.ShowNamedView2(StringOperate.CEN("*正视于"), 0);//用正视
            modeldoc.InsertSketch2(true);
            // Same outer radius as the cylinder (Rb + bttt). The circle is sketched on the top
            // plane and cut with a mid-plane end condition.
            double dOutCRadio = (Convert.ToDouble(txtRb.Text) + Convert.ToDouble(bttt.Text)) / 1000;
            modeldoc.CreateCircle(0, dOutCRadio, 0, 0, iLen, 0);
            modeldoc.FeatureManager.FeatureCut(true, false, false, (int)swEndConditions_e.swEndCondMidPlane, 0, 0.4, 0.01, false, false, false, false, 0, 0, false, false, false, false, false, true, true);
            #endregion

            modeldoc.ClearSelection2(true);
            // Ends with an isometric view zoomed to fit the part.
            modeldoc.ShowNamedView2(StringOperate.CEN("*等轴测"), (int)swStandardViews_e.swIsometricView);
            modeldoc.ViewZoomtofit2();
            modeldoc.SetUserPreferenceToggle(198, true);
        }

        /// <summary>
        /// 运动曲线 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLine_Click(object sender, EventArgs e)
        {
            // Recomputes P for every stage with the current precision and follower type, so the
            // curve window never shows points from earlier edits.
            OneStep Onestep = FirstStep;
            while (Onestep != null)
            {
                if (rdoZhidong.Checked)
                {
                    tlmethod.GetPoints(Onestep, cmbJd.Text, false);
                }
                else
                {
                    tlmethod.GetPoints(Onestep, cmbJd.Text, true);
                }
                Onestep = Onestep.Next;
            }
            //绘制图形
            tulun_line2 formLine = null;
            if (rdoZhidong.Checked)
            {
                // The same swing flag passed to GetPoints also tells tulun_line2 how to read the
                // points. The window opens modally.
                formLine = new tulun_line2(this.FirstStep, false);
            }
            else
            {
                formLine = new tulun_line2(this.FirstStep, true);
            }


            formLine.ShowDialog();

        }




        /// <summary>
        /// 拆分成凸轮阶段
        /// </summary>
        private void cmbTLs()
        {
            // Buttons of a previous chain are removed and disposed before the list is replaced, so
            // a reload leaves no orphan controls in panel2.
            if (arSteps.Count > 0)
            {
                foreach (OneStep s in arSteps)
                {
                    if (s.btn != null)
                    {
                        this.panel2.Controls.Remove(s.btn);
                        s.btn.Dispose();
                    }
                }
            }
            //删除所有凸轮元素
            arSteps.Clear();
            arSteps = new System.Collections.ArrayList();
            OneStep s1, s2, s3, s4;
            // Default cycle: rise 0–110° from 0 to 40 mm, dwell 110–140° at 40, return 140–250° to
            // 0, dwell 250–360° at 0. The spans join and total 360, so btnOK_Click accepts the
            // defaults as loaded.
            s1 = new OneStep(null, null);
            s2 = new OneStep(null, s1);
            s3 = new OneStep(null, s2);
            s4 = new OneStep(null, s3);
            s1.Next = s2;
            s2.Next = s3;
            s3.Next = s4;
            s1.StepName = "推程";
            s1.dStartAngle = 0;
            s1.dEndAngle = 110;
            s1.dHStart = 0;
            s1.dHEnd = 40;
            s1.bLine_PaoW = true;
            // Marking s1 current makes CreateControls highlight it, set btnCurrStep to its button
            // and load it into the boxes.
            s1.bIsCurrent = true;

            s2.StepName = "停止";
            s2.dStartAngle = 110;
            s2.dEndAngle = 140;
            s2.dHStart = 40;
            s2.dHEnd = 40;
            s2.bLine_Stop = true;

            s3.StepName = "回程";
            s3.dStartAngle = 140;
            s3.dEndAngle = 250;
            s3.dHStart = 40;
            s3.dHEnd = 0;
            s3.bLine_YuX = true;
            s4.StepName = "停止";
            s4.dStartAngle = 250;
            s4.dEndAngle = 360;
            s4.dHStart = 0;
            s4.dHEnd = 0;
            s4.bLine_Stop = true;

            arSteps.Add(s1);
            arSteps.Add(s2);
            arSteps.Add(s3);
            arSteps.Add(s4);
            // Buttons are created in chain order from FirstStep, not in arSteps order.
            this.CreateControls();
        }




        #endregion
        /// <summary>
        /// Set while a stage is loaded by button click or after a delete. It tells
        /// camf1_SelectedIndexChanged to keep the button's stage name.
        /// </summary>
        bool bLoadingStep;
        /// <summary>
        /// Set around programmatic changes of cmbStep11.Text so cmbStep11_TextChanged does not
        /// rename btnCurrStep's step to 停止.
        /// </summary>
        bool bKeepStepName;
        /// <summary>
        /// 阶段改变 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbStep11_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while SetValues fills the controls.
            if (!this.bIsOperating)
            {
                // The edited step is taken from btnCurrStep, not from CurrStep.
                OneStep one = (OneStep)btnCurrStep.Tag;

                if (one == null)
                {
                    return;
                }

                // Clears the step's point array P when its stage type changes.
                one.P = null;

                // Keeps the button caption and StepName equal.
                one.btn.Text = one.StepName = cmbStep11.Text;
            }
        }

        /// <summary>
        /// This handler runs even while bIsOperating is set. bKeepStepName only blocks renaming the
        /// stage to 停止.
        /// </summary>
        private void cmbStep11_TextChanged(object sender, EventArgs e)
        {
            OneStep one = (OneStep)btnCurrStep.Tag;
            if (one == null)
            {
                return;
            }
            else
            {
                if (btnCurrStep != null)
                {
                    // Only the three stage names are recognized; any other text changes nothing.
                    // Example: btnAddStep_Click sets 停止 with bKeepStepName on, so the previous
                    // stage keeps its name.
                    if (cmbStep11.Text == "推程")
                    {
                        btnCurrStep.Text = one.StepName = "推程";
                        return;
                    }
                    else if (cmbStep11.Text == "回程")
                    {
                        btnCurrStep.Text = one.StepName = "回程";
                        return;
                    }
                    else if (cmbStep11.Text == "停止" && !bKeepStepName)
                    {
                        btnCurrStep.Text = one.StepName = "停止";
                        return;
                    }
                }
            }
        }

        private void camf1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // A dwell has no curves, so the curve labels and picture are hidden. The picture file
            // is named after the law text.
            label7.Visible = label8.Visible = label9.Visible = picG.Visible = (camf1.Text != "停止");
            picG.ImageLocation = AllData.StartUpPath + "\\WYX\\tulun\\" + camf1.Text + ".png";
            if (!bIsOperating)
            {
                OneStep one = (OneStep)btnCurrStep.Tag;
                if (one != null)
                {
                    // Choosing the 停止 law forces the stage to 停止. Setting cmbStep11.Text also
                    // fires cmbStep11_TextChanged, which renames the step through btnCurrStep.
                    if (camf1.Text == "停止")
                    {
                        one.radioG_Name = "停止";
                        cmbStep11.Items.Clear();
                        cmbStep11.Items.Add("停止");
                        cmbStep11.Text = "停止";
                        if (btnCurrStep != null)
                        {
                            btnCurrStep.Text = "停止";
                            return;

                        }

                    }
                    else
                    {
                        one.radioG_Name = camf1.Text;
                    }
                    // Moving from a dwell to a motion law swaps the stage list to 推程/回程.
                    if (cmbStep11.Text == "停止" && camf1.Text != "停止")
                    {
                        cmbStep11.Items.Clear();
                        cmbStep11.Items.Add("推程");
                        cmbStep11.Items.Add("回程");
                        if (!bLoadingStep)
                        {
                            // Normally defaults the stage to 推程. The TextChanged handler renames
                            // the step, and the button is set to match.
                            cmbStep11.Text = "推程";
                            btnCurrStep.Text = "推程";
                            cmbStep11.Text = btnCurrStep.Text;
                            return;
                        }
                        else
                        {
                            // When loading a stage, the button's existing name is restored with
                            // bKeepStepName on, so no 停止 rename happens in between.
                            bKeepStepName = true;
                            cmbStep11.Text = btnCurrStep.Text;
                            bKeepStepName = false;
                        }
                    }

                }
            }
        }

        private void rdoZhidong_CheckedChanged(object sender, EventArgs e)
        {
            // For a straight follower, lifts are shown in mm and the arm length box (pianju) is
            // hidden. btnOK_Click leaves dBWidth at 0 in that case.
            if (rdoZhidong.Checked)
            {
                label5.Text = label5.Text.Replace("°", "mm");
                lblL.Visible = pianju.Visible = lblL.Visible = pianju.Visible = false;
            }
        }

        private void rdoBaidong_CheckedChanged(object sender, EventArgs e)
        {
            // For a swing follower, lifts are labelled in degrees and the arm length box is shown.
            // btnOK_Click reads it as dBWidth.
            if (rdoBaidong.Checked)
            {
                label5.Text = label5.Text.Replace("mm", "°");
                lblL.Visible = pianju.Visible = lblL.Visible = pianju.Visible = true;
            }
        }
    }
}
