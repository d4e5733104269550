using System;

namespace elleRix.Geometry
{
    /// <summary>
    /// A container of three point instances which lie edge to edge on the same plane.
    /// </summary>
    public class ElleRixTriangle : IEquatable<ElleRixTriangle>
    {
        /// <summary>
        /// Vertices are held by reference; the triangle shares the point instances passed in and
        /// copies nothing.
        /// </summary>
        private ElleRixPoint _v1;
        private ElleRixPoint _v2;
        private ElleRixPoint _v3;
        /// <summary>
        /// Constructor of the triangle
        /// </summary>
        /// <param name="v1">vertex 1</param>
        /// <param name="v2">vertex 2</param>
        /// <param name="v3">vertex 3</param>
        public ElleRixTriangle(ElleRixPoint v1, ElleRixPoint v2, ElleRixPoint v3)
        {
            _v1 = v1;
            _v2 = v2;
            _v3 = v3;
        }

        /// <summary>
        /// Overrides Object.Equals
        /// </summary>
        /// <param name="obj">the other object</param>
        /// <returns>True if the other triangle has the same vertices</returns>
        public override bool Equals(object obj)
        {
            ElleRixTriangle v = obj as ElleRixTriangle;
            if (v == null)
                return false;
            return Equals(v);
        }

        /// <summary>
        /// Overrides IEquatable.Equals.Requires that the triangles have their vertices in the same order.
        /// </summary>
        /// <param name="other">the other object</param>
        /// <returns>True if all the vertices are the same</returns>
        public virtual bool Equals(ElleRixTriangle other)
        {
            if (other == null)
                return false;
            // Compares vertex by vertex in order, so the same three points rotated or reversed
            // give unequal triangles. A null vertex in this triangle throws here.
            bool b = _v1.Equals(other._v1) && _v2.Equals(other._v2) && _v3.Equals(other._v3);
            GC.KeepAlive(this);
            return b;
        }

        /// <summary>
        /// Overrides Object.GetHashCode
        /// </summary>
        /// <returns>A hash code value for this instance.</returns>
        public override int GetHashCode()
        {
            // Tuple hashing uses each point's own hash, so it matches the ordered,
            // coordinate-based Equals above.
            var hash = (_v1, _v2, _v3).GetHashCode();
            GC.KeepAlive(this);
            return hash;           
        }

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        /// <returns>A string that represents a block-like representation of a triangle in this instance.</returns>
        public override string ToString()
        {
            // Each vertex is printed through the point ToString, one per tab-indented line.
            var str = String.Format("[\n\t{0}\n\t{1}\n\t{2}\n]", _v1, _v2, _v3);
            GC.KeepAlive(this);
            return str;
        }

        /// <summary>
        /// Vertex 1 of the triangle
        /// </summary>
        public ElleRixPoint Vertex1 => _v1;
        /// <summary>
        /// Vertex 2 of the triangle
        /// </summary>
        public ElleRixPoint Vertex2 => _v2;
        /// <summary>
        /// Vertex 3 of the triangle
        /// </summary>
        public ElleRixPoint Vertex3 => _v3;


        /// <summary> 
        /// Computes the area of a 3-d triangle 
        ///  
        ///                      v3                
        ///                      *                 
        ///                     / \                
        ///                    /   \               
        ///                   /     \              
        ///              v1  *-------*  v2          
        ///                (pt1)    (pt2)           
        ///  
        ///         area = |((v2-v1) x (v3-v1))|/2 
        ///                 
        /// </summary> 
        public double Area 
        { 
            get 
            { 
                // Two edge vectors from v1: e1 = v2 - v1 and e2 = v3 - v1.
                var dx1 = _v2.X - _v1.X; 
                var dy1 = _v2.Y - _v1.Y; 
                var dz1 = _v2.Z - _v1.Z; 
                var dx2 = _v3.X - _v1.X; 
                var dy2 = _v3.Y - _v1.Y; 
                var dz2 = _v3.Z - _v1.Z; 
                
                // Components of e2 x e1, the reverse of e1 x e2; only the sign differs, and the
                // length below removes it.
                var cx = dz1*dy2 - dy1*dz2; 
                var cy = dx2*dz1 - dx1*dz2; 
                var cz = dy1*dx2 - dy2*dx1; 
  
                GC.KeepAlive(this); 
                // Half the cross-product length. Example: (0,0,0),(2,0,0),(0,2,0) gives cz = -4,
                // so area = 4 * 0.5 = 2. Collinear points give 0.
                return Math.Sqrt(cx*cx + cy*cy + cz*cz)*0.5;
            } 
        }
    }
}
