/*
 * Abstract base whose members all throw NotImplementedException, so each subclass must override
 * every member that its callers use.
 */
using System;

namespace lorlaZa
{
    public abstract class garvotorBitmap : solsaBex.garvotor_interface_Bitmap
    {
        public garvotorBitmap()
        {       
            
        }

        /// <summary>
        /// Width and Height have no default value, so reading either one without an override
        /// throws.
        /// </summary>
        public virtual int Width => throw new NotImplementedException();

        public virtual int Height => throw new NotImplementedException();

        public virtual void DisposeBitmap()
        {
            throw new NotImplementedException();
        }

        public virtual bool IsBitmapNull()
        {
            throw new NotImplementedException();
        }

        public virtual void LoadBitmap(string path)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A subclass that calls base.RotateFlip, as SkiaBitmap does, still throws here.
        /// </summary>
        public virtual void RotateFlip(System.Drawing.RotateFlipType type)
        {
            throw new NotImplementedException();
        }
    }
}
