// Stand-in for AssimpNet: STL reader and writer (ASCII and binary).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Assimp
{
    internal static class StlFormat
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Each solid becomes one mesh on the root node; every facet gets its own three vertices.
        /// </summary>
        public static Scene Read(Stream stream, string name)
        {
            byte[] data;
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                data = ms.ToArray();
            }
            var scene = new Scene { RootNode = new Node(name) };
            scene.Materials.Add(new Material { Name = "DefaultMaterial" });
            // A binary file is exactly 84 bytes plus 50 per triangle.
            if (data.Length >= 84 && 84L + 50L * BitConverter.ToUInt32(data, 80) == data.Length)
                ReadBinary(data, scene, name);
            else
                ReadAscii(Encoding.ASCII.GetString(data), scene);
            if (scene.Meshes.Count == 0)
                throw new AssimpException("STL: no facets found.");
            for (int i = 0; i < scene.Meshes.Count; i++)
                scene.RootNode.MeshIndices.Add(i);
            return scene;
        }

        private static void ReadBinary(byte[] data, Scene scene, string name)
        {
            var mesh = new Mesh(name);
            uint count = BitConverter.ToUInt32(data, 80);
            for (int t = 0; t < count; t++)
            {
                // The two attribute bytes at the end of each 50-byte record are skipped, so this
                // stub reads no per-facet colours. Assimp, by contrast, takes those bytes as face
                // colours when the header holds COLOR=.
                int o = 84 + t * 50;
                var n = new Vector3D(BitConverter.ToSingle(data, o), BitConverter.ToSingle(data, o + 4), BitConverter.ToSingle(data, o + 8));
                var face = new Face();
                for (int k = 0; k < 3; k++)
                {
                    int p = o + 12 + k * 12;
                    face.Indices.Add(mesh.Vertices.Count);
                    mesh.Vertices.Add(new Vector3D(BitConverter.ToSingle(data, p), BitConverter.ToSingle(data, p + 4), BitConverter.ToSingle(data, p + 8)));
                    mesh.Normals.Add(n);
                }
                mesh.Faces.Add(face);
            }
            scene.Meshes.Add(mesh);
        }

        private static void ReadAscii(string text, Scene scene)
        {
            var tokens = text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0 || !tokens[0].Equals("solid", StringComparison.OrdinalIgnoreCase))
                throw new AssimpException("STL: neither an ASCII nor a binary STL file.");
            Mesh mesh = null;
            var normal = new Vector3D();
            var loop = new List<Vector3D>();
            for (int i = 0; i < tokens.Length; i++)
            {
                switch (tokens[i].ToLowerInvariant())
                {
                    case "solid":
                        string solidName = i + 1 < tokens.Length && tokens[i + 1] != "facet" ? tokens[i + 1] : "";
                        mesh = new Mesh(solidName);
                        scene.Meshes.Add(mesh);
                        break;
                    case "normal":
                        normal = ReadVector(tokens, i);
                        i += 3;
                        break;
                    case "vertex":
                        loop.Add(ReadVector(tokens, i));
                        i += 3;
                        break;
                    case "endloop":
                        var face = new Face();
                        foreach (var v in loop)
                        {
                            face.Indices.Add(mesh.Vertices.Count);
                            mesh.Vertices.Add(v);
                            mesh.Normals.Add(normal);
                        }
                        mesh.Faces.Add(face);
                        loop.Clear();
                        break;
                }
            }
            scene.Meshes.RemoveAll(m => m.Faces.Count == 0);
        }

        private static Vector3D ReadVector(string[] tokens, int i)
        {
            if (i + 3 >= tokens.Length)
                throw new AssimpException("STL: three coordinates expected after " + tokens[i] + ".");
            return new Vector3D(float.Parse(tokens[i + 1], Inv), float.Parse(tokens[i + 2], Inv), float.Parse(tokens[i + 3], Inv));
        }

        /// <summary>
        /// Writes all meshes as one solid, with the node world transforms applied and polygons fanned
        /// into triangles; facet normals are computed from the corners.
        /// </summary>
        public static void Write(Scene scene, string fileName, bool binary)
        {
            var triangles = new List<Vector3D[]>();
            PostProcessing.ForEachNode(scene.RootNode, Matrix4x4.Identity, (node, world) =>
            {
                foreach (var mi in node.MeshIndices)
                {
                    var mesh = scene.Meshes[mi];
                    foreach (var f in mesh.Faces)
                        foreach (var t in PostProcessing.Triangles(f))
                            triangles.Add(new[] { world * mesh.Vertices[t[0]], world * mesh.Vertices[t[1]], world * mesh.Vertices[t[2]] });
                }
            });
            string solid = scene.RootNode?.Name ?? "";
            if (binary)
            {
                using (var w = new BinaryWriter(File.Create(fileName)))
                {
                    var header = new byte[80];
                    Encoding.ASCII.GetBytes(solid, 0, Math.Min(solid.Length, 80), header, 0);
                    w.Write(header);
                    w.Write((uint)triangles.Count);
                    foreach (var t in triangles)
                    {
                        var n = PostProcessing.FaceNormal(t[0], t[1], t[2]);
                        foreach (var v in new[] { n, t[0], t[1], t[2] })
                        {
                            w.Write(v.X);
                            w.Write(v.Y);
                            w.Write(v.Z);
                        }
                        w.Write((ushort)0);
                    }
                }
                return;
            }
            var sb = new StringBuilder();
            sb.AppendLine("solid " + solid);
            foreach (var t in triangles)
            {
                var n = PostProcessing.FaceNormal(t[0], t[1], t[2]);
                sb.AppendLine(string.Format(Inv, " facet normal {0} {1} {2}", n.X, n.Y, n.Z));
                sb.AppendLine("  outer loop");
                foreach (var v in t)
                    sb.AppendLine(string.Format(Inv, "   vertex {0} {1} {2}", v.X, v.Y, v.Z));
                sb.AppendLine("  endloop");
                sb.AppendLine(" endfacet");
            }
            sb.AppendLine("endsolid " + solid);
            File.WriteAllText(fileName, sb.ToString());
        }
    }
}
