/*
 * Stores the origin (OriginX, OriginY) and the Rotation of a 2D coordinate system as a
 * display-list entry. displayListStopCoordSys2D refers to entries of this type through LastStart.
 * The three values are stored after the version, origin first, then rotation.
 */
using System.Drawing.Imaging;
using solsaBex;
using solvino.lorlaZa.Interfaces;
using dalbetia;
using caldero;
using fennoNor;
using galnono;
using SkiaSharp.Views.Desktop;
using Svg;


namespace lorlaZa
{
    public class displayListStartCoordSys2D : displayListVisibleObjectBase
    {
        public double OriginX = 0;
        public double OriginY = 0;
        public double Rotation = 0;
        public displayListStartCoordSys2D()
            : base()
        {
        }

        #region SERIALIZATION

        /// <summary>
        /// Zentrale Beschreibung der Speicherung und Ladungsproceduren
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionsnummer:
            byte intBaseVersion = 1;
            // Changing the order of the three AddDouble calls changes the stored layout.
            cb.HandleVersion(intBaseVersion);

            //Daten:
            cb.AddDouble(ref OriginX);
            cb.AddDouble(ref OriginY);
            cb.AddDouble(ref Rotation);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion
    }
}
