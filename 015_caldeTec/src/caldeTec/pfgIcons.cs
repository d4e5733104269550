namespace caldeTec
{
    /// <summary>
    /// Icon names of the segment ribbon.
    /// </summary>
    public static class pfgIcons
    {
        public const string pfg_SegmenteAnlegen2 = "pfg_SegmenteAnlegen2";

        public const string pfg_SegmentBearbeiten = "pfg_SegmentBearbeiten";

        public const string pfg_SegmentLoeschen = "pfg_SegmentLoeschen";
    }
}
