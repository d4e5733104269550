namespace Baugrube
{
    public static class Baugrube_base
    {
        /// <summary>
        /// Phrases of the pit creation. The string table is not part of the project, so every text is empty.
        /// </summary>
        public static class _Phrases
        {
            public static readonly string _PitStretches = string.Empty;
            public static readonly string Error = string.Empty;
            public static readonly string _TransferError = string.Empty;
            public static readonly string CreatingPits = string.Empty;
            public static readonly string NoPolyFrame = string.Empty;
            public static readonly string Cutting = string.Empty;
            public static readonly string NoValidHorizon = string.Empty;
        }
    }
}
