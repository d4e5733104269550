namespace bridaVik
{
    public enum ModuleResourcesTypeEnum
    {
        DGM,
        Common
    }

    public enum sResourceTIBauDGM
    {
        DrawTrianglesFirstMessage,
        DrawTrianglesSecondMessage,
        DrawTrianglesThirdMessage,
        AddTriangleNotSuccessful,
        MSG_DrawTrianglesNotSucc,
        SelectHorizon,
        BreaklineProofMssg,
        EdgeProofMssg,
        EdgeBrClickToolMssg,
        AddData2Horizon,
        ImportFilter,
        AddDataCSV2Horizon,
        ImportCSVFilter,
        ImportOfModels,
        MS_TooManyPoints,
        MS_TrimbleLandXML,
        DGMLandXMLExportTitle,
        LandXMLFilter,
        DGMLandXMLExportDone,
        MS_NotEnoughHor,
        DGMREBExportTitle,
        REBFilter,
        RebFileName,
        MS_PKTExport4
    }

    public enum sResourceTIBauCommon
    {
        Error,
        Info
    }

    /// <summary>
    /// Resource texts of the module by kind and key. The string table is not part of the project, so every text is empty.
    /// </summary>
    public static class Module_Tiefbauingenieur
    {
        public static string GetString(ModuleResourcesTypeEnum type, System.Enum key)
        {
            return string.Empty;
        }

        public static string GetString(sResourceTIBauCommon key)
        {
            return string.Empty;
        }
    }
}
