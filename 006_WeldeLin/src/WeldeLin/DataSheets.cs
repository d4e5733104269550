namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class DataSheets
    {
        public const string Canal_2 = "Canal_2";
        public const string ControlCancel = "ControlCancel";
        public const string ControlOK = "ControlOK";
        public const string EHG_ComboNoObjects_32x32 = "EHG_ComboNoObjects_32x32";
        public const string EHG_ComboSomeObjects_32x32 = "EHG_ComboSomeObjects_32x32";
        public const string S_Poly = "S_Poly";
        public const string SewageCanal_Arrow_PickObject_32x32 = "SewageCanal_Arrow_PickObject_32x32";
    }
}
