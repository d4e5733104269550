using GeometrieManager;
using solsaBex;
using System.Collections.Generic;
using graphicDataSourceModule;
using caldero;
using galnono;

namespace lorlaZa
{
    /// <summary>
    /// Groundclass für Flächen
    /// </summary>
    public class displayObjecAreaWithHoles2D : displayObjectBase2D, garvotor_interface_drawable
    {
        public displayObjecAreaWithHoles2D() : base() { }

        public GeoConnectedCurve OutLineCurve;

        public List<GeoConnectedCurve> HoleLineList = new List<GeoConnectedCurve>();

        public bool ForceCheckColorDefinitionAtFillMode=false;

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            

            cb.AddObject(OutLineCurve);
            // Serialization order is outline, hole list, flag, then base data; reading depends on
            // this same order.
            cb.AddGenericObjectList(HoleLineList);
            
            cb.AddBool(ref ForceCheckColorDefinitionAtFillMode);

            base.DefineSerializationData(cb);
        }

        public override bool IsSelectableByClass()
        {
            return true;
        }

        /// <summary>
        /// Holes are added as separate curves after the outline.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            GL.AddConnectedCurve2D(OutLineCurve);
            foreach (var crv in HoleLineList)
            {
                GL.AddConnectedCurve2D(crv);
            }
            return true;
        }
        public override void Transform(transformationDefinitionBase transform)
        {
            OutLineCurve.Transform(transform);
            foreach (var crv in HoleLineList)
            {
                crv.Transform(transform);
            }
            base.Transform(transform);
        }
       
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            
            return canvas.DrawAreaWithHoles(this);
        }

        public override void GetPointSnapPoints(PointSnap2D pointSnap)
        {
            foreach (var crv in OutLineCurve.CurveList)
            {
                pointSnap.AddSnapPoint(crv.GetStartpoint());
                var snapIsOk = pointSnap.AddSnapPoint(crv.GetEndpoint());
            }
            foreach (var hole in HoleLineList)
            {
                foreach (var crv in hole.CurveList)
                {
                    pointSnap.AddSnapPoint(crv.GetStartpoint());
                    var snapIsOk = pointSnap.AddSnapPoint(crv.GetEndpoint());
                }
            }
        }
        /// <summary>
        /// Outline and each hole are searched independently; break only leaves the current curve
        /// list.
        /// </summary>
        public override void GetSelectionData(SelectionData2D selectionData)
        {
            var offset = selectionData.GetCursorPosition();
            var allowed = selectionData.GetSearchRadius();

            var geotool = GeoTool.Get();
            var meetp = new GeoPoint();

            foreach (var crv in OutLineCurve.CurveList)
            {
                var dist = 0.0;
                var res = crv.GetNearestPoint(offset, ref meetp, out dist);
                if (res == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    if (dist <= allowed)
                    {
                        selectionData.AddSelectionObject(this, (InterfacePointBase)meetp);
                        break;
                    }
                }
            }
            // A hit on the outline does not stop this loop, so one query can add this object once
            // for the outline and once per hole it touches.
            foreach (var hole in HoleLineList)
            {
                foreach (var crv in hole.CurveList)
                {
                    var dist = 0.0;
                    var res = crv.GetNearestPoint(offset, ref meetp, out dist);
                    if (res == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        if (dist <= allowed)
                        {
                            selectionData.AddSelectionObject(this, (InterfacePointBase)meetp);
                            break;
                        }
                    }
                }

            }

        }
    }
}
