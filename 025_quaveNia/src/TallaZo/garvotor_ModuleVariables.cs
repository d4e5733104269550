namespace TallaZo
{
    /// <summary>
    /// Names and message texts of the cross section module. The message table is not part of the
    /// project, so the texts are empty; the track names are the names themselves.
    /// </summary>
    internal static class garvotor_ModuleVariables
    {
        public static readonly string GET_LAST_STATION_MESSAGE = string.Empty;
        public static readonly string GET_MACRO_KZ_ERROR_TEXT1 = string.Empty;
        public static readonly string GET_MACRO_KZ_ERROR_TEXT2 = string.Empty;
        public static readonly string GET_MACRO_KZ_ERROR_TEXT3 = string.Empty;
        public static readonly string GET_VISIBILITY_ERROR = string.Empty;
        public const string LT_EXT_1 = "LT_EXT_1";
        public const string L_EXT_2 = "L_EXT_2";
        public static readonly string POINT_FROM_MACRO_TEXT = string.Empty;
        public static readonly string POINT_NAME_EXISTING_TEXT = string.Empty;
        public static readonly string SIMMULATE_POINT_EXISTING_TEXT = string.Empty;
        public static readonly string deleteText = string.Empty;
        public static readonly string existingText = string.Empty;
        public static readonly string macro = string.Empty;
        public static readonly string point = string.Empty;
        public static readonly string stationMessgText1 = string.Empty;
        public static readonly string stationMessgText2 = string.Empty;
        public static readonly string textPointNameError1 = string.Empty;
        public static readonly string textPointNameError2 = string.Empty;
        public static readonly string textPointNameError3 = string.Empty;
    }
}
