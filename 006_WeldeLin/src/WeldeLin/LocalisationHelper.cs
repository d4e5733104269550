namespace WeldeLin.LocalisationHelper
{
    /// <summary>
    /// Text store the code reads its texts from by number; the table is not part of the project,
    /// so every text is empty.
    /// </summary>
    public static class LocalisationHelper
    {
        public static string getDoubleLangString(int germanNumber, int englishNumber)
        {
            return string.Empty;
        }
    }
}
