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
        public TextureModel DiffuseMap { get; set; }
        public string DiffuseMapFilePath { get; set; }
        public string DiffuseAlphaMapFilePath { get; set; }
        public string DisplacementMapFilePath { get; set; }
        public string EmissiveMapFilePath { get; set; }
        public string NormalMapFilePath { get; set; }
        public string SpecularColorMapFilePath { get; set; }

        /// <summary>
        /// Only the name, the three colours and DiffuseMap are copied, and the map file paths are
        /// dropped; HelixToolkit carries them over.
        /// </summary>
        public PhongMaterial ConvertToPhongMaterial()
        {
            return new PhongMaterial
            {
                Name = Name,
                DiffuseColor = DiffuseColor,
                AmbientColor = AmbientColor,
                SpecularColor = SpecularColor,
                DiffuseMap = DiffuseMap,
            };
        }
    }

    public class DiffuseMaterialCore : MaterialCore
    {
        public Color4 DiffuseColor { get; set; } = Color4.White;
        public TextureModel DiffuseMap { get; set; }
        public string DiffuseMapFilePath { get; set; }
    }

    public class PBRMaterialCore : MaterialCore
    {
        public string AlbedoMapFilePath { get; set; }
        public string AmbientOcculsionMapFilePath { get; set; }
        public string IrradianceMapFilePath { get; set; }
        public string RoughnessMetallicMapFilePath { get; set; }
        public string DisplacementMapFilePath { get; set; }
        public string EmissiveMapFilePath { get; set; }
        public string NormalMapFilePath { get; set; }

        /// <summary>
        /// Only Name is copied, and the map paths are dropped.
        /// </summary>
        public PBRMaterial ConvertToPBRMaterial()
        {
            return new PBRMaterial { Name = Name };
        }
    }
}
