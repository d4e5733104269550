/*
 * A display-list entry linked to a start entry through LastStart, which refers to a
 * displayListStartCoordSys2D. Serialization passes LastStart to AddObjectNullable and assigns the
 * returned value back to the field, so a missing link is allowed.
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
    public class displayListStopCoordSys2D : displayListVisibleObjectBase
    {
        /// <summary>
        /// Null while no start entry is linked.
        /// </summary>
        public displayListStartCoordSys2D LastStart = null;
        public displayListStopCoordSys2D()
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
            cb.HandleVersion(intBaseVersion);

            //Daten:
            LastStart = cb.AddObjectNullable<displayListStartCoordSys2D>(LastStart);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion
    }
}
