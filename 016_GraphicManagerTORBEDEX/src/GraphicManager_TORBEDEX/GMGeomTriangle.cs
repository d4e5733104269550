/*
 * Stores a triangle as three vertices and implements the GMGeomBase operations on them:
 * bounding-box collection, translation, edge distance and drawing. The vertices define the edges
 * P1-P2, P2-P3 and P3-P1 that the distance test walks. Drawing is handed to the canvas, and its
 * return value decides IsVisible.
 */
using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
    public class GMGeomTriangle : GMGeomBase
    {
        /// <summary>
        /// Vertex coordinates; Move shifts all three vertices together, and all three are added to
        /// the min/max tool.
        /// </summary>
        public double P1X;
        public double P1Y;
        public double P2X;
        public double P2Y;
        public double P3X;
        public double P3Y;

        public bool UseFillMode;

        /// <summary>
        /// Adds the three vertices to the shared min/max tool and always returns true.
        /// </summary>
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            bool ret = false;

            minmax.AddCoord(P1X, P1Y);
            minmax.AddCoord(P2X, P2Y);
            minmax.AddCoord(P3X, P3Y);
            ret = true;

            return ret;
        }

        /// <summary>
        /// Subtracts the offsets from every vertex; for example, Move(2, -3) takes P1 from (5, 5)
        /// to (3, 8).
        /// </summary>
        public override void Move(double xoffset, double yoffset)
        {
            P1X -= xoffset;
            P1Y -= yoffset;
            P2X -= xoffset;
            P2Y -= yoffset;
            P3X -= xoffset;
            P3Y -= yoffset;
        }

        /// <summary>
        /// The edges are checked in the order P1-P2, P2-P3, P3-P1. If none reports MeetAbsolute, the
        /// result stays double.MaxValue.
        /// </summary>
        public override double GetDistanceToPoint(double xp, double yp)
        {
            double mindistance = double.MaxValue;
            double distance = 0.0;
            GeoPoint start;
            GeoPoint ip;
            GeoPoint ep;
            GeoPoint sp;
            bool retp;

            // ip stays fixed for all three edge tests, while sp is passed by ref to each call and
            // reused between them.
            start = new GeoPoint(P1X, P1Y);
            ep = new GeoPoint(P2X, P2Y);
            ip = new GeoPoint(xp, yp);
            sp = new GeoPoint();

            retp = (GeoTool.Get().CheckPointOnLineDistance(start, ep, ip, ref sp, out distance) == GeoTool.MeetPointDef.MeetAbsolute);
            if (retp == true)
            {
                mindistance = distance;
            }

            start = new GeoPoint(P2X, P2Y);
            ep = new GeoPoint(P3X, P3Y);

            retp = (GeoTool.Get().CheckPointOnLineDistance(start, ep, ip, ref sp, out distance) == GeoTool.MeetPointDef.MeetAbsolute);
            if (retp == true)
            {
                mindistance = distance;
            }

            start = new GeoPoint(P3X, P3Y);
            ep = new GeoPoint(P1X, P1Y);

            retp = (GeoTool.Get().CheckPointOnLineDistance(start, ep, ip, ref sp, out distance) == GeoTool.MeetPointDef.MeetAbsolute);
            if (retp == true)
            {
                mindistance = distance;
            }

            return mindistance;
        }

        public override void Draw(GraphicCanvas canvas)
        {
            double width = Width;
            bool drawinside;

            // In select mode the width comes from the selection setting, otherwise from the pen
            // setting, and both are derived from the shape's Width.
            if (canvas.GetSelectMode() == true)
            {
                width = canvas.GetSelectionWidthOrSize(width);
            }
            else
            {
                width = canvas.GetPenWidthOrSize(width);
            }

            // IsVisible is cleared first, so it ends true only when DrawTriangle returns true for
            // this call; a false return leaves the shape marked invisible.
            IsVisible = false;
            drawinside = canvas.DrawTriangle(this, width);
            if (drawinside == true)
            {
                IsVisible = true;
            }
        }
    }
}
