namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class GarvotorCAD_CONSTANTS
    {
        public const string cElbowBulbInlet = "cElbowBulbInlet";
        public const string cElbowCoax = "cElbowCoax";
        public const string cElbowInlet = "cElbowInlet";
        public const string cElbowPipe = "cElbowPipe";
        public const string cElbowShaft = "cElbowShaft";
    }
}
