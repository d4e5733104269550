namespace calvaTec
{
    /// <summary>
    /// Text constants of easyGM. The string table is not part of the project, so every text is empty.
    /// </summary>
    public static class garvotorConstText
    {
        public static readonly string c_ModulName = string.Empty;
        public static readonly string c_GarvotorLineMainPostNoDesc = string.Empty;
        public static readonly string c_ColorHatch = string.Empty;
        public static readonly string c_Linesymbol = string.Empty;
        public static readonly string lc_VolumeText = string.Empty;
        public static readonly string c_ListNameTAGLABLE = string.Empty;
        public static readonly string lc_Triangulation = string.Empty;
        public static readonly string lc_Outline = string.Empty;
        public static readonly string c_ListNameTEXT = string.Empty;
        public static readonly string c_IGMExportObjectsWithCalculationLinkExists = string.Empty;
        public static readonly string c_GMObjectOberbautenVolumen = string.Empty;
        public static readonly string c_DoublePoints = string.Empty;
    }
}
