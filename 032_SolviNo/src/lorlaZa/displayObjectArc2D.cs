using GeometrieManager;
using solsaBex;
using graphicDataSourceModule;
using caldero;
using galnono;

namespace lorlaZa
{
    /// <summary>
    /// Display ein Kreisbogen im 2 Dimensionale
    /// </summary>
    public class displayObjectArc2D : displayObjectBase2D, garvotor_interface_drawable
    {
        public displayObjectArc2D() : base() { }

        /// <summary>
        /// Kreisbogen
        /// </summary>
        public GeoArc Arc;

        /// <summary>
        /// Soll die eigentliche Blickrichtung genutzt werden (z.B. beim Nachzeichnen der Kontur) sortiert nach Sp/Ep
        /// </summary>
        public bool UseOriginalData = false;

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddObject(Arc);
            cb.AddBool(ref UseOriginalData);

            base.DefineSerializationData(cb);
        }

        public override bool IsSelectableByClass()
        {
            return true;
        }
   

        public override bool drawObject(localDisplayList GL)
        {
            GL.AddArc2D(Arc);

            return true;
        }
        public override void Transform(transformationDefinitionBase transform)
        {
            Arc.Transform(transform);
            base.Transform(transform);
        }

        /// <summary>
        /// Exact extents keep a short arc from taking the whole circle's box; e.g. a quarter arc
        /// from (1,0) to (0,1) around the origin gives (0,0) to (1,1).
        /// </summary>
        public override void SetMinMax(ref Extents2D minmax)
        {
            GeoExtents ext = new GeoExtents();
            Arc.CalculateExtentsExact(ext);
            minmax.ExtendByCoord(ext.MinPoint.X, ext.MinPoint.Y);
            minmax.ExtendByCoord(ext.MaxPoint.X, ext.MaxPoint.Y);
        }
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawArc(this);
        }

        public override void GetPointSnapPoints(PointSnap2D pointSnap)
        {
            var snapIsOk = pointSnap.AddSnapPoint(Arc.SP);
            snapIsOk = pointSnap.AddSnapPoint(Arc.EP);
        }

        public override void GetSelectionData(SelectionData2D selectionData)
        {
            var offset = selectionData.GetCursorPosition();
            var allowed = selectionData.GetSearchRadius();

            var meetp = new GeoPoint();
            // Only an absolute nearest point inside the arc's span counts as a hit.
            if (Arc.GetNearestPoint(offset, ref meetp, out var dist) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                if (dist <= allowed)
                {
                    selectionData.AddSelectionObject(this, meetp);
                    return;
                }
            }
        }

    }
}
