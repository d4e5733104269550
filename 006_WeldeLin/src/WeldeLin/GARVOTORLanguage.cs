namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public class GARVOTORLanguage
    {
        public static readonly GARVOTORLanguage Instance = new GARVOTORLanguage();

        public string EinschraenkenKanalliste
        {
            get { return string.Empty; }
        }
    }
}
