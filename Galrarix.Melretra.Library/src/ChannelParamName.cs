/*
 * Holds one string tag per command. Every value ends with a colon, so a tag can be followed
 * directly by its argument text in one string. The class has only constants, with no state or
 * methods.
 */
namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 通道标记
    /// </summary>
    public static class ChannelParamName
    {
        /// <summary>
        /// These are C# constants, so their values are copied into any assembly that references
        /// them; changing a value means rebuilding those callers too.
        /// </summary>
        public const string MountFileTemplate = "MountMDFileTemplate:";
        public const string MountMaterialLib = "MountMDMaterialLib:";
        public const string MountHJLKLib = "MountHJLKLib:";
        public const string RefreshMenu = "RefreshMenu:";
        public const string DriveModel = "DriveModel:";
        public const string DriveStep = "DriveStep:";
        public const string SetModelSuppressState = "SetModelSuppressState:";
        public const string CloseModel = "CloseModel:";
        public const string SetEnablePDM = "SetEnablePDM:";
        public const string CopyModel = "CopyModel:";
        public const string SetReadOnlyState = "SetReadOnlyState:";

        /// <summary>
        /// Each module-opening tag is the prefix OpenModule followed by a lower-case module word;
        /// OpenToolMange uses the word manage.
        /// </summary>
        public const string OpenPart = "OpenModulepart:";
        public const string OpenDrawing = "OpenModuledrawing:";
        public const string OpenCompRes = "OpenModulecompres:";
        public const string OpenProdRes = "OpenModuleprodres:";
        public const string OpenDocument = "OpenModuledocument:";
        public const string OpenToolMange = "OpenModulemanage:";
        public const string OpenToolMore = "OpenModulemore:";
        public const string OpenProdLib = "OpenModuleprodlib:";
        public const string OpenStandardLib = "OpenModulestandardlib:";

        public const string RewardTool = "RewardTool:";
        public const string ActiveBrowser = "ActiveBrowser:";
        public const string OpenDrawingEnd = "OpenDrawingEnd:";

        /// <summary>
        /// GetEnablePDM has its own tag, separate from SetEnablePDM above, so reading and setting
        /// that state are distinct commands.
        /// </summary>
        public const string CheckOut = "CheckOut:";
        public const string CheckIn = "CheckIn:";
        public const string GetEnablePDM = "GetEnablePDM:";

        public const string OpenComp = "OpenComp:";
        public const string OpenProd = "OpenProd:";
        public const string DownFeature = "DownFeature:";
        
        public const string LocalUpload = "LocalUpload:";
        public const string LocalDownload = "LocalDownload:";

        public const string WinMenuCmd = "WinMenuCmd:";
        public const string OpenFile = "OpenFile:";
    }
}
