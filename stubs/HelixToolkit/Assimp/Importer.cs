// Stand-in for HelixToolkit.Wpf.SharpDX.Assimp: the importer and exporter that convert between Assimp scenes
// (read and written by the AssimpNet stand-in, which knows OBJ and STL) and HelixToolkit scenes of group and
// mesh nodes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using global::Assimp;
using HelixToolkit.Wpf.SharpDX.Model;
using HelixToolkit.Wpf.SharpDX.Model.Scene;
using SharpDX;
using AssimpNode = global::Assimp.Node;

namespace HelixToolkit.Wpf.SharpDX.Assimp
{
    public enum ErrorCode
    {
        None = 0,
        Succeed = 1,
        Failed = 2,
        FileTypeNotSupported = 4,
    }

    public enum MaterialType
    {
        Auto,
        BlinnPhong,
    }

    public class ImporterConfiguration
    {
        public PostProcessSteps AssimpPostProcessSteps { get; set; } = PostProcessSteps.Triangulate | PostProcessSteps.GenerateNormals;

        public MaterialType ImportMaterialType { get; set; } = MaterialType.Auto;
    }

    public class Importer
    {
        /// <summary>
        /// The file extensions (with dot) that can be read: those of the AssimpNet stand-in.
        /// </summary>
        public static string[] SupportedFormats { get; } = { ".obj", ".stl" };

        /// <summary>
        /// A file dialog filter of the readable formats.
        /// </summary>
        public static string SupportedFormatsString =>
            "3D-Modelle|" + string.Join(";", SupportedFormats.Select(f => "*" + f)) + "|" + string.Join("|", SupportedFormats.Select(f => f.TrimStart('.').ToUpperInvariant() + "|*" + f));

        public ImporterConfiguration Configuration { get; set; } = new ImporterConfiguration();

        /// <summary>
        /// Reads a model file; null where the file cannot be read.
        /// </summary>
        public HelixToolkitScene Load(string filePath)
        {
            global::Assimp.Scene scene;
            try
            {
                using (var context = new AssimpContext())
                    scene = context.ImportFile(filePath, Configuration.AssimpPostProcessSteps | PostProcessSteps.Triangulate);
            }
            catch (AssimpException)
            {
                return null;
            }
            if (scene == null || scene.RootNode == null)
                return null;
            string directory = Path.GetDirectoryName(Path.GetFullPath(filePath));
            MaterialCore[] materials = scene.Materials.Select(m => ToMaterial(m, directory)).ToArray();
            return new HelixToolkitScene(ToNode(scene, scene.RootNode, materials));
        }

        /// <summary>
        /// A Phong material for both material types the callers ask for (Auto and BlinnPhong).
        /// </summary>
        private static MaterialCore ToMaterial(global::Assimp.Material material, string directory)
        {
            string diffuse = material.GetMaterialTexture(TextureType.Diffuse, 0, out TextureSlot slot) ? Path.Combine(directory, slot.FilePath) : null;
            return new PhongMaterialCore { Name = material.Name, DiffuseMapFilePath = diffuse };
        }

        private SceneNode ToNode(global::Assimp.Scene scene, AssimpNode node, MaterialCore[] materials)
        {
            var group = new GroupNode { Name = node.Name, ModelMatrix = ToMatrix(node.Transform) };
            foreach (int index in node.MeshIndices)
            {
                Mesh mesh = scene.Meshes[index];
                var geometry = new MeshGeometry3D
                {
                    Positions = new Vector3Collection(mesh.Vertices.Select(v => new Vector3(v.X, v.Y, v.Z))),
                    Indices = new IntCollection(),
                    Normals = mesh.HasNormals ? new Vector3Collection(mesh.Normals.Select(v => new Vector3(v.X, v.Y, v.Z))) : null,
                };
                foreach (Face face in mesh.Faces)
                {
                    // Faces are triangles after the Triangulate step.
                    if (face.Indices.Count != 3)
                        continue;
                    geometry.Indices.Add(face.Indices[0]);
                    geometry.Indices.Add(face.Indices[1]);
                    geometry.Indices.Add(face.Indices[2]);
                }
                if (geometry.Normals == null)
                    geometry.Normals = MeshGeometryHelper.CalculateNormals(geometry);
                MaterialCore material = mesh.MaterialIndex >= 0 && mesh.MaterialIndex < materials.Length ? materials[mesh.MaterialIndex] : new PhongMaterialCore();
                group.AddChildNode(new MeshNode { Name = mesh.Name, Geometry = geometry, Material = material });
            }
            foreach (AssimpNode child in node.Children)
                group.AddChildNode(ToNode(scene, child, materials));
            return group;
        }

        private static Matrix ToMatrix(Matrix4x4 m)
        {
            // Assimp keeps the translation in the fourth column, SharpDX in the fourth row.
            return new Matrix(m.A1, m.B1, m.C1, m.D1, m.A2, m.B2, m.C2, m.D2, m.A3, m.B3, m.C3, m.D3, m.A4, m.B4, m.C4, m.D4);
        }
    }

    public class Exporter
    {
        /// <summary>
        /// The formats that can be written: those of the AssimpNet stand-in.
        /// </summary>
        public static List<ExportFormatDescription> SupportedFormats { get; } = global::Assimp.Unmanaged.AssimpLibrary.Instance.GetExportFormatDescriptions().ToList();

        /// <summary>
        /// A file dialog filter of the writable formats, in the order of SupportedFormats.
        /// </summary>
        public static string SupportedFormatsString =>
            string.Join("|", SupportedFormats.Select(f => f.Description + "|*." + f.FileExtension.TrimStart('.')));

        /// <summary>
        /// Writes the meshes of the scene (with their total transforms applied) in the given Assimp format.
        /// </summary>
        public ErrorCode ExportToFile(string filePath, HelixToolkitScene scene, string formatId)
        {
            var output = new global::Assimp.Scene { RootNode = new AssimpNode("Root") };
            output.Materials.Add(new global::Assimp.Material { Name = "Default" });
            scene.Root.UpdateAllTransformMatrix();
            foreach (MeshNode node in TreeTraverser.Traverse(scene.Root).OfType<MeshNode>())
            {
                if (!(node.Geometry is MeshGeometry3D geometry) || geometry.Positions == null || geometry.Indices == null)
                    continue;
                var mesh = new Mesh(node.Name ?? "Mesh" + output.Meshes.Count) { MaterialIndex = 0 };
                foreach (Vector3 p in geometry.Positions)
                {
                    Vector3 t = Vector3.TransformCoordinate(p, node.TotalModelMatrix);
                    mesh.Vertices.Add(new Vector3D(t.X, t.Y, t.Z));
                }
                for (int i = 0; i + 2 < geometry.Indices.Count; i += 3)
                    mesh.Faces.Add(new Face(new[] { geometry.Indices[i], geometry.Indices[i + 1], geometry.Indices[i + 2] }));
                output.RootNode.MeshIndices.Add(output.Meshes.Count);
                output.Meshes.Add(mesh);
            }
            try
            {
                using (var context = new AssimpContext())
                    return context.ExportFile(output, filePath, formatId) ? ErrorCode.Succeed : ErrorCode.FileTypeNotSupported;
            }
            catch (Exception)
            {
                return ErrorCode.Failed;
            }
        }
    }
}
