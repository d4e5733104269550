// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using PdfSharp.Drawing;

namespace Root.Reports
{
    /// <summary>
    /// The PDFsharp font of a font property; measures and draws its text.
    /// </summary>
    internal class PdfFontPropData : FontPropData
    {
        private static XGraphics _measureContext;
        internal readonly XFont xFont;

        internal PdfFontPropData(FontProp fontProp) : base(fontProp)
        {
            XFontStyleEx style = XFontStyleEx.Regular;
            if (fontProp.bBold) style |= XFontStyleEx.Bold;
            if (fontProp.bItalic) style |= XFontStyleEx.Italic;
            if (fontProp.bUnderline) style |= XFontStyleEx.Underline;
            double rSize = fontProp.rSize > 0 ? fontProp.rSize : 1;
            xFont = new XFont(fontProp.fontDef.sFontName, rSize, style);
        }

        public override double rWidth(string sText)
        {
            if (string.IsNullOrEmpty(sText)) return 0;
            if (_measureContext == null)
            {
                _measureContext = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
            }
            return _measureContext.MeasureString(sText, xFont).Width;
        }
    }
}
