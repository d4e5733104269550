using GeometrieManager;
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using drareTra;
using solvino.drareTra;
using fennoNor.telnezo.Octree.Data;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        /// <summary>
        /// The offset band of one segment as triangles, as the segment builds them from its
        /// connectors; the triangles hold the points of the snapping tree.
        /// </summary>
        public sealed class SegmentTriangulation
        {
            public SegmentTriangulation(Segment segment, PointSnappingTree pointLookup, OffsetOptions options)
            {
                Segment = segment ?? throw new ArgumentNullException(nameof(segment));
                Triangulation = segment.GetRawTriangulation(pointLookup, options);
            }

            public Segment Segment { get; }

            public IReadOnlyList<Triangle> Triangulation { get; }

            /// <summary>
            /// The triangles the segment was given when a neighbouring joint was skipped or
            /// collapsed onto it.
            /// </summary>
            public IReadOnlyList<Triangle> Additional => Segment.StackTriangles;

            /// <summary>
            /// The source edge of the segment when its band gave no triangle.
            /// </summary>
            public IEnumerable<Edge> ProblemSegments
            {
                get
                {
                    if (Triangulation.Count == 0)
                        yield return Segment.OriginalEdge;
                }
            }

            /// <summary>
            /// Box around all triangles of the band, built like the box of a single triangle.
            /// </summary>
            public BoundingBox GetBoundingBox()
            {
                GeoExtents3D ext = new GeoExtents3D();
                foreach (Triangle triangle in Triangulation)
                    triangle.GetGeoExtents3D(ext);
                ext.CalcCenterPoint();
                return new BoundingBox(ext.CenterPoint.ToOctreePoint(), new OcVector(ext.GetLength(), ext.GetWidth(), ext.GetHeight()));
            }
        }
    }
}
