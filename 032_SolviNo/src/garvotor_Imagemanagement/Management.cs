using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace garvotor_Imagemanagement
{
    /// <summary>
    /// Icon service: gives the image of an icon by its name, and the image collections the tree
    /// lists share. The icon art is not part of the project, so every icon is a blank (transparent)
    /// placeholder of the requested size and every SVG icon an empty SVG document.
    /// </summary>
    public class Management
    {
        /// <summary>
        /// Prefix of the icon names of the picture folder, e.g. "Bilder.us_image_00012.bmp".
        /// </summary>
        public const string cBilder = "Bilder.";

        private const int DefaultSize = 16;

        private const string EmptySvg = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>";

        private static Management instance;

        private Assembly iconAssembly = typeof(Management).Assembly;

        public Management()
        {
        }

        public static Management _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Management();
                }
                return instance;
            }
        }

        /// <summary>
        /// Icons of the tree lists; callers add the icons they show by name.
        /// </summary>
        public ImageCollection _ImageCollectionTree { get; } = new ImageCollection { ImageSize = new Size(DefaultSize, DefaultSize) };

        public ImageCollection _ImageCollection_16 { get; } = new ImageCollection { ImageSize = new Size(16, 16) };

        /// <summary>
        /// Standard texts that stand in for missing names (named by 012).
        /// </summary>
        public GARVOTOR_Standards GARVOTOR_Standards { get; } = new GARVOTOR_Standards();

        public SvgImageCollection _SVGCollectionTree { get; } = new SvgImageCollection();

        /// <summary>
        /// Assembly that holds the icon resources; this assembly until another is set.
        /// </summary>
        public Assembly _IconAssembly
        {
            get { return iconAssembly; }
        }

        public void setExecutingAssembly(Assembly assembly)
        {
            iconAssembly = assembly;
        }

        /// <summary>
        /// A width or height of 0 gives the default size of 16 pixels.
        /// </summary>
        public Image GetImage(string name, bool allowscaling = true, int width = 0, int height = 0)
        {
            var image = new Bitmap(width > 0 ? width : DefaultSize, height > 0 ? height : (width > 0 ? width : DefaultSize));
            // Under Mono a new bitmap has no resolution, which the image resizing copies.
            image.SetResolution(96, 96);
            return image;
        }

        /// <summary>
        /// Icon by its number; same sizes as the named icons.
        /// </summary>
        public Image GetImage(int id, bool allowscaling = true, int width = 0, int height = 0)
        {
            return GetImage(id.ToString(), allowscaling, width, height);
        }

        public Image GetImage(string name, int width, int height)
        {
            return GetImage(name, true, width, height);
        }

        public SvgImage GetDxSvgImage(string name)
        {
            return new SvgImage(new MemoryStream(Encoding.UTF8.GetBytes(EmptySvg)));
        }
    }
}
