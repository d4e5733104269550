/*
 * Carries a line width, starting at 0.1, as a display-list entry. Drawing passes Width to the
 * canvas through SetCurrentLineWidth. Both transform overrides send Width through the
 * transformation's single-value Transform overload, which changes the stored width in place. The
 * width is stored after the version and before the base data.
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
    public class displayListLineWidth : displayListVisibleObjectBase
    {
        public double Width = 0.1;
        public displayListLineWidth()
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
            cb.AddDouble(ref Width);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion

        public override void Transform(galnono.transformationDefinitionBase transform)
        {
            // Only the single width value is passed to the transformation, since this entry holds
            // no coordinates.
            transform.Transform(ref Width);
        }
        public override void TransformProject(galnono.transformationDefinitionBase transform)
        {
            transform.Transform(ref Width);
        }
        /// <summary>
        /// drawToDrawingCanvas.
        /// </summary>
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            canvas.SetCurrentLineWidth(Width);
            return true;
        }
    }
}
