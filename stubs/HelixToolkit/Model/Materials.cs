// Stand-in for HelixToolkit.Wpf.SharpDX.Model: the material cores that the scene nodes keep.
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX.Model
{
    public abstract class MaterialCore
    {
        public string Name { get; set; }
    }

    public class PhongMaterialCore : MaterialCore
    {
        public Color4 DiffuseColor { get; set; } = Color4.White;
        public Color4 AmbientColor { get; set; }
        public Color4 SpecularColor { get; set; }
        public Color4 EmissiveColor { get; set; }
        public float SpecularShininess { get; set; } = 1;
        public TextureModel DiffuseMap { get; set; }
    }

    public class DiffuseMaterialCore : MaterialCore
    {
        public Color4 DiffuseColor { get; set; } = Color4.White;
        public TextureModel DiffuseMap { get; set; }
    }

    public class PBRMaterialCore : MaterialCore
    {
        public Color4 AlbedoColor { get; set; } = Color4.White;
        public TextureModel AlbedoMap { get; set; }
    }
}
