namespace bridaVik.Contourlines
{
    /// <summary>
    /// Layer name parts of the contour lines. The string table is not part of the project, so every text is empty.
    /// </summary>
    public class MLocalCommonLanguage
    {
        public static readonly MLocalCommonLanguage _Instance = new MLocalCommonLanguage();

        public readonly string CalculatedContourLinesKey = string.Empty;
        public readonly string SubcontourKey = string.Empty;
    }
}
