// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using PdfSharp.Drawing;

namespace Root.Reports
{
    /// <summary>
    /// Position of a report object in its container, in points from the container's top left.
    /// </summary>
    public class MatrixD
    {
        public double rDX;
        public double rDY;
    }

    /// <summary>
    /// Base of everything placed on a page. The object is anchored at matrixD; rAlignH (0 left,
    /// 0.5 centre, 1 right) and rAlignV (0 top, 0.5 centre, 1 bottom) say which point of its
    /// rWidth x rHeight box lies there.
    /// </summary>
    public abstract class RepObj
    {
        public Container container;
        public readonly MatrixD matrixD = new MatrixD();
        public double rAlignH;
        public double rAlignV;
        public double rWidth;
        public double rHeight;

        public double rWidthMM
        {
            get { return RT.rMMFromPoint(rWidth); }
            set { rWidth = RT.rPointFromMM(value); }
        }

        public double rHeightMM
        {
            get { return RT.rMMFromPoint(rHeight); }
            set { rHeight = RT.rPointFromMM(value); }
        }

        /// <summary>
        /// Draws the object with the top left of its box at (rX, rY) page points.
        /// </summary>
        protected internal abstract void Write(XGraphics gfx, double rX, double rY);

        internal void WriteAligned(XGraphics gfx, double rOfsX, double rOfsY)
        {
            Write(gfx, rOfsX + matrixD.rDX - rAlignH * rWidth, rOfsY + matrixD.rDY - rAlignV * rHeight);
        }
    }
}
