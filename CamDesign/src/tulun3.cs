using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using Point = System.Drawing.Point;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using CamDesign.Properties;

namespace Interop.Office.Core
{
	class tulun3 : System.Windows.Forms.Form
	{
		#region 变量
		/// <summary>
		/// Set while code fills the controls, so the TextChanged handlers don't write those values
		/// back into the step.
		/// </summary>
		private bool bIsOperating = false;//是否正处于操作中
		private System.Windows.Forms.Button btnCurrStep;

		private TLMethod tlmethod=new TLMethod(); //各种运动规律方法
		
		private ArrayList arSteps = new ArrayList(); //工作步骤集合

		/// <summary>
		/// The head is the step with no Preview. The scan is linear and returns null when arSteps
		/// is empty.
		/// </summary>
		private OneStep FirstStep //链表头
		{
			get
			{
				foreach (OneStep os in arSteps)
				{
					if (os.Preview == null)
					{
						return os;
					}
				}
				return null;
			}
		}
		private OneStep LastStep //链表尾
		{
			get
			{
				foreach (OneStep os in arSteps)
				{
					if (os.Next == null)
					{
						return os;
					}
				}
				return null;
			}
		}

		private OneStep CurrStep //当前节点
		{
			get
			{
				foreach (OneStep os in arSteps)
				{
					if (os.bIsCurrent)
					{
						return os;
					}
				}
				return null;
			}
			// Only the matching step stays current and its button is highlighted; passing null
			// clears all of them.
			set
			{
				foreach (OneStep os in arSteps)
				{
					if (os == value)
					{
						os.bIsCurrent = true;
					}
					else
					{
						os.bIsCurrent = false;
					}

					//设置工作阶段中各步按钮的颜色
					if (os.btn != null)
					{
						if (os.bIsCurrent)
						{
							os.btn.BackColor = Color.FromArgb(255, 224, 192);
						}
						else
						{
							os.btn.BackColor = Color.White;
						}
					}
				}
			}
		}
		#endregion

		#region 构造函数

		internal tulun3()
		{
			
			InitializeComponent();
			
			
		}

		#endregion

		
		#region 界面初始化
		private bool bLoadingStep=false;

		private bool bKeepStepName=false;

		/// <summary>
		/// 初始化，将默认参数设置到相应界面元素中
		/// </summary>
		internal void tulun_Load(object sender, System.EventArgs e)
		{
			cmbTLs();

		
			//设置图解
			pictureBox1.ImageLocation = AllData.WYXPath + "tulun\\tulun_3.png";

		}
		

		private void cmbStep_TextChanged(object sender, EventArgs e)
		{
			if (!bIsOperating)//非赋值引起的事件（既改变控件的文本内容导致用户修改阶段名称）
			{
				OneStep ones = CurrStep;
				if (ones == null)
				{
					return;
				}

				// Clearing P makes the points for this step be recomputed on the next GetPoints.
				ones.P = null;
				ones.btn.Text = ones.StepName = cmbStep11.Text;//更改按钮文字
			}
		}

		private void txtAngel1_TextChanged(object sender, EventArgs e)
		{
			if (!bIsOperating)
			{
				OneStep ones = CurrStep;
				if (ones == null)
				{
					return;
				}
				try
				{
					// Unparsable text is ignored and the step keeps its previous value.
					ones.dStartAngle = Convert.ToDouble(txtAngel1.Text);
				}
				catch
				{
					;
				}
			}
		}

		private void txtAngel2_TextChanged(object sender, EventArgs e)
		{
			if (!bIsOperating)
			{
				OneStep ones = CurrStep;
				if (ones == null)
				{
					return;
				}
				try
				{
					ones.dEndAngle = Convert.ToDouble(txtAngel2.Text);
				}
				catch
				{
					;
				}
			}
		}
		private void txtHS_TextChanged(object sender, EventArgs e)
		{
			if (!bIsOperating)
			{
				OneStep ones = CurrStep;
				if (ones == null)
				{
					return;
				}
				try
				{
					ones.dHStart = Convert.ToDouble(txtHS.Text);
				}
				catch
				{
					;
				}
			}
		}

		private void txtHE_TextChanged(object sender, EventArgs e)
		{
			if (!bIsOperating)
			{
				OneStep ones = CurrStep;
				if (ones == null)
				{
					return;
				}
				try
				{
					ones.dHEnd = Convert.ToDouble(txtHE.Text);
				}
				catch
				{
					;
				}
			}
		}

		/// <summary>
		/// 创建基于所有工作阶段的按钮
		/// </summary>
		private void CreateControls()
		{
			OneStep ones = FirstStep;
			int x = 10;
			while (ones != null)
			{
				if (ones.btn != null)
				{
					if (panel2.Controls.Contains(ones.btn))
					{
						panel2.Controls.Remove(ones.btn);
					}
					ones.btn.Dispose();
				}
				Button btn = new Button();
				if (ones.bIsCurrent)
				{
					// btnCurrStep must point to the current step's button, because the combo handlers
					// read the step through its Tag.
					btnCurrStep = btn;
					btn.BackColor = Color.FromArgb(255, 224, 192);
					SetValues(ones);
				}
				else
				{
					btn.BackColor = Color.White;
				}
				btn.FlatStyle = FlatStyle.Popup;
				btn.Image = Resources.CharMore;
				btn.ImageAlign = ContentAlignment.MiddleRight;
				btn.Size = new Size(56, 23);
				btn.TextAlign = ContentAlignment.MiddleLeft;
				btn.UseVisualStyleBackColor = false;
				// Adding AutoScrollPosition.X, which is ≤ 0 when scrolled, places buttons relative
				// to the panel's content. Buttons sit 62 px apart: 56 wide plus a 6 px gap.
				btn.Location = new Point(x + this.panel2.AutoScrollPosition.X, 4);
				btn.Text = ones.StepName;
				btn.Click += new System.EventHandler(this.btnSetp_Click);
				btn.Tag = ones;
				ones.btn = btn;
				this.panel2.Controls.Add(btn);
				ones = ones.Next;
				x += 62;
			}
		}

		/// <summary>
		/// 根据选中的工作阶段设置当前工作阶段参数
		/// </summary>
		/// <param name="ones"></param>
		private void SetValues(OneStep ones)
		{
			bIsOperating = true;
			//基本信息
			cmbStep11.Text = ones.StepName;
			camf1.Text = ones.radioG_Name;
			//起始/终止角度
			txtHS.Text = ones.dHStart.ToString();
			txtHE.Text = ones.dHEnd.ToString();

			txtAngel1.Text = ones.dStartAngle.ToString();
			txtAngel2.Text = ones.dEndAngle.ToString();

			//取消当前阶段的操作状态
			bIsOperating = false;
		}

		#endregion;	
	

		#region  工作阶段链表操作

		private void btnSetp_Click(object sender, EventArgs e)
		{
			// bLoadingStep tells camf1_SelectedIndexChanged that the change comes from picking a step,
			// so it keeps that step's name.
			bLoadingStep = true;
			Button btn = (Button)sender;
			btnCurrStep = (System.Windows.Forms.Button)sender;
			OneStep ones = (OneStep)btn.Tag;
			if (ones.StepName == "停止")
			{
				camf1.Text = ones.radioG_Name;
			}
			else
			{
				camf1.Text = ones.radioG_Name;
			}
			//设置控件的值
			SetValues(ones);
			//设置阶段为当前
			CurrStep = ones;
			bLoadingStep = false;
		}

		private void btnAddStep_Click(object sender, EventArgs e)
		{
			OneStep ones = CurrStep;
			if (ones == null)
			{
				return;
			}
			// The new step goes right after the current one, and the links on both neighbours are
			// updated.
			OneStep newOne = new OneStep(ones.Next, ones);
			arSteps.Add(newOne);
			if (ones.Next != null)
			{
				ones.Next.Preview = newOne;
			}
			ones.Next = newOne;
			bIsOperating = true;
			if (ones.StepName != "停止")
			{
				cmbStep11.Items.Clear();
				cmbStep11.Items.Add("停止");
				// bKeepStepName stops cmbStep11_TextChanged from renaming the still-current step's
				// button to 停止 while the combo is forced to dwell.
				bKeepStepName = true;
				cmbStep11.Text = "停止";
				bKeepStepName = false;
				camf1.Text = "停止";
			}
			bIsOperating = false;
			newOne.StepName = cmbStep11.Text;

			// The new step starts where the current one ends and spans 10°. The following step is
			// not moved, so the angles must be edited before btnOK_Click accepts the chain.
			newOne.dStartAngle = newOne.Preview.dEndAngle;
			newOne.dEndAngle = newOne.dStartAngle + 10;

			newOne.radioG_Name = camf1.Text;
			CurrStep = newOne;
			CreateControls();
		}

		private void btnDeleteStep_Click(object sender, EventArgs e)
		{
			// The only remaining step is never deleted.
			if (arSteps.Count == 1)
			{
				return;
			}
			OneStep ones = this.CurrStep;
			if (ones == null)
			{
				return;
			}
			if (ones.Next != null)
			{
				ones.Next.Preview = ones.Preview;
			}
			// The current mark moves to the previous step, or to the next one when the first is deleted.
			if (ones.Preview != null)
			{
				ones.Preview.Next = ones.Next;
				ones.bIsCurrent = false;
				ones.Preview.bIsCurrent = true;
			}
			else
			{
				ones.bIsCurrent = false;
				ones.Next.bIsCurrent = true;
			}

			this.panel2.Controls.Remove(ones.btn);
			ones.btn.Dispose();
			arSteps.Remove(ones);
			CreateControls();
			// bLoadingStep keeps camf1_SelectedIndexChanged from forcing the step name to 推程 while it
			// resyncs the combos.
			bLoadingStep = true;
			camf1_SelectedIndexChanged(null, null);
			bLoadingStep = false;
		}

		#endregion


		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A size box without a number stops the build here instead of failing below.
			foreach (TextBox box in new[] { txtRolThickness, txtRb, pianju, txtHole, yzhd, bttt })
				if (!double.TryParse(box.Text, out _))
				{
					StringOperate.Alert("输入不正确");
					return;
				}
			double armLength=0;

			double rollHolethickness;
			rollHolethickness = System.Convert.ToDouble(txtRolThickness.Text);

			if(rollHolethickness >= System.Convert.ToDouble(txtRb.Text))
			{
				StringOperate.Alert("滚子厚度不可大于空间圆柱半径");
				return;
			}

			if(rdoZhidong.Checked)
			{
				armLength = System.Convert.ToDouble(pianju.Text);
			}
			else
			{
				armLength = System.Convert.ToDouble(pianju.Text);
			}
			
			if(System.Convert.ToDouble(txtRb.Text) <= System.Convert.ToDouble(txtHole.Text))
			{
				StringOperate.Alert("孔半径过大");
				return;
			}

			double rdHhmax;
			double rdHemax;
			//---------------------验证角度的准确性--------------------			
			OneStep ones = FirstStep;
			OneStep last = LastStep;
			rdHhmax = ones.dHStart;
			rdHemax = last.dHEnd;

			// Exact double comparison: the chain must span exactly 360°, e.g. 0 to 360 or 30 to
			// 390.
			if ((last.dEndAngle - ones.dStartAngle)!=360)//角度综合
			{
				StringOperate.Alert("请检查角度综合值,角度综合值必须为360度!");
				return;
			}
			
			// Roller thickness must stay below Rb minus the bore radius: with Rb 80 and bore 20,
			// under 60 mm.
			if(rollHolethickness >= System.Convert.ToDouble(txtRb.Text)- System.Convert.ToDouble(txtHole.Text))
			{
				StringOperate.Alert("滚子厚度与内孔半径干涉，请检查尺寸后重新生成");
				return;
			}

	
			int j = 1;
			// Every step is checked, the last one included; only the joint check needs a next step.
			while (ones != null)
			{
				// rdHhmax tracks the lowest start height.
				if(ones.dHStart < rdHhmax)
				{
	
					rdHhmax = ones.dHStart;
				}

				if(ones.dHEnd >= rdHemax)
				{
					rdHemax = ones.dHEnd;
				}

				if (ones.dEndAngle <= ones.dStartAngle)
				{
					StringOperate.Alert("第" + j.ToString() + " 阶段的起始角大于结束角!");
					return;
				}
				if (ones.Next != null && ones.dEndAngle != ones.Next.dStartAngle)
				{
					StringOperate.Alert("第" + j.ToString() + " 阶段的终止角和其下一阶段的开始角不一致!");
					return;
				}
				// A dwell with differing heights is flattened to the previous step's end height,
				// or to the next step's start if it heads the chain. This changes the stored step
				// data.
				if (ones.bLine_Stop&&ones.dHStart != ones.dHEnd)
				{
					//dwell阶段升程必相等
					if (ones.Preview != null)
						ones.dHStart = ones.dHEnd = ones.Preview.dHEnd;
					else if (ones.Next != null)
						ones.dHStart = ones.dHEnd = ones.Next.dHStart;
				}
				ones = ones.Next;
				j++;
			}

			// Half the height must clear the height range. Example: yzhd 200 gives 100 mm, which
			// the default 40 mm rise satisfies.
			if((System.Convert.ToDouble(yzhd.Text) / 2) <= Math.Abs(rdHhmax - System.Convert.ToDouble(bttt.Text)) && rdHhmax > 0)
			{
				StringOperate.Alert("圆柱高度过小");				
				return;
			}

			if((System.Convert.ToDouble(yzhd.Text) / 2) <= rdHemax)
			{
				StringOperate.Alert("圆柱高度过小");
				return;
			}

			if((System.Convert.ToDouble(yzhd.Text) / 2) <= ((System.Convert.ToDouble(bttt.Text)) - (rdHhmax)) && rdHhmax <= 0)
			{
				StringOperate.Alert("圆柱高度过小");
				return;
			}
			//-------创建模型---------
			if (AllData.iSwApp == null)
			{
				return;
			}

			IModelDoc2 partDoc;//图形文档对象

			partDoc = AllData.NewDoc( true,true,"");

			partDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
			partDoc.Extension.SelectByID2("右视基准面","PLANE",0,0,0,true,0,null,0);
			partDoc.InsertAxis2(true);
			partDoc.ClearSelection2(true);
			partDoc.SetTitle2(StringOperate.Big5Convert("凸轮") + txtRb.Text + "x" + txtHS.Text);

			partDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false,0 , null, 0);
			partDoc.SketchManager.InsertSketch(true);

			// The centre is at (0, R) with a point at the origin, where R = Rb + bttt in metres,
			// so the circle touches the origin. The bore sketch later uses the same centre.
			partDoc.CreateCircle(0,((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text))/ 1000),0, 0, 0, 0);
			partDoc.SketchManager.InsertSketch(true);

			SelectionMgr thisSelectionMgr = (SelectionMgr)partDoc.SelectionManager;
			Feature thisSelectedObject = (Feature)thisSelectionMgr.GetSelectedObject5(1);
			if(thisSelectedObject==null)
			{
				StringOperate.Alert("请手工选中当前创建的草图，然后单击【确定】按钮！");
				thisSelectedObject = (Feature)thisSelectionMgr.GetSelectedObject5(1);
			}	

			partDoc.Extension.SelectByID2("Arc1@"+thisSelectedObject.Name, "EXTSKETCHSEGMENT", 0, 0, 0, false, 0, null, 0);

			double hs = System.Convert.ToDouble(yzhd.Text);
			// End condition 6 is mid plane, so the cylinder spans ±hs/2 about the top plane. This
			// is why the height checks compare against yzhd / 2.
			partDoc.FeatureManager.FeatureExtrusion2(true, false, false, 6, 0, (hs / 1000), 0.04, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true, 0, 0, false);

			partDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);

			partDoc.InsertSketch2(true);
			
			partDoc.ShowNamedView2(StringOperate.CEN("*正视于"), 0);

			double otherRadius = System.Convert.ToDouble(txtRb.Text);

			Sketch skMgr = (Sketch)partDoc.GetActiveSketch2();

			double firstX = 0; // 起始点X坐标
			double firstY = 0; // 起始点Y坐标
			double endX = 0; // 终止点X坐标
			double endY = 0; // 终止点Y坐标

			//====耐磨性最好的作图区====
			OneStep ones1 = FirstStep;
			while (ones1 != null)
			{
				if (rdoZhidong.Checked)
				{
				tlmethod.GetPoints(ones1,cmbJd.Text, false);
				}			
				else
				{
					tlmethod.GetPoints(ones1, cmbJd.Text, true);
				}

				
				
				// P has two columns, so more than 4 elements means at least three points and a
				// spline. Exactly two points give a straight line.
				if (ones1.P.Length > 4)
				{
					int Pnum = ones1.P.GetLength(0) - 1;
					partDoc.ClearSelection();

					for (int i = 0; i <= Pnum; i++)
					{
						double x = ones1.P[i, 0] + ones1.dStartAngle;
						// Unrolls the angle into arc length in mm on the circle of radius Rb +
						// bttt. Example: 110° on 80 + 20 = 100 mm gives 110/360 · 2π · 100 ≈ 192.0
						// mm. The later division by 1000 gives metres, the unit the SolidWorks API
						// takes.
						x = (x / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;
						double u = ones1.P[i, 1];
						
						if (rdoZhidong.Checked)
						{
							if (tlfx.Checked)
							{
								 x = -x;
							}
						}
						else        // 摆动时要根据运动曲线转换⊙是在不同R的圆周上创建
						{
							// For a swing follower the value from GetPoints is turned into a
							// linear offset through the arm length armLength taken from pianju.
							u = armLength * (Math.Sin(ones1.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones1.dH_Max / 2 * Math.PI / 180 - (ones1.P[i, 1])));
							if (tlfx.Checked)
							{
								x = -x;
							}
						}

						// This is an exact comparison: only a sample that lands exactly on 0° or
						// 360° records the end points of the band.
						if (ones1.P[i, 0] + ones1.dStartAngle == 0)
						{
							firstX = x / 1000;
							firstY = u / 1000;
						}

						if (ones1.P[i, 0] + ones1.dStartAngle == 360)
						{
							endX = x / 1000;
							endY = u / 1000;
						}
						
						// The first argument is how many points still follow. It reaches 0 on the
						// last point (i == Pnum), which ends the spline, so each step becomes one
						// spline of Pnum + 1 points.
						partDoc.SketchSpline(Pnum - i, (x / 1000),(u / 1000), 0);
					}
				}
				else if (ones1.P.Length > 0)
				{
					double angle1 = ones1.P[0, 0];
					double angle2 = ones1.P[1, 0];
					double dis1 = ones1.P[0, 1];
					double dis2 = ones1.P[1, 1];
					double x1 = ((angle2 / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI);
					double x2 = (angle1 / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;

					if (angle1 == 0)
					{
						firstX = x2 / 1000;
						firstY = dis1 / 1000;
					}

					if (angle2 == 360)
					{
						endX = x1 / 1000;
						endY = dis2 / 1000;
					}

					if (tlfx.Checked)
					{
						x2 = -x2;
						x1 = -x1;
					}

					if (!rdoZhidong.Checked)
					{
						dis1 = armLength * (Math.Sin(ones1.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones1.dH_Max / 2 * Math.PI / 180 - (ones1.P[0, 1])));
					    dis2 = armLength * (Math.Sin(ones1.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones1.dH_Max / 2 * Math.PI / 180 - (ones1.P[1, 1])));
					}

					partDoc.CreateLine2(x2 / 1000, dis1 / 1000, 0, x1 / 1000, dis2 / 1000, 0);
				}
				ones1 = ones1.Next;
			}
			//====耐磨性最好的作图区完结====

			//====压力角最优化的作图区===

			double rollerWidth = System.Convert.ToDouble(bttt.Text);
			rollerWidth = rollerWidth / 1000;	
			
			OneStep ones2 = FirstStep;
			
			while (ones2 != null)
			{
				if (rdoZhidong.Checked)
				{
					tlmethod.GetPoints(ones2, cmbJd.Text, false);
				}
				else
				{
					tlmethod.GetPoints(ones2, cmbJd.Text, true);
				}

				// Below a 30 mm radius every law is offset by a plain downward shift of rollerWidth. From
				// 30 mm up only constant-velocity steps are shifted, and the other laws are offset
				// along the normal.
				if (System.Convert.ToDouble(txtRb.Text) < 30)//压力角优化
				{
					if (ones2.P.Length > 4)
					{
						int Pnum = ones2.P.GetLength(0) - 1;
						partDoc.ClearSelection();

						for (int i = 0; i <= Pnum; i++)
						{
							double x = ones2.P[i, 0] + ones2.dStartAngle;
							x = (x / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;

							double u = ones2.P[i, 1];

							if (!rdoZhidong.Checked)        // 摆动时要根据运动曲线转换⊙是在不同R的圆周上创建
							{
								u = armLength * (Math.Sin(ones2.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones2.dH_Max / 2 * Math.PI / 180 - (ones2.P[i, 1])));
							}

							if (ones2.P[i, 0] + ones2.dStartAngle == 0)
							{
								firstX = x / 1000;
								firstY = u / 1000;
							}

							if (ones2.P[i, 0] + ones2.dStartAngle == 360)
							{
								endX = x / 1000;
								endY = u / 1000;
							}

							// The end points above are kept unmirrored; the closing lines mirror them.
							if (tlfx.Checked)
							{
								x = -x;
							}

							partDoc.SketchSpline(Pnum - i, (x / 1000),(u / 1000) - rollerWidth, 0);

						}
					}
					else if (ones2.P.Length > 0)
					{
						double angle1 = ones2.P[0, 0];
						double angle2 = ones2.P[1, 0];
						double dis1 = ones2.P[0, 1];
						double dis2 = ones2.P[1, 1];
						double x1 = ((angle2 / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI);
						double x2 = (angle1 / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;

						if (angle1 == 0)
						{
							firstX = x2 / 1000;
							firstY = dis1 / 1000;
						}

						if (angle2 == 360)
						{
							endX = x1 / 1000;
							endY = dis2 / 1000;
						}

						if (tlfx.Checked)
						{
							x2 = -x2;
							x1 = -x1;
						}

						if (!rdoZhidong.Checked)
						{
							dis1 = armLength * (Math.Sin(ones2.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones2.dH_Max / 2 * Math.PI / 180 - (ones2.P[0, 1])));
							dis2 = armLength * (Math.Sin(ones2.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones2.dH_Max / 2 * Math.PI / 180 - (ones2.P[1, 1])));
						}

						double yFilletOne = dis1 / 1000 - rollerWidth;
						double yFilletTwo = dis2 / 1000 - rollerWidth;

						partDoc.CreateLineDB(x2 / 1000, yFilletOne, 0, x1 / 1000, yFilletTwo, 0);
					}
				}
				else if (ones2.LineName == "等速（直线）")
				{
					int Pnum = ones2.P.GetLength(0) - 1;
					partDoc.ClearSelection();
					for (int i = 0; i <= Pnum; i++)
					{
						
						double x = ones2.P[i, 0] + ones2.dStartAngle;
						x = (x / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;
						double u = ones2.P[i,1];

						if (!rdoZhidong.Checked)//摆动时要根据运动曲线转换⊙是在不同R的圆周上创建
						{
							u = armLength * (Math.Sin(ones2.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones2.dH_Max / 2 * Math.PI / 180 - (ones2.P[i,1])));
						}

						if (ones2.P[i, 0] + ones2.dStartAngle == 0)
						{
							firstX = x / 1000;
							firstY = u / 1000;
						}

						if (ones2.P[i, 0] + ones2.dStartAngle == 360)
						{
							endX = x / 1000;
							endY = u / 1000;
						}

						if (tlfx.Checked)
						{
							x = -x;
						}
										
						partDoc.SketchSpline(Pnum-i,(x / 1000),(u / 1000 - rollerWidth), 0);
						
						
					}
				}
				else if (ones2.P.Length > 4)
				{
					int Pnum = ones2.P.GetLength(0) - 1;
					
					partDoc.ClearSelection();
																
					for (int i = 0; i <= Pnum; i++)
					{
						double x1;
						double y1;

						double x = ones2.P[i, 0] + ones2.dStartAngle;
						x = (x / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;
						double u = ones2.P[i, 1];

						if (ones2.P[i, 0] + ones2.dStartAngle == 0)
						{
							firstX = x / 1000;
							firstY = u / 1000;
						}

						if (ones2.P[i, 0] + ones2.dStartAngle == 360)
						{
							endX = x / 1000;
							endY = u / 1000;
						}

						// End points have no neighbour on both sides, so they are only shifted
						// straight down. This keeps them at the same x as the end points of the
						// adjacent steps.
						if (i == 0 || i == Pnum)
						{
						   if (tlfx.Checked)
						   {								
								x = -x;
						   }

						   if (!rdoZhidong.Checked)
						   {
						       u = armLength * (Math.Sin(ones2.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones2.dH_Max / 2 * Math.PI / 180 - (ones2.P[i, 1])));
						   }
						  partDoc.SketchSpline(Pnum - i, (x / 1000),(u / 1000 - rollerWidth), 0);
						}
				        else
				        {
							x1 = x / 1000;
							y1 = u / 1000;
							double x2, y2;
				            x = (ones2.P[i + 1, 0] + ones2.dStartAngle);
							x = (x / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;
							u = ones2.P[i+ 1, 1];
				            x2 = x / 1000;
				            y2 = u / 1000;
				            x = (ones2.P[i-1,0] + ones2.dStartAngle);
							x = (x / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;
							u = ones2.P[i - 1, 1];
				            double xt = x / 1000;
				            double yt = u / 1000;
				            double yPlus;
				            double xPlus;
				            // Slope of the centre profile at point i, taken from its two
				            // neighbours. The interior point is then moved rollerWidth along the normal,
				            // so the second edge stays one roller width from the first even on
				            // steep flanks. The neighbours lie at different angles, so x2 - xt is
				            // not zero.
				            double yPlu = Math.Atan(((y2 - yt) / (x2 - xt)));
				            xPlus = x1 + Math.Sin(yPlu) * rollerWidth;
				            yPlus = y1 - Math.Cos(yPlu) * rollerWidth;
				            if (tlfx.Checked)
				            {
								xPlus = -xPlus;
				            }

				            if (rdoZhidong.Checked)
				            {
								partDoc.SketchSpline(Pnum - i, xPlus, yPlus, 0);
				                           
				            }
				            else
				            {
								// In swing mode the sideways shift from the normal is kept, but
								// the height is the converted value dropped straight down by rollerWidth.
								u = armLength * (Math.Sin(ones2.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones2.dH_Max / 2 * Math.PI / 180 - (ones2.P[i, 1])));
				              	partDoc.SketchSpline(Pnum - i, xPlus, u / 1000 - rollerWidth, 0);
				            }
				
				        }
					}
                }

				else if (ones2.P.Length > 0)
				{
					double angle1 = ones2.P[0, 0];
					double angle2 = ones2.P[1, 0];
					double dis1 = ones2.P[0, 1];
					double dis2 = ones2.P[1, 1];
					double x1 = ((angle2 / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI);
					double x2 = (angle1 / 360) * (System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) * 2 * Math.PI;

					if (angle1 == 0)
					{
						firstX = x2 / 1000;
						firstY = dis1 / 1000;
					}

					if (angle2 == 360)
					{
						endX = x1 / 1000;
						endY = dis2 / 1000;
					}

					if (tlfx.Checked)
					{
						x2 = -x2;
						x1 = -x1;
					}

					if (!rdoZhidong.Checked)
					{
						dis1 = armLength * (Math.Sin(ones2.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones2.dH_Max / 2 * Math.PI / 180 - (ones2.P[0, 1])));
						dis2 = armLength * (Math.Sin(ones2.dH_Max / 2 * Math.PI / 180) - Math.Sin(ones2.dH_Max / 2 * Math.PI / 180 - (ones2.P[1, 1])));
					}


					partDoc.ViewZoomTo2(x2 / 1000,dis1 / 1000 - rollerWidth,0,x1 / 1000,dis2 / 1000 - rollerWidth,0);

					double yXsiY = dis1 / 1000 - rollerWidth;
					double yXsiN = dis2 / 1000 - rollerWidth;

					partDoc.CreateLineDB(x2 / 1000, yXsiY, 0, x1 / 1000, yXsiN, 0);
					}
				
				
				ones2 = ones2.Next;
			}
			//====压力角最优化的作图区完结===


			if (tlfx.Checked)
			{
				firstX = -firstX;
				endX = -endX;
			}

			// Two vertical lines of length rollerWidth at the 0° and 360° ends join the two profiles into
			// a closed band for the wrap.
			partDoc.CreateLine2(firstX, firstY, 0, firstX, firstY - rollerWidth, 0);
			
			partDoc.CreateLine2(endX, endY, 0, endX, endY - rollerWidth, 0);
			
			partDoc.Insert3DSketch2(true);

			partDoc.ClearSelection2(true);
			partDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 4, null, 0);
			// The point (0, hs / 4, 0) lies on the cylinder's side face, because the base circle
			// passes through the origin and the extrusion runs hs / 2 both ways from the top
			// plane. Mark 4 on the sketch and mark 1 on the face tell the wrap which is profile
			// and which is target.
			partDoc.Extension.SelectByID2("", "FACE", 0, hs / 4000, 0, true, 1, null, 0);

			// Deboss depth equals the roller thickness in metres, which is why the thickness was
			// checked against the radius and the bore above.
			partDoc.FeatureManager.InsertWrapFeature((int)swWrapType_e.swWrapDeboss, rollHolethickness / 1000, false);

			double mgd = System.Convert.ToDouble(txtHole.Text);
			double dminx = otherRadius / 2;
			if (mgd > dminx)//如果输入的孔太大，则使用标准孔
			{
				mgd = otherRadius / 2;
			}
			double keyWidth = mgd / 4;
			double keyDepth = keyWidth / 3;
            ConstMethod cm=new ConstMethod();;
			// Key width and depth come from a table keyed on the bore diameter and replace the
			// estimates above.
			float[] lineConst = cm.getKeyValue((float)mgd * 2);
			keyWidth = lineConst[0];
			keyDepth = lineConst[1];

			double keyHalfWidth = keyWidth / 2;
			// Height above the bore centre where the keyway flanks meet the bore circle. Example:
			// radius 20 and key width 6 give sqrt(400 − 9) ≈ 19.77.
			double chordHeight = Math.Sqrt((mgd * mgd) - (keyHalfWidth * keyHalfWidth));
			// Top of the keyway: bore radius plus key depth.
			double keyTopY = mgd + keyDepth;

			// This check runs after the groove is wrapped, so on failure the part is left with the
			// groove but no bore.
			if (rollHolethickness >= System.Convert.ToDouble(txtRb.Text) - keyTopY)
			{
				StringOperate.Alert("滚子厚度与内孔键槽干涉，键槽无法生成，请检查尺寸后重新生成");
				return;
			}
			keyHalfWidth = keyHalfWidth / 1000;
			chordHeight = chordHeight / 1000;
			keyTopY = keyTopY / 1000;
			
			partDoc.ClearSelection2(true);
			partDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
			partDoc.ShowNamedView2(StringOperate.CEN("*正视于"), 0);
			if (mgd < 7)
			{
				partDoc.ViewZoomTo2(-0.0171958370190529,0.064281529781724,0, 0.0163029883601554,0.0256522536687631,0);
			}
			partDoc.InsertSketch2(true);	
			partDoc.CreateLine2(-keyHalfWidth, chordHeight + ((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) / 1000), 0, -keyHalfWidth, keyTopY + ((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) / 1000), 0);

			partDoc.CreateLine2(-keyHalfWidth, keyTopY + ((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) / 1000), 0, keyHalfWidth, keyTopY + ((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) / 1000), 0);

			partDoc.CreateLine2(keyHalfWidth, keyTopY + ((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) / 1000), 0, keyHalfWidth, chordHeight + ((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) / 1000), 0);

			partDoc.CreateCircleByRadius2(0, 0 + ((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) / 1000), 0, (mgd / 1000));

			partDoc.Extension.SelectByID2(StringOperate.CEN("圆弧1"), "SKETCHSEGMENT", 0, 0, 0, false, 0, null, 0);
			// Trims the bore circle at its top point, between the flanks, leaving an arc that
			// closes with Line1–Line3 into one profile.
			partDoc.SketchManager.SketchTrim((int)swSketchTrimChoice_e.swSketchTrimClosest,0,((System.Convert.ToDouble(txtRb.Text) + System.Convert.ToDouble(bttt.Text)) / 1000) + (mgd / 1000),0);

			partDoc.ClearSelection2(true);
			partDoc.ViewZoomtofit2();
			partDoc.Extension.SelectByID2("Line2", "SKETCHSEGMENT", 0, 0, 0, false, 0, null, 0);
			partDoc.Extension.SelectByID2("Line1", "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
			partDoc.Extension.SelectByID2("Line3", "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
			partDoc.Extension.SelectByID2("Arc1", "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
			// A mid-plane cut 0.4 m long, so the bore passes through any cylinder up to 400 mm
			// high.
			partDoc.FeatureManager.FeatureCut(true, false, false, 6, 0, 0.4, 0.01, false, false, false, false, 0, 0, false, false, false, false, false, true, true);
			partDoc.ClearSelection2(true);
			partDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), 7);
			partDoc.ViewZoomtofit2();
			partDoc.SetUserPreferenceToggle(198, true);
			// Wrap features have 包覆 in their names. If none is found the wrap failed, and another
			// precision in cmbJd may let it succeed.
			string[] featNames = (string[])partDoc.FeatureManager.FeatureStatistics.FeatureNames;
			int acc = 0;
			foreach (string featName in featNames)
			{
				if (featName.IndexOf("包覆") != -1)
				{
					acc++;
				}
			}

			if (acc == 0)
			{
				System.Windows.Forms.MessageBox.Show("如果模型无法正常生成，可适当调整精度重新尝试");
			}
        }
			
		
		private void btnLine_Click(object sender, EventArgs e)
		{
			OneStep ones = FirstStep;
			// Every step's points are recomputed first, since P may have been cleared; swing mode
			// passes true.
			while (ones != null)
			{
				if (rdoZhidong.Checked)
				{
					tlmethod.GetPoints(ones, cmbJd.Text,false);
				}
				else
				{
					tlmethod.GetPoints(ones, cmbJd.Text, true);
				}
				
				ones = ones.Next;
			}

			tulun_line2 tlLine = null;
			if (rdoZhidong.Checked)
			{
				 tlLine = new tulun_line2(FirstStep,false);
			}
			else
			{
				 tlLine = new tulun_line2(FirstStep, true);
			}
			tlLine.ShowDialog();
		}
		
		/// <summary>
		/// 根据起始阶段添加默认参数，并绘制按钮
		/// </summary>
		private void cmbTLs()
		{
			if (arSteps.Count > 0)
			{
				foreach (OneStep ones in arSteps)
				{
					if (ones.btn != null)
					{
						panel2.Controls.Remove(ones.btn);
						ones.btn.Dispose();
					}
				}
			}
			arSteps.Clear();
			arSteps = new ArrayList();

			// Default chain: rise from 0 to 40 mm over 0–110°, dwell to 140°, return to 250°,
			// dwell to 360°. It spans 360° and passes the checks in btnOK_Click.
			OneStep ones1 = new OneStep(null, null);
			OneStep ones2 = new OneStep(null, ones1);
			OneStep ones3 = new OneStep(null, ones2);
			OneStep ones4 = new OneStep(null, ones3);
			ones1.Next = ones2;
			ones2.Next = ones3;
			ones3.Next = ones4;
			ones1.StepName = "推程";
			ones1.dStartAngle = 0;
			ones1.dEndAngle = 110;
			ones1.dHStart = 0;
			ones1.dHEnd = 40;
			ones1.bLine_PaoW = true;

			ones1.bIsCurrent = true;

			ones2.StepName = "停止";
			ones2.dStartAngle = 110;
			ones2.dEndAngle = 140;
			ones2.dHStart = 40;
			ones2.dHEnd = 40;
			ones2.bLine_Stop = true;

			ones3.StepName = "回程";
			ones3.dStartAngle = 140;
			ones3.dEndAngle = 250;
			ones3.dHStart = 40;
			ones3.dHEnd = 0;
			ones3.bLine_YuX = true;

			ones4.StepName = "停止";
			ones4.dStartAngle = 250;
			ones4.dEndAngle = 360;
			ones4.dHStart = 0;
			ones4.dHEnd = 0;
			ones4.bLine_Stop = true;

			arSteps.Add(ones1);
			arSteps.Add(ones2);
			arSteps.Add(ones3);
			arSteps.Add(ones4);

			CreateControls();			//绘制工作阶段按钮（工作阶段基本信息就这之后确定）
		}

		private void cmbStep11_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!bIsOperating)
			{
				OneStep ones = (OneStep)btnCurrStep.Tag;
				if (ones == null)
				{
					return;
				}
				ones.P = null;
				ones.btn.Text = ones.StepName = cmbStep11.Text;

			}
		}

		private void cmbStep11_TextChanged(object sender, EventArgs e)
		{
			OneStep ones = (OneStep)btnCurrStep.Tag;
			if (ones == null)
			{
				return;
			}
			if (btnCurrStep != null)
			{
				if (cmbStep11.Text == "推程")
				{
					btnCurrStep.Text = ones.StepName = "推程";
				}
				else if (cmbStep11.Text == "回程")
				{
					btnCurrStep.Text = ones.StepName = "回程";
				}
				else if (cmbStep11.Text == "停止" && !bKeepStepName)
				{
					btnCurrStep.Text = ones.StepName = "停止";
				}
			}
		}

		#region 从动件运动规律Combo的SelectedIndexChanged事件
		private void camf1_SelectedIndexChanged(object sender, EventArgs e)
		{
            // A dwell has no motion curves, so the curve images are hidden.
            label9.Visible = label8.Visible = label7.Visible = picG.Visible = !(camf1.Text == "停止");
            picG.ImageLocation = AllData.StartUpPath + "\\WYX\\tulun\\" + camf1.Text + ".png";
            if (!bIsOperating)
            {
				OneStep ones = (OneStep)btnCurrStep.Tag;
                if (ones != null)
                {
                    // The dwell law allows only the 停止 step name; choosing a motion law on a dwell
                    // step offers 推程 and 回程 again.
                    if (camf1.Text == "停止")
                    {
                        ones.radioG_Name = "停止";

                        cmbStep11.Items.Clear();
                        cmbStep11.Items.Add("停止");
                        cmbStep11.Text = "停止";
                        if (btnCurrStep != null)
                        {
                            btnCurrStep.Text = "停止";
                        }
                    }
                    else
                    {
                        ones.radioG_Name = camf1.Text;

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
            }
        }
		#endregion

		private void rdoZhidong_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoZhidong.Checked)
			{
				// Swing mode shows heights in degrees and reveals the arm length field.
				label5.Text = label5.Text.Replace("°","mm");
				lblL.Visible = pianju.Visible = lblL.Visible = false;
			}
		}

		private void rdoBaidong_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoBaidong.Checked)
			{
                label5.Text = label5.Text.Replace("mm", "°");
                lblL.Visible = pianju.Visible = lblL.Visible = true;
			}
		}
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.groupStep = new System.Windows.Forms.GroupBox();
            this.pianju = new System.Windows.Forms.TextBox();
            this.rdoBaidong = new System.Windows.Forms.RadioButton();
            this.tlfx = new System.Windows.Forms.CheckBox();
            this.cmbStep11 = new System.Windows.Forms.ComboBox();
            this.rdoZhidong = new System.Windows.Forms.RadioButton();
            this.camf1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHE = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAngel2 = new System.Windows.Forms.TextBox();
            this.txtAngel1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHS = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.picG = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblL = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtRolThickness = new System.Windows.Forms.TextBox();
            this.yzhd = new System.Windows.Forms.TextBox();
            this.bttt = new System.Windows.Forms.TextBox();
            this.txtHole = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbJd = new System.Windows.Forms.ComboBox();
            this.txtRb = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDeleteStep = new System.Windows.Forms.Button();
            this.btnAddStep = new System.Windows.Forms.Button();
            this.btnLine = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picG)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupStep
            // 
            this.groupStep.Controls.Add(this.pianju);
            this.groupStep.Controls.Add(this.rdoBaidong);
            this.groupStep.Controls.Add(this.tlfx);
            this.groupStep.Controls.Add(this.cmbStep11);
            this.groupStep.Controls.Add(this.rdoZhidong);
            this.groupStep.Controls.Add(this.camf1);
            this.groupStep.Controls.Add(this.label6);
            this.groupStep.Controls.Add(this.panel2);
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
            this.groupStep.Controls.Add(this.lblL);
            this.groupStep.Location = new System.Drawing.Point(165, 3);
            this.groupStep.Name = "groupStep";
            this.groupStep.Size = new System.Drawing.Size(416, 296);
            this.groupStep.TabIndex = 5;
            this.groupStep.TabStop = false;
            this.groupStep.Text = "运动过程";
            // 
            // pianju
            // 
            this.pianju.Location = new System.Drawing.Point(344, 81);
            this.pianju.Name = "pianju";
            this.pianju.Size = new System.Drawing.Size(42, 21);
            this.pianju.TabIndex = 45;
            this.pianju.Text = "20";
            this.pianju.Visible = false;
            this.pianju.WordWrap = false;
            // 
            // rdoBaidong
            // 
            this.rdoBaidong.AutoSize = true;
            this.rdoBaidong.ForeColor = System.Drawing.Color.Navy;
            this.rdoBaidong.Location = new System.Drawing.Point(312, 54);
            this.rdoBaidong.Name = "rdoBaidong";
            this.rdoBaidong.Size = new System.Drawing.Size(47, 16);
            this.rdoBaidong.TabIndex = 51;
            this.rdoBaidong.TabStop = true;
            this.rdoBaidong.Text = "摆动";
            this.rdoBaidong.UseVisualStyleBackColor = true;
            this.rdoBaidong.CheckedChanged += new System.EventHandler(this.rdoBaidong_CheckedChanged);
            // 
            // tlfx
            // 
            this.tlfx.AutoSize = true;
            this.tlfx.Location = new System.Drawing.Point(365, 55);
            this.tlfx.Name = "tlfx";
            this.tlfx.Size = new System.Drawing.Size(48, 16);
            this.tlfx.TabIndex = 43;
            this.tlfx.Text = "反转";
            this.tlfx.UseVisualStyleBackColor = true;
            // 
            // cmbStep11
            // 
            this.cmbStep11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStep11.FormattingEnabled = true;
            this.cmbStep11.Items.AddRange(new object[] {
            "推程",
            "停止",
            "回程"});
            this.cmbStep11.Location = new System.Drawing.Point(80, 18);
            this.cmbStep11.Name = "cmbStep11";
            this.cmbStep11.Size = new System.Drawing.Size(52, 20);
            this.cmbStep11.TabIndex = 42;
            this.cmbStep11.SelectedIndexChanged += new System.EventHandler(this.cmbStep11_SelectedIndexChanged);
            this.cmbStep11.TextChanged += new System.EventHandler(this.cmbStep11_TextChanged);
            // 
            // rdoZhidong
            // 
            this.rdoZhidong.AutoSize = true;
            this.rdoZhidong.Checked = true;
            this.rdoZhidong.Location = new System.Drawing.Point(261, 54);
            this.rdoZhidong.Name = "rdoZhidong";
            this.rdoZhidong.Size = new System.Drawing.Size(47, 16);
            this.rdoZhidong.TabIndex = 50;
            this.rdoZhidong.TabStop = true;
            this.rdoZhidong.Text = "直动";
            this.rdoZhidong.UseVisualStyleBackColor = true;
            this.rdoZhidong.CheckedChanged += new System.EventHandler(this.rdoZhidong_CheckedChanged);
            // 
            // camf1
            // 
            this.camf1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.camf1.FormattingEnabled = true;
            this.camf1.Items.AddRange(new object[] {
            "停止",
            "等速（直线）",
            "等加速（抛物线）",
            "余弦加速度（简谐）",
            "正弦加速度（摆线）",
            "抛物线-直线-抛物线",
            "简谐-直线-简谐",
            "摆线-直线-摆线",
            "摆线-抛物线-摆线（改进梯形加速度）",
            "改进正弦加速度",
            "3-4-5次多项式",
            "4-5-6-7次多项式"});
            this.camf1.Location = new System.Drawing.Point(248, 18);
            this.camf1.Name = "camf1";
            this.camf1.Size = new System.Drawing.Size(154, 20);
            this.camf1.TabIndex = 41;
            this.camf1.SelectedIndexChanged += new System.EventHandler(this.camf1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(153, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 40;
            this.label6.Text = "从动件运动规律";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(8, 241);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 50);
            this.panel2.TabIndex = 24;
            // 
            // txtHE
            // 
            this.txtHE.Location = new System.Drawing.Point(194, 52);
            this.txtHE.Name = "txtHE";
            this.txtHE.Size = new System.Drawing.Size(42, 21);
            this.txtHE.TabIndex = 22;
            this.txtHE.TextChanged += new System.EventHandler(this.txtHE_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(308, 217);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "加速度曲线";
            // 
            // txtAngel2
            // 
            this.txtAngel2.Location = new System.Drawing.Point(194, 86);
            this.txtAngel2.Name = "txtAngel2";
            this.txtAngel2.Size = new System.Drawing.Size(42, 21);
            this.txtAngel2.TabIndex = 9;
            this.txtAngel2.TextChanged += new System.EventHandler(this.txtAngel2_TextChanged);
            // 
            // txtAngel1
            // 
            this.txtAngel1.Location = new System.Drawing.Point(80, 86);
            this.txtAngel1.Name = "txtAngel1";
            this.txtAngel1.Size = new System.Drawing.Size(42, 21);
            this.txtAngel1.TabIndex = 8;
            this.txtAngel1.TextChanged += new System.EventHandler(this.txtAngel1_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(178, 217);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "速度曲线";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "位移曲线";
            // 
            // txtHS
            // 
            this.txtHS.Location = new System.Drawing.Point(80, 52);
            this.txtHS.Name = "txtHS";
            this.txtHS.Size = new System.Drawing.Size(42, 21);
            this.txtHS.TabIndex = 10;
            this.txtHS.TextChanged += new System.EventHandler(this.txtHS_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "工作阶段：";
            // 
            // picG
            // 
            this.picG.Location = new System.Drawing.Point(7, 124);
            this.picG.Name = "picG";
            this.picG.Size = new System.Drawing.Size(400, 90);
            this.picG.TabIndex = 13;
            this.picG.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(239, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "起始角度：         终止角度：        °";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(239, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "起始升程：         终止升程：        mm";
            // 
            // lblL
            // 
            this.lblL.AutoSize = true;
            this.lblL.ForeColor = System.Drawing.Color.Navy;
            this.lblL.Location = new System.Drawing.Point(285, 84);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(119, 12);
            this.lblL.TabIndex = 49;
            this.lblL.Text = "摆杆长度         mm";
            this.lblL.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Controls.Add(this.txtRolThickness);
            this.groupBox3.Controls.Add(this.yzhd);
            this.groupBox3.Controls.Add(this.bttt);
            this.groupBox3.Controls.Add(this.txtHole);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.cmbJd);
            this.groupBox3.Controls.Add(this.txtRb);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(157, 295);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "凸轮参数";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 157);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 134);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            // 
            // txtRolThickness
            // 
            this.txtRolThickness.Location = new System.Drawing.Point(74, 108);
            this.txtRolThickness.Name = "txtRolThickness";
            this.txtRolThickness.Size = new System.Drawing.Size(36, 21);
            this.txtRolThickness.TabIndex = 11;
            this.txtRolThickness.Text = "20";
            // 
            // yzhd
            // 
            this.yzhd.Location = new System.Drawing.Point(74, 132);
            this.yzhd.Name = "yzhd";
            this.yzhd.Size = new System.Drawing.Size(36, 21);
            this.yzhd.TabIndex = 11;
            this.yzhd.Text = "200";
            // 
            // bttt
            // 
            this.bttt.Location = new System.Drawing.Point(74, 84);
            this.bttt.Name = "bttt";
            this.bttt.Size = new System.Drawing.Size(36, 21);
            this.bttt.TabIndex = 11;
            this.bttt.Text = "20";
            // 
            // txtHole
            // 
            this.txtHole.Location = new System.Drawing.Point(74, 60);
            this.txtHole.Name = "txtHole";
            this.txtHole.Size = new System.Drawing.Size(36, 21);
            this.txtHole.TabIndex = 11;
            this.txtHole.Text = "20";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 12);
            this.label14.TabIndex = 10;
            this.label14.Text = "孔半径：          mm";
            // 
            // cmbJd
            // 
            this.cmbJd.FormattingEnabled = true;
            this.cmbJd.Items.AddRange(new object[] {
            "0.25",
            "0.5",
            "0.75",
            "1",
            "1.5",
            "2",
            "2.5",
            "3",
            "3.5"});
            this.cmbJd.Location = new System.Drawing.Point(51, 15);
            this.cmbJd.Name = "cmbJd";
            this.cmbJd.Size = new System.Drawing.Size(59, 20);
            this.cmbJd.TabIndex = 7;
            this.cmbJd.Text = "1";
            // 
            // txtRb
            // 
            this.txtRb.Location = new System.Drawing.Point(74, 36);
            this.txtRb.Name = "txtRb";
            this.txtRb.Size = new System.Drawing.Size(36, 21);
            this.txtRb.TabIndex = 5;
            this.txtRb.Text = "80";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "最小半径：        mm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "滚子厚度：        mm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "圆柱高度：        mm";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "精度：          （°）";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 89);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 12);
            this.label12.TabIndex = 9;
            this.label12.Text = "滚子宽度：        mm";
            // 
            // btnOK
            // 
            this.btnOK.Image = Resources.ok_16x16;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(496, 303);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "完成";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDeleteStep
            // 
            this.btnDeleteStep.Image = Resources.delete;
            this.btnDeleteStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteStep.Location = new System.Drawing.Point(334, 303);
            this.btnDeleteStep.Name = "btnDeleteStep";
            this.btnDeleteStep.Size = new System.Drawing.Size(77, 23);
            this.btnDeleteStep.TabIndex = 9;
            this.btnDeleteStep.Text = "删除阶段";
            this.btnDeleteStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteStep.UseVisualStyleBackColor = true;
            this.btnDeleteStep.Click += new System.EventHandler(this.btnDeleteStep_Click);
            // 
            // btnAddStep
            // 
            this.btnAddStep.Image = Resources.@add;
            this.btnAddStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddStep.Location = new System.Drawing.Point(251, 303);
            this.btnAddStep.Name = "btnAddStep";
            this.btnAddStep.Size = new System.Drawing.Size(78, 23);
            this.btnAddStep.TabIndex = 10;
            this.btnAddStep.Text = "添加阶段";
            this.btnAddStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddStep.UseVisualStyleBackColor = true;
            this.btnAddStep.Click += new System.EventHandler(this.btnAddStep_Click);
            // 
            // btnLine
            // 
            this.btnLine.Location = new System.Drawing.Point(416, 303);
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(75, 23);
            this.btnLine.TabIndex = 21;
            this.btnLine.Text = "运动曲线";
            this.btnLine.UseVisualStyleBackColor = true;
            this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btnLine);
            this.panel1.Controls.Add(this.groupStep);
            this.panel1.Controls.Add(this.btnAddStep);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnDeleteStep);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(585, 330);
            this.panel1.TabIndex = 27;
            // 
            // tulun3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(852, 420);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "tulun3";
            this.Tag = "3";
            this.Text = "迈迪凸轮设计系统1.0——空间圆柱凸轮";
            this.Load += new System.EventHandler(this.tulun_Load);
            this.groupStep.ResumeLayout(false);
            this.groupStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picG)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupStep;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHS;
        private System.Windows.Forms.TextBox txtAngel2;
        private System.Windows.Forms.TextBox txtAngel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox picG;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDeleteStep;
        private System.Windows.Forms.Button btnAddStep;
        private System.Windows.Forms.TextBox txtRb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbJd;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHole;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnLine;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHE;
        private System.Windows.Forms.TextBox bttt;
        private System.Windows.Forms.TextBox yzhd;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox pianju;
        private System.Windows.Forms.CheckBox tlfx;
        private System.Windows.Forms.ComboBox cmbStep11;
        private System.Windows.Forms.ComboBox camf1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdoBaidong;
        private System.Windows.Forms.RadioButton rdoZhidong;
        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.TextBox txtRolThickness;
        private System.Windows.Forms.Label label2;
	}
}
