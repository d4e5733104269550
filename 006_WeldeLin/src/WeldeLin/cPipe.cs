namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class cPipe
    {
        public static readonly string MESSAGE_TITLE_INVALIDPIPE = string.Empty;
        public static readonly string PipeID = string.Empty;
        public static readonly string PipeManufactor = string.Empty;
        public static string ToString(params object[] args) { return string.Empty; }
        public static readonly string Wandstaerke = string.Empty;
        public static readonly string WandstaerkeKaempfer = string.Empty;
        public static readonly string WandstaerkeScheitel = string.Empty;
        public static readonly string WandstaerkeSohle = string.Empty;
    }
}
