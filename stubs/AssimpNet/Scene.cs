// Stand-in for AssimpNet: the scene graph (scene, nodes, meshes, faces, materials, textures).
using System.Collections.Generic;

namespace Assimp
{
    public class Scene
    {
        public Node RootNode { get; set; }
        public List<Mesh> Meshes { get; } = new List<Mesh>();
        public List<Material> Materials { get; } = new List<Material>();
        public List<EmbeddedTexture> Textures { get; } = new List<EmbeddedTexture>();
        public bool HasMeshes => Meshes.Count > 0;
        public int MeshCount => Meshes.Count;
        public bool HasMaterials => Materials.Count > 0;
        public int MaterialCount => Materials.Count;

        public void Clear()
        {
            RootNode = null;
            Meshes.Clear();
            Materials.Clear();
            Textures.Clear();
        }
    }

    public class Node
    {
        public Node(string name, Node parent = null)
        {
            Name = name;
            Parent = parent;
            parent?.Children.Add(this);
        }

        public string Name { get; set; }
        public Node Parent { get; private set; }
        public Matrix4x4 Transform { get; set; } = Matrix4x4.Identity;
        public List<Node> Children { get; } = new List<Node>();
        public int ChildCount => Children.Count;
        public bool HasChildren => Children.Count > 0;
        public List<int> MeshIndices { get; } = new List<int>();
        public bool HasMeshes => MeshIndices.Count > 0;
        public int MeshCount => MeshIndices.Count;
        public Metadata Metadata { get; } = new Metadata();
    }

    public enum MetaDataType { Bool, Integer, Float, Double, String, Metadata }

    /// <summary>
    /// Named values attached to a node.
    /// </summary>
    public class Metadata : Dictionary<string, Metadata.Entry>
    {
        public struct Entry
        {
            public Entry(MetaDataType dataType, object data)
            {
                DataType = dataType;
                Data = data;
            }

            public MetaDataType DataType { get; }
            public object Data { get; }
        }
    }

    /// <summary>
    /// The kinds of faces a mesh holds, by corner count.
    /// </summary>
    [System.Flags]
    public enum PrimitiveType { Point = 1, Line = 2, Triangle = 4, Polygon = 8 }

    public class Mesh
    {
        public Mesh(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public List<Vector3D> Vertices { get; } = new List<Vector3D>();
        public List<Vector3D> Normals { get; } = new List<Vector3D>();
        public List<Face> Faces { get; } = new List<Face>();
        public int VertexCount => Vertices.Count;
        /// <summary>
        /// This also requires one normal per vertex, while AssimpNet's HasNormals checks only that
        /// the list is non-empty.
        /// </summary>
        public bool HasNormals => Normals.Count > 0 && Normals.Count == Vertices.Count;
        public int MaterialIndex { get; set; }
        public int FaceCount => Faces.Count;

        /// <summary>
        /// This is recomputed from the faces on every read and cannot be set, whereas AssimpNet
        /// stores a settable value filled in by the importer.
        /// </summary>
        public PrimitiveType PrimitiveType
        {
            get
            {
                PrimitiveType type = 0;
                foreach (var face in Faces)
                    type |= face.IndexCount == 1 ? PrimitiveType.Point : face.IndexCount == 2 ? PrimitiveType.Line : face.IndexCount == 3 ? PrimitiveType.Triangle : PrimitiveType.Polygon;
                return type;
            }
        }
    }

    public class Face
    {
        public Face()
        {
        }

        public Face(int[] indices)
        {
            Indices.AddRange(indices);
        }

        public List<int> Indices { get; } = new List<int>();
        public int IndexCount => Indices.Count;
        public bool HasIndices => Indices.Count > 0;
    }

    public enum TextureType
    {
        None,
        Diffuse,
        Specular,
        Ambient,
        Emissive,
        Height,
        Normals,
        Opacity,
        Unknown
    }

    public struct TextureSlot
    {
        public TextureSlot(string filePath, TextureType type, int index)
        {
            FilePath = filePath;
            TextureType = type;
            TextureIndex = index;
        }

        public string FilePath;
        public TextureType TextureType;
        public int TextureIndex;
    }

    public class Material
    {
        private readonly Dictionary<TextureType, List<TextureSlot>> _textures = new Dictionary<TextureType, List<TextureSlot>>();

        public string Name { get; set; }
        private Color4D? ambient, diffuse, specular;
        public bool HasColorAmbient => ambient.HasValue;
        public bool HasColorDiffuse => diffuse.HasValue;
        public bool HasColorSpecular => specular.HasValue;
        public Color4D ColorAmbient { get => ambient ?? default; set => ambient = value; }
        public Color4D ColorDiffuse { get => diffuse ?? default; set => diffuse = value; }
        public Color4D ColorSpecular { get => specular ?? default; set => specular = value; }
        public float Opacity { get; set; } = 1f;

        public int GetMaterialTextureCount(TextureType type)
        {
            return _textures.TryGetValue(type, out var list) ? list.Count : 0;
        }

        public bool GetMaterialTexture(TextureType type, int index, out TextureSlot texture)
        {
            if (_textures.TryGetValue(type, out var list) && index >= 0 && index < list.Count)
            {
                texture = list[index];
                return true;
            }
            texture = new TextureSlot(null, type, index);
            return false;
        }

        private bool AddMaterialTexture(TextureSlot texture)
        {
            if (!_textures.TryGetValue(texture.TextureType, out var list))
                _textures.Add(texture.TextureType, list = new List<TextureSlot>());
            texture.TextureIndex = list.Count;
            list.Add(texture);
            return true;
        }

        public bool HasTextureDiffuse => GetMaterialTextureCount(TextureType.Diffuse) > 0;

        /// <summary>
        /// The first diffuse texture; setting it replaces that slot.
        /// </summary>
        public TextureSlot TextureDiffuse
        {
            get
            {
                GetMaterialTexture(TextureType.Diffuse, 0, out var slot);
                return slot;
            }
            set
            {
                value.TextureType = TextureType.Diffuse;
                if (_textures.TryGetValue(TextureType.Diffuse, out var list) && list.Count > 0)
                {
                    value.TextureIndex = 0;
                    list[0] = value;
                }
                else
                {
                    AddMaterialTexture(value);
                }
            }
        }
    }

    /// <summary>
    /// A texture held in the model file itself (compressed image data and its format hint).
    /// </summary>
    public class EmbeddedTexture
    {
        public EmbeddedTexture(string compressedFormatHint, byte[] compressedData, string fileName = "")
        {
            CompressedFormatHint = compressedFormatHint;
            CompressedData = compressedData;
            Filename = fileName;
        }

        public string Filename { get; set; }
        public string CompressedFormatHint { get; set; }
        public byte[] CompressedData { get; set; }
        public bool HasCompressedData => CompressedData != null && CompressedData.Length > 0;
    }
}
