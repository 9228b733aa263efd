using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SpringDesign
{
internal partial class yasuo : Form
{
	private void button1_Click(object sender, EventArgs e)
	{
		jisuan1();
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine("圆柱压缩弹簧设计报告");
		stringBuilder.AppendLine();
		stringBuilder.AppendLine("一、设计参数");
		stringBuilder.AppendLine("    最小工作载荷P1                  " + p1 + "N");
		stringBuilder.AppendLine("    最大工作载荷Pn                  " + pn + "N");
		stringBuilder.AppendLine("    工作行程h                       " + h + "mm");
		stringBuilder.AppendLine("    最大弹簧外径D2max               " + dm2x + "mm");
		stringBuilder.AppendLine("    弹簧类别                        " + comboBox1.Text);
		stringBuilder.AppendLine("    端部结构                        " + db.Text);
		stringBuilder.AppendLine();
		stringBuilder.AppendLine("二、计算参数");
		stringBuilder.AppendLine("    工作极限载荷Pj                  " + pj);
		stringBuilder.AppendLine("    材料直径d                       " + d + "mm");
		stringBuilder.AppendLine("    有效圈数n                       " + n);
		stringBuilder.AppendLine("    总圈数n1                        " + n1);
		stringBuilder.AppendLine("    支撑圈数n2                      " + n2);
		stringBuilder.AppendLine("    弹簧刚度P\'                      " + pp + "N*mm");
		stringBuilder.AppendLine("    弹簧中经D                       " + dm + "mm");
		stringBuilder.AppendLine("    弹簧内经D1                      " + dm1 + "mm");
		stringBuilder.AppendLine("    弹簧外径D2                      " + dm2 + "mm");
		stringBuilder.AppendLine("    间距δ                          " + oo + "mm");
		stringBuilder.AppendLine("    节距t                           " + t + "mm");
		stringBuilder.AppendLine("    螺旋角α                        " + aa + "°");
		stringBuilder.AppendLine("    展开长度L                       " + l + "mm");
		stringBuilder.AppendLine("    自由高度H0                      " + hm0 + "mm");
		stringBuilder.AppendLine("    压并高度Hb                      " + hmb + "mm");
		stringBuilder.AppendLine("    最小载荷时的高度H1              " + hm1 + "mm");
		stringBuilder.AppendLine("    最大载荷时的高度Hn              " + hmn + "mm");
		stringBuilder.AppendLine("    工作极限载荷下的高度Hj          " + hmj + "mm");
		stringBuilder.AppendLine("    最大工作载荷下的变形量F1        " + f1 + "mm");
		stringBuilder.AppendLine("    最大工作载荷下的变形量Fn        " + fn + "mm");
		stringBuilder.AppendLine("    工作极限载荷下的变形量Fj        " + fmj + "mm");
		stringBuilder.AppendLine();
		stringBuilder.AppendLine("   日期:                    " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
		Interop.Office.Core.StringOperate stringOperate = new Interop.Office.Core.StringOperate();
		stringOperate.WriteTextFileCreate(Interop.Office.Core.AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", Interop.Office.Core.StringOperate.Big5Convert(stringBuilder.ToString()), Encoding.UTF8);
		// Inside a model build, inserttxt is true and the file is only written, not opened.
		if (!inserttxt && Environment.OSVersion.Platform == PlatformID.Win32NT)
		{
			Process.Start(Interop.Office.Core.AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt");
		}
	}

	private void button3_Click(object sender, EventArgs e)
	{
		jisuan1();
		SpringDesign.yasuotu yasuotu = new SpringDesign.yasuotu(pj, pn, p1, hmj, hmn, hm1, hm0, t, d, dm2, xx.Text, n, n1, l);
		yasuotu.Show();
	}

	private void radioButton1_CheckedChanged(object sender, EventArgs e)
	{
		// The round-wire tab and the rectangular-section tab are mutually exclusive, each with its
		// own buttons.
		if (radioButton1.Checked)
		{
			pictureBox1.ImageLocation = Interop.Office.Core.AllData.RENLADORPath + "spring\\压缩.gif";
			yuanxingtab.Visible = true;
			button1.Visible = true;
			button2.Visible = true;
			button3.Visible = true;
			button10.Visible = true;
			juxingtab.Visible = false;
			jbutton1.Visible = false;
			jbutton2.Visible = false;
			jbutton3.Visible = false;
			jbutton4.Visible = false;
		}
		else
		{
			pictureBox1.ImageLocation = Interop.Office.Core.AllData.RENLADORPath + "spring\\矩形压缩.gif";
			yuanxingtab.Visible = false;
			button1.Visible = false;
			button2.Visible = false;
			button3.Visible = false;
			button10.Visible = false;
			juxingtab.Visible = true;
			jbutton1.Visible = true;
			jbutton2.Visible = true;
			jbutton3.Visible = true;
			jbutton4.Visible = true;
		}
	}

	private void jisuan()
	{
		// On failure, TryParse has already set the failed field to 0. Fields parsed before it keep
		// their new values.
		if (!double.TryParse(jdm2t.Text, out dm2) || !double.TryParse(jpnt.Text, out pn) || !double.TryParse(jfnt.Text, out fn))
		{
			return;
		}
		gm = 79000.0;
		rp = 590.0;
		// Spring index C = 5 fixes the section from the outside diameter. With D2 = 30: a = 5, b =
		// 4, D = 25, D1 = 20.
		c = 5.0;
		a = dm2 / (c + 1.0);
		b = 0.8 * a;
		dm = dm2 - a;
		dm1 = dm2 - 2.0 * a;
		rr = 5.6;
		// With pn = 1000 and fn = 10 (and D2 = 30): n ≈ 3.61, rounded up to 4, so n1 = 6.
		n = gm * a * a * b * b * fn / rr / pn / Math.Pow(dm, 3.0);
		n = Math.Ceiling(n);
		n1 = n + 2.0;
		// Stiffness is recomputed with the rounded-up n. In the example that gives about 90.29
		// N/mm, so the real deflection at pn is below fn.
		pp = gm * a * a * b * b / rr / n / Math.Pow(dm, 3.0);
		// If the text matches none of the three classes, rj and pj keep their previous values.
		if (jcomboBox1.Text == "I类载荷(N≥1000000)")
		{
			rj = rp * 1.67;
			pj = 1.67 * pn;
		}
		else if (jcomboBox1.Text == "II类载荷(10000≤N<1000000)")
		{
			rj = rp * 1.25;
			pj = 1.25 * pn;
		}
		else if (jcomboBox1.Text == "III类载荷(N<10000)")
		{
			rj = rp * 1.12;
			pj = 1.12 * pn;
		}
		fj = pj / pp;
		// P1 is taken as one third of the limit load Pj.
		p1 = pj / 3.0;
		f1 = p1 / pp;
		h = fn - f1;
		t = 0.3 * dm;
		oo = t - b;
		if (jdb.Text == "端部并紧、磨平，支撑圈为1圈")
		{
			hm0 = n * t + 1.5 * b;
			hmb = (n + 1.5) * b;
		}
		else
		{
			// The extra b/100 matches the 1% clearance in gap used by the model builders.
			hm0 = n * t + 3.0 * b + b / 100.0;
			hmb = (n + 3.0) * b;
		}
		// Helix angle is atan(t / πD). With t = 7.5 and D = 25 it is about 5.45°.
		aa = Math.Atan(t / Math.PI / dm);
		aa = aa * 180.0 / Math.PI;
		aa = Math.Round(aa, 2);
		// Developed length over all n1 coils. With n1 = 6 and D = 25 it is about 471.24 mm.
		l = n1 * Math.PI * dm;
		l = Math.Round(l, 2);
		// Rounding happens only after every derived value has been computed, so the displayed
		// values come from unrounded inputs. t and hm0 are not rounded.
		h = Math.Round(h, 2);
		a = Math.Round(a, 2);
		jat.Text = a.ToString();
		b = Math.Round(b, 2);
		jbt.Text = b.ToString();
		jnt.Text = n.ToString();
		pp = Math.Round(pp, 2);
		jppt.Text = pp.ToString();
		dm = Math.Round(dm, 2);
		jdmt.Text = dm.ToString();
		dm1 = Math.Round(dm1, 2);
		jdm1t.Text = dm1.ToString();
		jn1t.Text = n1.ToString();
		jpjt.Text = pj.ToString();
		fj = Math.Round(fj, 2);
		jfjt.Text = fj.ToString();
		p1 = Math.Round(p1, 2);
		jp1t.Text = p1.ToString();
		f1 = Math.Round(f1, 2);
		jf1t.Text = f1.ToString();
		jht.Text = h.ToString();
		jtt.Text = t.ToString();
		oo = Math.Round(oo, 2);
		joot.Text = oo.ToString();
		jhm0t.Text = hm0.ToString();
		hmb = Math.Round(hmb, 2);
		jhmbt.Text = hmb.ToString();
		jaat.Text = aa.ToString();
		jlt.Text = l.ToString();
	}

	internal IModelDoc2 bingjinbumoping(IModelDoc2 modDoc)
	{
		if (jxx.Text == "右旋")
		{
			xx1 = true;
			xx2 = false;
		}
		else
		{
			xx1 = false;
			xx2 = true;
		}
		a /= 2000.0;
		b /= 2000.0;
		dm /= 2000.0;
		IFeatureManager featureManager = modDoc.FeatureManager;
		IModelDocExtension extension = modDoc.Extension;
		ISketchManager sketchManager = modDoc.SketchManager;
		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);
		extension.SelectByID2("前视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
		modDoc.CreateCircle(0.0, 0.0, 0.0, dm, 0.0, 0.0);
		modDoc.ClearSelection2(true);
		extension.SelectByID2(Interop.Office.Core.StringOperate.CEN("草图1"), "SKETCH", 0.0, 0.0, 0.0, false, 0, null, 0);
		featureManager.InsertVariablePitchHelix(false, xx2, 2, 0.0);
		// gap is the full side b in metres plus 1%. With b = 3 mm (half-side 0.0015 m): gap =
		// 0.003 + 0.000015 = 0.003015 m.
		double gap = b * 2.0 + b / 100.0;
		// The end coils are wound with pitch gap when b is over 4 mm; otherwise with b plus 0.05
		// mm. With b = 3 mm: 0.003 + 0.00005 = 0.00305 m.
		double endPitch = (b * 2.0 > 0.004) ? gap : b * 2.0 + 5E-05;
		// The segments give a closed end up to about 2·gap, working pitch t over n coils, then a
		// closed end again. t must already be in metres.
		featureManager.AddVariablePitchHelixSegment(0.0, dm * 2.0, endPitch);
		featureManager.AddVariablePitchHelixSegment(1.8 * gap, dm * 2.0, endPitch);
		featureManager.AddVariablePitchHelixSegment(2.0 * gap, dm * 2.0, t);
		featureManager.AddVariablePitchHelixSegment(n * t + 2.0 * gap, dm * 2.0, t);
		featureManager.AddVariablePitchHelixSegment(n * t + 2.2 * gap, dm * 2.0, endPitch);
		featureManager.AddVariablePitchHelixSegment(n * t + 4.0 * gap, dm * 2.0, endPitch);
		featureManager.EndVariablePitchHelix();
		modDoc.ClearSelection2(true);
		extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, true, 0, null, 0);
		sketchManager.InsertSketch(true);
		modDoc.SketchRectangle(a + dm, b, 0.0, dm - a, -b, 0.0, true);
		sketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		extension.SelectByID2(Interop.Office.Core.StringOperate.CEN("草图2"), "SKETCH", 0.0, 0.0, 0.0, false, 1, null, 0);
		extension.SelectByID2(Interop.Office.Core.StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0.0, 0.0, 0.0, true, 4, null, 0);
		featureManager.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0.0, 0.0, 0, 0, true, true, true, 0.0, true);
		modDoc.ClearSelection2(true);
		extension.SelectByID2(Interop.Office.Core.StringOperate.CEN("草图1"), "SKETCH", 0.0, 0.0, 0.0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.ViewZoomtofit2();
		modDoc.ShowNamedView2(Interop.Office.Core.StringOperate.CEN("*等轴测"), 7);
		return modDoc;
	}

	internal IModelDoc2 bingjinmoping(IModelDoc2 modDoc)
	{
		if (jxx.Text == "右旋")
		{
			xx1 = true;
			xx2 = false;
		}
		else
		{
			xx1 = false;
			xx2 = true;
		}
		a /= 2000.0;
		b /= 2000.0;
		dm /= 2000.0;
		IFeatureManager featureManager = modDoc.FeatureManager;
		IModelDocExtension extension = modDoc.Extension;
		ISketchManager sketchManager = modDoc.SketchManager;
		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);
		extension.SelectByID2("前视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
		modDoc.CreateCircle(0.0, 0.0, 0.0, dm, 0.0, 0.0);
		modDoc.ClearSelection2(true);
		extension.SelectByID2(Interop.Office.Core.StringOperate.CEN("草图1"), "SKETCH", 0.0, 0.0, 0.0, false, 0, null, 0);
		featureManager.InsertVariablePitchHelix(false, xx2, 2, 0.0);
		double gap = b * 2.0 + b / 100.0;
		double endPitch = (b * 2.0 > 0.004) ? gap : b * 2.0 + 5E-05;
		featureManager.AddVariablePitchHelixSegment(0.0, dm * 2.0, endPitch);
		featureManager.AddVariablePitchHelixSegment(1.8 * gap, dm * 2.0, endPitch);
		featureManager.AddVariablePitchHelixSegment(2.0 * gap, dm * 2.0, t);
		featureManager.AddVariablePitchHelixSegment(n * t + 2.0 * gap, dm * 2.0, t);
		featureManager.AddVariablePitchHelixSegment(n * t + 2.2 * gap, dm * 2.0, endPitch);
		featureManager.AddVariablePitchHelixSegment(n * t + 4.0 * gap, dm * 2.0, endPitch);
		featureManager.EndVariablePitchHelix();
		modDoc.ClearSelection2(true);
		modDoc.ShowNamedView2("*上视", 5);
		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);
		extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, false, 0, null, 0);
		sketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		// These two rectangles bound the material past the top and bottom of the coil. The cut
		// through 草图2 below removes it to give the ground ends.
		modDoc.SketchRectangle(-dm * 2.0, -(n * t + 3.0 * gap + b + b / 1000.0), 0.0, dm * 2.0, -(n * t + 3.0 * gap + dm), 0.0, true);
		modDoc.ClearSelection2(true);
		modDoc.SketchRectangle(-dm * 2.0, -(gap - b - b / 1000.0), 0.0, dm * 2.0, -gap + dm, 0.0, true);
		sketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		extension.SelectByID2("上视基准面", "PLANE", 0.0, 0.0, 0.0, true, 0, null, 0);
		sketchManager.InsertSketch(true);
		modDoc.SketchRectangle(a + dm, b, 0.0, dm - a, -b, 0.0, true);
		sketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		// The sketch names depend on creation order: 草图1 is the helix circle, 草图2 the cut
		// rectangles, 草图3 the sweep profile.
		extension.SelectByID2(Interop.Office.Core.StringOperate.CEN("草图3"), "SKETCH", 0.0, 0.0, 0.0, false, 1, null, 0);
		extension.SelectByID2(Interop.Office.Core.StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0.0, 0.0, 0.0, true, 4, null, 0);
		featureManager.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0.0, 0.0, 0, 0, true, true, true, 0.0, true);
		modDoc.ClearSelection2(true);
		extension.SelectByID2(Interop.Office.Core.StringOperate.CEN("草图2"), "SKETCH", 0.0, 0.0, 0.0, false, 0, null, 0);
		featureManager.FeatureCut(false, false, false, 1, 1, 0.01, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, false, true, true);
		modDoc.ClearSelection2(true);
		modDoc.ViewZoomtofit2();
		modDoc.ShowNamedView2(Interop.Office.Core.StringOperate.CEN("*等轴测"), 7);
		return modDoc;
	}

	private void jbutton2_Click(object sender, EventArgs e)
	{
		jisuan();
		// jisuan gives t in millimetres, and the model builders expect metres.
		t /= 1000.0;
		x2 = 0.0;
		IModelDoc2 modDoc = Interop.Office.Core.AllData.NewDoc(true, true, "");
		if (jdb.Text == "端部并紧、磨平，支撑圈为1圈")
		{
			bingjinmoping(modDoc);
		}
		else if (jdb.Text == "端部并紧、不磨平，支撑圈为1圈")
		{
			bingjinbumoping(modDoc);
		}
		// inserttxt stops jbutton1_Click from opening the report, so it can be inserted into the
		// model instead. jbutton1_Click reruns jisuan, which puts a, b, dm and t back into
		// millimetres for the report. That is why it must come after the model is built.
		inserttxt = true;
		jbutton1_Click(null, null);
		modDoc.InsertObjectFromFile(Interop.Office.Core.AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", false, 0.0, 0.0, 0.0);
		inserttxt = false;
	}

	private void jdm2t_TextChanged(object sender, EventArgs e)
	{
		if (jdm2t.Text != "")
		{
			jisuan();
		}
	}

	private void jpnt_TextChanged(object sender, EventArgs e)
	{
		if (jpnt.Text != "")
		{
			jisuan();
		}
	}

	private void jfnt_TextChanged(object sender, EventArgs e)
	{
		if (jfnt.Text != "")
		{
			jisuan();
		}
	}

	private void jcomboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		jisuan();
	}

	private void juxingtab_Selected(object sender, TabControlEventArgs e)
	{
		jisuan();
	}

	internal void yasuo_Load(object sender, EventArgs e)
	{
		Interop.Office.Core.Exe.StaticTransfer._yasuo = this;
		ykdbtt.Text = "端部不并紧不磨平";
		ykxxtt.Text = "右旋";
		ykntt.Text = "3";
		jkntt.Text = "3";
		jkxxtt.Text = "右旋";
		jkdbtt.Text = "端部并紧、磨平，支撑圈为1圈";
		xx.Text = "右旋";
		jxx.Text = "右旋";
		jdb.Text = "端部并紧、磨平，支撑圈为1圈";
		db.Text = "端部不并紧不磨平";
		jcomboBox1.Text = "II类载荷(10000≤N<1000000)";
		comboBox1.Text = "II类载荷(10000≤N<1000000)";
		pictureBox1.ImageLocation = Interop.Office.Core.AllData.RENLADORPath + "spring\\压缩.gif";
		yuanxingtab.Visible = true;
		juxingtab.Visible = false;
		jbutton1.Visible = false;
		jbutton2.Visible = false;
		jbutton3.Visible = false;
		jbutton4.Visible = false;
		button1.Visible = true;
		button2.Visible = true;
		button3.Visible = true;
		button10.Visible = true;
		jkntt.DropDownStyle = ComboBoxStyle.DropDown;
		ykntt.DropDownStyle = ComboBoxStyle.DropDown;
	}

	private void jbutton1_Click(object sender, EventArgs e)
	{
		jisuan();
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine("矩形截面圆柱压缩弹簧设计报告");
		stringBuilder.AppendLine();
		stringBuilder.AppendLine("一、设计参数");
		stringBuilder.AppendLine("    最大工作载荷下的变形量Fn        " + fn + "mm");
		stringBuilder.AppendLine("    最大工作载荷Pn                  " + pn + "N");
		stringBuilder.AppendLine("    弹簧外径D2                      " + dm2 + "mm");
		stringBuilder.AppendLine("    弹簧类别                        " + jcomboBox1.Text);
		stringBuilder.AppendLine("    端部结构                        " + jdb.Text);
		stringBuilder.AppendLine();
		stringBuilder.AppendLine("二、计算参数");
		stringBuilder.AppendLine("    工作极限载荷Pj                  " + pj + "mm");
		stringBuilder.AppendLine("    边长a                           " + a + "mm");
		stringBuilder.AppendLine("    边长b                           " + b + "mm");
		stringBuilder.AppendLine("    有效圈数n                       " + n);
		stringBuilder.AppendLine("    总圈数n1                        " + n1);
		stringBuilder.AppendLine("    最小工作载荷P1                  " + p1 + "N");
		stringBuilder.AppendLine("    工作行程h                       " + h + "mm");
		stringBuilder.AppendLine("    弹簧刚度P\'                      " + pp + "N*mm");
		stringBuilder.AppendLine("    弹簧中经D                       " + dm + "mm");
		stringBuilder.AppendLine("    弹簧内经D1                      " + dm1 + "mm");
		stringBuilder.AppendLine("    间距δ                          " + oo + "mm");
		stringBuilder.AppendLine("    节距t                           " + t + "mm");
		stringBuilder.AppendLine("    螺旋角α                        " + aa + "°");
		stringBuilder.AppendLine("    展开长度L                       " + l + "mm");
		stringBuilder.AppendLine("    自由高度H0                      " + hm0 + "mm");
		stringBuilder.AppendLine("    压并高度Hb                      " + hmb + "mm");
		stringBuilder.AppendLine("    最大工作载荷下的变形量F1        " + f1 + "mm");
		stringBuilder.AppendLine("    工作极限载荷下的变形量Fj        " + fj + "mm");
		stringBuilder.AppendLine();
		stringBuilder.AppendLine("   日期:                    " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
		Interop.Office.Core.StringOperate stringOperate = new Interop.Office.Core.StringOperate();
		stringOperate.WriteTextFileCreate(Interop.Office.Core.AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", Interop.Office.Core.StringOperate.Big5Convert(stringBuilder.ToString()), Encoding.UTF8);
		if (!inserttxt && Environment.OSVersion.Platform == PlatformID.Win32NT)
		{
			Process.Start(Interop.Office.Core.AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt");
		}
	}

	private void jbutton3_Click(object sender, EventArgs e)
	{
		jisuan();
		SpringDesign.juxingtu juxingtu = new SpringDesign.juxingtu(pj, pn, p1, f1, fn, fj, hm0, t, dm1, dm2, dm, a, b, jxx.Text, n, n1, l);
		juxingtu.Show();
	}

	private void button4_Click(object sender, EventArgs e)
	{
		if (Interop.Office.Core.AllData.iSwApp != null)
		{
			jisuan();
			if (hmn2t.Text == "" || hmn2t.Text == "0")
			{
				// t is reused here as the target height under maximum load. An empty or zero entry
				// means the height at full deflection, hm0 − fn.
				t = hm0 - fn;
				hmn2t.Text = t.ToString();
			}
			else
			{
				// Unparsable input becomes −∞ so that the range check below rejects it.
				if (!double.TryParse(hmn2t.Text, out t)) t = double.NegativeInfinity;
			}
			// The accepted height lies between full deflection (hm0 − fn) and free height hm0.
			if (t < hm0 - fn || t > hm0)
			{
				Interop.Office.Core.StringOperate.Alert("输入不正确", "提示对话框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				x2 = 0.0;
				IModelDoc2 modDoc = Interop.Office.Core.AllData.NewDoc(true, true, "");
				if (jdb.Text == "端部并紧、磨平，支撑圈为1圈")
				{
					// Converts the target height into a pitch over n coils, in metres, after
					// taking off the end allowance. The 1.5·b and 3·b allowances match the hm0
					// formulas in jisuan.
					t = (t - 1.5 * b) / n / 1000.0;
					bingjinmoping(modDoc);
				}
				else if (jdb.Text == "端部并紧、不磨平，支撑圈为1圈")
				{
					t = (t - 3.0 * b) / n / 1000.0;
					bingjinbumoping(modDoc);
				}
				// If jdb matches neither end type, no geometry is built, but the report is still
				// written and inserted.
				inserttxt = true;
				jbutton1_Click(null, null);
				modDoc.InsertObjectFromFile(Interop.Office.Core.AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", false, 0.0, 0.0, 0.0);
				inserttxt = false;
			}
		}
	}

	/// <summary>
	/// The target height in hmn2t depends on the end type, so it is cleared whenever the type
	/// changes.
	/// </summary>
	private void jdb_TextChanged(object sender, EventArgs e)
	{
		hmn2t.Text = "";
	}

	private void db_TextChanged(object sender, EventArgs e)
	{
		hmn1t.Text = "";
	}

	private void jdb_SelectedIndexChanged(object sender, EventArgs e)
	{
		hmn2t.Text = "";
	}

	private void db_SelectedIndexChanged(object sender, EventArgs e)
	{
		hmn1t.Text = "";
	}

	private void checkBox1_CheckedChanged(object sender, EventArgs e)
	{
		// Exactly one of free height and pitch is editable at a time.
		if (!checkBox1.Checked)
		{
			ykhm0tt.ReadOnly = true;
			ykttt.ReadOnly = false;
		}
		else
		{
			ykhm0tt.ReadOnly = false;
			ykttt.ReadOnly = true;
		}
	}
}
}
