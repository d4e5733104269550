// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
namespace Root.Reports
{
    /// <summary>
    /// A font family of a report, given by name or as one of the standard fonts.
    /// </summary>
    public class FontDef
    {
        public enum StandardFont
        {
            Courier,
            Helvetica,
            Arial
        }

        public readonly Report report;
        public readonly string sFontName;

        public FontDef(Report report, string sFontName)
        {
            this.report = report;
            this.sFontName = sFontName;
            report.formatter.InitFontDef(this);
        }

        public FontDef(Report report, StandardFont standardFont) : this(report, standardFont.ToString())
        {
        }
    }
}
