namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class DBOptions
    {
        public const string OPPip_DOWN = "OPPip_DOWN";
        public const string OPPip_ID = "OPPip_ID";
        public const string OPPip_ManHoleIST = "OPPip_ManHoleIST";
        public const string OPPip_ManHoleSoll = "OPPip_ManHoleSoll";
        public const string OPPip_ShortID = "OPPip_ShortID";
        public const string OPPip_UP = "OPPip_UP";
    }
}
