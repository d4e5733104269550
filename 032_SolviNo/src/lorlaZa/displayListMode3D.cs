/*
 * Holds a 3D mode choice from ModeDef and hands it to the canvas with SetCurrentMode3D when the
 * list is drawn. The choice is stored as an integer through AddEnum, and the return value is cast
 * back into the field.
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
    public class displayListMode3D : displayListVisibleObjectBase
    {
        /// <summary>
        /// The numeric values are what gets stored, so renumbering or reordering the members
        /// changes how saved entries are read.
        /// </summary>
        public enum ModeDef
        {
            AddTriangulationAllways = 0,
            AddTriangulationOnly3D = 1,
            AddTriangulationOnly2D = 2,
            RENDER3D = 3,
        }
        public ModeDef CurrentMode = ModeDef.AddTriangulationAllways;
        public displayListMode3D()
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
            CurrentMode = (ModeDef)cb.AddEnum((int)CurrentMode);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion

        /// <summary>
        /// drawToDrawingCanvas.
        /// </summary>
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            canvas.SetCurrentMode3D(CurrentMode);
            return true;
        }
    }
}
