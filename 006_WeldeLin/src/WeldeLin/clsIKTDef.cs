namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name, but
    /// the three OZ columns of the position tables, which the DA11 check (testTable) reads from the
    /// same tables as OZ, OZ_Einbau and OZ_Ausbau.
    /// </summary>
    public static class clsIKTDef
    {
        public const string Einheit_headerName = "Einheit_headerName";
        public const string Info_OZ_Single = "Info_OZ_Single";
        public const string Info_OZ_Used = "Info_OZ_Used";
        public const string Kurztext_headerName = "Kurztext_headerName";
        public const string OZ_name = "OZ";
        public const string OZ_name2 = "OZ_Einbau";
        public const string OZ_name3 = "OZ_Ausbau";
        public const string OZ_name_OLD = "OZ_name_OLD";
    }
}
