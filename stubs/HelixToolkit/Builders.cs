// Stand-in for HelixToolkit.Wpf.SharpDX: builders of line and mesh geometries, and small geometry helpers.
// They do the plain geometric work (lines, grids, quads, triangles, cylinders, normals).
using System;
using System.Collections.Generic;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public enum BoxFaces
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        Front = 16,
        Back = 32,
        All = Top | Bottom | Left | Right | Front | Back,
    }

    public class LineBuilder
    {
        public Vector3Collection Positions { get; } = new Vector3Collection();

        public IntCollection Indices { get; } = new IntCollection();

        public void AddLine(Vector3 p0, Vector3 p1)
        {
            Indices.Add(Positions.Count);
            Positions.Add(p0);
            Indices.Add(Positions.Count);
            Positions.Add(p1);
        }

        /// <summary>
        /// The twelve edges of an axis-aligned box.
        /// </summary>
        public void AddBox(Vector3 center, double xLength, double yLength, double zLength)
        {
            var h = new Vector3((float)xLength / 2, (float)yLength / 2, (float)zLength / 2);
            var c = new Vector3[8];
            for (int i = 0; i < 8; i++)
                c[i] = center + new Vector3((i & 1) != 0 ? h.X : -h.X, (i & 2) != 0 ? h.Y : -h.Y, (i & 4) != 0 ? h.Z : -h.Z);
            for (int i = 0; i < 8; i++)
                for (int bit = 1; bit < 8; bit <<= 1)
                    if ((i & bit) == 0)
                        AddLine(c[i], c[i | bit]);
        }

        /// <summary>
        /// A grid of lines on the given face plane through the origin: countX by countY cells of the given spacing.
        /// </summary>
        public void AddGrid(BoxFaces plane, int countX, int countY, float spacingX, float spacingY)
        {
            float width = countX * spacingX, height = countY * spacingY;
            for (int i = 0; i <= countX; i++)
                AddLine(OnPlane(plane, i * spacingX, 0), OnPlane(plane, i * spacingX, height));
            for (int j = 0; j <= countY; j++)
                AddLine(OnPlane(plane, 0, j * spacingY), OnPlane(plane, width, j * spacingY));
        }

        private static Vector3 OnPlane(BoxFaces plane, float u, float v)
        {
            switch (plane)
            {
                case BoxFaces.Left:
                case BoxFaces.Right:
                    return new Vector3(0, u, v);
                case BoxFaces.Front:
                case BoxFaces.Back:
                    return new Vector3(u, 0, v);
                default:
                    return new Vector3(u, v, 0);
            }
        }

        public LineGeometry3D ToLineGeometry3D()
        {
            return new LineGeometry3D { Positions = new Vector3Collection(Positions), Indices = new IntCollection(Indices) };
        }
    }

    /// <summary>
    /// This stub keeps no texture coordinates or tangents, so meshes from ToMesh carry none;
    /// HelixToolkit's MeshBuilder makes texture coordinates alongside the normals by default.
    /// </summary>
    public class MeshBuilder
    {
        public Vector3Collection Positions { get; } = new Vector3Collection();

        public IntCollection TriangleIndices { get; } = new IntCollection();

        public Vector3Collection Normals { get; } = new Vector3Collection();

        public void AddTriangle(Vector3 p0, Vector3 p1, Vector3 p2)
        {
            Vector3 n = Vector3.Normalize(Vector3.Cross(p1 - p0, p2 - p0));
            int i = Positions.Count;
            Positions.Add(p0); Positions.Add(p1); Positions.Add(p2);
            Normals.Add(n); Normals.Add(n); Normals.Add(n);
            TriangleIndices.Add(i); TriangleIndices.Add(i + 1); TriangleIndices.Add(i + 2);
        }

        public void AddQuad(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
        {
            Vector3 n = Vector3.Normalize(Vector3.Cross(p1 - p0, p3 - p0));
            int i = Positions.Count;
            Positions.Add(p0); Positions.Add(p1); Positions.Add(p2); Positions.Add(p3);
            Normals.Add(n); Normals.Add(n); Normals.Add(n); Normals.Add(n);
            TriangleIndices.Add(i); TriangleIndices.Add(i + 1); TriangleIndices.Add(i + 2);
            TriangleIndices.Add(i + 2); TriangleIndices.Add(i + 3); TriangleIndices.Add(i);
        }

        /// <summary>
        /// A closed cylinder from p1 to p2 with the given radius and number of sides.
        /// </summary>
        public void AddCylinder(Vector3 p1, Vector3 p2, double radius, int thetaDiv)
        {
            Vector3 axis = p2 - p1;
            if (axis.LengthSquared() == 0 || thetaDiv < 3)
                return;
            Vector3 dir = Vector3.Normalize(axis);
            Vector3 u = Vector3.Cross(dir, Math.Abs(dir.Z) < 0.9f ? Vector3.UnitZ : Vector3.UnitX);
            u.Normalize();
            Vector3 v = Vector3.Cross(dir, u);
            var ring = new Vector3[thetaDiv];
            for (int i = 0; i < thetaDiv; i++)
            {
                double t = 2 * Math.PI * i / thetaDiv;
                ring[i] = (u * (float)Math.Cos(t) + v * (float)Math.Sin(t)) * (float)radius;
            }
            for (int i = 0; i < thetaDiv; i++)
            {
                Vector3 a = ring[i], b = ring[(i + 1) % thetaDiv];
                AddQuad(p1 + a, p1 + b, p2 + b, p2 + a);
                AddTriangle(p1, p1 + b, p1 + a);
                AddTriangle(p2, p2 + a, p2 + b);
            }
        }

        /// <summary>
        /// A sphere of thetaDiv segments around and phiDiv from pole to pole.
        /// </summary>
        public void AddSphere(Vector3 center, double radius, int thetaDiv = 20, int phiDiv = 10)
        {
            Vector3 Point(int t, int p)
            {
                double theta = 2 * Math.PI * t / thetaDiv, phi = Math.PI * p / phiDiv;
                return center + new Vector3((float)(Math.Sin(phi) * Math.Cos(theta)), (float)(Math.Sin(phi) * Math.Sin(theta)), (float)Math.Cos(phi)) * (float)radius;
            }
            for (int p = 0; p < phiDiv; p++)
            {
                for (int t = 0; t < thetaDiv; t++)
                {
                    Vector3 a = Point(t, p), b = Point(t + 1, p), c = Point(t + 1, p + 1), d = Point(t, p + 1);
                    if (p == 0)
                        AddTriangle(a, d, c);
                    else if (p == phiDiv - 1)
                        AddTriangle(a, d, b);
                    else
                        AddQuad(a, d, c, b);
                }
            }
        }

        public MeshGeometry3D ToMesh()
        {
            return new MeshGeometry3D
            {
                Positions = new Vector3Collection(Positions),
                Indices = new IntCollection(TriangleIndices),
                Normals = new Vector3Collection(Normals),
            };
        }

        public MeshGeometry3D ToMeshGeometry3D() => ToMesh();
    }

    public static class MeshGeometryHelper
    {
        /// <summary>
        /// Vertex normals: the normalized sum of the normals of the triangles at each vertex.
        /// </summary>
        public static Vector3Collection CalculateNormals(MeshGeometry3D mesh)
        {
            var normals = new Vector3Collection(new Vector3[mesh.Positions.Count]);
            for (int i = 0; i + 2 < mesh.Indices.Count; i += 3)
            {
                int a = mesh.Indices[i], b = mesh.Indices[i + 1], c = mesh.Indices[i + 2];
                Vector3 n = Vector3.Cross(mesh.Positions[b] - mesh.Positions[a], mesh.Positions[c] - mesh.Positions[a]);
                normals[a] += n; normals[b] += n; normals[c] += n;
            }
            for (int i = 0; i < normals.Count; i++)
                normals[i] = Vector3.Normalize(normals[i]);
            return normals;
        }
    }

    /// <summary>
    /// Mesh decimation is not rebuilt here: Simplify hands back a copy of the mesh as it is, which is a valid
    /// (unreduced) result for the callers.
    /// </summary>
    public class MeshSimplification
    {
        private readonly MeshGeometry3D mesh;

        public MeshSimplification(MeshGeometry3D model)
        {
            mesh = model;
        }

        public MeshGeometry3D Simplify(int targetCount, double aggressive = 7, bool verbose = false, bool lossless = false)
        {
            return new MeshGeometry3D
            {
                Positions = new Vector3Collection(mesh.Positions),
                Indices = new IntCollection(mesh.Indices),
                Normals = mesh.Normals == null ? null : new Vector3Collection(mesh.Normals),
            };
        }
    }

    public static class Disposer
    {
        public static void RemoveAndDispose<T>(ref T resource) where T : class, IDisposable
        {
            resource?.Dispose();
            resource = null;
        }
    }

    public static class Media3DExtension
    {
        public static System.Windows.Media.Media3D.Point3D ToPoint3D(this Vector3 v) => new System.Windows.Media.Media3D.Point3D(v.X, v.Y, v.Z);

        public static System.Windows.Media.Media3D.Vector3D ToVector3D(this Vector3 v) => new System.Windows.Media.Media3D.Vector3D(v.X, v.Y, v.Z);

        public static System.Windows.Media.Media3D.Size3D ToSize3D(this Vector3 v) => new System.Windows.Media.Media3D.Size3D(v.X, v.Y, v.Z);

        public static Vector3 ToVector3(this System.Windows.Media.Media3D.Point3D p) => new Vector3((float)p.X, (float)p.Y, (float)p.Z);

        public static Vector3 ToVector3(this System.Windows.Media.Media3D.Vector3D v) => new Vector3((float)v.X, (float)v.Y, (float)v.Z);
    }

    public static class ColorExtensions
    {
        public static Color4 ToColor4(this System.Windows.Media.Color color) => new Color4(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f);

        public static System.Windows.Media.Color ToColor(this Color4 color)
        {
            byte Channel(float value) => (byte)Math.Round(Math.Min(Math.Max(value, 0f), 1f) * 255);
            return System.Windows.Media.Color.FromArgb(Channel(color.Alpha), Channel(color.Red), Channel(color.Green), Channel(color.Blue));
        }
    }
}
