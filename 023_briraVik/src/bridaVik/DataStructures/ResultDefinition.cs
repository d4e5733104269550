namespace bridaVik.DataStructures
{
    /// <summary>
    /// Values of dgmCutDefinition.ResultMode: which volumes a cut gives.
    /// </summary>
    public static class ResultDefinition
    {
        public const int BOTH = 0;
        public const int AUFTRAG = 1;
        public const int ABTRAG = 2;
    }
}
