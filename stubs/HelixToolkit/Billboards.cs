// Stand-in for HelixToolkit.Wpf.SharpDX: billboard text and image geometries; they keep their entries.
using System.Collections.ObjectModel;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public enum BillboardHorizontalAlignment
    {
        Center,
        Left,
        Right,
    }

    public enum BillboardVerticalAlignment
    {
        Center,
        Top,
        Bottom,
    }

    public class TextInfo
    {
        public TextInfo()
        {
        }

        public TextInfo(string text, Vector3 origin)
        {
            Text = text;
            Origin = origin;
        }

        public string Text { get; set; }
        public Vector3 Origin { get; set; }
        public float Scale { get; set; } = 1;
        public float Angle { get; set; }
        public Color4 Foreground { get; set; } = Color.Black;
        public Color4 Background { get; set; } = Color.Transparent;
        public BillboardHorizontalAlignment HorizontalAlignment { get; set; }
        public BillboardVerticalAlignment VerticalAlignment { get; set; }
    }

    public class ImageInfo
    {
        public Vector3 Position { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Scale { get; set; } = 1;
        public Vector2 UV_TopLeft { get; set; }
        public Vector2 UV_BottomRight { get; set; } = new Vector2(1, 1);
        public BillboardHorizontalAlignment HorizontalAlignment { get; set; }
        public BillboardVerticalAlignment VerticalAlignment { get; set; }
    }

    public abstract class BillboardBase : Geometry3D
    {
    }

    /// <summary>
    /// This stub only keeps the entries and turns none of them into vertices, unlike HelixToolkit,
    /// which lays out a glyph quad from its font texture for every TextInfo.
    /// </summary>
    public class BillboardText3D : BillboardBase
    {
        public ObservableCollection<TextInfo> TextInfo { get; set; } = new ObservableCollection<TextInfo>();
    }

    public class BillboardImage3D : BillboardBase
    {
        public BillboardImage3D(TextureModel texture)
        {
            Texture = texture;
        }

        public TextureModel Texture { get; }

        public ObservableCollection<ImageInfo> ImageInfos { get; } = new ObservableCollection<ImageInfo>();
    }
}
