// Stand-in for HelixToolkit.Wpf.SharpDX: materials and textures. They keep their colours and maps.
using System.IO;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public abstract class Material
    {
        public string Name { get; set; }
    }

    public class PhongMaterial : Material
    {
        public Color4 DiffuseColor { get; set; } = Color4.White;
        public Color4 AmbientColor { get; set; }
        public Color4 SpecularColor { get; set; }
        public Color4 EmissiveColor { get; set; }
        public Color4 ReflectiveColor { get; set; }
        public float SpecularShininess { get; set; } = 1;
        public TextureModel DiffuseMap { get; set; }
    }

    public class DiffuseMaterial : Material
    {
        public Color4 DiffuseColor { get; set; } = Color4.White;
        public TextureModel DiffuseMap { get; set; }
    }

    public class VertColorMaterial : Material
    {
    }

    public class LineMaterial : Material
    {
        public Color4 Color { get; set; } = Color4.Black;
        public double Thickness { get; set; } = 1;
        public double Smoothness { get; set; }
        public TextureModel Texture { get; set; }
    }

    public class LineArrowHeadMaterial : LineMaterial
    {
        public double ArrowSize { get; set; } = 0.1;
    }

    public class LineArrowHeadTailMaterial : LineArrowHeadMaterial
    {
    }

    /// <summary>
    /// A texture: the stream of an image file, or the file it is loaded from.
    /// </summary>
    public class TextureModel
    {
        public TextureModel(Stream stream)
        {
            CompressedStream = stream;
        }

        public TextureModel(string file)
        {
            FilePath = file;
        }

        public Stream CompressedStream { get; }

        public string FilePath { get; }

        public static implicit operator TextureModel(Stream stream) => stream == null ? null : new TextureModel(stream);

        public static implicit operator TextureModel(string file) => file == null ? null : new TextureModel(file);
    }
}
