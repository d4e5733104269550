// Stand-in for DevExpress (WinForms controls library): image collections, image options and SVG images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG document held as bytes; rendered to bitmaps with the Svg library.</summary>
    [TypeConverter(typeof(SvgImageConverter))]
    [Serializable]
    public class SvgImage
    {
        byte[] data;
        [NonSerialized] global::Svg.SvgDocument document;
        [NonSerialized] Dictionary<Size, Bitmap> cache;

        public SvgImage() { data = new byte[0]; }
        public SvgImage(Stream stream)
        {
            if (stream == null) { data = new byte[0]; return; }
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); data = ms.ToArray(); }
        }
        public SvgImage(byte[] bytes) { data = bytes ?? new byte[0]; }

        public static SvgImage FromStream(Stream stream) => new SvgImage(stream);
        /// <summary>Resources hold SVG images as bytes.</summary>
        public static implicit operator SvgImage(byte[] data) => data == null ? null : new SvgImage(data);
        public static SvgImage FromFile(string path) { using (var s = File.OpenRead(path)) return new SvgImage(s); }

        public byte[] ToArray() => (byte[])data.Clone();

        global::Svg.SvgDocument Document
        {
            get
            {
                if (document == null && data.Length > 0)
                {
                    try { using (var ms = new MemoryStream(data)) document = global::Svg.SvgDocument.Open<global::Svg.SvgDocument>(ms); }
                    catch (Exception) { document = null; }
                }
                return document;
            }
        }

        public double Width => Document?.Width.Value ?? 16;
        public double Height => Document?.Height.Value ?? 16;

        /// <summary>Renders the image at the given size (16x16 when empty); blank when the SVG cannot be read.</summary>
        public Image Render(Size size)
        {
            if (size.Width <= 0 || size.Height <= 0) size = new Size(16, 16);
            if (cache == null) cache = new Dictionary<Size, Bitmap>();
            Bitmap bmp;
            if (cache.TryGetValue(size, out bmp)) return bmp;
            bmp = null;
            var doc = Document;
            if (doc != null)
            {
                try { bmp = doc.Draw(size.Width, size.Height); } catch (Exception) { bmp = null; }
            }
            if (bmp == null) bmp = new Bitmap(size.Width, size.Height);
            cache[size] = bmp;
            return bmp;
        }
        public Image Render(object palette, double scale = 1.0)
        {
            return Render(new Size((int)Math.Max(1, Width * scale), (int)Math.Max(1, Height * scale)));
        }
    }

    /// <summary>Lets resources hold an SvgImage as bytes or as SVG text.</summary>
    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(byte[]) || sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is byte[] b) return new SvgImage(b);
            if (value is string s) return new SvgImage(System.Text.Encoding.UTF8.GetBytes(s));
            return base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(byte[]) || base.CanConvertTo(context, destinationType);
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(byte[]) && value is SvgImage img) return img.ToArray();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

namespace DevExpress.Utils
{
    using DevExpress.Utils.Svg;

    public enum SvgImageSizeMode { Default, Stretch, Squeeze, Zoom, Clip }
    public enum SharedImageCollectionImageSizeMode { UseCollectionImageSize, UseImageSize, Large }

    /// <summary>Image settings of an element: a bitmap, an SVG image (rendered at SvgImageSize) or an index into an image list.</summary>
    public class ImageOptions
    {
        Image image;
        SvgImage svgImage;
        public event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public virtual Image Image { get => image; set { image = value; OnChanged(); } }
        public virtual SvgImage SvgImage { get => svgImage; set { svgImage = value; OnChanged(); } }
        public Size SvgImageSize { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string ImageUri { get; set; }

        /// <summary>The bitmap to show: the image, else the rendered SVG, else the indexed list image.</summary>
        public virtual Image GetImage()
        {
            if (image != null) return image;
            if (svgImage != null) return svgImage.Render(SvgImageSize.IsEmpty ? new Size(16, 16) : SvgImageSize);
            return ImageCollection.GetImageListImage(ImageList, ImageIndex);
        }
        public bool HasImage => image != null || svgImage != null || (ImageList != null && ImageIndex >= 0);

        public virtual void Assign(ImageOptions source)
        {
            if (source == null) return;
            image = source.image; svgImage = source.svgImage; SvgImageSize = source.SvgImageSize;
            ImageList = source.ImageList; ImageIndex = source.ImageIndex; ImageUri = source.ImageUri;
            OnChanged();
        }
        public void Reset() { image = null; svgImage = null; ImageIndex = -1; ImageList = null; OnChanged(); }
    }

    /// <summary>The images of an <see cref="ImageCollection"/> with their keys.</summary>
    public class ImageCollectionImages : IEnumerable<Image>
    {
        readonly List<Image> images = new List<Image>();
        readonly List<string> keys = new List<string>();
        public int Count => images.Count;
        public Image this[int index] { get => index >= 0 && index < images.Count ? images[index] : null; set { if (index >= 0 && index < images.Count) images[index] = value; } }
        public Image this[string key] { get { int i = keys.IndexOf(key); return i >= 0 ? images[i] : null; } }
        public IList<string> Keys => keys.AsReadOnly();
        public int Add(Image image) { return Add(image, string.Empty); }
        public int Add(Image image, string key) { images.Add(image); keys.Add(key ?? string.Empty); return images.Count - 1; }
        public void AddRange(IEnumerable<Image> list) { foreach (var i in list) Add(i); }
        /// <summary>Names an image; an index past the held images (a resource that is missing) is ignored.</summary>
        public void SetKeyName(int index, string name) { if (index >= 0 && index < keys.Count) keys[index] = name ?? string.Empty; }
        public int IndexOf(string key) => keys.IndexOf(key);
        public int IndexOf(Image image) => images.IndexOf(image);
        public bool ContainsKey(string key) => keys.Contains(key);
        public void RemoveAt(int index) { images.RemoveAt(index); keys.RemoveAt(index); }
        public void Clear() { images.Clear(); keys.Clear(); }
        public IEnumerator<Image> GetEnumerator() => images.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => images.GetEnumerator();
    }

    /// <summary>Image strip held in resources (a serialized WinForms ImageListStreamer, or PNG bytes, or nothing).</summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { Images = new List<Image>(); }
        public ImageCollectionStreamer(IEnumerable<Image> images) { Images = new List<Image>(images); }
        public List<Image> Images { get; }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is byte[] b)
            {
                var s = new ImageCollectionStreamer();
                try { using (var ms = new MemoryStream(b)) s.Images.Add(new Bitmap(ms)); } catch (Exception) { }
                return s;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>A list of bitmaps of one size, addressed by index or key.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new ImageCollectionImages(); }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public ImageCollectionImages Images { get; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images);
            set { if (value == null) return; foreach (var i in value.Images) Images.Add(i); }
        }
        public void AddImage(Image image) => Images.Add(image);
        public void AddImage(Image image, string key) => Images.Add(image, key);
        public void Clear() => Images.Clear();
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The image at index in an ImageCollection, SharedImageCollection, SvgImageCollection or ImageList.</summary>
        public static Image GetImageListImage(object list, int index)
        {
            if (index < 0 || list == null) return null;
            switch (list)
            {
                case ImageCollection c: return c.Images[index];
                case SharedImageCollection s: return s.ImageSource.Images[index];
                case SvgImageCollection v: return index < v.Count ? v[index]?.Render(v.ImageSize) : null;
                case ImageList l: return index < l.Images.Count ? l.Images[index] : null;
            }
            return null;
        }
    }

    /// <summary>An image collection shared by the forms of an application.</summary>
    public class SharedImageCollection : Component, ISupportInitialize
    {
        public SharedImageCollection() { ImageSource = new ImageCollection(); }
        public SharedImageCollection(IContainer container) : this() { container?.Add(this); }
        public ImageCollection ImageSource { get; }
        public Control ParentControl { get; set; }
        public ImageCollectionImages Images => ImageSource.Images;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Named SVG images.</summary>
    public class SvgImageCollection : Component, IEnumerable<SvgImage>, ISupportInitialize
    {
        readonly List<SvgImage> images = new List<SvgImage>();
        readonly List<string> keys = new List<string>();
        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) : this() { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public int Count => images.Count;
        public IList<string> Keys => keys.AsReadOnly();
        public SvgImage this[int index] => index >= 0 && index < images.Count ? images[index] : null;
        public SvgImage this[string key] { get { int i = keys.IndexOf(key); return i >= 0 ? images[i] : null; } }
        public void Add(string key, SvgImage image) { keys.Add(key ?? string.Empty); images.Add(image ?? new SvgImage()); }
        /// <summary>An image named by an image URI: the built-in image gallery is not part of the stand-in, so it is blank.</summary>
        public void Add(string key, string imageUri) { Add(key, new SvgImage()); }
        public void Add(SvgImage image) => Add(string.Empty, image);
        public int IndexOf(string key) => keys.IndexOf(key);
        public bool ContainsKey(string key) => keys.Contains(key);
        public void Clear() { images.Clear(); keys.Clear(); }
        public Image GetImage(int index) => this[index]?.Render(ImageSize);
        public void BeginInit() { }
        public void EndInit() { }
        public IEnumerator<SvgImage> GetEnumerator() => images.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => images.GetEnumerator();
    }
}
