using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace Interop.Office.Core
{
	internal partial class tulun4 : Form
	{
		private bool bIsOperating = false;
        private Button btnCurrStep;
        private bool bLoadingStep;
		private bool bKeepStepName;
		private TLMethod tlmethod = new TLMethod();
		private ArrayList arSteps = new ArrayList();
		private IContainer components;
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
		private TextBox txtWidth;
		private Label label12;
		private TextBox txtHole;
		private Label label14;
		private Button btnLine;
		private PictureBox pictureBox1;
		private Label label4;
		private Label label5;
		private TextBox txtHE;
		private ComboBox cmbTLs;
		private TextBox wybjt;
		private TextBox wyhdt;
		private Label label2;
		private Label label1;
		internal Panel panel1;
		private Panel panel2;
		private CheckBox checkBox2;
		private TextBox baidong;
		private TextBox pianju;
		private CheckBox tlfx;
		private ComboBox cmbStep11;
		private ComboBox camf1;
		private Label label17;
		private RadioButton rdoBaidong;
		private Label lblL;
		private RadioButton rdoZhidong;
		private Label lblzxj;
		/// <summary>
		/// The head of the chain is the step with no Preview. If more than one step has none, the
		/// first one in arSteps wins. Returns null when arSteps is empty.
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
		/// The tail is the first step in arSteps with no Next. Returns null when empty.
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
			// Marks only the given step as current and recolours every step button to match.
			// Passing null clears all of them.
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
		internal tulun4()
		{
			this.InitializeComponent();
		}
		internal void tulun_Load(object sender, EventArgs e)
		{
			this.cmbTLs_SelectedIndexChanged(null, null);
			this.pictureBox1.ImageLocation = AllData.WYXPath + "tulun\\tulun_4.png";
		}
		/// <summary>
		/// Disposes the old step buttons before the list is replaced so they do not stay in panel2.
		/// Text that matches no preset leaves the chain empty, and then no buttons are drawn.
		/// </summary>
		private void cmbTLs_SelectedIndexChanged(object sender, EventArgs e)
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
			// Each preset covers 0 to 360 degrees with no gaps. Every step starts at the angle and
			// lift where the one before it ends. For example, 0-110 rise to 40, 110-140 dwell at
			// 40, 140-250 return to 0, 250-360 dwell.
			if (this.cmbTLs.Text == "四阶段凸轮1")
			{
				OneStep first = new OneStep(null, null);
				OneStep second = new OneStep(null, first);
				OneStep third = new OneStep(null, second);
				OneStep fourth = new OneStep(null, third);
				// Forward links are set after all steps exist, because a step's successor is not
				// built yet when the step itself is made.
				first.Next = second;
				second.Next = third;
				third.Next = fourth;
				first.StepName = "推程";
				first.dStartAngle = 0.0;
				first.dEndAngle = 110.0;
				first.dHStart = 0.0;
				first.dHEnd = 40.0;
				first.bLine_PaoW = true;
				first.bIsCurrent = true;
				second.StepName = "停止";
				second.dStartAngle = 110.0;
				second.dEndAngle = 140.0;
				second.dHStart = 40.0;
				second.dHEnd = 40.0;
				second.bLine_Stop = true;
				third.StepName = "回程";
				third.dStartAngle = 140.0;
				third.dEndAngle = 250.0;
				third.dHStart = 40.0;
				third.dHEnd = 0.0;
				third.bLine_YuX = true;
				fourth.StepName = "停止";
				fourth.dStartAngle = 250.0;
				fourth.dEndAngle = 360.0;
				fourth.dHStart = 0.0;
				fourth.dHEnd = 0.0;
				fourth.bLine_Stop = true;
				this.arSteps.Add(first);
				this.arSteps.Add(second);
				this.arSteps.Add(third);
				this.arSteps.Add(fourth);
			}
			else if (this.cmbTLs.Text == "四阶段凸轮2")
			{
				OneStep first = new OneStep(null, null);
				OneStep second = new OneStep(null, first);
				OneStep third = new OneStep(null, second);
				OneStep fourth = new OneStep(null, third);
				first.Next = second;
				second.Next = third;
				third.Next = fourth;
				first.StepName = "推程";
				first.dStartAngle = 0.0;
				first.dEndAngle = 110.0;
				first.dHStart = 0.0;
				first.dHEnd = 40.0;
				first.bLine_PaoW = true;
				second.StepName = "停止";
				second.dStartAngle = 110.0;
				second.dEndAngle = 130.0;
				second.dHStart = 40.0;
				second.dHEnd = 40.0;
				second.bLine_Stop = true;
				third.StepName = "回程";
				third.dStartAngle = 130.0;
				third.dEndAngle = 200.0;
				third.dHStart = 40.0;
				third.dHEnd = 0.0;
				third.bLine_YuX = true;
				// This preset opens with the third step (the return) selected. The others open
				// with the first step selected.
				third.bIsCurrent = true;
				fourth.StepName = "停止";
				fourth.dStartAngle = 200.0;
				fourth.dEndAngle = 360.0;
				fourth.dHStart = 0.0;
				fourth.dHEnd = 0.0;
				fourth.bLine_Stop = true;
				this.arSteps.Add(first);
				this.arSteps.Add(second);
				this.arSteps.Add(third);
				this.arSteps.Add(fourth);
			}
			else if (this.cmbTLs.Text == "六阶段凸轮1")
			{
				OneStep first = new OneStep(null, null);
				OneStep second = new OneStep(null, first);
				OneStep third = new OneStep(null, second);
				OneStep fourth = new OneStep(null, third);
				OneStep fifth = new OneStep(null, fourth);
				OneStep sixth = new OneStep(null, fifth);
				first.Next = second;
				second.Next = third;
				third.Next = fourth;
				fourth.Next = fifth;
				fifth.Next = sixth;
				first.StepName = "推程";
				first.dStartAngle = 0.0;
				first.dEndAngle = 100.0;
				first.dHStart = 0.0;
				first.dHEnd = 40.0;
				first.bLine_PaoW = true;
				first.bIsCurrent = true;
				second.StepName = "停止";
				second.dStartAngle = 100.0;
				second.dEndAngle = 130.0;
				second.dHStart = 40.0;
				second.dHEnd = 40.0;
				second.bLine_Stop = true;
				third.StepName = "推程";
				third.dStartAngle = 130.0;
				third.dEndAngle = 200.0;
				third.dHStart = 40.0;
				third.dHEnd = 60.0;
				third.bLine_YuX = true;
				fourth.StepName = "停止";
				fourth.dStartAngle = 200.0;
				fourth.dEndAngle = 240.0;
				fourth.dHStart = 60.0;
				fourth.dHEnd = 60.0;
				fourth.bLine_Stop = true;
				fifth.StepName = "回程";
				fifth.dStartAngle = 240.0;
				fifth.dEndAngle = 300.0;
				fifth.dHStart = 60.0;
				fifth.dHEnd = 0.0;
				fifth.bLine_YuX = true;
				sixth.StepName = "停止";
				sixth.dStartAngle = 300.0;
				sixth.dEndAngle = 360.0;
				sixth.dHStart = 0.0;
				sixth.dHEnd = 0.0;
				sixth.bLine_Stop = true;
				this.arSteps.Add(first);
				this.arSteps.Add(second);
				this.arSteps.Add(third);
				this.arSteps.Add(fourth);
				this.arSteps.Add(fifth);
				this.arSteps.Add(sixth);
			}
			else if (this.cmbTLs.Text == "六阶段凸轮2")
			{
				OneStep first = new OneStep(null, null);
				OneStep second = new OneStep(null, first);
				OneStep third = new OneStep(null, second);
				OneStep fourth = new OneStep(null, third);
				OneStep fifth = new OneStep(null, fourth);
				OneStep sixth = new OneStep(null, fifth);
				first.Next = second;
				second.Next = third;
				third.Next = fourth;
				fourth.Next = fifth;
				fifth.Next = sixth;
				first.StepName = "推程";
				first.dStartAngle = 0.0;
				first.dEndAngle = 110.0;
				first.dHStart = 0.0;
				first.dHEnd = 80.0;
				first.bLine_PaoW = true;
				first.bIsCurrent = true;
				second.StepName = "停止";
				second.dStartAngle = 110.0;
				second.dEndAngle = 140.0;
				second.dHStart = 80.0;
				second.dHEnd = 80.0;
				second.bLine_Stop = true;
				third.StepName = "回程";
				third.dStartAngle = 140.0;
				third.dEndAngle = 200.0;
				third.dHStart = 80.0;
				third.dHEnd = 40.0;
				third.bLine_YuX = true;
				fourth.StepName = "停止";
				fourth.dStartAngle = 200.0;
				fourth.dEndAngle = 240.0;
				fourth.dHStart = 40.0;
				fourth.dHEnd = 40.0;
				fourth.bLine_Stop = true;
				fifth.StepName = "回程";
				fifth.dStartAngle = 240.0;
				fifth.dEndAngle = 300.0;
				fifth.dHStart = 40.0;
				fifth.dHEnd = 0.0;
				fifth.bLine_YuX = true;
				sixth.StepName = "停止";
				sixth.dStartAngle = 300.0;
				sixth.dEndAngle = 360.0;
				sixth.dHStart = 0.0;
				sixth.dHEnd = 0.0;
				sixth.bLine_Stop = true;
				this.arSteps.Add(first);
				this.arSteps.Add(second);
				this.arSteps.Add(third);
				this.arSteps.Add(fourth);
				this.arSteps.Add(fifth);
				this.arSteps.Add(sixth);
			}
			this.CreateControls();
		}
		private void txtAngel1_TextChanged(object sender, EventArgs e)
		{
			// bIsOperating is set while SetValues fills the boxes, so loading a step does not
			// write its values back into it. Text that will not parse is ignored, and the step
			// keeps its last value.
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
		/// Rebuilds one button per step, walking from FirstStep along Next. Steps not reachable
		/// that way get no button. Buttons are 56 px wide at a 62 px pitch.
		/// </summary>
		private void CreateControls()
		{
			OneStep next = this.FirstStep;
			int left = 10;
			while (next != null)
			{
				if (next.btn != null)
				{
					if (this.panel2.Controls.Contains(next.btn))
					{
						this.panel2.Controls.Remove(next.btn);
					}
					next.btn.Dispose();
				}
				Button button = new Button();
				// The current step's button becomes btnCurrStep, and its values are loaded into the
				// editors.
				if (next.bIsCurrent)
				{
					this.btnCurrStep = button;
					button.BackColor = Color.FromArgb(255, 224, 192);
					this.SetValues(next);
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
				// AutoScrollPosition.X is zero or negative, so adding it keeps new buttons aligned
				// with content that is already scrolled.
				button.Location = new Point(left + this.panel2.AutoScrollPosition.X, 4);
				button.Text = next.StepName;
				button.Click += new EventHandler(this.btnSetp_Click);
				button.Tag = next;
				next.btn = button;
				this.panel2.Controls.Add(button);
				next = next.Next;
				left += 62;
			}
		}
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
		private void btnSetp_Click(object sender, EventArgs e)
		{
			// bLoadingStep tells camf1_SelectedIndexChanged that a step is being loaded, so the step
			// keeps its own name instead of being reset to rise.
			this.bLoadingStep = true;
			Button button = (Button)sender;
			this.btnCurrStep = (Button)sender;
			OneStep oneStep = (OneStep)button.Tag;
			if (oneStep.StepName == "停止")
			{
				this.camf1.Text = oneStep.radioG_Name;
			}
			else
			{
				this.camf1.Text = oneStep.radioG_Name;
			}
			this.SetValues(oneStep);
			this.CurrStep = oneStep;
			this.bLoadingStep = false;
		}
		private void btnAddStep_Click(object sender, EventArgs e)
		{
			OneStep currStep = this.CurrStep;
			if (currStep == null)
			{
				return;
			}
			// Inserts the new step right after the current one and repairs both links. Later steps
			// keep their angles.
			OneStep oneStep = new OneStep(currStep.Next, currStep);
			this.arSteps.Add(oneStep);
			if (currStep.Next != null)
			{
				currStep.Next.Preview = oneStep;
			}
			currStep.Next = oneStep;
			this.bIsOperating = true;

            // After a rise or return, the only step type offered is dwell. bKeepStepName stops
            // cmbStep11_TextChanged from renaming the step that btnCurrStep still points to.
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
			oneStep.StepName = this.cmbStep11.Text;
			// The new step starts where its predecessor ends and spans 10 degrees. For example,
			// after a step ending at 110 it covers 110-120. Its lifts are not set here.
			oneStep.dStartAngle = oneStep.Preview.dEndAngle;
			oneStep.dEndAngle = oneStep.dStartAngle + 10.0;
			oneStep.radioG_Name = this.camf1.Text;
			this.CurrStep = oneStep;
			this.CreateControls();
		}
		private void btnDeleteStep_Click(object sender, EventArgs e)
		{
			// The only remaining step is never deleted.
			if (this.arSteps.Count == 1)
			{
				return;
			}
			OneStep currStep = this.CurrStep;
			if (currStep == null)
			{
				return;
			}
			if (currStep.Next != null)
			{
				currStep.Next.Preview = currStep.Preview;
			}
			// The predecessor takes over as the current step. When the first step is removed,
			// its successor does.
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
			// Refreshes the labels and picture for the current motion law. bLoadingStep keeps the step
			// name that is shown.
			this.bLoadingStep = true;
			this.camf1_SelectedIndexChanged(null, null);
			this.bLoadingStep = false;
		}
		private void btnLine_Click(object sender, EventArgs e)
		{
			// Computes points for every step in chain order. cmbJd holds the angular increment in
			// degrees. The last argument is true for a swinging follower.
			for (OneStep next = this.FirstStep; next != null; next = next.Next)
			{
				if (this.rdoZhidong.Checked)
				{
					this.tlmethod.GetPoints(next, this.cmbJd.Text, false);
				}
				else
				{
					this.tlmethod.GetPoints(next, this.cmbJd.Text, true);
				}
			}
			tulun_line2 tulun_line = null;
			if (this.rdoZhidong.Checked)
			{
				tulun_line = new tulun_line2(this.FirstStep, false);
			}
			else
			{
				tulun_line = new tulun_line2(this.FirstStep, true);
			}
			tulun_line.ShowDialog();
		}
		/// <summary>
		/// 生成平面盘形沟槽凸轮: 在外圆盘 (或选中的当前面) 上切出沟槽, 沟槽两侧是滚子中心轨迹 (理论廓线)
		/// 向外、向内各偏一个滚子半径的实际廓线; 再切出带键槽的内孔。尺寸按 mm 输入, 传给 SolidWorks 时换算为 m
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// A size box without a number stops the build here instead of failing below.
			// The centre distance and arm length are read only for the swinging follower.
			foreach (TextBox box in rdoBaidong.Checked ? new[] { txtRb, txtWidth, txtHole, wyhdt, wybjt, pianju, baidong } : new[] { txtRb, txtWidth, txtHole, wyhdt, wybjt })
				if (!double.TryParse(box.Text, out _))
				{
					StringOperate.Alert("输入不正确");
					return;
				}
			double rb = Convert.ToDouble(this.txtRb.Text);
			double rr = Convert.ToDouble(this.txtWidth.Text);
			double hole = Convert.ToDouble(this.txtHole.Text);
			double thickness = Convert.ToDouble(this.wyhdt.Text);
			double outer = Convert.ToDouble(this.wybjt.Text);
			bool swing = this.rdoBaidong.Checked;
			double center = 0.0;
			double arm = 0.0;
			double psi0 = 0.0;
			if (swing)
			{
				center = Convert.ToDouble(this.pianju.Text);
				arm = Convert.ToDouble(this.baidong.Text);
				// 摆杆的初始位置角: 此时滚子中心在基圆上
				double cos0 = (center * center + arm * arm - rb * rb) / (2.0 * center * arm);
				if (Math.Abs(cos0) > 1.0)
				{
					StringOperate.Alert("中心距、摆杆长度与基圆半径不匹配");
					return;
				}
				psi0 = Math.Acos(cos0);
			}
			OneStep first = this.FirstStep;
			OneStep last = this.LastStep;
			if (last.dEndAngle - first.dStartAngle != 360.0)
			{
				StringOperate.Alert("请检查角度综合值,角度综合值必须为360度!");
				return;
			}
			int num = 1;
			for (OneStep step = first; step != null; step = step.Next, num++)
			{
				if (step.dEndAngle <= step.dStartAngle)
				{
					StringOperate.Alert("第" + num.ToString() + " 阶段的起始角大于结束角!");
					return;
				}
				if (step.Next != null && step.dEndAngle != step.Next.dStartAngle)
				{
					StringOperate.Alert("第" + num.ToString() + " 阶段的终止角和其下一阶段的开始角不一致!");
					return;
				}
				// 停止阶段的起止升程必须相等
				if (step.bLine_Stop && step.dHStart != step.dHEnd)
				{
					if (step.Preview != null)
					{
						step.dHStart = step.dHEnd = step.Preview.dHEnd;
					}
					else if (step.Next != null)
					{
						step.dHStart = step.dHEnd = step.Next.dHStart;
					}
				}
			}
			// 滚子中心轨迹 (反转法: 凸轮不动, 从动件绕凸轮中心反转), 转角从 y 轴起顺时针量, 反转时左右镜像
			List<double[][]> paths = new List<double[][]>();
			double rMin = double.MaxValue;
			double rMax = 0.0;
			for (OneStep step = first; step != null; step = step.Next)
			{
				this.tlmethod.GetPoints(step, this.cmbJd.Text, swing);
				int count = step.P.GetLength(0);
				double[][] path = new double[count][];
				for (int i = 0; i < count; i++)
				{
					double angle = (count > 2 ? step.P[i, 0] + step.dStartAngle : step.P[i, 0]) * Math.PI / 180.0;
					double lift = step.P[i, 1];
					double x = swing ? center * Math.Sin(angle) - arm * Math.Sin(angle + psi0 + lift) : (rb + lift) * Math.Sin(angle);
					double y = swing ? center * Math.Cos(angle) - arm * Math.Cos(angle + psi0 + lift) : (rb + lift) * Math.Cos(angle);
					path[i] = new double[] { this.tlfx.Checked ? -x : x, y };
					rMin = Math.Min(rMin, Math.Sqrt(x * x + y * y));
					rMax = Math.Max(rMax, Math.Sqrt(x * x + y * y));
				}
				paths.Add(path);
			}
			if (rr >= rMin)
			{
				StringOperate.Alert("滚子半径不可大于基圆半径");
				return;
			}
			// 内孔和键槽 (GB/T 1095 平键) 不能伸进沟槽, 沟槽不能超出外圆
			float[] key = new ConstMethod().getKeyValue(Convert.ToSingle(hole * 2.0));
			if (!this.checkBox2.Checked && hole + key[1] >= rMin - rr)
			{
				StringOperate.Alert("孔半径过大");
				return;
			}
			if (!this.checkBox2.Checked && rMax + rr >= outer)
			{
				StringOperate.Alert("外圆半径过小");
				return;
			}
			if (AllData.iSwApp == null)
			{
				return;
			}
			IModelDoc2 doc;
			if (this.checkBox2.Checked)
			{
				doc = AllData.iSwApp.ActiveDoc;
				if (doc == null || ((SelectionMgr)doc.SelectionManager).GetSelectedObjectCount2(-1) == 0)
				{
					StringOperate.Alert("请先选中要绘制凸轮沟槽的面");
					return;
				}
			}
			else
			{
				doc = AllData.NewDoc(true, true, "");
				doc.Extension.SelectByID2("前视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
				doc.Extension.SelectByID2("右视基准面", "PLANE", 0.0, 0.0, 0.0, true, 0, null, 0);
				doc.InsertAxis2(true);
				doc.ClearSelection2(true);
				doc.SetTitle2(StringOperate.Big5Convert("凸轮") + this.txtRb.Text + "x" + this.wyhdt.Text);
				doc.Extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
				doc.SketchManager.InsertSketch(true);
				doc.CreateCircle(0.0, 0.0, 0.0, outer / 1000.0, 0.0, 0.0);
				doc.FeatureManager.FeatureExtrusion2(true, false, false, 0, 0, thickness / 1000.0, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true, 0, 0.0, false);
				// 圆盘的上表面
				doc.Extension.SelectByID2("", "FACE", 0.0, thickness / 1000.0, 0.0, false, 0, null, 0);
			}
			doc.InsertSketch2(true);
			doc.ShowNamedView2(StringOperate.CEN("*正视于"), 0);
			// 外侧 (side = 1) 与内侧 (side = -1) 廓线: 停止阶段为圆弧; 运动阶段两端沿径向偏移以接上相邻圆弧, 中间各点沿法向偏移
			for (int side = 1; side >= -1; side -= 2)
			{
				foreach (double[][] path in paths)
				{
					int n = path.Length - 1;
					if (n == 1)
					{
						double f = (1.0 + side * rr / Math.Sqrt(path[0][0] * path[0][0] + path[0][1] * path[0][1])) / 1000.0;
						doc.CreateArc2(0.0, 0.0, 0.0, path[0][0] * f, path[0][1] * f, 0.0, path[1][0] * f, path[1][1] * f, 0.0, (short)(this.tlfx.Checked ? 1 : -1));
						continue;
					}
					doc.ClearSelection();
					for (int i = 0; i <= n; i++)
					{
						double nx = path[i][0];
						double ny = path[i][1];
						if (i > 0 && i < n)
						{
							nx = path[i + 1][1] - path[i - 1][1];
							ny = path[i - 1][0] - path[i + 1][0];
							if (nx * path[i][0] + ny * path[i][1] < 0.0)
							{
								nx = -nx;
								ny = -ny;
							}
						}
						double len = Math.Sqrt(nx * nx + ny * ny);
						doc.SketchSpline(n - i, (path[i][0] + side * rr * nx / len) / 1000.0, (path[i][1] + side * rr * ny / len) / 1000.0, 0.0);
					}
				}
			}
			// 沟槽深为外圆厚度的一半
			doc.FeatureManager.FeatureCut(true, false, false, 0, 0, thickness / 2000.0, 0.01, false, false, false, false, 0.0, 0.0, false, false, false, false, false, true, true);
			if (!this.checkBox2.Checked)
			{
				double halfWidth = key[0] / 2.0;
				double chordHeight = Math.Sqrt(hole * hole - halfWidth * halfWidth) / 1000.0;
				double top = (hole + key[1]) / 1000.0;
				halfWidth /= 1000.0;
				doc.ClearSelection2(true);
				doc.Extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
				doc.InsertSketch2(true);
				doc.CreateLine2(-halfWidth, chordHeight, 0.0, -halfWidth, top, 0.0);
				doc.CreateLine2(-halfWidth, top, 0.0, halfWidth, top, 0.0);
				doc.CreateLine2(halfWidth, top, 0.0, halfWidth, chordHeight, 0.0);
				doc.CreateCircleByRadius2(0.0, 0.0, 0.0, hole / 1000.0);
				// 剪掉键槽内的一段圆弧, 与三条直线组成一个轮廓
				doc.SketchManager.SketchTrim(0, 0.0, hole / 1000.0, 0.0);
				doc.FeatureManager.FeatureCut(true, false, false, 6, 0, 0.4, 0.01, false, false, false, false, 0.0, 0.0, false, false, false, false, false, true, true);
			}
			doc.ClearSelection2(true);
			doc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
			doc.ViewZoomtofit2();
		}
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			// When drawing on the current face, the hole radius, outer thickness and outer radius
			// boxes become read-only.
			if (this.checkBox2.Checked)
			{
				this.txtHole.ReadOnly = true;
				this.wyhdt.ReadOnly = true;
				this.wybjt.ReadOnly = true;
				return;
			}
			this.txtHole.ReadOnly = false;
			this.wyhdt.ReadOnly = false;
			this.wybjt.ReadOnly = false;
		}
		private void cmbStep11_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.bIsOperating)
			{
				OneStep oneStep = (OneStep)this.btnCurrStep.Tag;
				if (oneStep == null)
				{
					return;
				}
				// Clears P and copies the chosen type into both the step and its button.
				oneStep.P = null;
				oneStep.btn.Text = (oneStep.StepName = this.cmbStep11.Text);
			}
		}
		private void cmbStep11_TextChanged(object sender, EventArgs e)
		{
			OneStep oneStep = (OneStep)this.btnCurrStep.Tag;
			if (oneStep == null)
			{
				return;
			}
			if (this.btnCurrStep != null)
			{
				if (this.cmbStep11.Text == "推程")
				{
					this.btnCurrStep.Text = (oneStep.StepName = "推程");
					return;
				}
				if (this.cmbStep11.Text == "回程")
				{
					this.btnCurrStep.Text = (oneStep.StepName = "回程");
					return;
				}
				// A dwell name is not applied while bKeepStepName is set, so programmatic changes do
				// not rename btnCurrStep's step.
				if (this.cmbStep11.Text == "停止" && !this.bKeepStepName)
				{
					this.btnCurrStep.Text = (oneStep.StepName = "停止");
				}
			}
		}
		private void camf1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A dwell has no motion curves, so the curve labels and picture are hidden. The
			// picture file is named after the motion law text.
			this.label7.Visible = (this.label8.Visible = (this.label9.Visible = (this.camf1.Text != "停止")));
			this.picG.Visible = this.camf1.Text != "停止";
			this.picG.ImageLocation = AllData.StartUpPath + "\\WYX\\tulun\\" + this.camf1.Text + ".png";
			if (!this.bIsOperating)
			{
				OneStep oneStep = (OneStep)this.btnCurrStep.Tag;
				if (oneStep != null)
				{
					// Choosing dwell limits the step type to dwell only.
					if (this.camf1.Text == "停止")
					{
						oneStep.radioG_Name = "停止";
						this.cmbStep11.Items.Clear();
						this.cmbStep11.Items.Add("停止");
						this.cmbStep11.Text = "停止";
						if (this.btnCurrStep != null)
						{
							this.btnCurrStep.Text = "停止";
							return;
						}
					}
					else
					{
						oneStep.radioG_Name = this.camf1.Text;
						// Leaving dwell offers rise and return. A direct selection defaults to
						// rise. When a step is being loaded, it keeps its button's name instead.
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
								return;
							}
							this.bKeepStepName = true;
							this.cmbStep11.Text = this.btnCurrStep.Text;
							this.bKeepStepName = false;
						}
					}
				}
			}
		}
		private void rdoZhidong_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdoZhidong.Checked)
			{
				// A straight-moving follower's lift is in mm, and it has no centre distance or arm
				// length to enter.
				this.label5.Text = this.label5.Text.Replace("°", "mm");
				this.pianju.Visible=(this.baidong.Visible = (this.lblzxj.Visible = (this.lblL.Visible = false)));
			}
		}
		private void rdoBaidong_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdoBaidong.Checked)
			{
				// A swinging follower's lift is an angle in degrees, and it needs a centre
				// distance and an arm length.
				this.label5.Text = this.label5.Text.Replace("mm", "°");
				this.pianju.Visible = (this.baidong.Visible = (this.lblzxj.Visible = (this.lblL.Visible = true)));
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.groupStep = new GroupBox();
			this.baidong = new TextBox();
			this.pianju = new TextBox();
			this.cmbStep11 = new ComboBox();
			this.tlfx = new CheckBox();
			this.camf1 = new ComboBox();
			this.rdoBaidong = new RadioButton();
			this.label17 = new Label();
			this.panel2 = new Panel();
			this.txtHE = new TextBox();
			this.rdoZhidong = new RadioButton();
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
			this.lblzxj = new Label();
			this.lblL = new Label();
			this.checkBox2 = new CheckBox();
			this.groupBox3 = new GroupBox();
			this.pictureBox1 = new PictureBox();
			this.txtHole = new TextBox();
			this.label14 = new Label();
			this.wybjt = new TextBox();
			this.wyhdt = new TextBox();
			this.txtWidth = new TextBox();
			this.cmbJd = new ComboBox();
			this.txtRb = new TextBox();
			this.label2 = new Label();
			this.label10 = new Label();
			this.label1 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.btnOK = new Button();
			this.btnDeleteStep = new Button();
			this.btnAddStep = new Button();
			this.btnLine = new Button();
			this.cmbTLs = new ComboBox();
			this.panel1 = new Panel();
			this.groupStep.SuspendLayout();
			((ISupportInitialize)this.picG).BeginInit();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.groupStep.Controls.Add(this.baidong);
			this.groupStep.Controls.Add(this.pianju);
			this.groupStep.Controls.Add(this.cmbStep11);
			this.groupStep.Controls.Add(this.tlfx);
			this.groupStep.Controls.Add(this.camf1);
			this.groupStep.Controls.Add(this.rdoBaidong);
			this.groupStep.Controls.Add(this.label17);
			this.groupStep.Controls.Add(this.panel2);
			this.groupStep.Controls.Add(this.txtHE);
			this.groupStep.Controls.Add(this.rdoZhidong);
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
			this.groupStep.Controls.Add(this.lblzxj);
			this.groupStep.Controls.Add(this.lblL);
			this.groupStep.Location = new Point(165, 2);
			this.groupStep.Name = "groupStep";
			this.groupStep.Size = new Size(416, 296);
			this.groupStep.TabIndex = 5;
			this.groupStep.TabStop = false;
			this.groupStep.Text = "运动过程";
			this.baidong.Location = new Point(332, 104);
			this.baidong.Name = "baidong";
			this.baidong.Size = new Size(42, 21);
			this.baidong.TabIndex = 44;
			this.baidong.Text = "20";
			this.baidong.Visible = false;
			this.baidong.WordWrap = false;
			this.pianju.Location = new Point(332, 77);
			this.pianju.Name = "pianju";
			this.pianju.Size = new Size(42, 21);
			this.pianju.TabIndex = 45;
			this.pianju.Text = "80";
			this.pianju.Visible = false;
			this.pianju.WordWrap = false;
			this.cmbStep11.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbStep11.FormattingEnabled = true;
			this.cmbStep11.Items.AddRange(new object[] { "推程", "停止", "回程" });
			this.cmbStep11.Location = new Point(75, 21);
			this.cmbStep11.Name = "cmbStep11";
			this.cmbStep11.Size = new Size(52, 20);
			this.cmbStep11.TabIndex = 42;
			this.cmbStep11.SelectedIndexChanged += new EventHandler(this.cmbStep11_SelectedIndexChanged);
			this.cmbStep11.TextChanged += new EventHandler(this.cmbStep11_TextChanged);
			this.tlfx.AutoSize = true;
			this.tlfx.Location = new Point(360, 56);
			this.tlfx.Name = "tlfx";
			this.tlfx.Size = new Size(48, 16);
			this.tlfx.TabIndex = 43;
			this.tlfx.Text = "反转";
			this.tlfx.UseVisualStyleBackColor = true;
			this.camf1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.camf1.FormattingEnabled = true;
			this.camf1.Items.AddRange(new object[] { "停止", "等速（直线）", "等加速（抛物线）", "余弦加速度（简谐）", "正弦加速度（摆线）", "抛物线-直线-抛物线", "简谐-直线-简谐", "摆线-直线-摆线", "摆线-抛物线-摆线（改进梯形加速度）", "改进正弦加速度", "3-4-5次多项式", "4-5-6-7次多项式" });
			this.camf1.Location = new Point(243, 21);
			this.camf1.Name = "camf1";
			this.camf1.Size = new Size(154, 20);
			this.camf1.TabIndex = 41;
			this.camf1.SelectedIndexChanged += new EventHandler(this.camf1_SelectedIndexChanged);
			this.rdoBaidong.AutoSize = true;
			this.rdoBaidong.ForeColor = Color.Navy;
			this.rdoBaidong.Location = new Point(307, 55);
			this.rdoBaidong.Name = "rdoBaidong";
			this.rdoBaidong.Size = new Size(47, 16);
			this.rdoBaidong.TabIndex = 48;
			this.rdoBaidong.TabStop = true;
			this.rdoBaidong.Text = "摆动";
			this.rdoBaidong.UseVisualStyleBackColor = true;
			this.rdoBaidong.CheckedChanged += new EventHandler(this.rdoBaidong_CheckedChanged);
			this.label17.AutoSize = true;
			this.label17.Location = new Point(148, 25);
			this.label17.Name = "label17";
			this.label17.Size = new Size(89, 12);
			this.label17.TabIndex = 40;
			this.label17.Text = "从动件运动规律";
			this.panel2.AutoScroll = true;
			this.panel2.Location = new Point(8, 242);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(400, 50);
			this.panel2.TabIndex = 24;
			this.txtHE.Location = new Point(189, 55);
			this.txtHE.Name = "txtHE";
			this.txtHE.Size = new Size(42, 21);
			this.txtHE.TabIndex = 22;
			this.txtHE.TextChanged += new EventHandler(this.txtHE_TextChanged);
			this.rdoZhidong.AutoSize = true;
			this.rdoZhidong.Checked = true;
			this.rdoZhidong.Location = new Point(256, 55);
			this.rdoZhidong.Name = "rdoZhidong";
			this.rdoZhidong.Size = new Size(47, 16);
			this.rdoZhidong.TabIndex = 47;
			this.rdoZhidong.TabStop = true;
			this.rdoZhidong.Text = "直动";
			this.rdoZhidong.UseVisualStyleBackColor = true;
			this.rdoZhidong.CheckedChanged += new EventHandler(this.rdoZhidong_CheckedChanged);
			this.label9.AutoSize = true;
			this.label9.Location = new Point(308, 223);
			this.label9.Name = "label9";
			this.label9.Size = new Size(65, 12);
			this.label9.TabIndex = 11;
			this.label9.Text = "加速度曲线";
			this.txtAngel2.Location = new Point(189, 89);
			this.txtAngel2.Name = "txtAngel2";
			this.txtAngel2.Size = new Size(42, 21);
			this.txtAngel2.TabIndex = 9;
			this.txtAngel2.TextChanged += new EventHandler(this.txtAngel2_TextChanged);
			this.txtAngel1.Location = new Point(75, 89);
			this.txtAngel1.Name = "txtAngel1";
			this.txtAngel1.Size = new Size(42, 21);
			this.txtAngel1.TabIndex = 8;
			this.txtAngel1.TextChanged += new EventHandler(this.txtAngel1_TextChanged);
			this.label8.AutoSize = true;
			this.label8.Location = new Point(178, 223);
			this.label8.Name = "label8";
			this.label8.Size = new Size(53, 12);
			this.label8.TabIndex = 7;
			this.label8.Text = "速度曲线";
			this.label7.AutoSize = true;
			this.label7.Location = new Point(28, 223);
			this.label7.Name = "label7";
			this.label7.Size = new Size(53, 12);
			this.label7.TabIndex = 6;
			this.label7.Text = "位移曲线";
			this.txtHS.Location = new Point(75, 55);
			this.txtHS.Name = "txtHS";
			this.txtHS.Size = new Size(42, 21);
			this.txtHS.TabIndex = 10;
			this.txtHS.TextChanged += new EventHandler(this.txtHS_TextChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(11, 24);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "工作阶段：";
			this.picG.Location = new Point(7, 130);
			this.picG.Name = "picG";
			this.picG.Size = new Size(400, 90);
			this.picG.TabIndex = 13;
			this.picG.TabStop = false;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(11, 93);
			this.label4.Name = "label4";
			this.label4.Size = new Size(239, 12);
			this.label4.TabIndex = 20;
			this.label4.Text = "起始角度：         终止角度：        °";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(11, 59);
			this.label5.Name = "label5";
			this.label5.Size = new Size(239, 12);
			this.label5.TabIndex = 21;
			this.label5.Text = "起始升程：         终止升程：        mm";
			this.lblzxj.AutoSize = true;
			this.lblzxj.ForeColor = Color.Navy;
			this.lblzxj.Location = new Point(278, 81);
			this.lblzxj.Name = "lblzxj";
			this.lblzxj.Size = new Size(119, 12);
			this.lblzxj.TabIndex = 45;
			this.lblzxj.Text = "中心距：         mm";
			this.lblzxj.Visible = false;
			this.lblL.AutoSize = true;
			this.lblL.ForeColor = Color.Navy;
			this.lblL.Location = new Point(278, 106);
			this.lblL.Name = "lblL";
			this.lblL.Size = new Size(119, 12);
			this.lblL.TabIndex = 46;
			this.lblL.Text = "摆杆长度         mm";
			this.lblL.Visible = false;
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new Point(150, 307);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new Size(96, 16);
			this.checkBox2.TabIndex = 29;
			this.checkBox2.Text = "当前面上绘制";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
			this.groupBox3.Controls.Add(this.pictureBox1);
			this.groupBox3.Controls.Add(this.txtHole);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.wybjt);
			this.groupBox3.Controls.Add(this.wyhdt);
			this.groupBox3.Controls.Add(this.txtWidth);
			this.groupBox3.Controls.Add(this.cmbJd);
			this.groupBox3.Controls.Add(this.txtRb);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Location = new Point(3, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(157, 295);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "凸轮参数";
			this.pictureBox1.Location = new Point(2, 162);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(151, 127);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 30;
			this.pictureBox1.TabStop = false;
			this.txtHole.Location = new Point(74, 60);
			this.txtHole.Name = "txtHole";
			this.txtHole.Size = new Size(36, 21);
			this.txtHole.TabIndex = 11;
			this.txtHole.Text = "20";
			this.label14.AutoSize = true;
			this.label14.Location = new Point(12, 65);
			this.label14.Name = "label14";
			this.label14.Size = new Size(125, 12);
			this.label14.TabIndex = 10;
			this.label14.Text = "孔半径：          mm";
			this.wybjt.Location = new Point(74, 135);
			this.wybjt.Name = "wybjt";
			this.wybjt.Size = new Size(36, 21);
			this.wybjt.TabIndex = 8;
			this.wybjt.Text = "200";
			this.wyhdt.Location = new Point(74, 110);
			this.wyhdt.Name = "wyhdt";
			this.wyhdt.Size = new Size(36, 21);
			this.wyhdt.TabIndex = 8;
			this.wyhdt.Text = "60";
			this.txtWidth.Location = new Point(74, 85);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new Size(36, 21);
			this.txtWidth.TabIndex = 8;
			this.txtWidth.Text = "30";
			this.cmbJd.FormattingEnabled = true;
			this.cmbJd.Items.AddRange(new object[] { "0.25", "0.5", "0.75", "1", "1.5", "2", "2.5", "3", "3.5" });
			this.cmbJd.Location = new Point(51, 11);
			this.cmbJd.Name = "cmbJd";
			this.cmbJd.Size = new Size(59, 20);
			this.cmbJd.TabIndex = 7;
			this.cmbJd.Text = "1";
			this.txtRb.Location = new Point(74, 35);
			this.txtRb.Name = "txtRb";
			this.txtRb.Size = new Size(36, 21);
			this.txtRb.TabIndex = 5;
			this.txtRb.Text = "80";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 141);
			this.label2.Name = "label2";
			this.label2.Size = new Size(125, 12);
			this.label2.TabIndex = 9;
			this.label2.Text = "外圆半径：        mm";
			this.label10.AutoSize = true;
			this.label10.Location = new Point(12, 40);
			this.label10.Name = "label10";
			this.label10.Size = new Size(125, 12);
			this.label10.TabIndex = 4;
			this.label10.Text = "基圆半径：        mm";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 115);
			this.label1.Name = "label1";
			this.label1.Size = new Size(125, 12);
			this.label1.TabIndex = 9;
			this.label1.Text = "外圆厚度：        mm";
			this.label11.AutoSize = true;
			this.label11.Location = new Point(14, 15);
			this.label11.Name = "label11";
			this.label11.Size = new Size(137, 12);
			this.label11.TabIndex = 6;
			this.label11.Text = "精度：          （°）";
			this.label12.AutoSize = true;
			this.label12.Location = new Point(12, 90);
			this.label12.Name = "label12";
			this.label12.Size = new Size(125, 12);
			this.label12.TabIndex = 9;
			this.label12.Text = "滚子半径：        mm";
			this.btnOK.Image = CamDesign.Properties.Resources.ok_16x16;
			this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnOK.Location = new Point(496, 303);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "完成";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnDeleteStep.Image = CamDesign.Properties.Resources.delete;
			this.btnDeleteStep.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnDeleteStep.Location = new Point(334, 303);
			this.btnDeleteStep.Name = "btnDeleteStep";
			this.btnDeleteStep.Size = new Size(77, 23);
			this.btnDeleteStep.TabIndex = 9;
			this.btnDeleteStep.Text = "删除阶段";
			this.btnDeleteStep.TextAlign = ContentAlignment.MiddleRight;
			this.btnDeleteStep.UseVisualStyleBackColor = true;
			this.btnDeleteStep.Click += new EventHandler(this.btnDeleteStep_Click);
			this.btnAddStep.Image = CamDesign.Properties.Resources.@add;
			this.btnAddStep.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnAddStep.Location = new Point(251, 303);
			this.btnAddStep.Name = "btnAddStep";
			this.btnAddStep.Size = new Size(78, 23);
			this.btnAddStep.TabIndex = 10;
			this.btnAddStep.Text = "添加阶段";
			this.btnAddStep.TextAlign = ContentAlignment.MiddleRight;
			this.btnAddStep.UseVisualStyleBackColor = true;
			this.btnAddStep.Click += new EventHandler(this.btnAddStep_Click);
			this.btnLine.Location = new Point(416, 303);
			this.btnLine.Name = "btnLine";
			this.btnLine.Size = new Size(75, 23);
			this.btnLine.TabIndex = 21;
			this.btnLine.Text = "运动曲线";
			this.btnLine.UseVisualStyleBackColor = true;
			this.btnLine.Click += new EventHandler(this.btnLine_Click);
			this.cmbTLs.FormattingEnabled = true;
			this.cmbTLs.Items.AddRange(new object[] { "四阶段凸轮1", "四阶段凸轮2", "六阶段凸轮1", "六阶段凸轮2" });
			this.cmbTLs.Location = new Point(17, 304);
			this.cmbTLs.Name = "cmbTLs";
			this.cmbTLs.Size = new Size(96, 20);
			this.cmbTLs.TabIndex = 24;
			this.cmbTLs.Text = "四阶段凸轮1";
			this.cmbTLs.SelectedIndexChanged += new EventHandler(this.cmbTLs_SelectedIndexChanged);
			this.panel1.Controls.Add(this.checkBox2);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.cmbTLs);
			this.panel1.Controls.Add(this.groupStep);
			this.panel1.Controls.Add(this.btnLine);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnDeleteStep);
			this.panel1.Controls.Add(this.btnAddStep);
			this.panel1.Location = new Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(585, 330);
			this.panel1.TabIndex = 27;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(899, 441);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "tulun4";
			this.Tag = "3";
			this.Text = "远航凸轮设计系统1.0——平面盘形沟槽凸轮";
			this.Load += new EventHandler(this.tulun_Load);
			this.groupStep.ResumeLayout(false);
			this.groupStep.PerformLayout();
			((ISupportInitialize)this.picG).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
