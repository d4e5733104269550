/*
 * Represents an axis-aligned rectangle by two corner points, (PaX, PaY) and (PeX, PeY), and
 * implements the GMGeomBase operations for it: bounding-box collection, translation, stretching,
 * hit distance and drawing. Every operation reads or rewrites only these four coordinates, and
 * CheckInside works only when the Pa corner holds the smaller value on each axis.
 */
using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
    public class GMGeomRectangle : GMGeomBase
    {
        /// <summary>
        /// Pa is one corner and Pe the opposite one; CheckInside can match only when PaX &lt;= PeX
        /// and PaY &lt;= PeY.
        /// </summary>
        public double PaX;
        public double PaY;
        public double PeX;
        public double PeY;

        public double GetMidX()
        {
            return (PeX - PaX) / 2 + PaX;
        }

        public double GetMidY()
        {
            return (PeY - PaY) / 2 + PaY;
        }
        /// <summary>
        /// Bounds are inclusive, so a point on an edge counts as inside; with Pa (0, 0) and Pe (10,
        /// 5), the point (10, 5) gives true and (10.1, 5) gives false.
        /// </summary>
        public bool CheckInside(double xc, double yc)
        {
            bool inner = false;

            if (xc >= PaX && xc <= PeX && yc >= PaY && yc <= PeY)
                inner = true;

            return inner;
        }

        /// <summary>
        /// Adds both corners to the shared min/max tool and always returns true.
        /// </summary>
        public override bool SetMinMax(ref GMMinMaxTool minmax)
        {
            bool ret = false;

            minmax.AddCoord(PaX, PaY);
            minmax.AddCoord(PeX, PeY);
            ret = true;

            return ret;
        }

        /// <summary>
        /// Subtracts the offsets, so Move(10, 5) turns a corner at (30, 20) into (20, 15).
        /// </summary>
        public override void Move(double xoffset, double yoffset)
        {
            PaX -= xoffset;
            PaY -= yoffset;
            PeX -= xoffset;
            PeY -= yoffset;
        }

        /// <summary>
        /// Each of the four coordinates is tested on its own. With upperside true, only values
        /// strictly above the border are shifted; otherwise only values strictly below it are. A
        /// value equal to the border never moves. Example: borderx 50, offsetx 10, upperside true,
        /// PaX 40 and PeX 60 gives PaX 40 and PeX 70.
        /// </summary>
        public override void StretchByOffset(double borderx, double offsetx, double bordery, double offsety, bool upperside)
        {
            if (upperside == true)
            {
                if (PaX > borderx)
                    PaX += offsetx;
            }
            else
            {
                if (PaX < borderx)
                    PaX += offsetx;
            }

            if (upperside == true)
            {
                if (PaY > bordery)
                    PaY += offsety;
            }
            else
            {
                if (PaY < bordery)
                    PaY += offsety;
            }

            if (upperside == true)
            {
                if (PeX > borderx)
                    PeX += offsetx;
            }
            else
            {
                if (PeX < borderx)
                    PeX += offsetx;
            }

            if (upperside == true)
            {
                if (PeY > bordery)
                    PeY += offsety;
            }
            else
            {
                if (PeY < bordery)
                    PeY += offsety;
            }
        }

        /// <summary>
        /// Tests the single segment from (PaX, PaY) to (PeX, PeY), and the result stays
        /// double.MaxValue unless GeoTool reports MeetAbsolute for it.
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

            start = new GeoPoint(PaX, PaY);
            ep = new GeoPoint(PeX, PeY);
            ip = new GeoPoint(xp, yp);
            sp = new GeoPoint();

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
            bool selectmode;

            // In select mode the width comes from the canvas selection setting, otherwise from the
            // pen setting, and both take the shape's own Width as input.
            selectmode = canvas.GetSelectMode();
            if (selectmode == true)
            {
                width = canvas.GetSelectionWidthOrSize(width);
            }
            else
            {
                width = canvas.GetPenWidthOrSize(width);
            }

            canvas.DrawRectangle(PaX, PaY, PeX, PeY, width);
        }
    }
}
