/*
 * Holds a System.Drawing bitmap and its image format, PNG by default, and passes both to
 * serialization. Loading from a file stores the image flipped vertically.
 */
using caldero;
using System.Drawing;
using System.Drawing.Imaging;

namespace lorlaVex {
    public class cadDataImageBitmap : cadDataImageBase, SerializationInterface
    {
            Bitmap internalBitmap = null;
            ImageFormat internalImageFormat = ImageFormat.Png;

            public cadDataImageBitmap()
            {
            }

            public Bitmap InternalBitmap {
                get { return internalBitmap; }
                set { internalBitmap = value; }
            }

            public ImageFormat InternalImageFormat {
                get { return internalImageFormat; }
                set { internalImageFormat = value; }
            }

            internal void RotateFlip()
            {
                // Rotating by 180 degrees and then flipping horizontally amounts to a vertical
                // flip. It throws if no bitmap is loaded.
                internalBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                // The callback returns the bitmap to keep and can update the format through ref.
                internalBitmap = cb.AddBitmap(internalBitmap, ref internalImageFormat);
                base.DefineSerializationData(cb);
            }

            public void CreateFromFile(string filepath)
            {
                internalBitmap = new Bitmap(filepath);
                RotateFlip();
            }
        }
    }
