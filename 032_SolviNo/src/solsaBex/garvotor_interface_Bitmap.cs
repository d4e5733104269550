/*
 * Bitmap wrapper: size, load from a path, rotate or flip, a null check, and explicit disposal.
 */
using System.Drawing;

namespace solsaBex
{
    public interface garvotor_interface_Bitmap
    {
        int Width { get; }
        int Height { get; }

        void DisposeBitmap();
        bool IsBitmapNull();
        void LoadBitmap(string path);
        void RotateFlip(RotateFlipType type);
    }
}
