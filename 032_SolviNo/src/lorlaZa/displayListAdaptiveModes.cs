/*
 * Stores two flags as a display-list entry. When the list is drawn, DrawToDrawingCanvas passes
 * both flags to the canvas through SetCurrentAdaptiveModes and reports success without drawing
 * geometry of its own. DefineSerializationData stores both flags after the version and before the
 * base data.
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
    public class displayListAdaptiveModes : displayListVisibleObjectBase
    {
        public bool SizeMode = false;
        public bool TextMode = false;
        public displayListAdaptiveModes()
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
            // The stored layout is SizeMode followed by TextMode. Swapping these calls would swap
            // the two flags when older data is loaded.
            cb.HandleVersion(intBaseVersion);

            //Daten:
            cb.AddBool(ref SizeMode);
            cb.AddBool(ref TextMode);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion

        /// <summary>
        /// drawToDrawingCanvas.
        /// </summary>
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            canvas.SetCurrentAdaptiveModes(SizeMode, TextMode);
            return true;
        }
    }
}
