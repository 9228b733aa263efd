// Stand-in for SolidWorks.Interop.swconst: the enumerations the project uses, members with their
// documented numeric values.
namespace SolidWorks.Interop.swconst
{
    public enum swDocumentTypes_e { swDocNONE = 0, swDocPART = 1, swDocASSEMBLY = 2, swDocDRAWING = 3 }
    public enum swOpenDocOptions_e { swOpenDocOptions_Silent = 1, swOpenDocOptions_ReadOnly = 2, swOpenDocOptions_ViewOnly = 4 }
    public enum swFileLoadError_e { swGenericError = 1, swFileNotFoundError = 2 }
    public enum swUserPreferenceStringValue_e { swFileLocationsDocumentTemplates = 6, swDefaultTemplatePart = 8, swDefaultTemplateAssembly = 9, swDefaultTemplateDrawing = 10, swFileLocationsMaterialDatabases = 28, swFileLocationsWeldmentProfiles = 29 }
    public enum swSaveAsOptions_e { swSaveAsOptions_Silent = 1, swSaveAsOptions_Copy = 2 }
    public enum swRebuildOptions_e { swRebuildAll = 1, swForceRebuildAll = 2 }
    public enum swStandardViews_e { swFrontView = 1, swBackView = 2, swLeftView = 3, swRightView = 4, swTopView = 5, swBottomView = 6, swIsometricView = 7, swTrimetricView = 8, swDimetricView = 9 }
    /// <summary>
    /// Only the selection types this project uses are listed; SolidWorks' own swSelectType_e has
    /// many more members, so in this stub other type numbers have no name.
    /// </summary>
    public enum swSelectType_e
    {
        swSelNOTHING = 0, swSelEDGES = 1, swSelFACES = 2, swSelVERTICES = 3, swSelDATUMPLANES = 4, swSelDATUMAXES = 5,
        swSelDATUMPOINTS = 6, swSelOLEITEMS = 7, swSelATTRIBUTES = 8, swSelSKETCHES = 9, swSelSKETCHSEGS = 10,
        swSelSKETCHPOINTS = 11, swSelDRAWINGVIEWS = 12, swSelGTOLS = 13, swSelDIMENSIONS = 14, swSelNOTES = 15,
        swSelSECTIONLINES = 16, swSelDETAILCIRCLES = 17, swSelSECTIONTEXT = 18, swSelSHEETS = 19, swSelCOMPONENTS = 20,
        swSelMATES = 21, swSelBODYFEATURES = 22, swSelREFCURVES = 23, swSelEXTSKETCHSEGS = 24, swSelEXTSKETCHPOINTS = 25,
        swSelSILHOUETTES = 46, swSelSOLIDBODIES = 76
    }
    public enum swEndConditions_e { swEndCondBlind = 0, swEndCondThroughAll = 1, swEndCondThroughNext = 2, swEndCondUpToVertex = 3, swEndCondUpToSurface = 4, swEndCondOffsetFromSurface = 5, swEndCondMidPlane = 6 }
    public enum swSketchTrimChoice_e { swSketchTrimClosest = 0, swSketchTrimCorner = 1, swSketchTrimTwoEntities = 2, swSketchTrimEntityPoint = 3, swSketchTrimEntities = 4 }
    public enum swWrapType_e { swWrapEmboss = 0, swWrapDeboss = 1, swWrapScribe = 2 }
    public enum swBodyType_e { swAllBodies = -1, swSolidBody = 0, swSheetBody = 1, swWireBody = 2, swMinimumBody = 3, swGeneralBody = 4, swEmptyBody = 5 }
    public enum swBoundingBoxOptions_e { swBoundingBoxIncludeRefPlanes = 1, swBoundingBoxIncludeSketches = 2 }
    public enum swSurfaceTypes_e { PLANE_TYPE = 4001, CYLINDER_TYPE = 4002, CONE_TYPE = 4003, SPHERE_TYPE = 4004, TORUS_TYPE = 4005, BSURF_TYPE = 4006 }
    public enum swMateType_e { swMateCOINCIDENT = 0, swMateCONCENTRIC = 1, swMatePERPENDICULAR = 2, swMatePARALLEL = 3, swMateTANGENT = 4, swMateDISTANCE = 5, swMateANGLE = 6 }
    public enum swMateAlign_e { swMateAlignALIGNED = 0, swMateAlignANTI_ALIGNED = 1, swMateAlignCLOSEST = 2 }
    public enum swAddMateError_e { swAddMateError_ErrorUknown = 0, swAddMateError_NoError = 1, swAddMateError_IncorrectMateType = 2, swAddMateError_IncorrectAlignment = 3, swAddMateError_IncorrectSelections = 4 }
    public enum swTolType_e { swTolNONE = 0, swTolBASIC = 1, swTolBILAT = 2, swTolLIMIT = 3, swTolSYMMETRIC = 4, swTolMIN = 5, swTolMAX = 6, swTolMETRIC = 7, swTolFIT = 7, swTolFITWITHTOL = 8, swTolFITTOLONLY = 9 }
    public enum swCommandItemType_e { swMenuItem = 1, swToolbarItem = 2 }
    public enum swCommandTabButtonTextDisplay_e { swCommandTabButton_NoText = 1, swCommandTabButton_TextBelow = 2, swCommandTabButton_TextHorizontal = 4 }
    public enum swComponentSuppressionState_e { swComponentSuppressed = 0, swComponentLightweight = 1, swComponentFullyResolved = 2, swComponentResolved = 3, swComponentFullyLightweight = 4 }
    public enum swConfigurationOptions2_e { swConfigOption_UseAlternateName = 1, swConfigOption_DontShowPartsInBOM = 2, swConfigOption_SuppressByDefault = 4, swConfigOption_HideByDefault = 8, swConfigOption_MinFeatureManager = 16, swConfigOption_InheritProperties = 32, swConfigOption_DontActivate = 128 }
    public enum swCustomInfoType_e { swCustomInfoUnknown = 0, swCustomInfoNumber = 3, swCustomInfoDouble = 5, swCustomInfoYesOrNo = 11, swCustomInfoText = 30, swCustomInfoDate = 64 }
    public enum swCustomInfoSetResult_e { swCustomInfoSetResult_OK = 0, swCustomInfoSetResult_NotPresent = 1, swCustomInfoSetResult_TypeMismatch = 2 }
    public enum swCustomInfoAddResult_e { swCustomInfoAddResult_AddedOrChanged = 0, swCustomInfoAddResult_ReplaceValue = 2 }
    public enum swFeatureSuppressionAction_e { swSuppressFeature = 0, swUnSuppressFeature = 1, swUnSuppressDependent = 2 }
    public enum swSetValueInConfiguration_e { swSetValue_UseCurrentSetting = 0, swSetValue_InThisConfiguration = 1, swSetValue_InAllConfigurations = 2, swSetValue_InSpecificConfigurations = 3 }
    public enum swViewDisplayMode_e { swViewDisplayMode_Wireframe = 1, swViewDisplayMode_HiddenLinesGrayed = 3, swViewDisplayMode_HiddenLinesRemoved = 2, swViewDisplayMode_Shaded = 4, swViewDisplayMode_ShadedWithEdges = 5 }
}
namespace SolidWorks.Interop.swconst
{
    public enum swDwgPaperSizes_e { swDwgPaperAsize = 0, swDwgPaperAsizeVertical = 1, swDwgPaperBsize = 2, swDwgPaperCsize = 3, swDwgPaperDsize = 4, swDwgPaperEsize = 5, swDwgPaperA4size = 6, swDwgPaperA4sizeVertical = 7, swDwgPaperA3size = 8, swDwgPaperA2size = 9, swDwgPaperA1size = 10, swDwgPaperA0size = 11, swDwgPapersUserDefined = 12 }
    public enum swReorderComponentsWhere_e { swReorderComponents_After = 1, swReorderComponents_Before = 2, swReorderComponents_FirstInFolder = 4 }
}
