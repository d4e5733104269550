/*
 * Keeps border and fill switches and two further flags as a display-list entry, with both drawing
 * switches enabled by default. DrawToDrawingCanvas passes only BorderMode and FillMode to the
 * canvas. UseInHighlightMode and IsChangeable are stored with the entry and left as public fields
 * for other code to read.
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
    public class displayListBorderFillModes : displayListVisibleObjectBase
    {
        public bool BorderMode = true;
        public bool FillMode = true;
        public bool UseInHighlightMode = false;
        public bool IsChangeable = true;
        public displayListBorderFillModes()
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
            // The four flags follow the version in declaration order. Reordering these calls, or
            // inserting new ones between them, changes how stored data maps back onto the fields.
            cb.HandleVersion(intBaseVersion);

            //Daten:
            cb.AddBool(ref BorderMode);
            cb.AddBool(ref FillMode);
            cb.AddBool(ref UseInHighlightMode);
            cb.AddBool(ref IsChangeable);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion

        /// <summary>
        /// drawToDrawingCanvas.
        /// </summary>
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            canvas.SetCurrentBorderFillMode(BorderMode, FillMode);
            return true;
        }
    }
}
