// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
using System.Drawing;
using PdfSharp.Drawing;

namespace Root.Reports
{
    /// <summary>
    /// Pen of lines and borders: width in points, colour and an optional dash pattern.
    /// </summary>
    public class PenProp
    {
        public readonly Report report;
        public double rWidth;
        public Color color;
        /// <summary>
        /// Length of the dashes and of the gaps in points; 0 draws a solid line.
        /// </summary>
        public double rPatternOn;
        public double rPatternOff;

        public PenProp(Report report, double rWidth, Color color)
        {
            this.report = report;
            this.rWidth = rWidth;
            this.color = color;
        }

        public PenProp(Report report, double rWidth) : this(report, rWidth, Color.Black)
        {
        }

        public double rWidthMM
        {
            get { return RT.rMMFromPoint(rWidth); }
            set { rWidth = RT.rPointFromMM(value); }
        }

        internal XPen xPen()
        {
            XPen pen = new XPen(XColor.FromArgb(color.A, color.R, color.G, color.B), rWidth);
            if (rPatternOn > 0 && rPatternOff > 0 && rWidth > 0)
            {
                pen.DashPattern = new[] { rPatternOn / rWidth, rPatternOff / rWidth };
            }
            return pen;
        }
    }

    /// <summary>
    /// Pen with the width given in millimeters.
    /// </summary>
    public class PenPropMM : PenProp
    {
        public PenPropMM(Report report, double rWidthMM, Color color) : base(report, RT.rPointFromMM(rWidthMM), color)
        {
        }

        public PenPropMM(Report report, double rWidthMM) : this(report, rWidthMM, Color.Black)
        {
        }
    }

    /// <summary>
    /// Fill of shapes and table cells.
    /// </summary>
    public class BrushProp
    {
        public readonly Report report;
        public Color color;

        public BrushProp(Report report, Color color)
        {
            this.report = report;
            this.color = color;
        }

        internal XBrush xBrush()
        {
            return new XSolidBrush(XColor.FromArgb(color.A, color.R, color.G, color.B));
        }
    }
}
