// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
namespace Root.Reports
{
    /// <summary>
    /// Data that a formatter keeps for one font property: it measures text.
    /// </summary>
    public abstract class FontPropData
    {
        protected readonly FontProp fontProp;

        protected FontPropData(FontProp fontProp)
        {
            this.fontProp = fontProp;
        }

        /// <summary>
        /// Width of the text in points.
        /// </summary>
        public abstract double rWidth(string sText);
    }
}
