using valtenia.VectorGeometry;
using drareTra;
using System;
using System.Collections.Generic;
using System.Linq;
using static solvino.zalroRia.MeshMedic;

namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        /// <summary>
        /// Triangulates holes in a triangle mesh.
        /// </summary>
        public static partial class HoleTriangulator
        {
            /// <summary>
            /// Triangulates the given holes with a weight evaluator.
            /// </summary>
            /// <param name="holes">The holes to be triangulated.</param>
            /// <param name="weightEvaluator">The weight evaluator to be used.</param>
            public static IEnumerable<Triangle> Triangulate(IEnumerable<IReadOnlyList<Point>> holes, IWeightEvaluator weightEvaluator)
            {
                // Only holes is checked here; because the method is an iterator, this throw
                // happens on the first MoveNext, not at the call.
                if(holes == null) { throw new ArgumentNullException(nameof(holes)); }

                // Holes are triangulated one after another and their triangles streamed in that
                // order, so enumerating twice repeats all the work.
                foreach(IReadOnlyList<Point> hole in holes)
                {
                    foreach(Triangle t in TriangulateHole(hole, weightEvaluator))
                    {
                        yield return t;
                    }
                }
            }

            /// <summary>
            /// An interface defining an object that can retrieve a weight for a triangle (hole) it is constructed from.
            /// </summary>
            public interface IWeightEvaluator
            {
                /// <summary>
                /// Returns the weight for the triangle with the given points.
                /// </summary>
                double GetWeight(Point a, Point b, Point c);
            }
        }
    }
}
