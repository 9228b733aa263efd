using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace Galrarix.WinForm.BomTool.SolidWorksManager
{
    /// <summary>
    /// The BOM read settings. The defaults are the choices SettingForm starts with.
    /// </summary>
    public class LoadConfig
    {
        /// <summary>
        /// The current settings, read on first use from setting.json in the dialog's folder.
        /// </summary>
        public static Lazy<LoadConfig> Instance { get; } = new Lazy<LoadConfig>(() => Load(Path.Combine(Extensions.GetCurrentPath(), "setting.json")));

        /// <summary>
        /// Reads a settings file, or gives the defaults when there is none.
        /// </summary>
        public static LoadConfig Load(string path)
        {
            if (!File.Exists(path))
                return new LoadConfig();
            return JsonConvert.DeserializeObject<LoadConfig>(File.ReadAllText(path));
        }

        /// <summary>
        /// The property columns the BOM reads, in display order.
        /// </summary>
        public List<string> Properties { get; set; } = new List<string>();
        public ReadPropType ReadType { get; set; } = ReadPropType.List;

        public bool IsIgnoreAssembly { get; set; }
        public bool IsIgnoreMirrorPart { get; set; }
        public bool IsIgnoreZipPart { get; set; }
        public bool IsIgnoreNotInDetail { get; set; }
        public bool IsIgnoreSpeedPak { get; set; }
        public bool IsIgnoreHidden { get; set; }
        public bool IsIgnoreEnveloped { get; set; }
        public bool IsIgnoreStandardPart { get; set; }

        public bool ListAllConfigProps { get; set; }
        public bool IsShowIndexInLevel { get; set; }
        public bool IsOrderByAsseble { get; set; }
        public bool IsCached { get; set; }
        public Unit Unit { get; set; } = Unit.MilliMeter;
        public bool XIsLenth { get; set; }

        public string TotalWeightProp { get; set; } = "$总重";
        public string SingleWeightProp { get; set; } = "$单重";
        public string CountProp { get; set; } = "$数量小计";

        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ShadeWithEdge;
        /// <summary>
        /// Screenshot size; the values are the Tags of the radio buttons in SettingForm.
        /// </summary>
        public int ImageSize { get; set; } = 1;
        public bool IsAlwaysScreenShot { get; set; }
        public bool AutoChangeSwView { get; set; }
        public bool IsEnlargeModel { get; set; }
        public bool IsNeedLink { get; set; }
        /// <summary>
        /// Screenshot folder. When it does not exist, the add-in uses IMG beside the model.
        /// </summary>
        public string FilePath { get; set; } = "";
        public bool IsSaveSubPart { get; set; }
        public bool IsWeldPartScreenShot { get; set; }
        public bool IsReadWedPartProp { get; set; }
    }
}
