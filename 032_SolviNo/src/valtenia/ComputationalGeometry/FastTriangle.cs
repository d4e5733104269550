/*
 * Stores three Point vertices and derives per-triangle geometry from them: the centroid and area
 * in 3D, and the centroid, smallest edge-line angle, longest edge, area and circumcenter in the XY
 * plane with Z ignored. Edges are built so that edge i lies opposite vertex i, and GetEdge and
 * IndexOfVertex both use the 1-based numbering 1..3. Vertex tests compare X and Y by exact double
 * equality with no tolerance. The fields are read either through the Vertex properties or
 * directly, and both routes give the same references.
 */
using valtenia.VectorGeometry;
using System;

namespace valtenia.ComputationalGeometry
{
    internal class FastTriangle
    {
        /// <summary>
        /// The vertices are held as given by the constructor or setters; nothing checks them, and
        /// every derived member reads them on each call, so a change to a vertex changes all later
        /// results.
        /// </summary>
        internal valtenia.VectorGeometry.Point p1;
        internal valtenia.VectorGeometry.Point p2;
        internal valtenia.VectorGeometry.Point p3;

        /// <summary>
        /// Leaves all three vertices at their default value, so they must be assigned before any
        /// geometric member is read.
        /// </summary>
        internal FastTriangle() { }
        internal FastTriangle(valtenia.VectorGeometry.Point vertex1, valtenia.VectorGeometry.Point vertex2, valtenia.VectorGeometry.Point vertex3)
        {
            p1 = vertex1;
            p2 = vertex2;
            p3 = vertex3;
        }
        internal valtenia.VectorGeometry.Point Vertex1
        {
            get
            {
                return p1;
            }
            set
            {
                p1 = value;
            }
        }
        internal valtenia.VectorGeometry.Point Vertex2
        {
            get
            {
                return p2;
            }
            set
            {
                p2 = value;
            }
        }
        internal valtenia.VectorGeometry.Point Vertex3
        {
            get
            {
                return p3;
            }
            set
            {
                p3 = value;
            }
        }
        /// <summary>
        /// Arithmetic mean of the vertices; for example (0,0,0), (3,0,0) and (0,3,3) give (1,1,1).
        /// </summary>
        internal valtenia.VectorGeometry.Point Center
        {
            get
            {
                double x = (Vertex1.X + Vertex2.X + Vertex3.X) / 3.0;
                double y = (Vertex1.Y + Vertex2.Y + Vertex3.Y) / 3.0;
                double z = (Vertex1.Z + Vertex2.Z + Vertex3.Z) / 3.0;
                return new valtenia.VectorGeometry.Point(x, y, z);
            }
        }
        /// <summary>
        /// Half the magnitude of the cross product of the two edges leaving Vertex1. For (0,0,0),
        /// (2,0,0) and (0,2,0) the cross product is (0,0,4), which gives an area of 2; collinear
        /// vertices give 0.
        /// </summary>
        internal double Area
        {
            get
            {
                double ax = Vertex2.X - Vertex1.X;
                double ay = Vertex2.Y - Vertex1.Y;
                double az = Vertex2.Z - Vertex1.Z;
                double bx = Vertex3.X - Vertex1.X;
                double by = Vertex3.Y - Vertex1.Y;
                double bz = Vertex3.Z - Vertex1.Z;
                double x = ay * bz - az * by;
                double y = az * bx - ax * bz;
                double z = ax * by - ay * bx;
                return 0.5 * Math.Sqrt(x * x + y * y + z * z);
            }
        }
        /// <summary>
        /// Same mean as Center for X and Y, with Z forced to 0 for planar use.
        /// </summary>
        internal valtenia.VectorGeometry.Point CenterXY
        {
            get
            {
                double x = (Vertex1.X + Vertex2.X + Vertex3.X) / 3.0;
                double y = (Vertex1.Y + Vertex2.Y + Vertex3.Y) / 3.0;
                return new valtenia.VectorGeometry.Point(x, y, 0.0);
            }
        }
        /// <summary>
        /// Returns radians. Because the absolute value of each dot product is used, each angle is
        /// the angle between two edge lines, at most π/2. For (0,0), (1,0) and (0,1) the three
        /// angles are π/2, π/4 and π/4, so the result is π/4. If any edge has a squared XY length
        /// below Double.Epsilon, the triangle counts as degenerate and 0 is returned before Acos is
        /// reached.
        /// </summary>
        internal double MinimumAngleXY
        {
            get
            {
                double v1x = Vertex2.X - Vertex1.X;
                double v1y = Vertex2.Y - Vertex1.Y;
                double v2x = Vertex3.X - Vertex1.X;
                double v2y = Vertex3.Y - Vertex1.Y;
                double v3x = Vertex3.X - Vertex2.X;
                double v3y = Vertex3.Y - Vertex2.Y;
                double dot1 = v1x * v2x + v1y * v2y;
                double dot2 = v1x * v3x + v1y * v3y;
                double dot3 = v2x * v3x + v2y * v3y;
                double norm1 = v1x * v1x + v1y * v1y;
                double norm2 = v2x * v2x + v2y * v2y;
                double norm3 = v3x * v3x + v3y * v3y;
                if (norm1 < Double.Epsilon | norm2 < Double.Epsilon | norm3 < Double.Epsilon)
                {
                    return 0.0;
                }
                double angle1 = Math.Acos(Math.Abs(dot1) / Math.Sqrt(norm1 * norm2));
                double angle2 = Math.Acos(Math.Abs(dot2) / Math.Sqrt(norm1 * norm3));
                double angle3 = Math.Acos(Math.Abs(dot3) / Math.Sqrt(norm2 * norm3));
                return Math.Min(angle1, Math.Min(angle2, angle3));
            }
        }
        /// <summary>
        /// Largest of the three XY edge lengths; for (0,0), (3,0) and (0,4) the lengths are 3, 4
        /// and 5, so the result is 5.
        /// </summary>
        internal double LongestEdgeLengthXY
        {
            get
            {
                double v1x = Vertex2.X - Vertex1.X;
                double v1y = Vertex2.Y - Vertex1.Y;
                double v2x = Vertex3.X - Vertex1.X;
                double v2y = Vertex3.Y - Vertex1.Y;
                double v3x = Vertex3.X - Vertex2.X;
                double v3y = Vertex3.Y - Vertex2.Y;
                double magnitude1 = Math.Sqrt(v1x * v1x + v1y * v1y);
                double magnitude2 = Math.Sqrt(v2x * v2x + v2y * v2y);
                double magnitude3 = Math.Sqrt(v3x * v3x + v3y * v3y);
                return Math.Max(magnitude1, Math.Max(magnitude2, magnitude3));
            }
        }
        /// <summary>
        /// The absolute value of the 2D cross product makes the result independent of vertex order;
        /// for (0,0), (4,0) and (0,3) the result is 0.5·|4·3−0| = 6.
        /// </summary>
        internal double AreaXY
        {
            get
            {
                double ax = Vertex2.X - Vertex1.X;
                double ay = Vertex2.Y - Vertex1.Y;
                double bx = Vertex3.X - Vertex1.X;
                double by = Vertex3.Y - Vertex1.Y;
                return 0.5 * Math.Abs(ax * by - ay * bx);
            }
        }
        /// <summary>
        /// Each EdgeN joins the two vertices other than vertex N, keeping the cyclic order 2→3,
        /// 3→1, 1→2.
        /// </summary>
        internal valtenia.VectorGeometry.Edge Edge1()
        {
            return new valtenia.VectorGeometry.Edge(p2, p3);
        }
        internal valtenia.VectorGeometry.Edge Edge2()
        {
            return new valtenia.VectorGeometry.Edge(p3, p1);
        }
        internal valtenia.VectorGeometry.Edge Edge3()
        {
            return new valtenia.VectorGeometry.Edge(p1, p2);
        }
        /// <summary>
        /// Only 1, 2 and 3 are valid; any other value, including the 0 that IndexOfVertex returns
        /// for no match, throws ArgumentException.
        /// </summary>
        internal valtenia.VectorGeometry.Edge GetEdge(int i)
        {
            switch (i)
            {
                case 1:
                    return Edge1();
                case 2:
                    return Edge2();
                case 3:
                    return Edge3();
                default:
                    throw new System.ArgumentException("The value must be 1,2,3.", "The value");
            }
        }
        /// <summary>
        /// Uses only X and Y. d is twice the signed XY area, and the centre is the standard
        /// determinant quotient dx/(2d), −dy/(2d). For (0,0), (2,0) and (0,2): d = 4, dx = 8, dy =
        /// −8, t = 0.25, which gives (1,1). For collinear vertices d is 0, so t is infinite and the
        /// coordinates come out infinite or NaN without an exception.
        /// </summary>
        internal valtenia.VectorGeometry.Point Circumcenter()
        {
            double a1 = p2.Y - p3.Y;
            double b1 = p3.Y - p1.Y;
            double c1 = p1.Y - p2.Y;
            double a2 = p2.X - p3.X;
            double b2 = p3.X - p1.X;
            double c2 = p1.X - p2.X;
            double d1 = p1.X * p1.X + p1.Y * p1.Y;
            double d2 = p2.X * p2.X + p2.Y * p2.Y;
            double d3 = p3.X * p3.X + p3.Y * p3.Y;

            double d = p1.X * a1 + p2.X * b1 + p3.X * c1;
            double dx = d1 * a1 + d2 * b1 + d3 * c1;
            double dy = d1 * a2 + d2 * b2 + d3 * c2;

            double t = 1.0 / d;

            double cx = 0.5 * dx * t;
            double cy = -0.5 * dy * t;

            return new valtenia.VectorGeometry.Point(cx, cy, 0.0);
        }
        /// <summary>
        /// Checks all nine vertex pairs on exact X and Y equality, ignoring Z, and returns at the
        /// first match.
        /// </summary>
        internal bool SharesVertex(FastTriangle triangle)
        {
            if (Vertex1.X == triangle.Vertex1.X)
            {
                if (Vertex1.Y == triangle.Vertex1.Y) { return true; }
            }
            if (Vertex1.X == triangle.Vertex2.X)
            {
                if (Vertex1.Y == triangle.Vertex2.Y) { return true; }
            }
            if (Vertex1.X == triangle.Vertex3.X)
            {
                if (Vertex1.Y == triangle.Vertex3.Y) { return true; }
            }
            if (Vertex2.X == triangle.Vertex1.X)
            {
                if (Vertex2.Y == triangle.Vertex1.Y) { return true; }
            }
            if (Vertex2.X == triangle.Vertex2.X)
            {
                if (Vertex2.Y == triangle.Vertex2.Y) { return true; }
            }
            if (Vertex2.X == triangle.Vertex3.X)
            {
                if (Vertex2.Y == triangle.Vertex3.Y) { return true; }
            }
            if (Vertex3.X == triangle.Vertex1.X)
            {
                if (Vertex3.Y == triangle.Vertex1.Y) { return true; }
            }
            if (Vertex3.X == triangle.Vertex2.X)
            {
                if (Vertex3.Y == triangle.Vertex2.Y) { return true; }
            }
            if (Vertex3.X == triangle.Vertex3.X)
            {
                if (Vertex3.Y == triangle.Vertex3.Y) { return true; }
            }
            return false;
        }
        internal bool HasVertexXY(valtenia.VectorGeometry.Point point)
        {
            if (Vertex1.X == point.X)
            {
                if (Vertex1.Y == point.Y) { return true; }
            }
            if (Vertex2.X == point.X)
            {
                if (Vertex2.Y == point.Y) { return true; }
            }
            if (Vertex3.X == point.X)
            {
                if (Vertex3.Y == point.Y) { return true; }
            }
            return false;
        }
        /// <summary>
        /// Returns the 1-based position of the first vertex matching the point in X and Y, or 0 if
        /// none matches; if vertices coincide, the lowest index wins.
        /// </summary>
        internal int IndexOfVertex(valtenia.VectorGeometry.Point point)
        {
            if (Vertex1.X == point.X)
            {
                if (Vertex1.Y == point.Y) { return 1; }
            }
            if (Vertex2.X == point.X)
            {
                if (Vertex2.Y == point.Y) { return 2; }
            }
            if (Vertex3.X == point.X)
            {
                if (Vertex3.Y == point.Y) { return 3; }
            }
            return 0;
        }
        /// <summary>
        /// Passes the current vertex values through the Vertex getters.
        /// </summary>
        internal valtenia.VectorGeometry.Triangle ToVectorGeometryTriangle()
        {
            return new valtenia.VectorGeometry.Triangle(Vertex1, Vertex2, Vertex3);
        }
    }
}
