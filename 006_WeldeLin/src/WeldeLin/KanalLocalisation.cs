namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class KanalLocalisation
    {
        public static readonly string attention = string.Empty;
        public static readonly string cantInitPipePolygon = string.Empty;
        public static readonly string connHeight = string.Empty;
        public static readonly string connectionProp = string.Empty;
        public static readonly string delLengthInput = string.Empty;
        public static readonly string error = string.Empty;
        public static readonly string invalidEdit = string.Empty;
        public static readonly string invalidSourceVertexHeigth = string.Empty;
        public static readonly string keepInputHeigth = string.Empty;
        public static readonly string noTarget = string.Empty;
        public static readonly string startPointError = string.Empty;
    }
}
