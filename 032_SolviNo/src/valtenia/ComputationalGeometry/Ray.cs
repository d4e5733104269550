/*
 * Holds a ray as a start point and a direction and tests it against edges. Intersect returns the
 * crossing point. Intersects and IntersectsX return yes or no, raising a ref flag for borderline
 * touches; these three use only X and Y. IntersectsExact hands a long finite segment to the exact
 * predicate, and Polyline.Contains uses it while replacing DirectionVector between retries.
 */
using valtenia.VectorGeometry;
using System;

namespace valtenia.ComputationalGeometry
{
    class Ray
    {
        private valtenia.VectorGeometry.Point _startPoint;

        /// <summary>
        /// Not normalized by the constructor; Intersect and Intersects use it at whatever length it
        /// has.
        /// </summary>
        private Vector3d _d; // Direction vector

        internal Ray()
        {
        }

        internal Ray(valtenia.VectorGeometry.Point startPoint, Vector3d directionVector)
        {
            _startPoint = startPoint;
            _d = directionVector;
        }

        /// <summary>
        /// Drops Z from both the random direction and the start point, so the ray lies in the XY
        /// plane.
        /// </summary>
        internal static Ray RandomRay(valtenia.VectorGeometry.Point startPoint)
        {
            Vector3d dummy = Vector3d.RandomVector();
            dummy.Z = 0;
            dummy.Normalize();
            return new Ray(new valtenia.VectorGeometry.Point(startPoint.X, startPoint.Y, 0), dummy);
        }

        #region Properties

        internal valtenia.VectorGeometry.Point StartPoint
        {
            get { return _startPoint; }
            set { _startPoint = value; }
        }

        internal Vector3d DirectionVector
        {
            get { return _d; }
            set { _d = value; }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Solves start + t1·r = c + t2·(d − c) with r = 1000·_d, where dem is the 2D cross product
        /// of r and the edge direction. double.Epsilon is the smallest positive double, so only an
        /// essentially zero dem, meaning parallel, returns null. t1 has no upper bound, so the
        /// factor 1000 only rescales t1. t2 must lie in [0, 1] to stay on the edge. For example,
        /// start (0,0), _d (1,0) and edge (2,−1)→(2,1) give dem = 2000, t1 = 0.002, t2 = 0.5,
        /// result (2,0,0).
        /// </summary>
        internal valtenia.VectorGeometry.Point Intersect(valtenia.VectorGeometry.Edge e)
        {
            double ax = _startPoint.X;
            double ay = _startPoint.Y;
            double bx = ax + 1000 * _d.X;
            double by = ay + 1000 * _d.Y;
            double cx = e.StartPoint.X;
            double cy = e.StartPoint.Y;
            double dx = e.EndPoint.X;
            double dy = e.EndPoint.Y;

            double easting = dx - cx;
            double northing = ay - cy; // northing
            double eastingb = dy - cy; // northing
            double eastinga = ax - cx;
            double eastingSum1 = bx - ax;
            double northingSum1 = by - ay;
            double dem = eastingb * eastingSum1 - easting * northingSum1;
            if (Math.Abs(dem) < double.Epsilon)
            {
                return null;
            }
            // t1 negative : not intersecting
            double t1 = (easting * northing - eastingb * eastinga) / dem;
            if (t1 < 0)
            {
                return null;
            }
            // t2 not on cd : not intersecting
            double t2 = (eastingSum1 * northing - northingSum1 * eastinga) / dem;
            if (t2 < 0 || t2 > 1)
            {
                return null;
            }
            double px = ax + t1 * eastingSum1;
            double py = ay + t1 * northingSum1;

            return new valtenia.VectorGeometry.Point(px, py, 0);
        }

        // Returns true if ray intersects edge
        internal bool Intersects(valtenia.VectorGeometry.Edge e, ref bool isStartOrEndPoint)
        {
            // Exact orientation signs of c and d against the line through start and start + _d
            // decide whether the edge reaches that line. Equal signs, meaning same side or both on
            // the line, give false, and a zero sign sets isStartOrEndPoint. No t2 check is needed
            // after that, only t1 ≥ 0. For example, start (0,0), _d (1,0) and edge (2,−1)→(2,1)
            // give differing signs, dem = 2 and t1 = 2, so true.
            isStartOrEndPoint = false;
            double abx = _startPoint.X;
            double aby = _startPoint.Y;
            double bbx = abx + _d.X; // Perp project point
            double bby = aby + _d.Y; // Perp project point
            double cx = e.StartPoint.X;
            double cy = e.StartPoint.Y;
            double dx = e.EndPoint.X;
            double dy = e.EndPoint.Y;
            // Segment ab intersects segment cd if and only if :
            // 1) abc and abd have different orientation sign (or zero) 
            int cDelta = Math.Sign(Predicate.Orient2d_exact(new valtenia.VectorGeometry.Point(abx, aby, 0),
            new valtenia.VectorGeometry.Point(bbx, bby, 0), new valtenia.VectorGeometry.Point(cx, cy, 0)));
            if (cDelta == 0)
            {
                isStartOrEndPoint = true;
            }
            int dDelta = Math.Sign(Predicate.Orient2d_exact(new valtenia.VectorGeometry.Point(abx, aby, 0),
            new valtenia.VectorGeometry.Point(bbx, bby, 0), new valtenia.VectorGeometry.Point(dx, dy, 0)));
            if (dDelta == 0)
            {
                isStartOrEndPoint = true;
            }
            if (cDelta == dDelta) return false;
            // segment cd intersects segment ab if and only if :
            // 2) cda and cdb have different orientation sign (or zero) -OR-
            double easting = dx - cx;
            double northing = aby - cy; // northing
            double eastingb = dy - cy; // northing
            double eastinga = abx - cx;
            double eastingSum1 = bbx - abx;
            double northingSum1 = bby - aby;
            double dem = eastingb * eastingSum1 - easting * northingSum1;
            if (Math.Abs(dem) < double.Epsilon)
            {
                return false;
            }
            // t1 negative : not intersecting
            double t1 = (easting * northing - eastingb * eastinga) / dem;
            if (t1 < 0)
            {
                return false;
            }
            return true;
        }

        internal bool IntersectsX(valtenia.VectorGeometry.Edge e, ref bool isStartOrEndPoint)
        {
            // Ignores _d and behaves as a ray from the start toward decreasing X.
            // isStartOrEndPoint flags an endpoint within 1E-9 of the start's Y, a horizontal edge,
            // or a crossing X less than 1E-9 left of the start.
            isStartOrEndPoint = false;
            double abx = _startPoint.X;
            double aby = _startPoint.Y;
            double cx = e.StartPoint.X;
            double cy = e.StartPoint.Y;
            double dx = e.EndPoint.X;
            double dy = e.EndPoint.Y;
            if (Math.Abs(cy - aby) < 1E-9 || Math.Abs(dy - aby) < 1E-9)
            {
                isStartOrEndPoint = true;
            }
            if (cy > aby && dy > aby) // Both lower
            {
                return false;
            }
            if (cy < aby && dy < aby) // Both higher
            {
                return false;
            }
            if (cx > abx && dx > abx)
            {
                return false;
            }
            // Reached only when the edge straddles or touches the start's Y, so an edge wholly to
            // the left counts without computing the crossing.
            if (cx < abx && dx < abx)
            {
                return true; // Ok to make another test on this
            }
            double eastingDe = dx - cx;
            double northingDe = dy - cy;
            if (Math.Abs(northingDe) < 1E-9)
            {
                isStartOrEndPoint = true;
                return true;
            }
            // Edge (0,−1)→(6,1) with start (5,0): crossing X = 0 + (6/2)·1 = 3, so intersectionPos
            // = 5 − 3 = 2 and the result is true.
            double intersectionPos = abx - cx - (eastingDe / northingDe) * (aby - cy);
            if (intersectionPos < 1E-9)
            {
                isStartOrEndPoint = true;
            }
            return intersectionPos > 0;
        }

        internal double IntersectsExact(valtenia.VectorGeometry.Edge e)
        {
            // Segment length is ten times the start's larger distance to the edge endpoints. No
            // point of the edge is farther than that, so with a unit direction the segment reaches
            // past the edge. For example, distances 3 and 5 give a segment 50 long. The code from
            // Predicate.IntersectsExact is returned unchanged.
            double d = Math.Max(_startPoint.DistanceTo(e.StartPoint), StartPoint.DistanceTo(e.EndPoint));
            valtenia.VectorGeometry.Point endPoint = _startPoint + 10 * d * _d.Normalize().ToPoint();
            return Predicate.IntersectsExact(e, new valtenia.VectorGeometry.Edge(_startPoint, endPoint));
        }

        #endregion Methods
    }
}
