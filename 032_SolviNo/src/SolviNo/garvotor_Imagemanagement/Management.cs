using System.Drawing;

namespace garvotor_Imagemanagement
{
    /// <summary>
    /// Icon service: gives the image of an icon by its name. The icon art is not part of the
    /// project, so every icon is a blank (transparent) placeholder of the requested size.
    /// </summary>
    public class Management
    {
        /// <summary>
        /// Prefix of the icon names of the picture folder, e.g. "Bilder.us_image_00012.bmp".
        /// </summary>
        public const string cBilder = "Bilder.";

        private const int DefaultSize = 16;

        private static Management instance;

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
        /// A width or height of 0 gives the default size of 16 pixels.
        /// </summary>
        public Image GetImage(string name, bool allowscaling = true, int width = 0, int height = 0)
        {
            return new Bitmap(width > 0 ? width : DefaultSize, height > 0 ? height : (width > 0 ? width : DefaultSize));
        }

        public Image GetImage(string name, int width, int height)
        {
            return GetImage(name, true, width, height);
        }
    }
}
