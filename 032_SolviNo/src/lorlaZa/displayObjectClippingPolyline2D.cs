using GeometrieManager;
using solsaBex;
using graphicDataSourceModule;
using caldero;

namespace lorlaZa
{
    /// <summary>
    /// Polyline used as a clipping boundary, optionally paired with a second clipping polyline in
    /// RemoveClipping.
    /// </summary>
    public class displayObjectClippingPolyline2D : displayObjectBase2D, garvotor_interface_drawable
    {
        public displayObjectClippingPolyline2D() : base() { }

        public GeoObjectPolyline Polyline;

        public displayObjectClippingPolyline2D RemoveClipping = null;

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddObject(Polyline);
            // May be null; the nullable call writes or reads that state and returns the value to
            // keep.
            RemoveClipping = cb.AddObjectNullable(RemoveClipping);

            base.DefineSerializationData(cb);
        }

        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawClippingPolyline(this);
        }
    }
}
