// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using PdfSharp.Drawing;

namespace Root.Reports
{
    /// <summary>
    /// A line of text. Its box is as wide as the text and one font size high; by default it is
    /// placed with its left end on the base line (rAlignV 1).
    /// </summary>
    public class RepString : RepObj
    {
        public FontProp fontProp;
        public string sText;

        public RepString(FontProp fontProp, string sText)
        {
            this.fontProp = fontProp;
            this.sText = sText ?? string.Empty;
            rWidth = fontProp.rWidth(this.sText);
            rHeight = fontProp.rSize;
            rAlignV = 1;
        }

        protected internal override void Write(XGraphics gfx, double rX, double rY)
        {
            if (sText.Length == 0) return;
            PdfFontPropData data = (PdfFontPropData)fontProp.fontPropData;
            System.Drawing.Color c = fontProp.color;
            XBrush brush = new XSolidBrush(XColor.FromArgb(c.A, c.R, c.G, c.B));
            // The base line lies at 0.8 of the size below the top of the box.
            XPoint baseLine = new XPoint(rX, rY + 0.8 * fontProp.rSize);
            if (fontProp.rAngle != 0)
            {
                // The anchor stays fixed and the text turns counter-clockwise around it.
                XPoint anchor = new XPoint(rX + rAlignH * rWidth, rY + rAlignV * rHeight);
                XGraphicsState state = gfx.Save();
                gfx.RotateAtTransform(-fontProp.rAngle, anchor);
                gfx.DrawString(sText, data.xFont, brush, baseLine, XStringFormats.BaseLineLeft);
                gfx.Restore(state);
            }
            else
            {
                gfx.DrawString(sText, data.xFont, brush, baseLine, XStringFormats.BaseLineLeft);
            }
        }
    }

    /// <summary>
    /// A number as text, written with the format string in the current culture.
    /// </summary>
    public class RepReal64 : RepString
    {
        public RepReal64(FontProp fontProp, double rValue, string sFormat)
            : base(fontProp, sFormat == null ? rValue.ToString() : rValue.ToString(sFormat))
        {
        }

        public RepReal64(FontProp fontProp, double rValue) : this(fontProp, rValue, null)
        {
        }
    }
}
