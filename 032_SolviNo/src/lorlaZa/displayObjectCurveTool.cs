using GeometrieManager;
using solsaBex;
using graphicDataSourceModule;
using caldero;
using galnono;

namespace lorlaZa
{
    /// <summary>
    /// Display object wrapping a complex curve; drawing, bounds, snapping and hit-testing all read
    /// the curve's vertices directly.
    /// </summary>
    public class DisplayObjectCurveTool : displayObjectBase3D, garvotor_interface_drawable
    {
        private DisplayObjectCurveTool() : base() { }
        public DisplayObjectCurveTool(galvoTo.IFToolClassComplexCurve curve)
            : base()
        {
            Curve = curve;
        }
        public galvoTo.IFToolClassComplexCurve Curve { get; private set; }


     
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            base.DefineSerializationData(cb);
        }

        public override bool IsSelectableByClass()
        {
            return true;
        }

        public override bool drawObject(localDisplayList GL)
        {
            GL.AddCurve(Curve);

            return true;
        }
        /// <summary>
        /// Each vertex is transformed in place, so the curve instance itself changes; vertices that
        /// are not transformable are left as they are.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            foreach(var pnt in Curve)
            {
                if (pnt is garvotor_interface_transformable tp) tp.Transform(transform);
            }
            base.Transform(transform);
        }

        public override void SetMinMax(ref Extents2D minmax)
        {
            foreach (var pnt in Curve)
            {
                minmax.ExtendByCoord(pnt.X, pnt.Y);
            }
        }
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawCurve(this);
        }

        /// <summary>
        /// Every vertex becomes a snap point; the result of AddSnapPoint is ignored.
        /// </summary>
        public override void GetPointSnapPoints(PointSnap2D pointSnap)
        {
            foreach (var pnt in Curve)
            {
                var rv = pointSnap.AddSnapPoint(pnt);
            }
        }
        /// <summary>
        /// Tests each segment between consecutive vertices; a curve with fewer than two vertices
        /// never adds a selection.
        /// </summary>
        public override void GetSelectionData(SelectionData2D selectionData)
        {
            var offset = selectionData.GetCursorPosition();
            var allowed = selectionData.GetSearchRadius();

            for (int idx = 1; idx < Curve.GetVertexCount(); idx++)
            {
                var pp1 = Curve[idx - 1];
                var pp2 = Curve[idx];

                var meetp = new GeoPoint();
                var meetpoint = GeoTool.Get().CheckPointOnLineDistance(pp1, pp2, offset, ref meetp, out var distance);
                // Only a segment within the search radius whose meet point is absolute counts;
                // relative, undefined and "not" results are ignored.
                if (distance <= allowed)
                {
                    var addAllowed = false;
                    switch (meetpoint)
                    {
                        case GeoTool.MeetPointDef.MeetAbsolute:
                            selectionData.AddSelectionObject(this as displayListVisibleObjectBase, meetp);
                            addAllowed = true;
                            break;
                        case GeoTool.MeetPointDef.MeetUndefined:
                            break;
                        case GeoTool.MeetPointDef.MeetRelative:
                            break;
                        case GeoTool.MeetPointDef.MeetNot:
                            break;
                    }
                    // Stops at the first accepted segment, so the object is added at most once per
                    // query.
                    if (addAllowed) break;
                }
            }
        }
    }
}
