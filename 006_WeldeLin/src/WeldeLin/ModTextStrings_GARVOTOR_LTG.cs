namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class ModTextStrings_GARVOTOR_LTG
    {
        public const string _BEZEICHNUNG = "_BEZEICHNUNG";
    }
}
