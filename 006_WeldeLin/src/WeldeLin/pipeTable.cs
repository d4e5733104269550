namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class pipeTable
    {
        public const string DN = "DN";
        public const string ID = "ID";
        public const string MANUFACTOR = "MANUFACTOR";
        public const string TYPE = "TYPE";
        public const string WANDSTAERKE = "WANDSTAERKE";
    }
}
