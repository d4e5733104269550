// Stand-in for AssimpNet: Wavefront OBJ reader and writer (v, vn, f, o/g, usemtl; mtllib with newmtl, Ka/Kd/Ks, d and map_Kd).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Assimp
{
    internal static class ObjFormat
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// One child node per object or group under a root node named after the file; one mesh per
        /// group and material.
        /// </summary>
        public static Scene Read(Stream stream, string directory, string name)
        {
            var scene = new Scene { RootNode = new Node(name) };
            var positions = new List<Vector3D>();
            var normals = new List<Vector3D>();
            var materials = new Dictionary<string, int>();
            Node node = null;
            Mesh mesh = null;
            Dictionary<(int, int), int> corners = null;
            string group = "defaultobject";
            int material = -1;

            int MaterialIndex(string matName)
            {
                if (!materials.TryGetValue(matName, out var index))
                {
                    index = scene.Materials.Count;
                    scene.Materials.Add(new Material { Name = matName });
                    materials.Add(matName, index);
                }
                return index;
            }

            using (var reader = new StreamReader(stream))
            {
                string line;
                int lineNo = 0;
                while ((line = reader.ReadLine()) != null)
                {
                    lineNo++;
                    var parts = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0 || parts[0].StartsWith("#"))
                        continue;
                    // Keywords other than these, such as vt or l, are ignored without error,
                    // whereas Assimp's reader imports texture coordinates and line elements.
                    switch (parts[0])
                    {
                        case "v":
                            positions.Add(ReadVector(parts, lineNo));
                            break;
                        case "vn":
                            normals.Add(ReadVector(parts, lineNo));
                            break;
                        case "o":
                        case "g":
                            group = parts.Length > 1 ? string.Join(" ", parts, 1, parts.Length - 1) : group;
                            node = null;
                            mesh = null;
                            break;
                        case "usemtl":
                            material = MaterialIndex(parts.Length > 1 ? parts[1] : "DefaultMaterial");
                            mesh = null;
                            break;
                        case "mtllib":
                            if (directory != null && parts.Length > 1)
                                ReadMtl(Path.Combine(directory, parts[1]), scene, MaterialIndex);
                            break;
                        case "f":
                            if (mesh == null)
                            {
                                if (node == null)
                                    node = new Node(group, scene.RootNode);
                                mesh = new Mesh(group) { MaterialIndex = material < 0 ? (material = MaterialIndex("DefaultMaterial")) : material };
                                node.MeshIndices.Add(scene.Meshes.Count);
                                scene.Meshes.Add(mesh);
                                corners = new Dictionary<(int, int), int>();
                            }
                            var face = new Face();
                            for (int i = 1; i < parts.Length; i++)
                            {
                                var refs = parts[i].Split('/');
                                int v = ResolveIndex(refs[0], positions.Count, lineNo);
                                // The middle reference (texture coordinate) is skipped, so meshes
                                // read here carry none, unlike Assimp's OBJ reader.
                                int n = refs.Length > 2 && refs[2].Length > 0 ? ResolveIndex(refs[2], normals.Count, lineNo) : -1;
                                if (!corners.TryGetValue((v, n), out var index))
                                {
                                    index = mesh.Vertices.Count;
                                    mesh.Vertices.Add(positions[v]);
                                    if (n >= 0)
                                        mesh.Normals.Add(normals[n]);
                                    corners.Add((v, n), index);
                                }
                                face.Indices.Add(index);
                            }
                            mesh.Faces.Add(face);
                            break;
                    }
                }
            }
            if (scene.Meshes.Count == 0)
                throw new AssimpException("OBJ: no faces found.");
            return scene;
        }

        private static Vector3D ReadVector(string[] parts, int lineNo)
        {
            if (parts.Length < 4)
                throw new AssimpException("OBJ: line " + lineNo + ": three coordinates expected.");
            return new Vector3D(float.Parse(parts[1], Inv), float.Parse(parts[2], Inv), float.Parse(parts[3], Inv));
        }

        /// <summary>
        /// OBJ indices start at 1; negative ones count back from the last element read.
        /// </summary>
        private static int ResolveIndex(string text, int count, int lineNo)
        {
            int i = int.Parse(text, Inv);
            int index = i < 0 ? count + i : i - 1;
            if (index < 0 || index >= count)
                throw new AssimpException("OBJ: line " + lineNo + ": index " + text + " out of range.");
            return index;
        }

        private static void ReadMtl(string path, Scene scene, Func<string, int> materialIndex)
        {
            if (!File.Exists(path))
                return;
            Material current = null;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                    continue;
                if (parts[0] == "newmtl")
                    current = scene.Materials[materialIndex(parts[1].Trim())];
                else if (parts[0] == "map_Kd" && current != null)
                    current.TextureDiffuse = new TextureSlot(parts[1].Trim(), TextureType.Diffuse, 0);
                else if (current != null && (parts[0] == "Ka" || parts[0] == "Kd" || parts[0] == "Ks"))
                {
                    var c = parts[1].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(v => float.Parse(v, Inv)).ToArray();
                    var color = new Color4D(c[0], c.Length > 1 ? c[1] : c[0], c.Length > 2 ? c[2] : c[0]);
                    if (parts[0] == "Ka") current.ColorAmbient = color; else if (parts[0] == "Kd") current.ColorDiffuse = color; else current.ColorSpecular = color;
                }
                else if (parts[0] == "d" && current != null)
                    current.Opacity = float.Parse(parts[1].Trim(), Inv);
            }
        }

        /// <summary>
        /// Writes every mesh of every node with the node's world transform applied; with materials,
        /// a .mtl file of the same name is written beside it.
        /// </summary>
        public static void Write(Scene scene, string fileName, bool withMaterials)
        {
            var sb = new StringBuilder();
            sb.AppendLine("# Exported by the AssimpNet stand-in");
            string mtlName = Path.GetFileNameWithoutExtension(fileName) + ".mtl";
            if (withMaterials)
                sb.AppendLine("mtllib " + mtlName);
            int vertexBase = 1;
            PostProcessing.ForEachNode(scene.RootNode, Matrix4x4.Identity, (node, world) =>
            {
                foreach (var mi in node.MeshIndices)
                {
                    var mesh = scene.Meshes[mi];
                    sb.AppendLine("o " + (string.IsNullOrEmpty(mesh.Name) ? node.Name : mesh.Name));
                    foreach (var v in mesh.Vertices)
                    {
                        var p = world * v;
                        sb.AppendLine(string.Format(Inv, "v {0} {1} {2}", p.X, p.Y, p.Z));
                    }
                    bool hasNormals = mesh.HasNormals;
                    if (hasNormals)
                        foreach (var n in mesh.Normals)
                        {
                            var d = world.TransformDirection(n);
                            d = d.Length() > 0 ? d / d.Length() : d;
                            sb.AppendLine(string.Format(Inv, "vn {0} {1} {2}", d.X, d.Y, d.Z));
                        }
                    if (withMaterials && mesh.MaterialIndex >= 0 && mesh.MaterialIndex < scene.Materials.Count)
                        sb.AppendLine("usemtl " + scene.Materials[mesh.MaterialIndex].Name);
                    foreach (var f in mesh.Faces)
                    {
                        sb.Append("f");
                        foreach (var i in f.Indices)
                            sb.Append(hasNormals ? " " + (i + vertexBase) + "//" + (i + vertexBase) : " " + (i + vertexBase));
                        sb.AppendLine();
                    }
                    vertexBase += mesh.VertexCount;
                }
            });
            File.WriteAllText(fileName, sb.ToString());
            if (withMaterials)
            {
                var mtl = new StringBuilder();
                // Only the name and diffuse map are written, so colours and opacity read by
                // ReadMtl are lost; Assimp's OBJ exporter also writes Ka, Kd, Ks and d.
                foreach (var m in scene.Materials)
                {
                    mtl.AppendLine("newmtl " + m.Name);
                    if (m.HasTextureDiffuse)
                        mtl.AppendLine("map_Kd " + m.TextureDiffuse.FilePath);
                }
                File.WriteAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), mtlName), mtl.ToString());
            }
        }
    }
}
