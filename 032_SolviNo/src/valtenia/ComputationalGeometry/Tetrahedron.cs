/*
 * Provides a tetrahedron value type with its volume and centroid. Also defines a Vertex class that
 * wraps a point with a list of Facet objects and a validity flag. Vertices compare equal when
 * their X, Y and Z match exactly, and hashing is delegated to the stored point.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
    {
    /// <summary>
    /// As a struct, a Tetrahedron is copied on assignment, so the Vertex setters change only the
    /// copy they are called on.
    /// </summary>
    internal struct Tetrahedron
        {
        // Vertices
        internal Point p1;
        internal Point p2;
        internal Point p3;
        internal Point p4;

        internal Tetrahedron(Point p1, Point p2, Point p3, Point p4)
            {
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
            this.p4 = p4;
            }
        internal Point Vertex1 { get { return p1; } set { p1 = value; } }
        internal Point Vertex2 { get { return p2; } set { p2 = value; } }
        internal Point Vertex3 { get { return p3; } set { p3 = value; } }
        internal Point Vertex4 { get { return p4; } set { p4 = value; } }


        internal double Volume
            {
            get
                {
                // Forms the three edges from p4, divides their triple product by six and drops the
                // sign. For p4 at the origin and unit points on each axis, the triple product is 1
                // and the volume is 1/6. Coplanar points give 0.
                Vector3d v1 = new Vector3d(p1 - p4);
                Vector3d v2 = new Vector3d(p2 - p4);
                Vector3d v3 = new Vector3d(p3 - p4);
                double vol = Vector3d.Triple(v1, v2, v3) / 6.0;
                return Math.Abs(vol);
                }
            }

        /// <summary>
        /// Zwischenpunkt ist Masseschwerpunkt, wenn alle Massen gleich sind.
        /// </summary>
        internal Point Center
            {
            get
                {
                // Averages the four vertices. For the unit corner tetrahedron this gives (0.25,
                // 0.25, 0.25).
                double x_sum = p1.X + p2.X + p3.X + p4.X;
                double y_sum = p1.Y + p2.Y + p3.Y + p4.Y;
                double z_sum = p1.Z + p2.Z + p3.Z + p4.Z;
                return new Point((1.0 / 4.0) * x_sum, (1.0 / 4.0) * y_sum, (1.0 / 4.0) * z_sum);
                }
            }
        }
    internal class Vertex
        {
        #region Fields

        private VectorGeometry.Point _point;
        /// <summary>
        /// Each vertex gets its own empty list, so adding to one vertex's conflicts never affects
        /// another.
        /// </summary>
        private List<Facet> _fConflict = new List<Facet>();
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private bool _isValid;

        #endregion

        #region Constructors

        public Vertex()
            {
            }

        internal Vertex(VectorGeometry.Point point)
            {
            _point = point;
            }

        #endregion

        #region Properties

        internal VectorGeometry.Point Point { get { return _point; } set { _point = value; } }

        /// <summary>
        /// The faces of the simplex for which this point is outside of it
        /// </summary>
        internal List<Facet> ConflictFacets { get { return _fConflict; } set { _fConflict = value; } }
        /// <summary>
        /// if point is used to create a new Triangle
        /// </summary>
        internal bool IsValid { get { return _isValid; } set { _isValid = value; } }

        #endregion

        #region Method

        public override int GetHashCode()
            {
            return _point.GetHashCode();
            }

        public override bool Equals(object obj)
            {
            // obj must be a Vertex or null. Null yields false through the operator, and any other
            // type makes the cast throw.
            return (this == (Vertex)obj);
            }

        #endregion

        #region Operators on Vertex

        //compare two vertices by their point coordinates
        public static bool operator ==(Vertex left, Vertex right)
            {
            // The casts to object force a reference comparison and avoid recursing into this
            // operator. The same instance, or two nulls, gives true.
            if ((object)left == (object)right)
                {
                return true;
                }

            // check against null
            if ((object)left == null || (object)right == null)
                {
                return false;
                }

            // Coordinates are compared exactly, with no tolerance. Points computed as 0.1+0.2 and
            // 0.3 are not equal, while -0.0 and 0.0 are, and a NaN coordinate never matches
            // another vertex.
            if (left._point.X != right._point.X)
                {
                return false;
                }

            if (left._point.Y != right._point.Y)
                {
                return false;
                }

            if (left._point.Z != right._point.Z)
                {
                return false;
                }
            return true;
            }

        public static bool operator !=(Vertex left, Vertex right)
            {
            return !(left == right);
            }

        #endregion
        }
    }
