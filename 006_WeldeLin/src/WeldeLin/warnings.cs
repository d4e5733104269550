namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class warnings
    {
        public static readonly string changesWillBeLost = string.Empty;
        public static readonly string enterValicHeigth = string.Empty;
        public static readonly string pleaseChoseCrossing = string.Empty;
        public static readonly string reallyDelete = string.Empty;
        public static readonly string stationToBig = string.Empty;
    }
}
