/*
 * Makes a whole named line one track segment, taking its points, drawing and serialization
 * directly from that line.
 */
using GeometrieManager;
using torvaRel;
using lorlaZa;
using caldero;
using zalroRia;
using System.Collections.Generic;

namespace priteRia
{
    public class TrackSegmentByLine : TrackSegmentBase, SerializationInterface, garvotor_interface_drawable
    {
        public CommonDataNamedLine breakLinie;

        public TrackSegmentByLine(CommonDataNamedLine originalLine)
        {
            breakLinie = originalLine;
        }

        public TrackSegmentByLine() { }

        public override string ToString()
        {
            return @"Line: " + breakLinie.Name;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The whole line object goes through the callback with the segment, with no ID lookup
            // needed after load.
            cb.AddObject(breakLinie);
        }

        public override List<constrainedTriangulationVertex> GetPointList()
        {
            var list = new List<constrainedTriangulationVertex>();
            // Uses the line's vertices as stored, one point each, in line order.
            foreach (CommonDataLineVertex vertex in breakLinie.VertexList)
            {
                list.Add(new constrainedTriangulationVertex(vertex.X, vertex.Y, vertex.Z));
            }

            return list;
        }

        public override bool drawObject(localDisplayList graphiclist)
        {
            return breakLinie.drawObject(graphiclist);
        }

        public override List<GeoPoint3D> GetGeoPoints3D()
        {
            // Unlike GetPointList, the points come from CreateArcPolyline3D with the same
            // arguments used for the side-shape outline.
            GeoObjectPolyline3D p = breakLinie.CreateArcPolyline3D(5, 0.02, false);
            return p.PL;
        }
    }
}
