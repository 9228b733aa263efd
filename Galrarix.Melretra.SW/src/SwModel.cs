/*
 * Carries out model requests that a client sends through the channel. DriveModel hands the whole
 * entity to SldHelper.DriveModelFile. SetModelSuppressState suppresses or resolves the top-level
 * assembly components named in SuppressModelEntity, then rebuilds the document.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Collections.Generic;
using System.Linq;

namespace Galrarix.Melretra.SW
{
    /// <summary>
    /// 客户端通过通道发来的模型操作
    /// </summary>
    public class SwModel
    {
        /// <summary>
        /// 按参数驱动模型并另存 (DriveModel:)
        /// </summary>
        public void DriveModel(DriveModelEntity entity)
        {
            SldHelper.DriveModelFile(entity.ModelPath, entity);
        }

        /// <summary>
        /// 压缩或解除压缩装配体中的顶层零部件 (SetModelSuppressState:)
        /// </summary>
        public void SetModelSuppressState(SuppressModelEntity entity)
        {
            // An already open document is reused, and the file is opened only when the lookup
            // gives null.
            var doc = SwApi.GetOpenedDoc(entity.ModelPath) ?? SldHelper.OpenDoc6(entity.ModelPath);
            var components = ((object[])((IAssemblyDoc)doc).GetComponents(true)).Cast<Component2>();
            // Matching uses List.Contains, so it is exact and case-sensitive. Names that are not
            // in the assembly are skipped, and an empty list changes nothing but still rebuilds.
            foreach (var component in components.Where(c => entity.ComponentNames.Contains(c.Name2)))
            {
                // Suppressed true maps to swComponentSuppressed, and false maps to
                // swComponentFullyResolved.
                component.SetSuppression2((int)(entity.Suppressed
                    ? swComponentSuppressionState_e.swComponentSuppressed
                    : swComponentSuppressionState_e.swComponentFullyResolved));
            }
            // A single rebuild runs after every component has been changed.
            doc.EditRebuild3();
        }
    }

    /// <summary>
    /// 装配体路径、要改的零部件名 (Name2, 如 "bolt-1") 和目标状态
    /// </summary>
    public class SuppressModelEntity
    {
        public string ModelPath { get; set; }
        public List<string> ComponentNames { get; set; } = new List<string>();
        public bool Suppressed { get; set; }
    }
}
