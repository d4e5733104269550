/*
 * Converts points between the InterfacePointBase, valtenia, WPF Media3D, SharpDX, GeometrieManager
 * and octree representations, and measures distances and exact equality between points. It also
 * reads polygons: their orientation, average plane, 3D extents and polyline form. None of these
 * methods keep state between calls. AddOffset2D, the SetCoord methods and
 * ConcentrateSelfIntersections write straight into the caller's point objects, while every other
 * method builds and returns new values.
 */
using valtenia.VectorGeometry;
using DevExpress.Utils.Extensions;
using GeometrieManager;
using fennoNor.telnezo.Octree.Data;
using fennoNor.Extensions.Generic;
using Sharp3D.Math.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using SharpDX;
using System.Windows.Media.Media3D;
using Plane = valtenia.VectorGeometry.Plane;
using Point = valtenia.VectorGeometry.Point;
using Media3D = System.Windows.Media.Media3D;
using fennoNor.garvotor_common;

namespace solvino.drareTra
{
    public static class PointExtensions
    {
        /// <summary>
        /// Returns a new point with Z set to 0, so the input keeps its height; IsClockWise relies
        /// on this to compare vertices in the XY plane only.
        /// </summary>
        public static Point As2D(this Point p)
        {
            return new Point(p.X, p.Y, 0);
        }

        public static OcVector ToOctreePoint<T>(this T point) where T: InterfacePointBase
        {
            return new OcVector(point.X,point.Y,point.Z);
        }
        /// <summary>
        /// zOverride replaces the point's Z, while X and Y are copied as they are.
        /// </summary>
        public static OcVector ToOctreePoint<T>(this T point,double zOverride) where T: InterfacePointBase
        {
            return new OcVector(point.X,point.Y,zOverride);
        }
        /// <summary>
        /// Z is dropped because Vector2D only holds X and Y.
        /// </summary>
        public static Vector2D ToSharpVector2(this InterfacePointBase point)
        {
            return new Vector2D(point.X, point.Y);
        }

        /// <summary>
        /// Every point widens the extents through ExtendByPoint, and its return value is discarded;
        /// the center is calculated once, after the last point has been added.
        /// </summary>
        public static GeoExtents3D GetExtents3D(this IReadOnlyList<Point> points)
        {
            GeoExtents3D ext = new GeoExtents3D();
            foreach (var p in points)
            {
                _=ext.ExtendByPoint(p);
            }

            ext.CalcCenterPoint();
            
            return ext;
        }
        
        public static Point ToValtenia(this Point3D p)
        {
            return new Point(p.X, p.Y, p.Z);
        }
        public static Point ToValtenia(this Vector3 v)
        {
            return new Point(v.X, v.Y, v.Z);
        }

        public static Point3D ToMediaPoint(this InterfacePointBase p)
        {
            return new Point3D(p.X, p.Y, p.Z);
        }
        public static Media3D.Vector3D ToMediaVector(this InterfacePointBase p)
        {
            return new Media3D.Vector3D(p.X, p.Y, p.Z);
        }

        public static Point ToValteniaPoint(this InterfacePointBase p)
        {
            return new Point(p.X, p.Y, p.Z);
        }
        /// <summary>
        /// withZ replaces the source Z, while X and Y are copied.
        /// </summary>
        public static Point ToValteniaPoint(this InterfacePointBase p, double withZ)
        {
            return new Point(p.X, p.Y, withZ);
        }
        /// <summary>
        /// Only X and Y are passed on, so the source Z is not carried into the GeoPoint.
        /// </summary>
        public static GeoPoint ToGeoPoint(this InterfacePointBase p)
        {
            return new GeoPoint(p.X, p.Y);
        }
        public static GeoPoint3D ToGeoPoint3D(this InterfacePointBase p)
        {
            return new GeoPoint3D(p.X, p.Y, p.Z);
        }
        public static Point ToValteniaPoint(this GeoPoint geoPoint, double z)
        {
            return new Point(geoPoint.X, geoPoint.Y, z);
        }

        /// <summary>
        /// Collapses each loop that a crossing makes in the polyline. If a later segment (counter1)
        /// cuts an earlier one (counter2), every vertex from counter2+1 through counter1 is moved
        /// onto the cut point. Example: (0,0),(4,0),(4,2),(2,-2): segment 2–3 crosses segment 0–1
        /// at (3,0), so vertices 1 and 2 both become (3,0), at the mean of their former Z values.
        /// The list keeps its length, and the collapsed vertices turn into zero-length segments
        /// that the 0.001 checks skip. The while loop repeats full passes until a pass changes
        /// nothing.
        /// </summary>
        public static void ConcentrateSelfIntersections<TPoint>(this List<TPoint> points) where TPoint : InterfacePointBase
        {
            GeoToolIntersection tInt = new GeoToolIntersection();
            tInt.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;

            double averageZ = 0;
            bool loop = true;
            while (loop)
            {
                loop = false;
                for (int counter1 = 0; counter1 < points.Count - 1; counter1++)
                {
                    GeoLine line1 = new GeoLine(points[counter1], points[counter1 + 1]);
                    // Segments shorter than 0.001 count as degenerate and are never tested for
                    // cuts.
                    if (GeoTool.Get().PointDistance(line1.GetStartpoint(), line1.GetEndpoint()) < 0.001)
                        continue;

                    // Starting two segments back leaves out the directly adjacent segment, which
                    // shares a vertex with line1 and would always touch it.
                    for (int counter2 = counter1 - 2; counter2 >= 0; counter2--) //but no neighbouring segments
                    {
                        GeoLine line2 = new GeoLine(points[counter2], points[counter2 + 1]);
                        if (GeoTool.Get().PointDistance(line2.GetStartpoint(), line2.GetEndpoint()) < 0.001)
                            continue;

                        // If line1 starts where the earlier segment ends, the two share a vertex,
                        // so the contact is not treated as a crossing.
                        if (GeoTool.Get().PointDistance(line1.GetStartpoint(), line2.GetEndpoint()) < 0.001)
                        {
                            continue;
                        }

                        if (tInt.FindCutPoint(line1, line2, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, null, out GeoPoint cutpoint1))
                        {
                            // A cut at the first vertex never triggers a collapse; this includes
                            // the point where a closed ring's last segment meets its first.
                            if (Math.Abs(GeoTool.Get().PointDistance(points[0], cutpoint1)) > 0.001)
                            {
                                // The Z average has to be read before the loop below overwrites
                                // points[counter1].
                                averageZ = (points[counter2 + 1].Z + points[counter1].Z) / 2;
                                for (int counter3 = counter1; counter3 > counter2; counter3--)
                                {
                                    points[counter3].X = cutpoint1.X;
                                    points[counter3].Y = cutpoint1.Y;
                                    points[counter3].Z = averageZ;
                                }

                                loop = true;
                                // Setting counter2 to -1 leaves the inner loop after one collapse,
                                // because the points just moved invalidate the remaining
                                // comparisons for this line1.
                                counter2 = -1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The input must be closed, with its first and last points exactly equal. Appending
        /// points[1] gives the closing vertex its real neighbours, so each vertex appears once as
        /// the middle of a (Prev, Center, Next) triple. The vertex with the smallest X, then
        /// smallest Y, lies on the convex hull, where the turn direction always matches the
        /// polygon's orientation. Example: the square (0,0),(1,0),(1,1),(0,1),(0,0) picks Center
        /// (0,0) with A=(0,1), C=(1,0), giving determinant 1, so the result is false
        /// (counter-clockwise). A determinant of 0, for example from a repeated extreme vertex,
        /// also returns false.
        /// </summary>
        public static bool IsClockWise(this IReadOnlyList<Point> points)
        {
            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            if (points.Count < 3)
            {
                throw new ArgumentException(
                    "Polygon must contain at least 3 points.");
            }

            if (!Point.ExactPointEquality.Equals(points[0], points[points.Count - 1]))
            {
                throw new ArgumentException(
                    "First and last point of polygons must be equal to do this we can't simply add a third point because we might be mocking");
            }

            var extended = points.Append(points[1]).Select(p => p.As2D()).ToList();
            var neighbors = extended.Zip(extended.Skip(1), (Prev, Center) => (Prev, Center))
                .Zip(extended.Skip(2), (t, Next) => (t.Prev, t.Center, Next))
                .OrderBy(t => t.Center.X)
                .ThenBy(t => t.Center.Y).First();

            Point A = neighbors.Prev, B = neighbors.Center, C = neighbors.Next;

            var determinant = (B.X - A.X) * (C.Y - A.Y) - (C.X - A.X) * (B.Y - A.Y);

            return determinant < 0;
        }
        /// <summary>
        /// Checks the input for null and for fewer than 3 points, then leaves the plane fitting to
        /// Plane.AverageFromPoints.
        /// </summary>
        public static Plane GetAveragePlane(this IReadOnlyList<Point> points)
        {
            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            if (points.Count < 3)
            {
                throw new ArgumentException("Polygon must contain at least 3 points.");
            }

            return Plane.AverageFromPoints(points);
        }

        /// <summary>
        /// The vector points from source to target: source (1,1,0) and target (4,5,0) give (3,4,0).
        /// </summary>
        public static Vector3d ToVector<TPoint>(this TPoint source, TPoint target) where TPoint : InterfacePointBase
        {
            return new Vector3d(target.X-source.X,target.Y-source.Y,target.Z-source.Z);
        }
        /// <summary>
        /// Each coordinate is cast to float, so large coordinates lose precision.
        /// </summary>
        public static Vector3 ToVector3(this InterfacePointBase source)
        {
            return new Vector3((float)source.X,(float)source.Y,(float)source.Z);
        }


        /// <summary>
        /// Moves the point in place; Z is left unchanged.
        /// </summary>
        public static void AddOffset2D(this InterfacePointBase a, double offsetX, double offsetY)
        {
            a.X += offsetX;
            a.Y += offsetY;
        }

        public static double DistanceTo(this InterfacePointBase a, InterfacePointBase other)
        {
            double dx = a.X - other.X;
            double dy = a.Y - other.Y;
            double dz = a.Z - other.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Only X and Y count, so the point's Z is ignored.
        /// </summary>
        public static double DistanceTo(this InterfacePointBase a, double otherX, double otherY)
        {
            double dx = a.X - otherX;
            double dy = a.Y - otherY;

            return Math.Sqrt(dx * dx + dy * dy);
        }
        public static double DistanceTo(this InterfacePointBase a, double otherX, double otherY, double otherZ)
        {
            double dx = a.X - otherX;
            double dy = a.Y - otherY;
            double dz = a.Z - otherZ;

            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public static double Distance2DTo(this InterfacePointBase a, InterfacePointBase other)
        {
            double dx = a.X - other.X;
            double dy = a.Y - other.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static double DistanceTo(this InterfacePointBase a, InterfacePointBase b, bool as2D)
        {
            if (!as2D) return a.DistanceTo(b);
            return a.Distance2DTo(b);
        }

        /// <summary>
        /// Measures the full 3D distance, and a point exactly at the given distance counts as
        /// within it.
        /// </summary>
        public static bool InDistance(this InterfacePointBase a, InterfacePointBase other, double distance)
        {
            return a.DistanceTo(other)<=distance;
        }

        /// <summary>
        /// Works per component, so the result can mix coordinates from both inputs: (1,5,0) and
        /// (3,2,0) give (1,2,0).
        /// </summary>
        public static Point3D Min(this Point3D a, Point3D b)
        {
            return new Point3D(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));
        }
        public static Point3D Max(this Point3D a, Point3D b)
        {
            return new Point3D(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
        }


        /// <summary>
        /// Compares with no tolerance, so values that differ by any rounding error are not equal.
        /// </summary>
        public static bool EqualsExact(this InterfacePointBase a, InterfacePointBase b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }
        public static bool EqualsExact2D(this InterfacePointBase a, InterfacePointBase b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static System.Numerics.Vector3 ToNumericsVector(this Point p)
        {
            return new System.Numerics.Vector3((float) p.X, (float) p.Y, (float) p.Z);
        }
        /// <summary>
        /// The null check runs straight away, and the points are enumerated once; with close set,
        /// Close is called only after every vertex has been added.
        /// </summary>
        public static GeoObjectPolyline ToGeoLine2D(this IEnumerable<Point> points,bool close=false)
        {
            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            GeoObjectPolyline poly = new GeoObjectPolyline();

            poly.PL.AddRange(points.Select(p=>new GeoPoint(p)));

            if(close) poly.Close();
            return poly;

        }
        public static GeoObjectPolyline3D ToGeoLine3D(this IEnumerable<Point> points,bool close=false)
        {
            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            GeoObjectPolyline3D poly = new GeoObjectPolyline3D();

            poly.PL.AddRange(points.Select(p => new GeoPoint3D(p)));

            if (close) poly.Close();
            return poly;

        }

        /// <summary>
        /// Copies X and Y only; the target keeps its own Z.
        /// </summary>
        public static void SetCoord2D(this InterfacePointBase a, InterfacePointBase other)
        {
            a.X = other.X;
            a.Y = other.Y;
        }
        public static void SetCoord3D(this InterfacePointBase a, InterfacePointBase other)
        {
            a.X = other.X;
            a.Y = other.Y;
            a.Z = other.Z;
        }

        public static Point3D Invert(this Point3D p)
        {
            return new Point3D(-p.X, -p.Y, -p.Z);
        }

        /// <summary>
        /// 3D values take precedence over 2D ones; if other has neither, the target is left
        /// unchanged.
        /// </summary>
        public static void SetCoord(this InterfacePointBase a, PointNullable other)
        {
            if (other.HasValues3D)
            {
                a.SetCoord3D(other.ToGeoPoint3D());
            }
            else if(other.HasValues2D)
            {
                a.SetCoord2D(other.ToGeoPoint());
            }
        }

        /// <summary>
        /// Each point goes through DeepCopy, so the returned list holds new point objects rather
        /// than the input instances.
        /// </summary>
        public static IReadOnlyList<Point> Clone<TPoint>(this IReadOnlyList<TPoint> points) where TPoint : Point
        {
            return points.Select(p => p.DeepCopy()).AsReadOnly();
        }
    }
}
