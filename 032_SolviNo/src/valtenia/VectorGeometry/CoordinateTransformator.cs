/*
 * Moves points, edges and triangles from one coordinate system into another with a fixed affine
 * map, x' = T·p + b. The constructor computes T and b once from the two systems' basis matrices
 * and origins. Every Transform overload then applies that map in place. TransformXY overloads
 * rewrite only X and Y but still use Z as input. GetInverseTransformation builds the reverse map
 * by swapping the two systems.
 */
using valtenia.VectorGeometry;

namespace valtenia.VectorGeometry {
    /// <summary>
    /// Converts points from one coordinate system to another.
    /// </summary>
    public class CoordinateTransformator {
        /// <summary>
        /// The two systems are kept only so GetInverseTransformation can rebuild the map with them
        /// swapped.
        /// </summary>
        private readonly CoordinateSystem _actualCS;
        private readonly CoordinateSystem _newCS;

        /// <summary>
        /// Entries of T = M·A, copied into fields.
        /// </summary>
        private readonly double T00;
        private readonly double T01;
        private readonly double T02;
        private readonly double T10;
        private readonly double T11;
        private readonly double T12;
        private readonly double T20;
        private readonly double T21;
        private readonly double T22;

        
        /// <summary>
        /// Translation b = M·(actual origin − new origin), expressed in the new system's axes.
        /// </summary>
        private readonly double bx;
        private readonly double by;
        private readonly double bz;
        /// <summary>
        /// Together T and b map p to M·(A·p + actual origin − new origin). Example: two identical
        /// bases with origins (1,0,0) and (0,0,0) give T = identity and b = (1,0,0), so (2,3,4)
        /// becomes (3,3,4).
        /// </summary>
        public CoordinateTransformator(CoordinateSystem actualCS, CoordinateSystem newCS) {
            this._actualCS = actualCS;
            this._newCS = newCS;
            var A = actualCS.BasisVectorMatrix;
            // Invert must succeed, so the new system's basis has to be non-singular.
            var M = newCS.BasisVectorMatrix.Invert();
            var T = M * A;
            var dX = actualCS.Origin.X - newCS.Origin.X;
            var dY = actualCS.Origin.Y - newCS.Origin.Y;
            var dZ = actualCS.Origin.Z - newCS.Origin.Z;
            this.T00 = T.a00;
            this.T01 = T.a01;
            this.T02 = T.a02;
            this.T10 = T.a10;
            this.T11 = T.a11;
            this.T12 = T.a12;
            this.T20 = T.a20;
            this.T21 = T.a21;
            this.T22 = T.a22;
            this.bx = M.a00 * dX + M.a01 * dY + M.a02 * dZ;
            this.by = M.a10 * dX + M.a11 * dY + M.a12 * dZ;
            this.bz = M.a20 * dX + M.a21 * dY + M.a22 * dZ;
        }
        public void TransformXY(ref double x, ref double y, double z) {
            // The old x is saved because x is overwritten before y is computed. Z is an input
            // only.
            var xtemp = x;
            x = T00 * x + T01 * y + T02 * z + bx;
            y = T10 * xtemp + T11 * y + T12 * z + by;
        }
        public void Transform(ref double x, ref double y, ref double z) {
            // Both old x and old y are saved, since z uses both of them after they have been
            // overwritten.
            var xtemp = x;
            var ytemp = y;
            x = T00 * x + T01 * y + T02 * z + bx;
            y = T10 * xtemp + T11 * y + T12 * z + by;
            z = T20 * xtemp + T21 * ytemp + T22 * z + bz;
        }
        /// <summary>
        /// Copying to locals first lets p.Y use the point's original X.
        /// </summary>
        public void TransformXY(Point p) {
            var x = p.X;
            var y = p.Y;
            var z = p.Z;
            p.X = T00 * x + T01 * y + T02 * z + bx;
            p.Y = T10 * x + T11 * y + T12 * z + by;
        }
        public void Transform(Point p) {
            var x = p.X;
            var y = p.Y;
            var z = p.Z;
            p.X = T00 * x + T01 * y + T02 * z + bx;
            p.Y = T10 * x + T11 * y + T12 * z + by;
            p.Z = T20 * x + T21 * y + T22 * z + bz;
        }
        public void TransformXY(Edge e) {
            TransformXY(e.StartPoint);
            TransformXY(e.EndPoint);
        }
        public void Transform(Edge e) {
            Transform(e.StartPoint);
            Transform(e.EndPoint);
        }
        public void TransformXY(Triangle t) {
            TransformXY(t.Vertex1);
            TransformXY(t.Vertex2);
            TransformXY(t.Vertex3);
        }
        public void Transform(Triangle t) {
            Transform(t.Vertex1);
            Transform(t.Vertex2);
            Transform(t.Vertex3);
        }

        /// <summary>
        /// A new transformator is built on each call, which inverts the other basis matrix again.
        /// </summary>
        public CoordinateTransformator GetInverseTransformation() => new CoordinateTransformator(_newCS, _actualCS);
    }
}
