// Stand-in for AssimpNet: the import/export context. Reads OBJ and STL, writes OBJ and STL;
// any other format throws AssimpException (import) or returns false (export).
using Assimp.Configs;
using System;
using System.Collections.Generic;
using System.IO;

namespace Assimp
{
    public class AssimpContext : IDisposable
    {
        public Dictionary<string, PropertyConfig> PropertyConfigurations { get; } = new Dictionary<string, PropertyConfig>();

        /// <summary>
        /// Configs are only stored here and the import path never reads them, whereas AssimpNet
        /// passes them to the native importer.
        /// </summary>
        public void SetConfig(PropertyConfig config)
        {
            if (config != null)
                PropertyConfigurations[config.Name] = config;
        }

        /// <summary>
        /// True for the formats this reader knows (OBJ, STL), with or without the leading dot.
        /// </summary>
        public bool IsImportFormatSupported(string format)
        {
            // Native Assimp, behind AssimpNet, reads dozens of formats, but this stub answers true
            // only for obj and stl.
            var f = (format ?? "").TrimStart('.').ToLowerInvariant();
            return f == "obj" || f == "stl";
        }

        public Scene ImportFile(string file, PostProcessSteps postProcessFlags = PostProcessSteps.None)
        {
            if (!File.Exists(file))
                throw new AssimpException("Error importing file: Unable to open file \"" + file + "\".");
            using (var stream = File.OpenRead(file))
                return Import(stream, Path.GetExtension(file).TrimStart('.'), Path.GetDirectoryName(Path.GetFullPath(file)), Path.GetFileNameWithoutExtension(file), postProcessFlags);
        }

        public Scene ImportFileFromStream(Stream stream, string formatHint)
        {
            return Import(stream, formatHint, null, "", PostProcessSteps.None);
        }

        private static Scene Import(Stream stream, string format, string directory, string name, PostProcessSteps steps)
        {
            Scene scene;
            switch ((format ?? "").ToLowerInvariant())
            {
                case "obj":
                    scene = ObjFormat.Read(stream, directory, name);
                    break;
                case "stl":
                    scene = StlFormat.Read(stream, name);
                    break;
                default:
                    throw new AssimpException("Error importing file: No suitable reader found for the file format \"" + format + "\".");
            }
            PostProcessing.Apply(scene, steps);
            return scene;
        }

        public bool ExportFile(Scene scene, string fileName, string exportFormatId)
        {
            return ExportFile(scene, fileName, exportFormatId, PostProcessSteps.None);
        }

        public bool ExportFile(Scene scene, string fileName, string exportFormatId, PostProcessSteps preProcessing)
        {
            if (scene == null || string.IsNullOrEmpty(fileName))
                return false;
            PostProcessing.Apply(scene, preProcessing);
            switch (exportFormatId)
            {
                case "obj":
                    ObjFormat.Write(scene, fileName, true);
                    return true;
                case "objnomtl":
                    ObjFormat.Write(scene, fileName, false);
                    return true;
                case "stl":
                    StlFormat.Write(scene, fileName, false);
                    return true;
                case "stlb":
                    StlFormat.Write(scene, fileName, true);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// This only clears the configs; AssimpNet also frees native resources and rejects later
        /// calls with ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            PropertyConfigurations.Clear();
        }
    }

    internal static class PostProcessing
    {
        public static void Apply(Scene scene, PostProcessSteps steps)
        {
            foreach (var mesh in scene.Meshes)
            {
                // Points and lines yield no triangles and are dropped here, whereas Assimp's
                // Triangulate leaves them unchanged.
                if ((steps & PostProcessSteps.Triangulate) != 0)
                {
                    var faces = new List<Face>();
                    foreach (var f in mesh.Faces)
                        foreach (var t in Triangles(f))
                            faces.Add(new Face(t));
                    mesh.Faces.Clear();
                    mesh.Faces.AddRange(faces);
                }
                // Summing face normals per shared vertex gives smooth normals, whereas Assimp's
                // GenerateNormals gives flat per-face normals and duplicates vertices where
                // needed.
                if ((steps & PostProcessSteps.GenerateNormals) != 0 && !mesh.HasNormals)
                {
                    // Each vertex gets the normalised sum of the normals of the faces that use it.
                    var normals = new Vector3D[mesh.VertexCount];
                    foreach (var f in mesh.Faces)
                        foreach (var t in Triangles(f))
                        {
                            var n = FaceNormal(mesh.Vertices[t[0]], mesh.Vertices[t[1]], mesh.Vertices[t[2]]);
                            foreach (var i in t)
                                normals[i] += n;
                        }
                    mesh.Normals.Clear();
                    foreach (var n in normals)
                        mesh.Normals.Add(n.Length() > 0 ? n / n.Length() : n);
                }
            }
        }

        /// <summary>
        /// Fans a polygon into triangles from its first corner; points and lines give none.
        /// </summary>
        public static IEnumerable<int[]> Triangles(Face face)
        {
            for (int i = 1; i + 1 < face.Indices.Count; i++)
                yield return new[] { face.Indices[0], face.Indices[i], face.Indices[i + 1] };
        }

        public static Vector3D FaceNormal(Vector3D a, Vector3D b, Vector3D c)
        {
            var n = Vector3D.Cross(b - a, c - a);
            float len = n.Length();
            return len > 0 ? n / len : n;
        }

        /// <summary>
        /// Visits every node with its world transform (parent transform times node transform).
        /// </summary>
        public static void ForEachNode(Node node, Matrix4x4 parent, Action<Node, Matrix4x4> action)
        {
            if (node == null)
                return;
            var world = parent * node.Transform;
            action(node, world);
            foreach (var child in node.Children)
                ForEachNode(child, world, action);
        }
    }
}
