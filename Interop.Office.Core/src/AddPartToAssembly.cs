/*
 * Inserts a saved part into the open assembly, either by letting the user drag its file from a
 * WinForms control onto the SolidWorks window or by placing it directly and, if a target entity is
 * given, mating it concentrically to that entity. AddPartToAssem checks its inputs and saves the
 * part. When no target entity is given, it places the part at the assembly bounding-box corner
 * chosen by GetTopLeftPointModelSpace, which projects the corners through ModelToScreenSpace.
 * SelectFaceByName finds the entity on the new component to mate. All calls go through the shared
 * AllData.iSwApp application object.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
namespace Interop.Office.Core
{

	class AddPartToAssembly
	{
		internal void AddPartToAssem(ref ModelDoc2 swModel, ref ModelDoc2 Part, Control control, double[] dbArr, Entity ent1)
		{
			#region 将零件添加到装配体

			if (Part == null)
			{
				StringOperate.Alert("新建零件失败!无法将零件插入到装配体!");
				return;
			}
			if (AllData.iSwApp == null)
			{
				return;
			}
			// Only assembly documents continue; a part or drawing returns silently.
			if (swModel == null || ((IModelDoc2)swModel).GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
			{
				return;
			}
			int err = 0, war = 0;
			// The part is written to disk first because both the drop list and IAddComponent3 use
			// its path; if the save fails, nothing is inserted.
			if (!Part.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Copy, ref err, ref war))
			{
				return;
			}
			AssemblyDoc doc = (AssemblyDoc)swModel;
			// Activates the assembly so the drop or insertion lands in its window.
			AllData.iSwApp.ActivateDoc(swModel.GetTitle());
			Component2 comp;
			#region 拖动到窗口
			if (ent1 == null)
			{
				// The component count taken before the drag shows whether the drop inserted the
				// part.
				int componentCount = doc.GetComponentCount(true);
				DataObject @object = new DataObject();
				StringCollection sc = new StringCollection();
				sc.Add(Part.GetPathName());
				@object.SetFileDropList(sc);
				// Mono 的拖放在没有按下鼠标键时一直等待, 只在 Windows 上拖动
				if (Environment.OSVersion.Platform == PlatformID.Win32NT)
					control.DoDragDrop(@object, DragDropEffects.All);
				// If the count changed, the drop already added the component, so only the part
				// document is closed.
				if (doc.GetComponentCount(true) != componentCount)
				{
					AllData.iSwApp.CloseDoc(Part.GetTitle());
					return;
				}

			}
			#endregion
			if (ent1 == null)
			{
				// Without a mating entity, the caller's dbArr is replaced, so the passed
				// coordinates matter only when ent1 is given.
				dbArr = GetTopLeftPointModelSpace(swModel);
			}
			comp = doc.IAddComponent3(Part.GetPathName(), dbArr[0], dbArr[1], dbArr[2]);
			if (comp != null)
			{
				if (ent1 != null)
				{
					Entity ent = SelectFaceByName(comp);
					if (ent != null)
					{
						swModel.ClearSelection2(true);
						ent1.Select4(false, null);
						ent.Select4(true, null);
						// ent1 is selected first and the new entity is appended to the selection;
						// AddMate3 mates these two as concentric and anti-aligned, and err is not
						// inspected.
						doc.AddMate3((int)swMateType_e.swMateCONCENTRIC, (int)swMateAlign_e.swMateAlignANTI_ALIGNED, false, 0, 0, 0, 0, 0, 0, 0, 0, false, out err);

					}
				}
				swModel.ClearSelection2(true);
				// The new component is left selected.
				comp.Select3(false, null);

			}
			AllData.iSwApp.CloseDoc(Part.GetTitle());
			AllData.iSwApp.ActivateDoc(swModel.GetTitle());
			#endregion
		}

		/// <summary>
		/// Returns the first face on a solid body whose entity name ends with "face2", or else the
		/// first edge ending with "line2"; a face match on a later body overwrites an earlier
		/// result, and any exception returns whatever was found so far.
		/// </summary>
		internal Entity SelectFaceByName(Component2 swComp)
		{
			ModelDoc2 swDoc = (ModelDoc2)swComp.GetModelDoc2();
			Entity swEnt = null;
			try
			{
				Object[] objs = (Object[])swComp.GetBodies2((int)swBodyType_e.swSolidBody);
				if (objs == null)
					return null;
				foreach (Body2 swBody in objs)
				{
					for (Face2 swFace = (Face2)swBody.GetFirstFace(); swFace != null; swFace = swFace.GetNextFace() as Face2)
					{
						if (swDoc.GetEntityName(swFace).EndsWith("face2"))
						{
							swEnt = ((Entity)swFace).GetSafeEntity();
							break;
						}
					}
					if (swEnt == null)
					{
						foreach (Edge swEdge in (Object[])swBody.GetEdges())
						{
							if (swDoc.GetEntityName(swEdge).EndsWith("line2"))
							{
								swEnt = ((Entity)swEdge).GetSafeEntity();
								break;
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return swEnt;
		}

		/// <summary>
		/// Same search on a part document; casting a non-part to PartDoc throws and yields null.
		/// </summary>
		internal Entity SelectFaceByName(ModelDoc2 swDoc)
		{
			Entity swEnt = null;
			try
			{
				PartDoc swPartDoc = (PartDoc)swDoc;
				Object[] objs = (Object[])swPartDoc.GetBodies2((int)swBodyType_e.swSolidBody, false);
				if (objs == null)
					return null;
				foreach (Body2 swBody in objs)
				{
					for (Face2 swFace = (Face2)swBody.GetFirstFace(); swFace != null; swFace = swFace.GetNextFace() as Face2)
					{
						if (swDoc.GetEntityName(swFace).EndsWith("face2"))
						{

							swEnt = ((Entity)swFace).GetSafeEntity();
							break;
						}
					}
					if (swEnt == null)
					{
						foreach (Edge swEdge in (Object[])swBody.GetEdges())
						{
							if (swDoc.GetEntityName(swEdge).EndsWith("line2"))
							{
								swEnt = ((Entity)swEdge).GetSafeEntity();
								break;
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return swEnt;
		}

		internal void AddPartToAssem(ref ModelDoc2 Assem, ref ModelDoc2 Part)
		{
		}

		/// 得到模型空间左上角坐标
		internal double[] GetTopLeftPointModelSpace(ModelDoc2 Assem)
		{
			AssemblyDoc swAssemblyDoc = (AssemblyDoc)Assem;
			// GetBox gives six values, the minimum x, y, z followed by the maximum x, y, z.
			double[] point = (double[])swAssemblyDoc.GetBox((int)swBoundingBoxOptions_e.swBoundingBoxIncludeSketches);
			double x1 = point[0];
			double y1 = point[1];
			double z1 = point[2];
			double x2 = point[3];
			double y2 = point[4];
			double z2 = point[5];
			int minScreenX = 100000;
			ArrayList al = new ArrayList();
			// These eight entries are the box corners; for example, y1 + (y2 - y1) is just y2.
			al.Add(new double[] { x1, y1, z1 });
			al.Add(new double[] { x1, y1 + (y2 - y1), z1 });
			al.Add(new double[] { x1, y1 + (y2 - y1), z1 + (z2 - z1) });
			al.Add(new double[] { x1, y1, z1 + (z2 - z1) });
			al.Add(new double[] { x2, y2, z2 });
			al.Add(new double[] { x2, y2 - (y2 - y1), z2 - (z2 - z1) });
			al.Add(new double[] { x2, y2, z2 - (z2 - z1) });
			al.Add(new double[] { x2, y2 - (y2 - y1), z2 });
			double[] leftTopPoint = (double[])al[0];
			ArrayList al2 = new ArrayList();
			foreach (double[] doubles in al)
			{
				int[] ints = ModelToScreenSpace(Assem, doubles);
				al2.Add(ints);
			}
			for (int i = 0; i < al2.Count; i++)
			{
				int[] point1 = (int[])al2[i];
				int x = point1[0];
				int y = point1[1];
				// The distance from the view origin ranks the corners, e.g. projected (3,4) gives
				// 5; if every distance is 100000 or more, the first corner is kept.
				int screenX = Convert.ToInt32(Math.Sqrt(x * x + y * y));
				if (screenX < minScreenX)
				{
					minScreenX = screenX;
					leftTopPoint = (double[])al[i];
				}
			}
			return leftTopPoint;
		}

		//计算屏幕坐标系横坐标
		internal int[] ModelToScreenSpace(ModelDoc2 Assem, double[] dbArr)
		{
			MathPoint swMPt;
			MathUtility swMathUtil = (MathUtility)AllData.iSwApp.GetMathUtility();
			MathTransform swModelViewTransform;
			ModelView swModelView = (ModelView)Assem.GetFirstModelView();
			// Only the first model view's transform is used.
			swModelViewTransform = swModelView.Transform;
			swMPt = (MathPoint)swMathUtil.CreatePoint(dbArr);
			swMPt = (MathPoint)swMPt.MultiplyTransform(swModelViewTransform);
			double[] y = (double[])swMPt.ArrayData;
			// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
			// neighbour.
			return new int[] { Convert.ToInt32(y[0]), Convert.ToInt32(y[1]), Convert.ToInt32(y[2]) };
		}
	}
}
