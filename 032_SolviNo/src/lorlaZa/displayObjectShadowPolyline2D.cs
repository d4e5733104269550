/*
 * Describes a shadow around an outline polyline with optional hole polylines, plus width, count,
 * colour and transparency settings that reach the canvas through DrawShadowPolyline2D.
 * Transformation, bounds, snapping and hit testing use only the outline's points.
 */
using GeometrieManager;
using solsaBex;
using static lorlaZa.graphicDataSourceModule;
using solvino.lorlaZa.Interfaces;
using caldero;
using galnono;
using System.Collections.Generic;
using System.Drawing;

namespace lorlaZa
{
    /// <summary>
    /// Schattenumriss
    /// </summary>
    public class displayObjectShadowPolyline2D : displayObjectBase2D, garvotor_interface_drawable
    {
        public GeoObjectPolyline Outline;
        public List<GeoObjectPolyline> Holes = new List<GeoObjectPolyline>();

        public double ShadowWidth;
        /// <summary>
        /// None of these shadow settings are read in this class; the canvas receives them with the
        /// object.
        /// </summary>
        public int ShadowCount = 30;

        public Color ShadowColor = Color.Black;
        public double ShadowTransparency;
        
        /// <summary>
        /// Only the version number and the base data are passed to the callback.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
          
            base.DefineSerializationData(cb);
        }



        public override void Transform(transformationDefinitionBase transform)
        {
            // Each outline point is transformed in place before the base data is transformed.
            foreach (var pnt in Outline.PL)
            {
                pnt.Transform(transform);
            }
            base.Transform(transform);
        }



        public override void SetMinMax(ref Extents2D minmax)
        {
            foreach (var pnt in Outline.PL)
            {
                minmax.ExtendByCoord(pnt.X, pnt.Y);
            }
        }
        public override void GetPointSnapPoints(PointSnap2D pointSnap)
        {
            // Snap points and the hit test read from a copy made by CreateCopy instead of from
            // Outline itself.
            var l = Outline.CreateCopy();
            foreach (var pnt in l.PL)
            {
                bool rv = pointSnap.AddSnapPoint(pnt);
            }
        }
        public override void GetSelectionData(SelectionData2D selectionData)
        {
            var offset = selectionData.GetCursorPosition();
            var allowed = selectionData.GetSearchRadius();

            var geotool = GeoTool.Get();
            var meetp = new GeoPoint();

            bool addAllowed = false;

            var l = Outline.CreateCopy();
            // Segments join consecutive copied points starting at index 1, so points P0, P1, P2
            // are tested as P0–P1 and then P1–P2, with no closing segment back to P0 formed here.
            for (int idx = 1; idx < l.PL.Count; idx++)
            {
                var pp1 = l.PL[idx - 1];
                var pp2 = l.PL[idx];

                var meetpoint = geotool.CheckPointOnLineDistance(pp1, pp2, offset, ref meetp, out var distance);
                if (distance <= allowed)
                {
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
                    // addAllowed is set only for MeetAbsolute, so the first such segment within
                    // the search radius adds its meet point and ends the loop.
                    if (addAllowed) break;
                }
            }
        }

        public override bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawShadowPolyline2D(this);
        }

    }

}
