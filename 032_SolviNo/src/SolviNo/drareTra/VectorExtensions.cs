/*
 * Provides per-component arithmetic, direction tests and type conversions for valtenia Vector3d
 * and SharpDX Vector3. It also computes the shortest distance between two 3D segments. Every
 * method returns a new value, and the private Determinant exists only to serve GetDistance.
 */
using valtenia.VectorGeometry;
using DevExpress.Utils.Extensions;
using GeometrieManager;
using fennoNor.telnezo.Octree.Data;
using fennoNor.garvotor_common;
using Sharp3D.Math.Core;
using SharpDX;
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Point = valtenia.VectorGeometry.Point;
using Media3D = System.Windows.Media.Media3D;

namespace solvino.drareTra
{
    public static class VectorExtensions
    {
        /// <summary>
        /// Multiplies each component by the matching coordinate of scale: (2,3,4) scaled by (1,0,2)
        /// gives (2,0,8).
        /// </summary>
        public static Vector3d Scale(this Vector3d vec, Point scale)
        {
            return new Vector3d(vec.X * scale.X, vec.Y * scale.Y, vec.Z * scale.Z);
        }

        public static Vector3d Invert(this Vector3d vec)
        {
            return new Vector3d(-vec.X, -vec.Y, -vec.Z);
        }
        public static Vector3d As2D(this Vector3d vec)
        {
            return new Vector3d(vec.X, vec.Y, 0);
        }

        /// <summary>
        /// Below π/2 radians (90°) counts as the same direction, so perpendicular vectors count as
        /// different.
        /// </summary>
        public static bool IsSameDirection(this Vector3d a, Vector3d b)
        {
            return Vector3d.Angle(a, b) < 1.5707963268;
        }

        public static bool IsSameDirection(this Vector3d a, Vector3d b, double toleranceDeg)
        {
            return Vector3d.Angle(a, b) < Angle.FromDEG(toleranceDeg).RAD;
        }

        /// <summary>
        /// Returns the inverted vector when the angle between a and b is below tolerance, and a
        /// unchanged otherwise.
        /// </summary>
        public static Vector3d Orient(this Vector3d a, Vector3d b, Angle tolerance)
        {
            if (Vector3d.Angle(a, b) < tolerance.RAD) return a.Invert();
            return a;
        }
        

        /// <summary>
        /// Returns true if any component is NaN or positive or negative infinity.
        /// </summary>
        public static bool IsDirty(this Vector3d vec)
        {
            double[] vals = { vec.X, vec.Y, vec.Z };
            foreach (var val in vals)
            {
                if (double.IsNaN(val) || double.IsInfinity(val))
                    return true;
            }
            return false;
        }

        public static Vector3d ToValteniaVector(this Media3D.Vector3D vector)
        {
            return new Vector3d(vector.X, vector.Y, vector.Z);
        }
        
        /// <summary>
        /// Turns the set flags into a unit vector: X|Y gives (1,1,0)/√2 ≈ (0.707,0.707,0). With no
        /// flags set it returns zero rather than normalising a zero-length vector.
        /// </summary>
        public static Vector3d ToVector(this Dimensions dimensions)
        {
            Vector3d dim = new Vector3d();
            if (dimensions.HasFlag(Dimensions.X)) dim.X = 1;
            if (dimensions.HasFlag(Dimensions.Y)) dim.Y = 1;
            if (dimensions.HasFlag(Dimensions.Z)) dim.Z = 1;
            if (dim.Norm < Double.Epsilon) return Vector3d.Zero;
            return dim.Normalize();
        }

        public static Vector3 Min(this Vector3 a, Vector3 b)
        {
            return new Vector3(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));
        }

        public static Vector3 Max(this Vector3 a, Vector3 b)
        {
            return new Vector3(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
        }

        public static Media3D.Vector3D ToMediaVector(this Vector3d vec)
        {
            return new Media3D.Vector3D(vec.X, vec.Y, vec.Z);
        }
        public static Point3D ToMediaPoint(this Vector3d vec)
        {
            return new Point3D(vec.X, vec.Y, vec.Z);
        }
        public static OcVector ToOcVector(this Vector3d vec)
        {
            return new OcVector(vec.X, vec.Y, vec.Z);
        }

        public static Vector3F ToVector3F(this Vector3 a)
        {
            return new Vector3F(a.X, a.Y, a.Z);
        }
        /// <summary>
        /// The determinant of a 3×3 matrix is the same whether the vectors form its rows or its
        /// columns.
        /// </summary>
        private static float Determinant(Vector3 a, Vector3 b, Vector3 c)
        {
            return new Matrix3F(a.ToVector3F(), b.ToVector3F(), c.ToVector3F()).Determinant();
        }
        /// <summary>
        /// Returns the shortest distance between segments a0–a1 and b0–b1. Both directions are
        /// normalised, so t1 and t2 measure length along each segment and can be compared with
        /// d1Length and d2Length. The denominator is |n1×n2|², the squared sine of the angle
        /// between the segments, and only an exact zero takes the parallel branch.
        /// </summary>
        public static double GetDistance(this Vector3 a0, Vector3 a1, Vector3 b0, Vector3 b1)
        {
            Vector3 d1 = a1 - a0;
            Vector3 d2 = b1 - b0;
            float d1Length = d1.Length();
            float d2Length = d2.Length();
            Vector3 n1 = d1 / d1Length;
            Vector3 n2 = d2 / d2Length;
            Vector3 cross = Vector3.Cross(n1, n2);
            float denominator = cross.Length() * cross.Length();

            // If denominator is 0, segments are parallel
            if (denominator == 0)
            {
                // Segments are parallel, check if they overlap or are adjacent
                float dot1 = Vector3.Dot(n1, b0 - a0);
                // dot1 and dot2 are the positions of b0 and b1 projected onto a's line, measured
                // from a0.
                float dot2 = Vector3.Dot(n1, b1 - a0);
                if (dot1 <= 0 && 0 >= dot2)
                {
                    // b0b1 lies before a0
                    if (Math.Abs(dot1) < Math.Abs(dot2))
                    {
                        return (a0 - b0).Length();
                    }
                    else
                    {
                        return (a0 - b1).Length();
                    }
                }
                else if (dot1 >= d1Length && d1Length <= dot2)
                {
                    // b0b1 lies beyond a1
                    if (Math.Abs(dot1) < Math.Abs(dot2))
                    {
                        return (a1 - b0).Length();
                    }
                    else
                    {
                        return (a1 - b1).Length();
                    }
                }
                else
                {
                    // Overlap case: the perpendicular from b0 to a's line. Example: a
                    // (0,0,0)–(4,0,0) and b (1,2,0)–(3,2,0) give dot1=1, so the result is
                    // |(1,0,0)−(1,2,0)| = 2.
                    return (dot1 * n1 + a0 - b0).Length();
                }
            }

            // Segments are not parallel, find closest point between them
            Vector3 distanceVector = b0 - a0;
            // Cramer's rule for the closest points of the two infinite lines gives t1 = det(b0−a0,
            // n2, n1×n2)/|n1×n2|² along a, and t2 likewise along b.
            var detN1 = Determinant(distanceVector, n2, cross);
            var detN2 = Determinant(distanceVector, n1, cross);
            float t1 = detN1 / denominator;
            float t2 = detN2 / denominator;
            Vector3 closestPointOnSegment1 = a0 + n1 * t1;
            Vector3 closestPointOnSegment2 = b0 + n2 * t2;

            // Clamp the values to remain within the boundaries of the segments
            if (t1 < 0)
            {
                closestPointOnSegment1 = a0;
            }
            else if (t1 > d1Length)
            {
                closestPointOnSegment1 = a1;
            }

            if (t2 < 0)
            {
                closestPointOnSegment2 = b0;
            }
            else if (t2 > d2Length)
            {
                closestPointOnSegment2 = b1;
            }

            // Recalculate the closest points if the closest point on one segment is out of bounds
            if (t1 < 0 || t1 > d1Length)
            {
                // An endpoint clamped on a is projected back onto b, and clamped there, so b's
                // closest point matches it. Example: a (0,0,0)–(2,0,0) and b (5,−1,1)–(5,1,1) give
                // t1=5, which is clamped to a1. Projecting a1 then gives (5,0,1) on b, and the
                // distance is √10 ≈ 3.16.
                float newT1 = Vector3.Dot(n2, closestPointOnSegment1 - b0);
                if (newT1 < 0)
                {
                    newT1 = 0;
                }
                else if (newT1 > d2Length)
                {
                    newT1 = d2Length;
                }
                closestPointOnSegment2 = b0 + n2 * newT1;
            }

            // Runs after the block above, so when both t values were out of range it projects the
            // point already corrected on b back onto a.
            if (t2 < 0 || t2 > d2Length)
            {
                float newT2 = Vector3.Dot(n1, closestPointOnSegment2 - a0);
                if (newT2 < 0)
                {
                    newT2 = 0;
                }
                else if (newT2 > d1Length)
                {
                    newT2 = d1Length;
                }
                closestPointOnSegment1 = a0 + n1 * newT2;
            }

            Vector3 distance = closestPointOnSegment1 - closestPointOnSegment2;
            return distance.Length();
        }
    }
}
