using System;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Geometric predicates. The _exact ones first try the fast floating-point value and fall back to
    /// ExactArithmetic when FloatingPointFilter's error bound says its sign is not certain, so their
    /// sign is always right.
    /// </summary>
    public static class Predicate
    {
        private static void EnsureInitialized()
        {
            if (!FloatingPointFilter.isInitialized)
            {
                FloatingPointFilter.Initialize();
            }
        }

        /// <summary>
        /// Positive when pa, pb, pc run counterclockwise in plan view, negative when clockwise, zero when
        /// they are collinear; about twice the signed area of the triangle.
        /// </summary>
        public static double Orient2d_exact(Point pa, Point pb, Point pc)
        {
            EnsureInitialized();
            double detleft = (pa.X - pc.X) * (pb.Y - pc.Y);
            double detright = (pa.Y - pc.Y) * (pb.X - pc.X);
            double det = detleft - detright;
            double detsum;
            if (detleft > 0.0)
            {
                if (detright <= 0.0)
                {
                    return det;
                }
                detsum = detleft + detright;
            }
            else if (detleft < 0.0)
            {
                if (detright >= 0.0)
                {
                    return det;
                }
                detsum = -detleft - detright;
            }
            else
            {
                return det;
            }
            double errbound = FloatingPointFilter.ccwerrboundA * detsum;
            if (det >= errbound || -det >= errbound)
            {
                return det;
            }
            return ExactArithmetic.Orient2dAdapt2(pa, pb, pc, detsum);
        }

        /// <summary>
        /// Floating-point 3D orientation: positive when pd lies below the plane through pa, pb, pc (which
        /// run counterclockwise seen from above), negative above, zero in the plane.
        /// </summary>
        public static double Orient3d(Point pa, Point pb, Point pc, Point pd)
        {
            double adx = pa.X - pd.X, ady = pa.Y - pd.Y, adz = pa.Z - pd.Z;
            double bdx = pb.X - pd.X, bdy = pb.Y - pd.Y, bdz = pb.Z - pd.Z;
            double cdx = pc.X - pd.X, cdy = pc.Y - pd.Y, cdz = pc.Z - pd.Z;
            return adz * (bdx * cdy - cdx * bdy)
                 + bdz * (cdx * ady - adx * cdy)
                 + cdz * (adx * bdy - bdx * ady);
        }

        /// <summary>
        /// Orient3d with a certain sign.
        /// </summary>
        public static double Orient3d_exact(Point pa, Point pb, Point pc, Point pd)
        {
            EnsureInitialized();
            double adx = pa.X - pd.X, ady = pa.Y - pd.Y, adz = pa.Z - pd.Z;
            double bdx = pb.X - pd.X, bdy = pb.Y - pd.Y, bdz = pb.Z - pd.Z;
            double cdx = pc.X - pd.X, cdy = pc.Y - pd.Y, cdz = pc.Z - pd.Z;
            double bdxcdy = bdx * cdy, cdxbdy = cdx * bdy;
            double cdxady = cdx * ady, adxcdy = adx * cdy;
            double adxbdy = adx * bdy, bdxady = bdx * ady;
            double det = adz * (bdxcdy - cdxbdy) + bdz * (cdxady - adxcdy) + cdz * (adxbdy - bdxady);
            double permanent = (Math.Abs(bdxcdy) + Math.Abs(cdxbdy)) * Math.Abs(adz)
                             + (Math.Abs(cdxady) + Math.Abs(adxcdy)) * Math.Abs(bdz)
                             + (Math.Abs(adxbdy) + Math.Abs(bdxady)) * Math.Abs(cdz);
            double errbound = FloatingPointFilter.o3derrboundA * permanent;
            if (det > errbound || -det > errbound)
            {
                return det;
            }
            return ExactArithmetic.Orient3dExact(pa, pb, pc, pd);
        }

        /// <summary>
        /// Where point lies against the triangle a, b, c in plan view, whichever way the triangle runs:
        /// 1 inside, 0 on its border, -1 outside (also for a triangle without area).
        /// </summary>
        public static double InTriangle2dArbitraryExact(Point a, Point b, Point c, Point point)
        {
            double orientation = Math.Sign(Orient2d_exact(a, b, c));
            if (orientation == 0)
            {
                return -1;
            }
            double o1 = Math.Sign(Orient2d_exact(a, b, point)) * orientation;
            double o2 = Math.Sign(Orient2d_exact(b, c, point)) * orientation;
            double o3 = Math.Sign(Orient2d_exact(c, a, point)) * orientation;
            if (o1 < 0 || o2 < 0 || o3 < 0)
            {
                return -1;
            }
            if (o1 == 0 || o2 == 0 || o3 == 0)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// How two segments meet in plan view (exact): 2 when they share an end point, 1 when they cross
        /// in their interiors, 0 when an end point of one lies on the other or they overlap on one line,
        /// -1 when they do not meet (or a coordinate is not a number).
        /// </summary>
        public static double IntersectsExact(Edge e1, Edge e2)
        {
            Point a = e1.StartPoint;
            Point b = e1.EndPoint;
            Point c = e2.StartPoint;
            Point d = e2.EndPoint;
            if (HasNaN(a) || HasNaN(b) || HasNaN(c) || HasNaN(d))
            {
                return -1;
            }
            Point.ExactEquality2D sameXY = Point.ExactPointEquality2D;
            if (sameXY.Equals(a, c) || sameXY.Equals(a, d) || sameXY.Equals(b, c) || sameXY.Equals(b, d))
            {
                return 2;
            }
            double o1 = Math.Sign(Orient2d_exact(a, b, c));
            double o2 = Math.Sign(Orient2d_exact(a, b, d));
            double o3 = Math.Sign(Orient2d_exact(c, d, a));
            double o4 = Math.Sign(Orient2d_exact(c, d, b));
            if (o1 * o2 < 0 && o3 * o4 < 0)
            {
                return 1;
            }
            if ((o1 == 0 && OnSegmentXY(a, b, c)) || (o2 == 0 && OnSegmentXY(a, b, d))
                || (o3 == 0 && OnSegmentXY(c, d, a)) || (o4 == 0 && OnSegmentXY(c, d, b)))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// In-circle test in plan view: positive when d lies inside the circle through a, b, c
        /// (counterclockwise), negative outside. Zero when d lies on the circle or when
        /// FloatingPointFilter's error bound leaves the sign uncertain, so near-cocircular points are
        /// always taken as cocircular.
        /// </summary>
        internal static double InCircle(Point a, Point b, Point c, Point d)
        {
            EnsureInitialized();
            double adx = a.X - d.X, ady = a.Y - d.Y;
            double bdx = b.X - d.X, bdy = b.Y - d.Y;
            double cdx = c.X - d.X, cdy = c.Y - d.Y;
            double bdxcdy = bdx * cdy, cdxbdy = cdx * bdy;
            double cdxady = cdx * ady, adxcdy = adx * cdy;
            double adxbdy = adx * bdy, bdxady = bdx * ady;
            double alift = adx * adx + ady * ady;
            double blift = bdx * bdx + bdy * bdy;
            double clift = cdx * cdx + cdy * cdy;
            double det = alift * (bdxcdy - cdxbdy) + blift * (cdxady - adxcdy) + clift * (adxbdy - bdxady);
            double permanent = (Math.Abs(bdxcdy) + Math.Abs(cdxbdy)) * alift
                             + (Math.Abs(cdxady) + Math.Abs(adxcdy)) * blift
                             + (Math.Abs(adxbdy) + Math.Abs(bdxady)) * clift;
            if (Math.Abs(det) <= FloatingPointFilter.iccerrboundA * permanent)
            {
                return 0.0;
            }
            return det;
        }

        private static bool HasNaN(Point p)
        {
            return double.IsNaN(p.X) || double.IsNaN(p.Y);
        }

        /// <summary>
        /// For p collinear with a-b: true when p lies between a and b (ends included).
        /// </summary>
        private static bool OnSegmentXY(Point a, Point b, Point p)
        {
            return Math.Min(a.X, b.X) <= p.X && p.X <= Math.Max(a.X, b.X)
                && Math.Min(a.Y, b.Y) <= p.Y && p.Y <= Math.Max(a.Y, b.Y);
        }
    }
}
