using GeometrieManager;
using graphicDataSourceModule;
using solsaBex;
using caldero;

namespace lorlaZa
{
    /// <summary>
    /// Direkter Zugriff auf den zweidimensionalen Zeichenbereich
    /// per spezifischer Abfrage (displayVertex 2D)
    /// </summary>
    public class displayObjectDrawDirectToCanvas : displayObjectBase2D
    {
        public displayObjectDrawDirectToCanvas() : base() { }


        /// <summary>
        /// Objekt für direkten Zugriff auf den Canvas
        /// </summary>
        public solvino.lorlaZa.Interfaces.GraphicCanvasDrawingObjectInterface DrawingObject = null;


        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            base.DefineSerializationData(cb);
        }

        public override bool IsSelectableByClass()
        {
            return true;
        }
        
        /// <summary>
        /// DrawingObject defaults to null and must be assigned before drawing.
        /// </summary>
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return DrawingObject.DrawToDrawingCanvas(canvas);
        }


    }
}
