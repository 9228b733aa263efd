/*
 * Drives SolidWorks models from a DriveModelEntity parameter list through the application in
 * SwAddinGlobal.SldWorksApp. A part file gets its parameters applied directly. For an assembly,
 * the flat list is first split by name suffix into per-part groups and one assembly-level group.
 * The assembly group is applied to the assembly and each grouped part is driven and saved beside
 * it. Finally the saved assembly is reopened to set component configurations, and custom
 * properties from LectoParams are written to the resulting document. Every helper is static and
 * holds no state, but several of them mutate the lists they are passed, so their call order
 * matters.
 */
using CommonHelper;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Galrarix.Melretra.SW
{
    /// <summary>
    /// Holds no fields; each method works only on the documents, lists and entity it is handed.
    /// </summary>
    public class SldHelper
    {

        /// <summary>
        /// 单独驱动模型
        /// </summary>
        /// <param name="modelPath">模型地址</param>
        /// <param name="entity">JSON实体</param>
        public static void DriveModelFile(string modelPath, DriveModelEntity entity)
        {
            // Only null or empty paths are rejected here; a path that does not exist still goes on
            // to OpenDoc6.
            if (string.IsNullOrEmpty(modelPath))
                throw new Exception("打开驱动文件失败，请确认模型是否存在！");

            IModelDoc2 modelDoc;
            // The choice rests on the extension alone: ".sldasm" takes the assembly path and every
            // other extension is driven as a part.
            if (GetDocumentType(modelPath) == (int)swDocumentTypes_e.swDocPART)
            {
                // The part is saved under entity.SavePath inside DrivePartModel, and the returned
                // document is the one property write-back and Save then act on.
                modelDoc = DrivePartModel(modelPath, entity.DimensionParams, entity.SavePath);
            }
            else
                modelDoc = DriveAsmModel(modelPath, entity);
            // Property write-back runs on whichever document the drive step returned, after its
            // SaveAs, so the properties and renamed configuration land in the driven copy.
            ReplyModelCusProp2(modelDoc, entity);
            modelDoc.Save();
        }

        /// <summary>
        /// 打开模型
        /// </summary>
        /// <param name="modelPath"></param>
        /// <returns></returns>
        public static IModelDoc2 OpenDoc6(string modelPath)
        {
            // Opens silently so that no dialogs block batch driving; the document type is derived
            // from the extension by GetDocumentType.
            IModelDoc2 modelDoc = null;
            int error = 0;
            int warning = 0;
            int type=GetDocumentType(modelPath);
            // The error and warning codes are filled in by the call but stay local to this method;
            // the caller only sees the returned document.
            modelDoc = SwAddinGlobal.SldWorksApp.OpenDoc6(modelPath, type, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref error, ref warning);
            return modelDoc;
        }

        /// <summary>
        /// 获取打开模型类型
        /// </summary>
        /// <param name="modelPath"></param>
        /// <returns></returns>
        public static int GetDocumentType(string modelPath)
        {
            // The comparison is case-insensitive through ToLower, so ".SLDASM" also counts as an
            // assembly.
            if (Path.GetExtension(modelPath).ToLower().Equals(".sldasm"))
                return (int)swDocumentTypes_e.swDocASSEMBLY;
            else
                return (int)swDocumentTypes_e.swDocPART;
        }
        /// <summary>
        /// 驱动零件模型
        /// </summary>
        /// <param name="modelPath"></param>
        public static IModelDoc2 DrivePartModel(string modelPath, List<DimensionParamEntity> dimensionParams, string savePath)
        {
            // 获取零件路径
            IModelDoc2 partDoc = OpenDoc6(modelPath);
            // Suppressions run first, then unsuppressions, so a feature named in both lists ends
            // up unsuppressed.
            DimensionParamEntity[] offFeatures = dimensionParams.Where(x => x.T == DimensionParamType.OffFeature.ToString()).ToArray();
           
            //特征压缩
            foreach (DimensionParamEntity of in offFeatures)
                OffFeature(partDoc, of.N);

            DimensionParamEntity[] onFeatures = dimensionParams.Where(x => x.T == DimensionParamType.OnFeature.ToString()).ToArray();
            //特征解压缩
            foreach (DimensionParamEntity node in onFeatures)
                OnFeature(partDoc, node.N);
            //配置设置
            DimensionParamEntity[] configNameEntity = dimensionParams.Where(x => x.T == DimensionParamType.ConfigName.ToString()).ToArray();
            // Each ConfigName entry renames whatever configuration is currently active to its V
            // value, so several entries rename the same configuration in turn and the last one
            // wins.
            foreach (DimensionParamEntity nodeConfig in configNameEntity)
            {
                string configName = partDoc.ConfigurationManager.ActiveConfiguration.Name;
                partDoc.EditConfiguration3(configName, nodeConfig.V, string.Empty, string.Empty, (int)swConfigurationOptions2_e.swConfigOption_InheritProperties);
            }

            //尺寸设置
            DimensionParamEntity[] nodeDimension = dimensionParams.Where(x => x.T == DimensionParamType.Dimension.ToString()).ToArray();
            // Dimension entries are applied in list order; names that do not resolve to a
            // dimension, or entries with an empty value, are skipped inside SetDimension.
            for (int i = 0; i < nodeDimension.Length; i++)
            {
                SetDimension(partDoc, nodeDimension[i].N, nodeDimension[i].V);
            }
            // Two full rebuilds and an EditRebuild3 are issued so the suppression changes and new
            // dimension values are regenerated before the equations are removed and the file is
            // saved.
            partDoc.Rebuild((int)swRebuildOptions_e.swRebuildAll);
            partDoc.Rebuild((int)swRebuildOptions_e.swForceRebuildAll);
            partDoc.EditRebuild3();
            // Runs after the rebuilds so the new dimension values are already applied.
            DeleteEquation(partDoc);
            // The driven part is written to savePath, leaving the file opened from modelPath as
            // the template.
            partDoc.SaveAs(savePath);
            return partDoc;
        }
        /// <summary>
        /// 删除SW创建的默认方程式
        /// </summary>
        /// <param name="p_IModelDoc2"></param>
        public static void DeleteEquation(IModelDoc2 p_IModelDoc2)
        {
            // Any failure from the equation manager is rethrown with a fixed message plus the
            // original message, so the caller sees one exception type.
            try
            {
                IEquationMgr m_EquationMgr = p_IModelDoc2.GetEquationMgr();
                // Always deletes index 0 until the count reaches zero, because each deletion
                // shifts the remaining equations down by one position.
                while (m_EquationMgr.GetCount() > 0)
                    m_EquationMgr.Delete(0);
            }
            catch(Exception ex)
            {
                throw new Exception("删除模型方程式过程中出现异常!"+ex.Message);
            }
        }
        /// <summary>
        /// 激活模型特征
        /// </summary>
        /// <param name="p_IModelDoc2"></param>
        /// <param name="p_ParamName"></param>
        private static void OnFeature(IModelDoc2 p_IModelDoc2, string p_ParamName)
        {
            // 所有特征
            int count = p_IModelDoc2.GetFeatureCount();
            // Scans features by reverse position and acts only on the first one whose name
            // matches; if nothing matches, the method does nothing.
            for (int i = 0; i < count; i++)
            {
                Feature feature = p_IModelDoc2.FeatureByPositionReverse(i);
                if (feature.Name == p_ParamName)
                {
                    // Folder features are handled through selection and EditUnsuppress2 rather
                    // than SetSuppression on the feature object.
                    if (feature.GetTypeName().ToLower() == "ftrfolder") // 阵列、组合特征
                    {
                        p_IModelDoc2.Extension.SelectByID2(p_ParamName, "FTRFOLDER", 0, 0, 0, false, 0, null, 0);
                        p_IModelDoc2.EditUnsuppress2();
                        p_IModelDoc2.ClearSelection2(true);
                    }
                    else
                    {
                        feature.SetSuppression((int)(swFeatureSuppressionAction_e.swUnSuppressFeature)); //激活单个特性
                        p_IModelDoc2.ClearSelection2(true);
                    }
                    // Stops after the first match, so duplicate feature names beyond the first one
                    // found are left untouched.
                    return;
                }
            }
        }
        /// <summary>
        /// 关闭模型特征
        /// </summary>
        /// <param name="p_IModelDoc2"></param>
        /// <param name="p_ParamName"></param>
        private static void OffFeature(IModelDoc2 p_IModelDoc2, string p_ParamName)
        {
            // 所有特征
            int count = p_IModelDoc2.GetFeatureCount();
            // Mirrors OnFeature: it acts on the first feature found by name from the reverse end
            // and does nothing if none matches.
            for (int i = 0; i < count; i++)
            {
                Feature feature = p_IModelDoc2.FeatureByPositionReverse(i);

                if (feature.Name == p_ParamName)
                {
                    // Folder features are suppressed by selecting them by name and calling
                    // EditSuppress2.
                    if (feature.GetTypeName().ToLower() == "ftrfolder")// 阵列、组合特征
                    {
                        p_IModelDoc2.Extension.SelectByID2(p_ParamName, "FTRFOLDER", 0, 0, 0, false, 0, null, 0);
                        p_IModelDoc2.EditSuppress2();
                        p_IModelDoc2.ClearSelection2(true);
                    }
                    else
                    {
                        feature.SetSuppression((int)(swFeatureSuppressionAction_e.swSuppressFeature));
                        p_IModelDoc2.ClearSelection2(true);
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// 尺寸赋值
        /// </summary>
        /// <param name="m_IModelDoc"></param>
        /// <param name="m_DimName"></param>
        /// <param name="m_DimVlue"></param>
        private static void SetDimension(IModelDoc2 m_IModelDoc, string m_DimName, string m_DimVlue)
        {
            // Parameter resolves names in the "D1@Sketch1" form; ArrayPart strips the part suffix
            // so grouped assembly entries arrive in this form.
            Dimension twDimension = (Dimension)m_IModelDoc.Parameter(m_DimName);
            if (twDimension == null || m_DimVlue == "")
            {
                return;
            }
            // Input is taken in user units and converted to system units before writing: code 1 is
            // handled as an angle in degrees (90 becomes about 1.5708 radians), and any code other
            // than 1 or 2 is treated as a length in millimetres (25 becomes 0.025).
            int dimensionType = ((IDimension)twDimension).GetType();
            double i_dimensionValue = Convert.ToDouble(m_DimVlue); //输入值
            if (dimensionType == 2)
            {
                ///半径
                if (i_dimensionValue < 1)
                    i_dimensionValue = i_dimensionValue * 1000;
                if (i_dimensionValue >= 1000)
                    i_dimensionValue = i_dimensionValue / 1000;
            }
            else if (dimensionType == 1)
            {
                ///角度
                i_dimensionValue = i_dimensionValue * Math.PI / 180;
            }
            else
            {
                //长度
                i_dimensionValue = i_dimensionValue / 1000;
            }
            /// 写值
            twDimension.SetSystemValue2(i_dimensionValue, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
        }

        /// <summary>
        /// 驱动装配模型
        /// </summary>
        /// <param name="modelPath">模型所在路径</param>
        /// <param name="entity">JSON数据集</param>
        public static IModelDoc2 DriveAsmModel(string modelPath, DriveModelEntity entity)
        {
            // The output folder comes from SavePath; both the driven parts and the assembly copy
            // are written into it.
            string superFolder = Path.GetDirectoryName(entity.SavePath);
            if (!Directory.Exists(superFolder))
                Directory.CreateDirectory(superFolder);

            List<PartGroup> listGroupAsm = new List<PartGroup>();
            List<PartGroup> listGroupPrt = new List<PartGroup>();
            // ArrayPart must run before ArrayAsm because it removes every entry it groups from
            // entity.DimensionParams; ArrayAsm then takes everything left over into the assembly
            // group.
            ArrayPart(ref listGroupPrt, entity);
            ArrayAsm(modelPath, ref listGroupAsm, entity);

            // Stays null when there is no assembly group; SelectAsmList and SelectPartList both
            // accept a null here.
            DimensionParamEntity[] offFeaturesAsm = null;
            if (listGroupAsm.Count > 0)
                offFeaturesAsm = listGroupAsm[0].PartParams.Where(x => x.T == "OffFeature").ToArray();

            List<string> listFileName = new List<string>();
            foreach (PartGroup entitys in listGroupPrt)
            {
                listFileName.Add(entitys.PartName.Remove(entitys.PartName.LastIndexOf('<')));
            }

            // Components suppressed at assembly level have their other assembly entries dropped
            // here, and their part group dropped in SelectPartList.
            SelectAsmList(ref listGroupAsm, offFeaturesAsm);
            SelectPartList(ref listGroupPrt, offFeaturesAsm);

            // Keeps the first group per stripped part name, so "Bracket<1>" and "Bracket<2>" both
            // become "Bracket" and only the first group's parameters drive the shared part file.
            List<PartGroup> uniDistinct = new List<PartGroup>();
            foreach (PartGroup item in listGroupPrt)
            {
                if (!uniDistinct.Exists(x => x.PartName == item.PartName))
                {
                    uniDistinct.Add(item);
                }
            }

            IModelDoc2 modelDoc = OpenDoc6(modelPath);
            // The driven assembly copy is always written as ModelName.sldasm in the output folder,
            // whether or not an assembly group existed.
            string partSavePath = superFolder + "\\" + entity.ModelName + ".sldasm";
            // The assembly-level pass saves to partSavePath before the parts are driven, so that
            // copy exists when it is reopened below.
            if (listGroupAsm.Count > 0)
                ReplyModelAsm(modelDoc.GetPathName(), listGroupAsm[0].PartParams, partSavePath);
            // Part files are looked up by name in the source assembly's folder, so a grouped part
            // must sit beside the assembly.
            string partFolder = new FileInfo(modelPath).DirectoryName + "\\";
            foreach (PartGroup part in uniDistinct)
            {
                string spec = partFolder + part.PartName + ".sldprt";
                modelDoc = OpenDoc6(spec);
                // Each part is saved under its plain name in the output folder, and the assembly
                // copy is expected to pick up these files by name.
                DrivePartModel(modelDoc.GetPathName(), part.PartParams, superFolder + "\\" + part.PartName + ".sldprt");
            }
            if (listGroupAsm.Count > 0)
                modelDoc = OpenDoc6(partSavePath);
            else
                modelDoc = OpenDoc6(modelPath);
            // Sets the document toggle at index 198 on the reopened assembly before configurations
            // are assigned.
            modelDoc.SetUserPreferenceToggle(198, true);

            if (listGroupAsm.Count > 0)
            {
                var configNamesAsm = listGroupAsm[0].PartParams.Where(x => x.T == "ConfigSel");
                foreach (DimensionParamEntity nodeAsm in configNamesAsm)
                {
                    // Converts the entry name to a component name by dropping the final character
                    // and turning "<" into "-": "Bracket<1>" becomes "Bracket-1".
                    var key = nodeAsm.N.Substring(0, nodeAsm.N.Length - 1);
                    key = key.Replace("<", "-");
                    Configuration config = modelDoc.GetActiveConfiguration();
                    Component2 component = config.GetRootComponent3(true);
                    var childCount = component.IGetChildrenCount();
                    object[] components = component.GetChildren();
                    // Only the top-level children of the active configuration are compared, so
                    // components inside subassemblies are never matched.
                    for (int i = 0; i < childCount; i++)
                    {
                        Component2 child = (Component2)components[i];
                        if (child.Name2 == key)
                            child.ReferencedConfiguration = nodeAsm.V;
                    }
                }
            }
            modelDoc.Rebuild((int)swRebuildOptions_e.swRebuildAll);
            modelDoc.Rebuild((int)swRebuildOptions_e.swForceRebuildAll);
            modelDoc.EditRebuild3();
            // The assembly is saved to partSavePath again after the configuration changes and
            // rebuilds.
            modelDoc.SaveAs(partSavePath);
            return modelDoc;
        }

        

        /// <summary>
        /// 处理装配中的逻辑
        /// </summary>
        /// <param name="listGroupPrt"></param>
        /// <param name="dimValue"></param>
        public static void ArrayPart(ref List<PartGroup> listGroupPrt, DriveModelEntity dimValue)
        {
            // Only entries whose name ends with ">" are moved into part groups; everything else
            // stays in the list for ArrayAsm.
            for (int i = 0; i < dimValue.DimensionParams.Count; i++)
            {
                DimensionParamEntity nodePrt = dimValue.DimensionParams[i];
                bool isLeve = true;
                // A name such as "D1@Sketch1@Bracket<1>" splits on '@' to give "Bracket<1>" as the
                // group key.
                if (nodePrt.N.EndsWith(">") && nodePrt.N.Contains("@"))
                {
                    string[] spring = nodePrt.N.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
                    string partName = spring[spring.Length - 1];
                    PartGroup group = listGroupPrt.FirstOrDefault(x => x.PartName == partName);
                    int index = nodePrt.N.LastIndexOf("@");
                    int indexSign = nodePrt.N.IndexOf("@");
                    if (group != null)
                    {
                        // The added entry is the same object as nodePrt, so renaming
                        // PartParams.Last() also changes nodePrt itself; the ">" test further down
                        // sees the shortened name.
                        group.PartParams.Add(nodePrt);
                        if (nodePrt.T == "Dimension")
                        {
                            // Dimension names keep everything before the last '@':
                            // "D1@Sketch1@Bracket<1>" becomes "D1@Sketch1".
                            if (index >= 0)
                                group.PartParams.Last().N = nodePrt.N.Remove(nodePrt.N.LastIndexOf("@"));
                            else
                                group.PartParams.Last().N = nodePrt.N;
                        }
                        else if (nodePrt.T == "OffFeature" || nodePrt.T == "OnFeature")
                        {
                            // Feature names keep everything before the first '@':
                            // "Cut1@Bracket<1>" becomes "Cut1".
                            if (indexSign >= 0)
                                group.PartParams.Last().N = nodePrt.N.Remove(nodePrt.N.IndexOf("@"));
                            else
                                group.PartParams.Last().N = nodePrt.N;
                            // If the shortened feature name still ends with ">" (a name like
                            // "Sub<1>@Bracket<1>" becoming "Sub<1>"), the entry is taken out of
                            // the group and stays in the main list, with its name already
                            // shortened.
                            if (nodePrt.N.EndsWith(">")) 
                                isLeve = false;
                        }
                        if (!isLeve)
                            group.PartParams.Remove(nodePrt);
                    }
                    else
                    {
                        PartGroup spec = new PartGroup(partName);
                        spec.PartParams.Add(nodePrt);
                        if (nodePrt.T == "Dimension")
                        {
                            if (index >= 0)
                                spec.PartParams.Last().N = nodePrt.N.Remove(nodePrt.N.LastIndexOf("@"));
                            else
                                spec.PartParams.Last().N = nodePrt.N;
                        }
                        else if (nodePrt.T == "OffFeature" || nodePrt.T == "OnFeature")
                        {
                            if (indexSign >= 0)
                                spec.PartParams.Last().N = nodePrt.N.Remove(nodePrt.N.IndexOf("@"));
                            else
                                spec.PartParams.Last().N = nodePrt.N;
                            if (nodePrt.N.EndsWith(">")) 
                                isLeve = false;
                        }
                        // A new group is added only when its first entry was accepted, so a group
                        // is never created holding nothing.
                        if(isLeve)
                            listGroupPrt.Add(spec);
                    }
                    if (isLeve)
                    {
                        // Removing while looping forward needs the i-- so the entry that shifts
                        // into slot i is not skipped.
                        dimValue.DimensionParams.RemoveAt(i);
                        i--;
                    }
                        
                }
                // A ConfigName entry such as "Bracket<1>" carries no '@' and is grouped under its
                // own name; DrivePartModel later renames that part's active configuration to its
                // value.
                if (nodePrt.N.EndsWith(">") && !nodePrt.N.Contains("@") && nodePrt.T == "ConfigName")
                {
                    var partName = nodePrt.N;
                    PartGroup group = listGroupPrt.FirstOrDefault(x => x.PartName == partName);
                    if (group != null)
                    {                    
                        group.PartParams.Add(nodePrt);                        
                    }
                    else
                    {
                        PartGroup spec = new PartGroup(partName);
                        spec.PartParams.Add(nodePrt);
                        listGroupPrt.Add(spec);
                    }
                    dimValue.DimensionParams.RemoveAt(i);
                    i--;
                }
            }
            // Among the entries left for the assembly, only the first one of each name-and-type
            // pair is kept; later duplicates are removed, with j-- keeping the inner index
            // aligned.
            for (int i = 0; i < dimValue.DimensionParams.Count; i++)
            {
                DimensionParamEntity dimEntityI = dimValue.DimensionParams[i];
                for (int j = i+1; j < dimValue.DimensionParams.Count; j++)
                {
                    DimensionParamEntity dimEntityJ = dimValue.DimensionParams[j];
                    if (dimEntityI.N.Equals(dimEntityJ.N) && dimEntityI.T.Equals(dimEntityJ.T))
                    {
                        dimValue.DimensionParams.Remove(dimValue.DimensionParams[j]);
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// 处理装配体提取后的数据
        /// </summary>
        /// <param name="listGroupAsm"></param>
        /// <param name="dimValue"></param>
        public static void ArrayAsm(string fileName, ref List<PartGroup> listGroupAsm, DriveModelEntity dimValue)
        {
            // partName never changes, so every remaining entry goes into one group with an empty
            // name, which callers read as listGroupAsm[0], and DimensionParams ends up empty.
            string partName = "";
            for (int i = 0; i < dimValue.DimensionParams.Count; i++)
            {
                DimensionParamEntity nodeAsm = dimValue.DimensionParams[i];
                PartGroup group = listGroupAsm.FirstOrDefault(x => x.PartName == partName);
                if (group != null)
                {
                    group.PartParams.Add(nodeAsm);
                }
                else
                {
                    PartGroup spec = new PartGroup(partName);
                    spec.PartParams.Add(nodeAsm);
                    listGroupAsm.Add(spec);
                }
                dimValue.DimensionParams.RemoveAt(i);
                i--;
            }
        }

        /// <summary>
        /// 装配体移除独立零件
        /// </summary>
        /// <param name="listGroupAsm"></param>
        /// <param name="offFeaturesAsm"></param>
        public static void SelectAsmList(ref List<PartGroup> listGroupAsm, DimensionParamEntity[] offFeaturesAsm)
        {
            // Nothing is done without an assembly group or without assembly OffFeature entries.
            if (listGroupAsm == null || listGroupAsm.Count == 0 || offFeaturesAsm == null)
                return;
            foreach (DimensionParamEntity off in offFeaturesAsm)
            {
                for (int j = 0; j < listGroupAsm[0].PartParams.Count; j++)
                {
                    DimensionParamEntity nodePrtItem = listGroupAsm[0].PartParams[j];
                    // Only non-feature entries are removed, for example a ConfigSel "Bracket<1>"
                    // when "Bracket<1>" is also an OffFeature whose component will be deleted.
                    if (nodePrtItem.T != "OffFeature" && nodePrtItem.T != "OnFeature")
                    if (nodePrtItem.N == off.N)
                    {
                        listGroupAsm[0].PartParams.RemoveAt(j);
                        j--;
                    }
                }
            }
        }

        public static void SelectPartList(ref List<PartGroup> listGroupPrt, DimensionParamEntity[] offFeaturesAsm)
        {
            if (listGroupPrt == null)
                return;

            // Group names still carry their "<n>" suffix at this point, so an assembly OffFeature
            // "Bracket<1>" matches that group exactly; only the first match is removed before
            // break.
            if (offFeaturesAsm != null)
                foreach (DimensionParamEntity off in offFeaturesAsm)
                {
                    for (int j = 0; j < listGroupPrt.Count; j++)
                    {
                        PartGroup nodePrtItem = listGroupPrt[j];
                        if (nodePrtItem.PartName == off.N)
                        {
                            listGroupPrt.RemoveAt(j);
                            break;
                        }
                    }
                }

            foreach (PartGroup node in listGroupPrt)
            {
                // Where returns an empty array rather than null when there are no matches, so the
                // inner loop simply does not run in that case.
                DimensionParamEntity[] offFeatures = node.PartParams.Where(x => x.T == "OffFeature").ToArray();
                if (offFeatures != null)
                {
                    foreach (DimensionParamEntity of in offFeatures)
                    {
                        for (int j = 0; j < node.PartParams.Count; j++)
                        {
                            DimensionParamEntity nodePrtItem = node.PartParams[j];
                            // The compared tail starts at the last '@' and includes it:
                            // "D1@Sketch1" gives "@Sketch1". A name starting with '@' gives 0 and
                            // is skipped by the > 0 test.
                            int count = nodePrtItem.N.LastIndexOf("@");
                            if (count > 0)
                            {
                                if (of.N == nodePrtItem.N.Substring(count))
                                {
                                    if (nodePrtItem.T != "OffFeature" && nodePrtItem.T != "OnFeature")
                                    {
                                        node.PartParams.RemoveAt(j);
                                        j--;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            foreach(PartGroup nodePartGroup in listGroupPrt)
            {
                // Strips the instance suffix only after the comparisons above: "Bracket<1>"
                // becomes "Bracket", which is the file name DriveAsmModel opens.
                nodePartGroup.PartName = nodePartGroup.PartName.Remove(nodePartGroup.PartName.LastIndexOf('<'));
            }
        }
        /// <summary>
        /// 驱动装配体中的零件
        /// </summary>
        /// <param name="modelPath"></param>
        /// <param name="dimensionParams"></param>
        /// <param name="savePath"></param>
        public static void ReplyModelAsm(string modelPath, List<DimensionParamEntity> dimensionParams, string savePath)
        {
            // 获取零件路径
            IModelDoc2 part = OpenDoc6(modelPath);
            // Component deletions are applied before resolving components, then the configuration
            // rename, then the dimensions, matching the order used for parts.
            DimensionParamEntity[] offFeatures = dimensionParams.Where(x => x.T == DimensionParamType.OffFeature.ToString()).ToArray();
            AsmOffFeature(part, offFeatures);
            DimensionParamEntity[] onFeatures = dimensionParams.Where(x => x.T == DimensionParamType.OnFeature.ToString()).ToArray();
            AsmOnFeature(part, onFeatures);
            DimensionParamEntity[] configNameEntity = dimensionParams.Where(x => x.T == DimensionParamType.ConfigName.ToString()).ToArray();
            //配置设置
            foreach (DimensionParamEntity nodeConfig in configNameEntity)
            {
                // As in DrivePartModel, each ConfigName entry renames the currently active
                // configuration.
                string configName = part.ConfigurationManager.ActiveConfiguration.Name;
                part.EditConfiguration3(configName, nodeConfig.V, string.Empty, string.Empty, (int)swConfigurationOptions2_e.swConfigOption_InheritProperties);
            }


            DimensionParamEntity[] nodeDimension = dimensionParams.Where(x => x.T == DimensionParamType.Dimension.ToString()).ToArray();
            for (int i = 0; i < nodeDimension.Length; i++)
            {
                SetDimension(part, nodeDimension[i].N, nodeDimension[i].V);
            }
            // The assembly copy is written to savePath, and DriveAsmModel reopens it from there
            // later.
            part.Rebuild((int)swRebuildOptions_e.swForceRebuildAll);
            part.EditRebuild3();
            part.SaveAs(savePath);
        }

        /// <summary>
        /// SW装配体压缩子类吧Featrue
        /// </summary>
        /// <param name="part"></param>
        /// <param name="offFeatures"></param>
        private static void AsmOffFeature(IModelDoc2 part, DimensionParamEntity[] offFeatures)
        {
            // One SelectData with mark 0 is created once and reused for every component selection
            // below.
            Configuration config = part.GetActiveConfiguration();
            SelectionMgr selectionMgr = part.SelectionManager;
            SelectData selectData = null;
            selectData = selectionMgr.CreateSelectData();
            selectData.Mark = 0;
            int sp_Lenth = part.GetConfigurationCount();
            string[] confignames = part.GetConfigurationNames();
            // Every configuration is visited, and in each one the top-level children are compared
            // by name.
            foreach (string configname in confignames)
            {
                config = part.IGetConfigurationByName(configname);
                Component2 component = config.IGetRootComponent2();
                object[] components = component.GetChildren();
                foreach (object obj in components)
                {
                    Component2 subcomponent = (Component2)obj;
                    string compName = subcomponent.Name2;
                    // Converts a component name from "Name-n" to the "Name<n>" form used in the
                    // parameters: "Bracket-1" becomes "Bracket<1>". Only suffixes 0 to 99 are
                    // recognised, and the loop breaks as soon as the name ends with ">".
                    for (int i = 0; i < 100; i++)
                    {
                        string m_Count = "-" + i.ToString();
                        string m_NewCount = "<" + i.ToString() + ">";
                        if (compName.EndsWith(m_Count))
                        {
                            compName = compName.Remove(compName.Length - m_Count.Length);
                            compName += m_NewCount;
                        }
                        if (compName.EndsWith(">"))
                        {
                            break;
                        }
                    }
                    DimensionParamEntity[] component1Vlue = offFeatures.Where(x => x.N == compName).ToArray();
                    foreach (DimensionParamEntity nodePrt in component1Vlue)
                    {
                        // The component's suppression state is set, then it is selected alone
                        // (selection cleared first) and removed from the assembly with EditDelete.
                        subcomponent.SetSuppression2(0);
                        part.ClearSelection2(true);
                        subcomponent.Select4(true, selectData, false);
                        part.EditDelete();
                        part.ClearSelection2(true);
                    }
                }
            }
        }

        /// <summary>
        /// SW装配体解开压缩子类吧Featrue
        /// </summary>
        /// <param name="part"></param>
        /// <param name="onFeatures"></param>
        public static void AsmOnFeature(IModelDoc2 part, DimensionParamEntity[] onFeatures)
        {
            Configuration config = part.GetActiveConfiguration();
            int sp_Lenth = part.GetConfigurationCount();
            string[] confignames = part.GetConfigurationNames();
            foreach (string configname in confignames)
            {
                config = part.IGetConfigurationByName(configname);
                Component2 component = config.IGetRootComponent2();
                object[] components = component.GetChildren();
                foreach (object obj in components)
                {
                    Component2 subcomponent = (Component2)obj;
                    string compName = subcomponent.Name2;
                    // Uses the same "-n" to "<n>" name conversion as AsmOffFeature, so both
                    // methods match the parameters in the same form.
                    for (int i = 0; i < 100; i++)
                    {
                        string m_Count = "-" + i.ToString();
                        string m_NewCount = "<" + i.ToString() + ">";
                        if (compName.EndsWith(m_Count))
                        {
                            compName = compName.Remove(compName.Length - m_Count.Length);
                            compName += m_NewCount;
                        }
                        if (compName.EndsWith(">"))
                        {
                            break;
                        }
                    }
                    DimensionParamEntity[] component1Vlue = onFeatures.Where(x => x.N == compName).ToArray();
                    foreach (DimensionParamEntity nodePrt in component1Vlue)
                    {
                        // Matching components are set to fully resolved in every configuration
                        // where they appear at top level.
                        subcomponent.SetSuppression2((int)(swComponentSuppressionState_e.swComponentFullyResolved));
                    }
                }
            }
        }
        /// <summary>
        /// 回写数据
        /// </summary>
        /// <param name="part"></param>
        /// <param name="entity"></param>
        public static void ReplyModelCusProp2(IModelDoc2 part,DriveModelEntity entity)
        {
            // Without any LectoParams the method returns before renaming the configuration, so the
            // document keeps its configuration name.
            if (entity.LectoParams.Count <= 0) return;
            var configName = part.ConfigurationManager.ActiveConfiguration.Name;
            // The SkuName value, passed through SwUtility.SpecialCharacter, becomes the new name
            // of the active configuration.
            var skuName = SwUtility.SpecialCharacter(entity.SkuName);

            var editConfigResult = part.EditConfiguration3(configName, skuName, string.Empty, string.Empty, (int)swConfigurationOptions2_e.swConfigOption_InheritProperties);
            part.EditRebuild3();

            // The renamed configuration is shown so that it is the one active when the properties
            // are written.
            part.ShowConfiguration2(skuName);

            // Falls back from the new configuration name to the old name, and then to the empty
            // name, until a property manager is obtained.
            CustomPropertyManager cusPropMgrPrt = part.Extension.get_CustomPropertyManager(skuName);
            if (cusPropMgrPrt == null)
            {
                cusPropMgrPrt = part.Extension.get_CustomPropertyManager(configName);
            }
            if (cusPropMgrPrt == null)
            {
                cusPropMgrPrt = part.Extension.get_CustomPropertyManager(string.Empty);
            }


            bool isSkuName = true;
            var isSkuNameCount = entity.LectoParams.Where(x => x.N == "代号").ToArray();
            // An explicit "代号" entry turns off the copying below, so only its own value is written
            // under that name.
            if (isSkuNameCount.Count() > 0) isSkuName = false;
            
            foreach (LectoParamEntity node in entity.LectoParams)
            {
                SetCusProp(node.N, node.V, cusPropMgrPrt);
                // When no "代号" entry is given, every "国标号" value is written under "代号" as well.
                if (node.N == "国标号" & isSkuName)
                {
                    SetCusProp("代号", node.V, cusPropMgrPrt);
                }
            }
            part.EditRebuild3();
        }

        /// <summary>
        /// 设置模型属性
        /// </summary>
        /// <param name="cusPropName">属性名</param>
        /// <param name="cusPropValue">属性值</param>
        /// <param name="swCusPropMgr">属性管理器</param>
        /// <returns></returns>
        public static bool SetCusProp(string cusPropName, string cusPropValue, CustomPropertyManager swCusPropMgr)
        {
            bool result = false;
            int retval = 0;

            // A property that already exists is overwritten with Set; any type code other than
            // unknown or -1 counts as existing.
            retval = swCusPropMgr.GetType2(cusPropName);

            if (retval != (int)swCustomInfoType_e.swCustomInfoUnknown && retval != -1)
            {
                retval = swCusPropMgr.Set(cusPropName, cusPropValue);

                // Success here means Set reported the OK result code.
                result = retval == (int)swCustomInfoSetResult_e.swCustomInfoSetResult_OK;
            }

            else
            {
                // A new property's type is picked from the runtime type of the value, and any type
                // not listed falls back to text.
                Type cusPropType = cusPropValue.GetType();

                if (cusPropType == typeof(System.String))
                {
                    retval = (int)swCustomInfoType_e.swCustomInfoText;
                }
                else if (cusPropType == typeof(float))
                {
                    retval = (int)swCustomInfoType_e.swCustomInfoDouble;
                }

                else if (cusPropType == typeof(int))
                {
                    retval = (int)swCustomInfoType_e.swCustomInfoNumber;
                }
                else if (cusPropType == typeof(DateTime))
                {
                    retval = (int)swCustomInfoType_e.swCustomInfoDate;
                }
                else if (cusPropType == typeof(bool))
                {
                    retval = (int)swCustomInfoType_e.swCustomInfoYesOrNo;
                }
                else
                {
                    retval = (int)swCustomInfoType_e.swCustomInfoText;
                }


                // Add2 returning 1 is counted as success; any other return gives false.
                retval = swCusPropMgr.Add2(cusPropName, retval, cusPropValue);
                result = retval == 1;
            }
            return result;
        }
    }
}
