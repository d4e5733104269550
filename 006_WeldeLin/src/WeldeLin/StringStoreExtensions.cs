using RalleVia;

namespace WeldeLin
{
    /// <summary>
    /// Text stores the code reads by number (the obfuscator's xf/xl) and the print paragraphs by
    /// key. The tables are not part of the project, so every text is empty.
    /// </summary>
    public static class StringStoreExtensions
    {
        public static string xf(this float number)
        {
            return string.Empty;
        }

        public static string xl(this int number)
        {
            return string.Empty;
        }

        public static string GetParagraph(this pdfTools tools, string key)
        {
            return string.Empty;
        }
    }
}
