// Stand-in for HelixToolkit.Wpf.SharpDX: geometries. They keep their positions, indices and normals and work
// out their bounds; no GPU buffers are made.
using System;
using System.Collections.Generic;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public abstract class Geometry3D
    {
        private Vector3Collection positions;

        public Vector3Collection Positions
        {
            get { return positions; }
            set { positions = value; UpdateBounds(); }
        }

        public IntCollection Indices { get; set; }

        public BoundingBox Bound { get; private set; }

        public BoundingSphere BoundingSphere { get; private set; }

        public void UpdateBounds()
        {
            if (positions == null || positions.Count == 0)
            {
                Bound = new BoundingBox();
                BoundingSphere = new BoundingSphere();
                return;
            }
            Bound = BoundingBox.FromPoints(positions.ToArray());
            BoundingSphere = BoundingSphere.FromBox(Bound);
        }

        /// <summary>
        /// No hit-test octree is kept here; the bounds are brought up to date.
        /// </summary>
        public void UpdateOctree(bool force = false)
        {
            UpdateBounds();
        }
    }

    public class MeshGeometry3D : Geometry3D
    {
        public Vector3Collection Normals { get; set; }

        public IntCollection TriangleIndices
        {
            get { return Indices ?? (Indices = new IntCollection()); }
            set { Indices = value; }
        }

        /// <summary>
        /// The triangles, three corners each.
        /// </summary>
        public IEnumerable<Triangle> Triangles
        {
            get
            {
                if (Indices == null || Positions == null)
                    yield break;
                for (int i = 0; i + 2 < Indices.Count; i += 3)
                    yield return new Triangle(Positions[Indices[i]], Positions[Indices[i + 1]], Positions[Indices[i + 2]]);
            }
        }

        /// <summary>
        /// One triangle of the mesh (nested, so that it does not clash with the callers' own Triangle types).
        /// </summary>
        public struct Triangle
        {
            public Triangle(Vector3 p0, Vector3 p1, Vector3 p2)
            {
                P0 = p0;
                P1 = p1;
                P2 = p2;
            }

            public Vector3 P0 { get; }
            public Vector3 P1 { get; }
            public Vector3 P2 { get; }
        }
    }

    public class LineGeometry3D : Geometry3D
    {
    }

    public class PointGeometry3D : Geometry3D
    {
    }
}
