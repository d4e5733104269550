namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class LVText
    {
        public static readonly string AuflagerText = string.Empty;
        public static readonly string AuflagerTextCover = string.Empty;
        public static readonly string AushubText = string.Empty;
        public static readonly string BodenaustauschEinbauText = string.Empty;
        public static readonly string BodenaustauschText = string.Empty;
        public static readonly string DrainAuflager = string.Empty;
        public static readonly string PipeText = string.Empty;
        public static readonly string RohrEnsackung1MantelText = string.Empty;
        public static readonly string RohrEnsackung1MantelTextReal = string.Empty;
        public static readonly string RohrEnsackung1Text = string.Empty;
        public static readonly string VerbauText = string.Empty;
        public static readonly string VerfuellungsLayerTextAll = string.Empty;
    }
}
