// Stand-in for WPF's PresentationCore (the WPF renderer) under Mono: types keep values, nothing is drawn.
// Bitmaps: a BitmapImage keeps the image it reads; a RenderTargetBitmap stays blank (nothing is rendered);
// the BMP encoder writes the first frame through System.Drawing.
using System.Collections.Generic;
using System.IO;

namespace System.Windows.Media.Imaging
{
    public enum BitmapCacheOption
    {
        Default = 0,
        OnDemand = 0,
        OnLoad = 1,
        None = 2,
    }

    public abstract class BitmapSource : ImageSource
    {
        internal abstract System.Drawing.Bitmap ToBitmap();
    }

    public class BitmapImage : BitmapSource
    {
        private byte[] data;

        public BitmapCacheOption CacheOption { get; set; }

        public Stream StreamSource { get; set; }

        /// <summary>
        /// Does nothing here. In WPF, calling EndInit without BeginInit first throws
        /// InvalidOperationException, and this stub does not check for that.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>Reads the stream to its end, as OnLoad does, so the caller may close it afterwards.</summary>
        public void EndInit()
        {
            // If StreamSource is null, this gives a NullReferenceException. WPF throws
            // InvalidOperationException when neither UriSource nor StreamSource is set.
            using (var copy = new MemoryStream())
            {
                StreamSource.CopyTo(copy);
                data = copy.ToArray();
            }
        }

        internal override System.Drawing.Bitmap ToBitmap() => new System.Drawing.Bitmap(new MemoryStream(data));

        protected override Freezable CreateInstanceCore() => new BitmapImage();

        protected override void CloneCore(Freezable sourceFreezable)
        {
            data = ((BitmapImage)sourceFreezable).data;
        }
    }

    public class RenderTargetBitmap : BitmapSource
    {
        private readonly int pixelWidth, pixelHeight;

        /// <summary>
        /// dpiX, dpiY and pixelFormat are dropped without any check. WPF keeps the DPI and throws
        /// ArgumentException for any format other than Pbgra32.
        /// </summary>
        public RenderTargetBitmap(int pixelWidth, int pixelHeight, double dpiX, double dpiY, PixelFormat pixelFormat)
        {
            this.pixelWidth = pixelWidth;
            this.pixelHeight = pixelHeight;
        }

        public void Render(Visual visual)
        {
        }

        internal override System.Drawing.Bitmap ToBitmap() => new System.Drawing.Bitmap(pixelWidth, pixelHeight);

        protected override Freezable CreateInstanceCore() => new RenderTargetBitmap(pixelWidth, pixelHeight, 96, 96, PixelFormats.Pbgra32);
    }

    public abstract class BitmapFrame : BitmapSource
    {
        public static BitmapFrame Create(BitmapSource source) => new SourceFrame(source);

        private sealed class SourceFrame : BitmapFrame
        {
            private readonly BitmapSource source;

            public SourceFrame(BitmapSource source)
            {
                this.source = source;
            }

            internal override System.Drawing.Bitmap ToBitmap() => source.ToBitmap();

            protected override Freezable CreateInstanceCore() => new SourceFrame(source);
        }
    }

    public abstract class BitmapEncoder : Threading.DispatcherObject
    {
        public IList<BitmapFrame> Frames { get; set; } = new List<BitmapFrame>();

        public abstract void Save(Stream stream);
    }

    public sealed class BmpBitmapEncoder : BitmapEncoder
    {
        public override void Save(Stream stream)
        {
            using (System.Drawing.Bitmap bitmap = Frames[0].ToBitmap())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }
    }
}
