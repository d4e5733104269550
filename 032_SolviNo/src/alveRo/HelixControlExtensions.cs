/*
 * Extension helpers that build HelixToolkit SharpDX geometry and measure scene bounds. The
 * AddTriangle overloads append triangles to a MeshGeometry3D, and two of them reuse vertices
 * through a caller-owned dictionary that maps each position to its index. One of those also
 * mirrors the vertices into a LineGeometry3D as edge pairs. AddLine appends a thin cylinder, and
 * FindBounds merges the transformed bounds of matching scene nodes. The remaining helpers return
 * changed copies of colors and boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Model.Scene;
using SharpDX;

namespace alveRo
{ 
    public static class HelixControlExtensions
    {
        /// <summary>
        /// Returns false and leaves the mesh untouched when the triangle is not visible. Vertices
        /// are shared by exact Vector3 equality. The dictionary must belong to this mesh alone,
        /// since its values index mesh.Positions. Example: adding (A,B,C) and then (A,C,D) gives
        /// positions A,B,C,D and indices 0,1,2,0,2,3.
        /// </summary>
        public static bool AddTriangle(this MeshGeometry3D mesh, ref Dictionary<Vector3, int> indexDict, Vector3 v1, Vector3 v2, Vector3 v3, Triangle original)
        {
            if (!original.IsVisibleTriangle) return false; // skip adding mesh if triangle has no edges / faces visibility;
            if (!indexDict.TryGetValue(v1, out var vIndex))
            {
                vIndex = mesh.Positions.Count;
                mesh.Positions.Add(v1);
                indexDict.Add(v1, vIndex);
            }
            mesh.TriangleIndices.Add(vIndex);

            if (!indexDict.TryGetValue(v2, out vIndex))
            {
                vIndex = mesh.Positions.Count;
                mesh.Positions.Add(v2);
                indexDict.Add(v2, vIndex);
            }
            mesh.TriangleIndices.Add(vIndex);
            if (!indexDict.TryGetValue(v3, out vIndex))
            {
                vIndex = mesh.Positions.Count;
                mesh.Positions.Add(v3);
                indexDict.Add(v3, vIndex);
            }
            mesh.TriangleIndices.Add(vIndex);
            return true;
        }

        /// <summary>
        /// Each new vertex goes into both mesh.Positions and lines.Positions, but its index comes
        /// from mesh.Positions.Count. Both position lists must therefore start at the same count
        /// and only grow together for lines.Indices to stay valid.
        /// </summary>
        public static bool AddTriangle(this MeshGeometry3D mesh, LineGeometry3D lines, ref Dictionary<Vector3, int> indexDict, Vector3 v1, Vector3 v2, Vector3 v3, Triangle original)
        {
            if (!original.IsVisibleTriangle) return false; // skip adding mesh if triangle has no edges / faces visibility;
            if (!indexDict.TryGetValue(v1, out var vIndex))
            {
                vIndex = mesh.Positions.Count;
                mesh.Positions.Add(v1);
                lines.Positions.Add(v1);
                indexDict.Add(v1, vIndex);
            }
            // All three indices are resolved before any triangle index is written, because the
            // edge list below needs each index twice.
            var vIndex1 = vIndex;

            if (!indexDict.TryGetValue(v2, out vIndex))
            {
                vIndex = mesh.Positions.Count;
                mesh.Positions.Add(v2);
                lines.Positions.Add(v2);
                indexDict.Add(v2, vIndex);
            }
            var vIndex2 = vIndex;
            if (!indexDict.TryGetValue(v3, out vIndex))
            {
                vIndex = mesh.Positions.Count;
                mesh.Positions.Add(v3);
                lines.Positions.Add(v3);
                indexDict.Add(v3, vIndex);
            }
            var vIndex3 = vIndex;
            mesh.TriangleIndices.Add(vIndex1);
            mesh.TriangleIndices.Add(vIndex2);
            mesh.TriangleIndices.Add(vIndex3);

            // Edges are written as pairs 1-2, 2-3, 3-1. An edge shared by two triangles is added
            // once per triangle.
            lines.Indices.Add(vIndex1);
            lines.Indices.Add(vIndex2);
            lines.Indices.Add(vIndex2);
            lines.Indices.Add(vIndex3);
            lines.Indices.Add(vIndex3);
            lines.Indices.Add(vIndex1);
            return true;
        }

        /// <summary>
        /// There is no sharing here. Each call appends three fresh positions, and each index is
        /// read just before its Add, so it equals that vertex's new slot.
        /// </summary>
        public static void AddTriangle(this MeshGeometry3D mesh, Vector3 v1, Vector3 v2, Vector3 v3)
        {
            mesh.TriangleIndices.Add(mesh.Positions.Count);
            mesh.Positions.Add(v1);
            mesh.TriangleIndices.Add(mesh.Positions.Count);
            mesh.Positions.Add(v2);
            mesh.TriangleIndices.Add(mesh.Positions.Count);
            mesh.Positions.Add(v3);
        }

        
        public static void AddLine(this MeshGeometry3D meshGeometry, Vector3 a, Vector3 b, Double width)
        {
            MeshBuilder builder = new MeshBuilder();
            // Radius is half the requested width, and the cylinder uses 5 segments around its
            // axis.
            builder.AddCylinder(a, b, width/2.0, 5);
            MeshGeometry3D  mesh = builder.ToMesh();
            // The built mesh's indices start at 0. Adding the prior position count makes them
            // point at the copies appended here. For example, with 10 existing positions, local
            // index 3 becomes 13.
            int indexOffset = meshGeometry.Positions.Count;

            foreach (var point in mesh.Positions)
            {
                meshGeometry.Positions.Add(point);
            }
            
            foreach (var triNdx in mesh.TriangleIndices)
            {
                meshGeometry.TriangleIndices.Add(triNdx + indexOffset);
            }
        }
        
       /// <summary>
       /// Traversal only covers nodes that are visible and not ScreenSpacedNode. Returns default
       /// when no node qualifies as a seed.
       /// </summary>
       public static BoundingBox FindBounds(this IViewport3DX viewport, Predicate<SceneNode> predicate) {
            var maxVector = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            // The seed must be boundable, match the predicate, and have a bound that is not
            // degenerate (max equal to min). Its maximum must also be neither the origin nor
            // float.MaxValue on every axis.
            SceneNode firstNode = viewport.Renderables.PreorderDFT(r => r.Visible &&
                                                                        !(r is ScreenSpacedNode))
                                                                                .Where(x => x is IBoundable &&
                                                                                            predicate(x)
                                                                                            ? ((IBoundable) x).HasBound &&
                                                                                              ((IBoundable) x).BoundsWithTransform.Maximum != ((IBoundable) x).BoundsWithTransform.Minimum && 
                                                                                              ((IBoundable) x).BoundsWithTransform.Maximum != Vector3.Zero &&
                                                                                              ((IBoundable) x).BoundsWithTransform.Maximum != maxVector
                                                                                            : false)
                                                                                .FirstOrDefault();
            if (firstNode == null)
            {
                return default;
            }
            var result = firstNode.BoundsWithTransform;
            // This pass uses a looser filter than the seed: only HasBound and a maximum other than
            // float.MaxValue. Degenerate or origin-topped boxes are merged here, and the seed node
            // is merged with itself again.
            foreach (var node in viewport.Renderables.PreorderDFT(r => r.Visible &&
                                                                       !(r is ScreenSpacedNode)) )
            {
                if (!(node is IBoundable bRenderable)) continue;
                if (!predicate(node)) continue;
                if (!bRenderable.HasBound) continue;
                var dim = bRenderable.BoundsWithTransform;
                if (dim.Maximum == maxVector) continue;
                result = BoundingBox.Merge(result, bRenderable.BoundsWithTransform);

            }
            return result;
        }
        
        /// <summary>
        /// Color4 is a struct, so only the local copy is changed and returned.
        /// </summary>
        public static Color4 WithAlpha(this Color4 col, float alpha)
        {
            col.Alpha = alpha;
            return col;
        }

        public static BoundingBox As2D(this BoundingBox bbox)
        {
            // Flattens both corners onto Z = 0 and keeps X and Y.
            return new BoundingBox(new Vector3(bbox.Minimum.X, bbox.Minimum.Y, 0), new Vector3(bbox.Maximum.X, bbox.Maximum.Y, 0));
        }

        public static BoundingBox Move(this BoundingBox bbox, Vector3 offset)
        {
            // Shifts both corners by the same offset, so the size is kept.
            return new BoundingBox(bbox.Minimum + offset, bbox.Maximum + offset);
        }
    }
}
