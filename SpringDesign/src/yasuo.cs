using System;
using System.Windows.Forms;
using System.Data.SQLite;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;



using Interop.Office.Core;
using Interop;
namespace SpringDesign
{
partial class yasuo : System.Windows.Forms.Form
{

	/// <summary>
	/// Builds the coil as one variable-pitch helix over a base circle, then sweeps a circular
	/// profile along it. The result is returned as the same document that was passed in. The field
	/// t must already be scaled by the caller before this runs.
	/// </summary>
	internal SolidWorks.Interop.sldworks.IModelDoc2 bingjinbumoping1(SolidWorks.Interop.sldworks.IModelDoc2 modDoc)
	{
		// Only the exact text 右旋 sets xx1 true and xx2 false; any other text, including empty,
		// gives the opposite pair. xx2 is the flag later passed to InsertVariablePitchHelix.
		if (xx.Text == "右旋")
		{
			xx1 = true;
			xx2 = false;
		}
		else
		{
			xx1 = false;
			xx2 = true;
		}
		// These divisions change the shared fields themselves, so after this method returns, d and
		// dm keep the scaled values. Any t formula that uses d must therefore run before this
		// call, as the click handler does.
		d = d / 2000;
		dm = dm / 2000;

		SolidWorks.Interop.sldworks.IFeatureManager vFeatureMgr;
		vFeatureMgr = modDoc.FeatureManager;
		// Sets a tiny zoom window around the origin before sketching, which the builders repeat
		// before their coordinate-based selection and sketching calls.
		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);
		modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
		// CreateCircle takes a centre and a point on the circle, so the base circle has radius dm.
		// The dm*2 passed to the helix segments below is that circle's diameter.
		modDoc.CreateCircle(0, 0, 0, dm, 0, 0);
		modDoc.ClearSelection2(true);

		// Selects the sketch just made by its generated name. This works only because it is the
		// first sketch in a new document.
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);

		// The helix segments are added between InsertVariablePitchHelix and EndVariablePitchHelix.
		// The first argument rises 0, 0.99, 1, n+1, n+1.011, n+2, and the third is d*2 on both end
		// stretches and t in the middle. The short gaps 0.99→1 and n+1→n+1.011 are where that
		// value switches. Example n=5: the t stretch spans 1 to 6, and the end stretches span
		// 0–0.99 and 6.011–7.
		vFeatureMgr.InsertVariablePitchHelix(false, (xx2), 0, 0.0);
		vFeatureMgr.AddVariablePitchHelixSegment(0.0, dm * 2, d * 2);
		vFeatureMgr.AddVariablePitchHelixSegment(0.99, dm * 2, d * 2);
		vFeatureMgr.AddVariablePitchHelixSegment(1, dm * 2, t);
		vFeatureMgr.AddVariablePitchHelixSegment(n + 1, dm * 2, t);
		vFeatureMgr.AddVariablePitchHelixSegment(n + 1.011, dm * 2, d * 2);
		vFeatureMgr.AddVariablePitchHelixSegment(n + 2, dm * 2, d * 2);
		vFeatureMgr.EndVariablePitchHelix();
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);
		modDoc.SketchManager.InsertSketch(true);
		// The profile circle is centred at x=dm, on the base radius, with radius d. It is drawn on
		// the top plane, which lies across the helix start.
		modDoc.CreateCircle(dm, 0, 0, dm + d, 0, 0);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		// Mark 1 tags 草图2 as the sweep profile, and mark 4 adds the helix as the path.
		// InsertProtrusionSwept3 reads both from the current selection, so clearing or reordering
		// these selections would break the sweep.
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 1, null, 0);
		modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);
		vFeatureMgr.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
		modDoc.ClearSelection2(true);
		// Hides the three construction sketches so that only the swept solid stays visible before
		// the isometric view is shown.
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.ViewZoomtofit2();
		modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), (int)swStandardViews_e.swIsometricView);

		return modDoc;
	}

	/// <summary>
	/// Builds the coil with a constant-pitch helix and then trims both ends flat with two cuts.
	/// Unlike the other builders, the direction flag it passes (xx1) is false for 右旋.
	/// </summary>
	internal SolidWorks.Interop.sldworks.IModelDoc2 bubingjinmoping075(SolidWorks.Interop.sldworks.IModelDoc2 modDoc)
	{
		if (xx.Text == "右旋") xx1 = false; else xx1 = true;

		d = d / 2000;
		dm = dm / 2000;
		modDoc.InsertSketch2(true);
		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);
		modDoc.CreateCircle2(0, 0, 0, dm, 0, 0);

		// The helix is defined by height and pitch: height (n+1)*t, pitch t and n+1 turns. Example
		// n=5, t=0.008: the height is 0.048.
		modDoc.InsertHelix(false, (xx1), true, true, 0, (n + 1) * t, t, n + 1, 0, 0);
		modDoc.InsertSketch2(true);
		modDoc.Extension.SelectByID2("上视基准面", "PLANE", 2, 2, 0, true, 4, null, 0);
		modDoc.InsertSketch2(true);
		modDoc.CreateCircle2(dm, 0, 0, dm + d, 0, 0);
		modDoc.InsertSketch2(true);

		modDoc.ClearSelection2(true);

		modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 1, null, 0);
		modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);
		modDoc.FeatureManager.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);

		modDoc.ClearSelection();
		modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);
		// Two reference planes are offset from the front plane. The first sits at the helix height
		// plus d, and the second is at distance d with the reverse flag set, so it lies on the
		// opposite side of the start. Their Feature objects are kept so they can be selected by
		// Name later.
		SolidWorks.Interop.sldworks.Feature plane = (SolidWorks.Interop.sldworks.Feature)modDoc.CreatePlaneAtOffset3((n + 1) * t + d, false, true);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
		SolidWorks.Interop.sldworks.Feature plane1 = (SolidWorks.Interop.sldworks.Feature)modDoc.CreatePlaneAtOffset3(d, true, true);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2(plane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
		// On each offset plane, a circle of radius dm+2d covers the full outer edge of the coil.
		// Closing the sketch after each circle makes them the separate sketches 草图3 and 草图4 used
		// by the cuts.
		modDoc.CreateCircle(0, 0, 0, dm + d + d, 0, 0);
		modDoc.ClearSelection2(true);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.Extension.SelectByID2(plane1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
		modDoc.CreateCircle(0, 0, 0, dm + d + d, 0, 0);
		modDoc.ClearSelection2(true);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		// Each cut uses depth t/2 from its plane. The two cuts differ only in the third flag,
		// which sets their opposite directions, so each one takes material off its own end of the
		// coil.
		modDoc.FeatureManager.FeatureCut(true, false, false, 0, 0, t / 2, 0.010, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, false, true, true);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图4"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.FeatureManager.FeatureCut(true, false, true, 0, 0, t / 2, 0.010, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, false, true, true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		// The offset planes are hidden with BlankRefGeom rather than BlankSketch, because they are
		// reference geometry, not sketches.
		modDoc.Extension.SelectByID2(plane.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankRefGeom();
		modDoc.Extension.SelectByID2(plane1.Name, "PLANE", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankRefGeom();
		modDoc.ViewZoomtofit2();
		modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), (int)swStandardViews_e.swIsometricView);

		return modDoc;
	}


	/// <summary>
	/// Builds the coil with closed, flat ends. Compared with the other builder, this helix runs
	/// past the coil length, and a sketch of two rectangles then cuts the excess off both ends. The
	/// quantity d*2 + d/100 appears throughout, written p below.
	/// </summary>
	internal SolidWorks.Interop.sldworks.IModelDoc2 bingjinmoping1(SolidWorks.Interop.sldworks.IModelDoc2 modDoc)
	{
		if (xx.Text == "右旋")
		{
			xx1 = true; xx2 = false;
		}
		else
		{
			xx1 = false; xx2 = true;
		}

		d = d / 2000;
		dm = dm / 2000;



		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);
		modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
		modDoc.CreateCircle(0, 0, 0, dm, 0, 0);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);

		// The first argument here rises as a length: 0, 1.9p, 2p, n*t+2p, n*t+2.1p, n*t+4p. The
		// third argument is p at both ends and t in between. Example d=0.002: p = 0.004+0.00002 =
		// 0.00402, so the t stretch starts at 0.00804.
		modDoc.FeatureManager.InsertVariablePitchHelix(false, xx2, 2, 0.0);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(0.0, dm * 2, d * 2 + d / 100);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(1.9 * (d * 2 + d / 100), dm * 2, d * 2 + d / 100);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(2 * (d * 2 + d / 100), dm * 2, t);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(n * t + 2 * (d * 2 + d / 100), dm * 2, t);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(n * t + 2.1 * (d * 2 + d / 100), dm * 2, d * 2 + d / 100);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(n * t + 4 * (d * 2 + d / 100), dm * 2, d * 2 + d / 100);
		modDoc.FeatureManager.EndVariablePitchHelix();
		modDoc.ClearSelection2(true);


		modDoc.ShowNamedView2("*上视", (int)swStandardViews_e.swTopView);
		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);
		modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		// The two rectangles on the top plane, which become 草图2, span x from -2dm to 2dm. Each one
		// covers a band along the helix axis beyond the coil's useful length at one end. The first
		// band sits past n*t+2.5p and the second near the start.
		modDoc.SketchRectangle(-dm * 2, -(n * t + 2.5 * (d * 2 + d / 100) + d), 0, dm * 2, -(n * t + 3 * (d * 2 + d / 100) + dm), 0, true);
		modDoc.ClearSelection2(true);
		modDoc.SketchRectangle(-dm * 2, -(1.75 * (d * 2 + d / 100) - d), 0, dm * 2, -(d * 2 + d / 100) + dm, 0, true);



		// Closing this sketch before the profile circle is drawn is what makes the rectangles 草图2
		// and the profile 草图3. The selections below depend on that order.
		modDoc.SketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);

		modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.CreateCircle(dm, 0, 0, dm + d, 0, 0);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);

		modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0, 0, 0, false, 1, null, 0);
		modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);
		modDoc.FeatureManager.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
		modDoc.ClearSelection2(true);

		modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		// Cuts with 草图2 through the swept solid in both directions (the end-condition arguments
		// are 1, 1), removing whatever the rectangles cover at the two ends.
		modDoc.FeatureManager.FeatureCut(false, false, false, 1, 1, 0.010, 0.010, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, false, true, true);

		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.ViewZoomtofit2();
		modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), (int)swStandardViews_e.swIsometricView);

		return modDoc;
	}

	/// <summary>
	/// Follows the same steps as bingjinmoping1. The helix ends at n*t+3p instead of n*t+4p, and
	/// the two cutting rectangles are positioned differently to match.
	/// </summary>
	internal SolidWorks.Interop.sldworks.IModelDoc2 bingjinmoping125(SolidWorks.Interop.sldworks.IModelDoc2 modDoc)
	{
		if (xx.Text == "右旋") { xx1 = true; xx2 = false; }
		else { xx1 = false; xx2 = true; }

		d = d / 2000;
		dm = dm / 2000;
		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);
		modDoc.Extension.SelectByID2("前视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
		modDoc.CreateCircle(0, 0, 0, dm, 0, 0);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);

		modDoc.FeatureManager.InsertVariablePitchHelix(false, xx2, 2, 0.0);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(0.0, dm * 2, d * 2 + d / 100);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(1.9 * (d * 2 + d / 100), dm * 2, d * 2 + d / 100);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(2 * (d * 2 + d / 100), dm * 2, t);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(n * t + 2 * (d * 2 + d / 100), dm * 2, t);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(n * t + 2.1 * (d * 2 + d / 100), dm * 2, d * 2 + d / 100);
		modDoc.FeatureManager.AddVariablePitchHelixSegment(n * t + 3 * (d * 2 + d / 100), dm * 2, d * 2 + d / 100);
		modDoc.FeatureManager.EndVariablePitchHelix();
		modDoc.ClearSelection2(true);
		modDoc.ShowNamedView2("*上视", (int)swStandardViews_e.swTopView);
		modDoc.ViewZoomTo2(0.001, 0.001, 0.0, -0.001, -0.001, 0.0);

		modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, false, 0, null, 0);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		// The far-end band starts at n*t+2.25p+d and the near band at p-d, so each cut removes
		// material only beyond those points.
		modDoc.SketchRectangle(-dm * 2, -(n * t + 2.25 * (d * 2 + d / 100) + d), 0, dm * 2, -(n * t + 2 * (d * 2 + d / 100) + dm), 0, true);
		modDoc.ClearSelection2(true);
		modDoc.SketchRectangle(-dm * 2, -((d * 2 + d / 100) * 1 - d), 0, dm * 2, -(d * 2 + d / 100) + dm, 0, true);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2("上视基准面", "PLANE", 0, 0, 0, true, 0, null, 0);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.CreateCircle(dm, 0, 0, dm + d, 0, 0);
		modDoc.SketchManager.InsertSketch(true);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0, 0, 0, false, 1, null, 0);
		modDoc.Extension.SelectByID2(StringOperate.CEN("螺旋线/涡状线1"), "REFERENCECURVES", 0, 0, 0, true, 4, null, 0);
		modDoc.FeatureManager.InsertProtrusionSwept3(false, false, 0, false, false, 0, 0, false, 0, 0, 0, 0, true, true, true, 0, true);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.FeatureManager.FeatureCut(false, false, false, 1, 1, 0.010, 0.010, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, false, true, true);
		modDoc.ClearSelection2(true);
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图1"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图2"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.Extension.SelectByID2(StringOperate.CEN("草图3"), "SKETCH", 0, 0, 0, false, 0, null, 0);
		modDoc.BlankSketch();
		modDoc.ViewZoomtofit2();
		modDoc.ShowNamedView2(StringOperate.CEN("*等轴测"), (int)swStandardViews_e.swIsometricView);

		return modDoc;
	}

    /// <summary>
    /// Loads the database handle on first access and caches it in mydb. Later reads return the same
    /// instance without calling AllData.getDBMethod again.
    /// </summary>
    private DBMethod db1
    {
        get
        {

            if (mydb == null)
            {
                mydb = AllData.getDBMethod(dbnames.RENLADOR);
            }
            return mydb;
        }
    }

    private void button10_Click(System.Object sender, System.EventArgs e) //计算并画图
    {
        // Nothing happens when no SolidWorks application is attached, because AllData.NewDoc and
        // the builders need it.
        if (AllData.iSwApp == null) return;

        jisuan1();
        // An empty box falls back to hmn. Unparsable text becomes negative infinity, so it always
        // fails the range check below instead of throwing.
        if (hmn1t.Text == "")
        {
            hmn1 = hmn;
        }
        else
        {
            if (!double.TryParse(hmn1t.Text, out hmn1)) hmn1 = double.NegativeInfinity;
        }
        // Accepts only values from hmn to hm0 inclusive. Example hmn=40, hm0=60: 50 passes, while
        // 70 or 39 shows the alert and builds nothing.
        if (hmn1 < hmn || hmn1 > hm0)
        {
            StringOperate.Alert("输入不正确", "提示对话框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            // Writes the parsed value back, so the box shows the number that was actually used.
            hmn1t.Text = hmn1.ToString();
            xxx1 = n.ToString();
            // The match is on the string form of n, so only those exact texts set x2 to π.
            // Example: n=4.5 gives "4.5" → π, while n=5 gives "5" → 0.
            switch (xxx1)
            {
                case "2.5":
                    x2 = System.Math.PI;
                    break;

                case "3.5":
                    x2 = System.Math.PI;
                    break;

                case "4.5":
                    x2 = System.Math.PI;
                    break;

                case "5.5":
                    x2 = System.Math.PI;
                    break;

                case "6.5":
                    x2 = System.Math.PI;
                    break;

                case "7.5":
                    x2 = System.Math.PI;
                    break;

                case "8.5":

                    x2 = System.Math.PI;
                    break;

                case "9.5":
                    x2 = System.Math.PI;
                    break;

                case "10.5":
                    x2 = System.Math.PI;
                    break;

                case "11.5":
                    x2 = System.Math.PI;
                    break;

                case "12.5":
                    x2 = System.Math.PI;
                    break;

                case "13.5":
                    x2 = System.Math.PI;
                    break;

                case "14.5":
                    x2 = System.Math.PI;
                    break;

                default:
                    x2 = 0;
                    break;
            }


            IModelDoc2 modDoc = AllData.NewDoc(true, true, "");
            // Each option sets t from the unscaled d before its builder divides d by 2000. The
            // subtraction depends on the end type, and the result is divided by n and by 1000.
            // Example for the 1-coil closed-and-ground option, hmn1=50, d=4, n=5: (50-6)/5/1000 =
            // 0.0088.
            if (db.Text == "端部不并紧不磨平")
            {
                t = (hmn1 - d) / n / 1000;
                bubingjinbumoping(modDoc);
            }
            else if (db.Text == "端部不并紧磨平0.25圈")
            {
                t = hmn1 / n / 1000;
                bubingjinmoping025(modDoc);
            }
            else if (db.Text == "端部并紧不磨平，支撑圈为1圈")
            {
                // Example hmn1=50, d=4, n=5: (50-12-0.04)/5/1000 = 0.007592.
                t = (hmn1 - d * 3 - d / 100) / n / 1000;
                bingjinbumoping1(modDoc);
            }
            else if (db.Text == "端部不并紧磨平，支撑圈为0.75圈")
            {
                t = (hmn1 - d) / n / 1000;
                bubingjinmoping075(modDoc);
            }
            else if (db.Text == "端部并紧磨平，支撑圈为1圈")
            {
                t = (hmn1 - 1.5 * d) / n / 1000;
                bingjinmoping1(modDoc);
            }
            else if (db.Text == "端部并紧磨平，支撑圈为1.25圈")
            {
                t = (hmn1 - d * 2) / n / 1000;
                bingjinmoping125(modDoc);
            }
            // inserttxt is true only while button1_Click runs and report.txt is inserted into the
            // new model. After that it is reset to false.
            inserttxt = true;
            button1_Click(null, null);
            modDoc.InsertObjectFromFile(AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", false, 0, 0, 0);

            inserttxt = false;
        }
    }

    private void button2_Click(System.Object sender, System.EventArgs e)
    {        
        GetParts();
    }
    /// <summary>
    /// Builds the model directly from the value jisuan1 leaves in t, without reading or checking
    /// hmn1t. This handler is used for the part-only button.
    /// </summary>
    public void GetParts()
    {
        if (AllData.iSwApp == null) return;
        jisuan1();

        // Converts t in place, so GetParts must not be called twice without jisuan1 recomputing t
        // in between.
        t /= 1000;//////计算中，t为m
        xxx1 = n.ToString();
        switch (xxx1)
        {
            case "2.5":
                x2 = System.Math.PI;
                break;

            case "3.5":
                x2 = System.Math.PI;
                break;

            case "4.5":
                x2 = System.Math.PI;
                break;

            case "5.5":
                x2 = System.Math.PI;
                break;

            case "6.5":
                x2 = System.Math.PI;
                break;

            case "7.5":
                x2 = System.Math.PI;
                break;

            case "8.5":

                x2 = System.Math.PI;
                break;

            case "9.5":
                x2 = System.Math.PI;
                break;

            case "10.5":
                x2 = System.Math.PI;
                break;

            case "11.5":
                x2 = System.Math.PI;
                break;

            case "12.5":
                x2 = System.Math.PI;
                break;

            case "13.5":
                x2 = System.Math.PI;
                break;

            case "14.5":
                x2 = System.Math.PI;
                break;

            default:
                x2 = 0;
                break;
        }

        IModelDoc2 modDoc = AllData.NewDoc(true, true, "");
      
        // When the text of db matches none of the six options, no geometry is built, but the
        // report is still inserted into the empty new document.
        if (db.Text == "端部不并紧不磨平") bubingjinbumoping(modDoc);
        else if (db.Text == "端部不并紧磨平0.25圈") bubingjinmoping025(modDoc);
        else if (db.Text == "端部并紧不磨平，支撑圈为1圈") bingjinbumoping1(modDoc);
        else if (db.Text == "端部不并紧磨平，支撑圈为0.75圈") bubingjinmoping075(modDoc);
        else if (db.Text == "端部并紧磨平，支撑圈为1圈") bingjinmoping1(modDoc);
        else if (db.Text == "端部并紧磨平，支撑圈为1.25圈") bingjinmoping125(modDoc);
        
        inserttxt = true;
        button1_Click(null, null);
        modDoc.InsertObjectFromFile(AllData.StartUpPath + "\\RENLADOR\\Spring\\report.txt", false, 0, 0, 0);
        inserttxt = false;

    }
    /// <summary>
    /// Reruns jisuan1 whenever a tab is selected, so the computed values follow the current inputs.
    /// </summary>
    private void tabControl1_Selected(System.Object sender, System.Windows.Forms.TabControlEventArgs e)
    {
        jisuan1();
    }

    /// <summary>
    /// Reruns jisuan1 on every selection change in comboBox1.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        jisuan1();
    }


}
}
