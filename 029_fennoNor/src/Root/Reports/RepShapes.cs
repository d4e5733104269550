// Stand-in for Report.NET (Root.Reports), an outside library that no registry serves.
// Written from the calls of this program; the pages are drawn through PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;

namespace Root.Reports
{
    /// <summary>
    /// A straight line from the anchor by (rWidth, rHeight) points; by default the anchor is its
    /// start point.
    /// </summary>
    public class RepLine : RepObj
    {
        public readonly PenProp penProp;

        public RepLine(PenProp penProp, double rX, double rY)
        {
            this.penProp = penProp;
            rWidth = rX;
            rHeight = rY;
        }

        protected internal override void Write(XGraphics gfx, double rX, double rY)
        {
            if (penProp == null) return;
            gfx.DrawLine(penProp.xPen(), rX, rY, rX + rWidth, rY + rHeight);
        }
    }

    /// <summary>
    /// Line with the offsets given in millimeters.
    /// </summary>
    public class RepLineMM : RepLine
    {
        public RepLineMM(PenProp penProp, double rX, double rY) : base(penProp, RT.rPointFromMM(rX), RT.rPointFromMM(rY))
        {
        }
    }

    /// <summary>
    /// Rectangle, drawn with the pen and filled with the brush where given. A negative width or
    /// height extends it to the left or upwards.
    /// </summary>
    public class RepRect : RepObj
    {
        public readonly PenProp penProp;
        public readonly BrushProp brushProp;

        public RepRect(PenProp penProp, BrushProp brushProp, double rWidth, double rHeight)
        {
            this.penProp = penProp;
            this.brushProp = brushProp;
            this.rWidth = rWidth;
            this.rHeight = rHeight;
        }

        protected internal override void Write(XGraphics gfx, double rX, double rY)
        {
            XRect rect = new XRect(Math.Min(rX, rX + rWidth), Math.Min(rY, rY + rHeight), Math.Abs(rWidth), Math.Abs(rHeight));
            XPen pen = penProp?.xPen();
            XBrush brush = brushProp?.xBrush();
            if (pen != null && brush != null) gfx.DrawRectangle(pen, brush, rect);
            else if (brush != null) gfx.DrawRectangle(brush, rect);
            else if (pen != null) gfx.DrawRectangle(pen, rect);
        }
    }

    /// <summary>
    /// Rectangle with the size given in millimeters.
    /// </summary>
    public class RepRectMM : RepRect
    {
        public RepRectMM(PenProp penProp, BrushProp brushProp, double rWidthMM, double rHeightMM)
            : base(penProp, brushProp, RT.rPointFromMM(rWidthMM), RT.rPointFromMM(rHeightMM))
        {
        }

        public RepRectMM(BrushProp brushProp, double rWidthMM, double rHeightMM) : this(null, brushProp, rWidthMM, rHeightMM)
        {
        }
    }

    /// <summary>
    /// Circle of the radius, drawn with the pen and filled with the brush where given.
    /// </summary>
    public class RepCircle : RepObj
    {
        public readonly PenProp penProp;
        public readonly BrushProp brushProp;

        public RepCircle(PenProp penProp, BrushProp brushProp, double rRadius)
        {
            this.penProp = penProp;
            this.brushProp = brushProp;
            rWidth = 2 * rRadius;
            rHeight = 2 * rRadius;
        }

        protected internal override void Write(XGraphics gfx, double rX, double rY)
        {
            XPen pen = penProp?.xPen();
            XBrush brush = brushProp?.xBrush();
            if (pen != null && brush != null) gfx.DrawEllipse(pen, brush, rX, rY, rWidth, rHeight);
            else if (brush != null) gfx.DrawEllipse(brush, rX, rY, rWidth, rHeight);
            else if (pen != null) gfx.DrawEllipse(pen, rX, rY, rWidth, rHeight);
        }
    }

    /// <summary>
    /// Circle with the radius given in millimeters.
    /// </summary>
    public class RepCircleMM : RepCircle
    {
        public RepCircleMM(PenProp penProp, double rRadiusMM) : base(penProp, null, RT.rPointFromMM(rRadiusMM))
        {
        }

        public RepCircleMM(PenProp penProp, BrushProp brushProp, double rRadiusMM) : base(penProp, brushProp, RT.rPointFromMM(rRadiusMM))
        {
        }
    }

    /// <summary>
    /// Polyline through the anchor and the end points of the lines, each given as offset from
    /// the anchor; filled as a polygon when a brush is given.
    /// </summary>
    public class RepPolyline : RepObj
    {
        public readonly PenProp penProp;
        public readonly BrushProp brushProp;
        private readonly List<RepLine> al_Line;

        public RepPolyline(PenProp penProp, BrushProp brushProp, List<RepLine> al_Line)
        {
            this.penProp = penProp;
            this.brushProp = brushProp;
            this.al_Line = new List<RepLine>(al_Line);
        }

        protected internal override void Write(XGraphics gfx, double rX, double rY)
        {
            XPoint[] points = new XPoint[al_Line.Count + 1];
            points[0] = new XPoint(rX, rY);
            for (int i = 0; i < al_Line.Count; i++)
            {
                points[i + 1] = new XPoint(rX + al_Line[i].rWidth, rY + al_Line[i].rHeight);
            }
            if (points.Length < 2) return;
            XPen pen = penProp?.xPen();
            XBrush brush = brushProp?.xBrush();
            if (brush != null && points.Length > 2)
            {
                if (pen != null) gfx.DrawPolygon(pen, brush, points, XFillMode.Alternate);
                else gfx.DrawPolygon(brush, points, XFillMode.Alternate);
            }
            else if (pen != null)
            {
                gfx.DrawLines(pen, points);
            }
        }
    }

    public class RepPolylineMM : RepPolyline
    {
        public RepPolylineMM(PenProp penProp, BrushProp brushProp, List<RepLine> al_Line) : base(penProp, brushProp, al_Line)
        {
        }
    }

    /// <summary>
    /// Image read from a stream (JPEG, PNG, BMP, GIF), drawn into its box.
    /// </summary>
    public class RepImage : RepObj
    {
        private readonly byte[] imageBytes;

        public RepImage(Stream stream, double rWidth, double rHeight)
        {
            if (stream.CanSeek) stream.Position = 0;
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                imageBytes = memory.ToArray();
            }
            this.rWidth = rWidth;
            this.rHeight = rHeight;
        }

        protected internal override void Write(XGraphics gfx, double rX, double rY)
        {
            using (XImage image = XImage.FromStream(new MemoryStream(imageBytes)))
            {
                gfx.DrawImage(image, rX, rY, rWidth, rHeight);
            }
        }
    }

    /// <summary>
    /// Image with the size given in millimeters.
    /// </summary>
    public class RepImageMM : RepImage
    {
        public RepImageMM(Stream stream, double rWidthMM, double rHeightMM) : base(stream, RT.rPointFromMM(rWidthMM), RT.rPointFromMM(rHeightMM))
        {
        }
    }
}
