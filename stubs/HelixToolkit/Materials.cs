// Stand-in for HelixToolkit.Wpf.SharpDX: materials and textures. They keep their colours and maps.
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A material is a WPF Freezable, as callers clone and freeze it.
    /// </summary>
    public abstract class Material : Freezable
    {
        public string Name { get; set; }

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());

        protected override void CloneCore(Freezable sourceFreezable)
        {
            base.CloneCore(sourceFreezable);
            CopyValues(sourceFreezable);
        }

        protected override void CloneCurrentValueCore(Freezable sourceFreezable)
        {
            base.CloneCurrentValueCore(sourceFreezable);
            CopyValues(sourceFreezable);
        }

        /// <summary>
        /// Copies the values kept in plain properties, which the Freezable copy does not carry.
        /// </summary>
        private void CopyValues(Freezable source)
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanRead && property.CanWrite && property.DeclaringType != typeof(Freezable) && property.DeclaringType != typeof(DependencyObject))
                    property.SetValue(this, property.GetValue(source));
        }
    }

    public class PhongMaterial : Material
    {
        public Color4 DiffuseColor { get; set; } = Color4.White;
        public Color4 AmbientColor { get; set; }
        public Color4 SpecularColor { get; set; }
        public TextureModel DiffuseMap { get; set; }
        public bool EnableFlatShading { get; set; }
    }

    public class PBRMaterial : Material
    {
    }

    public class DiffuseMaterial : Material
    {
        public DiffuseMaterial()
        {
        }

        public DiffuseMaterial(Model.DiffuseMaterialCore core)
        {
            Name = core.Name;
            DiffuseColor = core.DiffuseColor;
            DiffuseMap = core.DiffuseMap;
        }

        public Color4 DiffuseColor { get; set; } = Color4.White;
        public TextureModel DiffuseMap { get; set; }
    }

    public class VertColorMaterial : Material
    {
    }

    public class LineMaterial : Material
    {
        public System.Windows.Media.Color Color { get; set; } = System.Windows.Media.Colors.Black;
        public double Thickness { get; set; } = 1;
        public TextureModel Texture { get; set; }
        public double TextureScale { get; set; } = 1;
        public bool FixedSize { get; set; } = true;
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
        public TextureModel(Stream stream, bool autoCloseStream = false)
        {
            CompressedStream = stream;
            AutoCloseStream = autoCloseStream;
        }

        public static TextureModel Create(string file) => file == null ? null : new TextureModel(file);

        internal bool AutoCloseStream { get; }

        public TextureModel(string file)
        {
            FilePath = file;
        }

        internal Stream CompressedStream { get; }

        internal string FilePath { get; }

        public static implicit operator TextureModel(Stream stream) => stream == null ? null : new TextureModel(stream);

        public static implicit operator TextureModel(string file) => file == null ? null : new TextureModel(file);
    }
}
