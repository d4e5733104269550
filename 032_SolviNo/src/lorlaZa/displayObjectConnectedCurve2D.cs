using GeometrieManager;
using solsaBex;
using graphicDataSourceModule;
using caldero;
using galnono;

namespace lorlaZa
{
    /// <summary>
    /// Display object for a chain of connected curve pieces; bounds are left to the base class.
    /// </summary>
    public class displayObjectConnectedCurve2D : displayObjectBase2D, garvotor_interface_drawable
    {
        public displayObjectConnectedCurve2D() : base() { }

        public GeoConnectedCurve ConnectedCurve;

        public bool ForceCheckColorDefinitionAtFillMode = false;


        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddObject(ConnectedCurve);
            cb.AddBool(ref ForceCheckColorDefinitionAtFillMode);

            base.DefineSerializationData(cb);
        }

        public override bool IsSelectableByClass()
        {
            return true;
        }
        
        public override bool drawObject(localDisplayList GL)
        {
            GL.AddConnectedCurve2D(ConnectedCurve);
            return true;
        }
        public override void Transform(transformationDefinitionBase transform)
        {
            ConnectedCurve.Transform(transform);
            base.Transform(transform);
        }
        
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawConnectedCurve(this);
        }

        /// <summary>
        /// Adds start and end of every piece, so shared joints are offered twice.
        /// </summary>
        public override void GetPointSnapPoints(PointSnap2D pointSnap)
        {
            foreach (var crv in ConnectedCurve.CurveList)
            {
                var snapIsOk = pointSnap.AddSnapPoint(crv.GetStartpoint());
                snapIsOk = pointSnap.AddSnapPoint(crv.GetEndpoint());
            }
        }
        /// <summary>
        /// The first piece with an absolute nearest point within the radius wins, and the method
        /// returns right there.
        /// </summary>
        public override void GetSelectionData(SelectionData2D selectionData)
        {
            var offset = selectionData.GetCursorPosition();
            var allowed = selectionData.GetSearchRadius();

            var geotool = GeoTool.Get();
            var meetp = new GeoPoint();

            foreach (var crv in ConnectedCurve.CurveList)
            {
                var dist = 0.0;
                var res=crv.GetNearestPoint(offset, ref meetp, out dist);
                if (res == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    if (dist <= allowed)
                    {
                        selectionData.AddSelectionObject(this, (InterfacePointBase)meetp);
                        return;
                    }
                }
            }

        }
    }
}
