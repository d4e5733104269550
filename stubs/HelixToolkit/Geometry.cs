// Stand-in for HelixToolkit.Wpf.SharpDX: geometries. They keep their positions, indices, normals, colours
// and texture coordinates and work out their bounds; no GPU buffers are made.
using System;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public abstract class Geometry3D
    {
        private Vector3Collection positions;

        public Guid GUID { get; set; } = Guid.NewGuid();

        public Vector3Collection Positions
        {
            get { return positions; }
            set { positions = value; UpdateBounds(); }
        }

        public IntCollection Indices { get; set; }

        public Color4Collection Colors { get; set; }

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

        public Vector2Collection TextureCoordinates { get; set; }

        public Vector3Collection Tangents { get; set; }

        public Vector3Collection BiTangents { get; set; }

        public IntCollection TriangleIndices
        {
            get { return Indices ?? (Indices = new IntCollection()); }
            set { Indices = value; }
        }
    }

    public class LineGeometry3D : Geometry3D
    {
    }

    public class PointGeometry3D : Geometry3D
    {
    }
}
