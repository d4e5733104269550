namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class IMsg
    {
        public static readonly string CP_GARVOTORTempSr_Text_73 = string.Empty;
        public static readonly string CP_GARVOTORTempSr_Text_83 = string.Empty;
        public static readonly string Text_25 = string.Empty;
        public static readonly string Text_Information = string.Empty;
        public static readonly string cKanalMsg_Text_PickAllPipesForTheStart = string.Empty;
        public static readonly string cKanalMsg_Text_PickAllPipesOfTheProfile = string.Empty;
        public static readonly string warning_1 = string.Empty;
    }
}
