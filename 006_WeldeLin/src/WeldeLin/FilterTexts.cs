namespace WeldeLin
{
    /// <summary>
    /// Starts of the row filters on the positions and material tables; the caller appends the
    /// value and the closing "')".
    /// </summary>
    public static class FilterTexts
    {
        public const string FILTER_POSITIONTEXT = "(keyWord = '";
        public const string FILTER_MATERIAL_TEXT = "(Leitungsart = '";
        public const string FILTER_DURCHMESSER_TEXT = "') AND (Durchmesser = '";
    }
}
