// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
using System.Drawing;

namespace Root.Reports
{
    /// <summary>
    /// Font properties of text: family, size in points, colour, style and angle.
    /// </summary>
    public class FontProp
    {
        public readonly FontDef fontDef;
        public double rSize;
        public Color color;
        public bool bBold;
        public bool bItalic;
        public bool bUnderline;
        /// <summary>
        /// Counter-clockwise angle of the text in degrees.
        /// </summary>
        public double rAngle;

        public FontProp(FontDef fontDef, double rSize, Color color)
        {
            this.fontDef = fontDef;
            this.rSize = rSize;
            this.color = color;
        }

        public FontProp(FontDef fontDef, double rSize) : this(fontDef, rSize, Color.Black)
        {
        }

        public double rSizeMM
        {
            get { return RT.rMMFromPoint(rSize); }
            set { rSize = RT.rPointFromMM(value); }
        }

        /// <summary>
        /// Distance of two lines of text in points.
        /// </summary>
        public double rLineFeed
        {
            get { return rSize * 1.2; }
        }

        public double rLineFeedMM
        {
            get { return RT.rMMFromPoint(rLineFeed); }
        }

        private FontPropData _fontPropData;
        private string _sDataKey;

        /// <summary>
        /// The formatter's data for the current size and style; made again when they change.
        /// </summary>
        internal FontPropData fontPropData
        {
            get
            {
                string sKey = rSize + "|" + bBold + "|" + bItalic + "|" + bUnderline;
                if (_fontPropData == null || _sDataKey != sKey)
                {
                    _fontPropData = fontDef.report.formatter.fontPropData_CreateInstance(this);
                    _sDataKey = sKey;
                }
                return _fontPropData;
            }
        }

        /// <summary>
        /// Width of the text in points.
        /// </summary>
        public double rWidth(string sText)
        {
            return fontPropData.rWidth(sText);
        }

        public double rWidthMM(string sText)
        {
            return RT.rMMFromPoint(rWidth(sText));
        }

        /// <summary>
        /// The longest start of the text that fits into the width.
        /// </summary>
        public string sTruncateTextMM(string sText, double rWidthMM)
        {
            if (sText == null) return null;
            FontPropData data = fontPropData;
            double rMax = RT.rPointFromMM(rWidthMM);
            int iLen = sText.Length;
            while (iLen > 0 && data.rWidth(sText.Substring(0, iLen)) > rMax)
            {
                iLen--;
            }
            return sText.Substring(0, iLen);
        }
    }

    /// <summary>
    /// Font properties with the size given in millimeters.
    /// </summary>
    public class FontPropMM : FontProp
    {
        public FontPropMM(FontDef fontDef, double rSizeMM, Color color) : base(fontDef, RT.rPointFromMM(rSizeMM), color)
        {
        }

        public FontPropMM(FontDef fontDef, double rSizeMM) : this(fontDef, rSizeMM, Color.Black)
        {
        }
    }
}
