/*
 * Adds a height range to the x and y bounds of OblaVoBoundary. Factory methods build regions from
 * radians, a rectangle, a point list or a six-element radian array, and toCesiumRegion writes that
 * array back out. Regions grow by union through expand or by padding through expandPlain. contains
 * and intersectsWith test them against other regions and rectangles.
 */
using OblaVo.Core.Maths;
using OblaVo.Maths;

namespace OblaVo.GIS
{

    /// <summary>
    /// 경도, 위도(도(degree) 단위로 가지는 boundary, (지도상에 그려질) 면적을 속성으로 가진다.
    /// </summary>
    public class OblaVoRegion : OblaVoBoundary
    {
        public double minH;
        public double maxH; 
        public OblaVoRegion()
        {

        }
        public OblaVoRegion(double minXdeg, double maxXdeg, double minYdeg, double maxYdeg, double minH, double maxH)
        {
            this.minX = minXdeg;
            this.maxX = maxXdeg;
            this.minY = minYdeg;
            this.maxY = maxYdeg;
            this.minH = minH;
            this.maxH = maxH;
        }
        /// <summary>
        /// Declared with new, so it hides the base check rather than overriding it, and a call
        /// through an OblaVoBoundary reference skips the height test. Equal heights still count as
        /// non-empty; only maxH below minH fails.
        /// </summary>
        public new bool isEmpty()
        {
            if (base.isEmpty())
            {
                return true;
            }
            if (this.maxH - this.minH < 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// degree 가 아닌 radian 값들로 OblaVoRegion 을 만든다.
        /// </summary>
        public static OblaVoRegion createFromRadian(double minX, double maxX, double minY, double maxY, double minH, double maxH)
        {
            // Only the four x and y values are scaled to degrees; heights pass through in whatever
            // unit they came in.
            return new OblaVoRegion
            {
                minX = minX * OblaVoMath.toDegree,
                maxX = maxX * OblaVoMath.toDegree,
                minY = minY * OblaVoMath.toDegree,
                maxY = maxY * OblaVoMath.toDegree,
                minH = minH,
                maxH = maxH,
            };
        }
        public static OblaVoRegion createFrom(OblaVoRect rect, double minH, double maxH)
        {
            // The rectangle's top is taken as the north edge, and the south edge is top minus its
            // height; e.g. top 38 and height 2 give minY 36 and maxY 38.
            return new OblaVoRegion(rect.left, rect.right, rect.top - rect.getHeight(), rect.top, minH, maxH);
        }
        public static double []toCesiumRegion(OblaVoRegion region)
        {
            // Order is west, south, east, north in radians, then the two heights as stored, which
            // is the order fromCesiumRegion reads back.
            return new double[] { region.minX * OblaVoMath.toRadian, 
                region.minY * OblaVoMath.toRadian,
                region.maxX * OblaVoMath.toRadian,
                region.maxY * OblaVoMath.toRadian,
                region.minH, region.maxH };
        }
        public static OblaVoRegion fromCesiumRegion(double[] region)
        {
            // Indices 0 and 2 are the x bounds and 1 and 3 the y bounds, so they are passed
            // crosswise into createFromRadian's minX, maxX, minY, maxY parameters. A null array or
            // one of any other length yields null.
            if (region != null && region.Length == 6)
            {
                return OblaVoRegion.createFromRadian(region[0], region[2], region[1], region[3], region[4], region[5]);
            }
            return default(OblaVoRegion);
        }
        public double getHeightZ()
        {
            return System.Math.Abs(this.maxH - this.minH);
        }
        public static OblaVoRegion createFrom(Maths.Coordinate3 []points)
        {
            // Null or empty input gives null, not an empty region.
            if(points == null || points.Length == 0)
            {
                return default;
            }
            // Seeds start at the int range extremes so the first point within that range replaces
            // them; e.g. points (1,2,3) and (4,0,5) give x 1..4, y 0..2 and height 3..5.
            double minX = int.MaxValue;
            double maxX = int.MinValue;

            double minY = int.MaxValue;
            double maxY = int.MinValue;

            double minH = int.MaxValue;
            double maxH = int.MinValue;

            foreach (var pt in points)
            {
                minX = System.Math.Min(minX, pt.X);
                maxX = System.Math.Max(maxX, pt.X);
                minY = System.Math.Min(minY, pt.Y);
                maxY = System.Math.Max(maxY, pt.Y);
                minH = System.Math.Min(minH, pt.Z);
                maxH = System.Math.Max(maxH, pt.Z);
            }
            return new OblaVoRegion(minX, maxX, minY, maxY, minH, maxH);
        }
        public IVector2 getCenter()
        {
            return new Vector2D((minX + maxX) / 2, (minY + maxY) / 2);

        }
        public void expand(OblaVoRegion add)
        {
            if (add == null)
            {
                return;
            }
            // An empty receiver, including one with an inverted height range, is overwritten by
            // add as is, even when add is itself empty.
            if (isEmpty())
            {
                this.minX = add.minX;
                this.maxX = add.maxX;
                this.minY = add.minY;
                this.maxY = add.maxY;
                this.minH = add.minH;
                this.maxH = add.maxH;
                return;
            }
            {
                // Otherwise each bound takes the wider of the two; e.g. x 0..2 joined with x 1..5
                // gives 0..5.
                minX = minX < add.minX ? minX : add.minX;
                maxX = maxX > add.maxX ? maxX : add.maxX;
                minY = minY < add.minY ? minY : add.minY;
                maxY = maxY > add.maxY ? maxY : add.maxY;
                minH = minH < add.minH ? minH : add.minH;
                maxH = maxH > add.maxH ? maxH : add.maxH;
            }
        }
        /// <summary>
        /// Pads every side by the given amounts in degrees and leaves heights alone; negative
        /// amounts shrink the box.
        /// </summary>
        public void expandPlain(double xDeg, double yDeg)
        {
            minX -= xDeg;
            maxX += xDeg;
            minY -= yDeg;
            maxY += yDeg;
        }
        public bool contains(OblaVoRegion other)
        {
            if(!base.contains(other))
            {
                return false;
            }
            // A height outside this range still passes when OblaVoTolerance.isTolerance accepts it
            // against this bound with 0.0001.
            if(other.minH < this.minH)
            {
                if(!Core.Maths.OblaVoTolerance.isTolerance(other.minH, this.minH, 0.0001))
                {
                    return false;
                }
            }
            if (other.maxH > this.maxH)
            {
                if (!Core.Maths.OblaVoTolerance.isTolerance(other.maxH, this.maxH, 0.0001))
                {
                    return false;
                }
            }
            return true;
        }
        public OblaVoRect getRect()
        {
            // Drops the height range, so intersectsWith compares only the x and y extents.
            return new OblaVoRect(this.minX, this.maxX, this.minY, this.maxY);
        }
        public bool intersectsWith(OblaVoRect rect)
        {
            return getRect().intersectsWith(rect);
        }
    }
}
