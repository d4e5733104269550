/*
 * Holds a circle as a centre vertex and a radius, and supplies its drawing, transformation,
 * bounding square, centre snap point and rim-based hit test.
 */
using GeometrieManager;
using solsaBex;
using System.Drawing;
using static lorlaZa.graphicDataSourceModule;
using caldero;
using galnono;

namespace lorlaZa
{
    /// <summary>
    /// Kreis im 2 Dimensionale
    /// </summary>
    public class displayObjectCircle2D : displayObjectBase2D, garvotor_interface_drawable
    {
        public displayObjectCircle2D() : base() { }

        /// <summary>
        /// Mittelpunkt
        /// </summary>
        public displayVertex2D Center = new displayVertex2D();

        /// <summary>
        /// Radius
        /// </summary>
        public double Radius = 1.0;

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddObject(Center);
            cb.AddDouble(ref Radius);

            base.DefineSerializationData(cb);
        }

        public override bool IsSelectableByClass()
        {
            return true;
        }
        public override bool drawObject(localDisplayList GL)       // This routine draws a circle for the selected Point (specified by x,y). 
        {
            GL.AddCircle2D(Center.X, Center.Y, Radius);
            return true;
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            Center.Transform(transform);
            // The centre is transformed as a point, while the radius goes through TransformLength
            // as a length rather than being moved as a coordinate.
            transform.TransformLength(ref Radius);
            base.Transform(transform);
        }

        public override void SetMinMax(ref Extents2D minmax)
        {
            // The bounding square extends one radius on each side: centre (2, 3) with radius 1
            // adds (1, 2) and (3, 4).
            minmax.ExtendByCoord(Center.X - Radius, Center.Y - Radius);
            minmax.ExtendByCoord(Center.X + Radius, Center.Y + Radius);
        }
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawCircle(this);
        }

        public override void GetPointSnapPoints(PointSnap2D pointSnap)
        {
            var a = pointSnap.AddSnapPoint(Center);
        }
        public override void GetSelectionData(SelectionData2D selectionData)
        {
            var offset = selectionData.GetCursorPosition();
            var allowed = selectionData.GetSearchRadius();

            GeoExtents ext = new GeoExtents();
            ext.ExtendByPoint(Center);
            // A box around the centre, grown by the radius plus twice the search radius, rejects
            // far-off cursors before any distance is computed; with radius 5 and search radius 0.5
            // it reaches 6 from the centre.
            ext.ExtendByOffset(Radius+2.0*allowed);

            if (ext.CheckInside(offset))
            {
                // Distance to the rim is the gap between the cursor's distance from the centre and
                // the radius. With radius 5, a cursor 5.3 away gives 0.3, while a cursor 2 away
                // gives 3.
                var distance = System.Math.Abs(selectionData.GetPointDistance2DToCursor(Center) - Radius);
                // Selection needs the cursor within the search radius of the rim.
                if (distance <= allowed)
                {
                    // The rim distance itself, not a point, is passed along with the selection.
                    selectionData.AddSelectionObject(this as displayListVisibleObjectBase, distance);
                }
            }

        }
    }
}
