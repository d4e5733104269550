/*
 * Holds an image source stream given at construction, plus an internal object slot for associated
 * data.
 */
using System.IO;

namespace Root.Reports
{
    /**
     * Root.Reports.ImageData Klasse
     */
    public class ImageData
    {
        internal Stream stream;
        internal object object_Data;

        public ImageData(Stream stream)
        {
            this.stream = stream;
        }
    }
}
