using solsaBex;
using GeometrieManager;
using A;
using System.Xml.Linq;

namespace GraphicManager_EQPPLT
{
    public class CoordSystem
    {
        public CoordSystem()
        {
        }

        public double ScaleFactor = 1.0;
        /// <summary>
        /// Screen coordinate at which BaseCoord is drawn.
        /// </summary>
        public double MainOffsetX = 0.0; //die fixe Screen_Coordinate der OriginalCoordinate
        public double MainOffsetY = 0.0;
        public double BaseCoordX = 0.0;  //die OriginalCoordinate (Mittelpunkt Screen=0/0)
        public double BaseCoordY = 0.0;
        public double ZeroCoordX = 0.0;  //originalCoordinate für virt. CS
        public double ZeroCoordY = 0.0;
        public double OffsetCoordX = 0.0; //OffsetCoordinate in OriginalCoordinate (wenn Offset = 0/0 dann neue CS=Original)
        public double OffsetCoordY = 0.0;
        /// <summary>
        /// These apply per axis on top of ScaleFactor, so X and Y lengths can be stretched
        /// independently.
        /// </summary>
        public double DrawScaleX = 1.0;  //zur Änderung aller Längen in X
        public double DrawScaleY = 1.0;  //zur Änderung aller Längen in Y 

        //Rotation
        public bool UseRotation = false;
        public double Rotation = 0.0;

        //Clipping
        public bool UseLocalClipping = false;
        /// <summary>
        /// Clipping rectangle is given by its base corner plus width and height, in the same units
        /// as the coordinates.
        /// </summary>
        public bool ChangeLocalClipping = false;
        public double ClippingXBase = 0.0;
        public double ClippingYBase = 0.0;
        public double ClippingWidth = 0.0;
        public double ClippingHeight = 0.0;

        /// <summary>
        /// Only the flags are reset. The rectangle values stay as they were, so clipping can be
        /// switched back on without setting them again.
        /// </summary>
        public void SetClippingOff()
        {
            this.UseLocalClipping = false;
            this.ChangeLocalClipping = false;
        }

    }
}
