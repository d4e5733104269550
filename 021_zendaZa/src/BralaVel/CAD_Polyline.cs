/*
 * Stores an ordered list of 3D vertices as a polyline curve. Vertices are appended through the
 * AddPoint overloads, which return the new vertex so the caller can keep editing it. Drawing and
 * sub-curve selection both convert this object with CAD_ConversionTool on every call, and neither
 * keeps the converted result. Transforms, extents, inside tests and the vertex list export all
 * walk Vertices in order.
 */
using GeometrieManager;
using talneRa;
using lorlaZa;
using caltaBex;
using caldero;
using galnono;
using BralaVel;
using System;
using System.Collections;
using System.Collections.Generic;

namespace BralaVel {
    [Serializable()]
    public class CAD_Polyline : CAD_Curve, SerializationInterface, garvotor_interface_subcurveSelect, solsaBex.garvotor_interface_CADLAYER_Polyline, solsaBex.garvotor_interface_CADLAYER_Curve, garvotor_interface_drawable {

        /// <summary>
        /// Entries are treated as CAD_Vertex_3D everywhere in this class. An entry of any other
        /// type throws an InvalidCastException in the casts and loops.
        /// </summary>
        public ArrayList Vertices = new ArrayList();

        public CAD_Polyline() { }

        /**
         * Serialisierung
         */
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddArrayList(Vertices);
            base.DefineSerializationData(cb);
        }

        public override string ToString() {
            return "Polyline";
        }

        /// <summary>
        /// On an empty list the ArrayList indexer throws ArgumentOutOfRangeException. The same
        /// happens in GetEndVertex.
        /// </summary>
        public override CAD_Vertex_3D GetStartVertex() {
            return (CAD_Vertex_3D) (Vertices[0]);
        }

        public override CAD_Vertex_3D GetEndVertex() {
            return (CAD_Vertex_3D) (Vertices[Vertices.Count-1]);
        }

        public CAD_Vertex_3D AddPoint(double x, double y, double z) {
            CAD_Vertex_3D P = new CAD_Vertex_3D(x,y,z);
            int index = Vertices.Add(P);
            return (P);
        }

        /// <summary>
        /// Uses the two-argument vertex constructor, so Z is whatever that constructor sets.
        /// </summary>
        public CAD_Vertex_3D AddPoint(double x, double y) {
            CAD_Vertex_3D P = new CAD_Vertex_3D(x, y);
            int index = Vertices.Add(P);
            return (P);
        }

        public CAD_Vertex_3D AddPoint() {
            CAD_Vertex_3D P = new CAD_Vertex_3D();
            int index = Vertices.Add(P);
            return (P);
        }

        public override void Transform(transformationDefinitionBase transform) {
            foreach (CAD_Vertex_3D item in Vertices) {
                item.Transform(transform);
            }
        }

        public override void TransformProject(transformationDefinitionBase transform) {
            foreach (CAD_Vertex_3D item in Vertices) {
                item.TransformProject(transform);
            }
        }

        //! Berechnet die Extents des Boundary-Objektes 
        public override bool GetExtents(GeoExtents ext) {
            foreach (CAD_Vertex_3D item in Vertices) {
                item.GetExtents(ext);
            }
            return (true);
        }

        /// <summary>
        /// Finds the segment of the converted polyline closest to the selection point. It then
        /// builds a line from the two vertices at the indices returned, and returns false when no
        /// segment is found. The indices are read from Vertices, so the converted polyline must
        /// keep the same vertex order.
        /// </summary>
        public bool SubcurveSelection(graphicInteractiveContextSubcurveData data) {
            bool ret = false;
            GeoPoint foot = new GeoPoint();

            // Foot and the two discarded outputs are not used afterward. Only index1 and index2
            // select the vertices.
            if (CAD_ConversionTool._Instance.ConvertPolyline(this).GetClosestSegment(data.CurrentSelectionPoint, ref foot, out _, out _, out int index1, out int index2, false)) {
                CAD_Vertex_3D p1 = (CAD_Vertex_3D) Vertices[index1];
                CAD_Vertex_3D p2 = (CAD_Vertex_3D) Vertices[index2];
                graphicInteractiveContextSubcurveDataLine retline = new graphicInteractiveContextSubcurveDataLine();
                retline.StartPoint.setCoord(p1.X, p1.Y, p1.Z);
                retline.EndPoint.setCoord(p2.X, p2.Y, p2.Z);
                data.SubCurve = retline;
                ret = true;
            }
            return (ret);
        }

        /// <summary>
        /// The polyline counts as inside when at least one vertex is inside. The loop stops at the
        /// first hit, and an empty polyline is outside.
        /// </summary>
        public override InsideTypeDef CheckInside(GeoToolInside tool) {
            InsideTypeDef ret = InsideTypeDef.IsOutside;
            foreach (CAD_Vertex_3D item in Vertices) {
                if (tool.CheckPointInside(item) == true) {
                    ret = InsideTypeDef.IsInside;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds a new list on each call, holding the entries of Vertices typed as the layer
        /// interface.
        /// </summary>
        public List<solsaBex.garvotor_interface_CADLAYER_Vertex3D> IF_GetVertexList() {
            List<solsaBex.garvotor_interface_CADLAYER_Vertex3D> ret = new List<solsaBex.garvotor_interface_CADLAYER_Vertex3D>();
            foreach (CAD_Vertex_3D item in Vertices) {
                ret.Add(item);
            }
            return (ret);
        }

        /**
         * Draw
         */

        public override bool drawObject(localDisplayList displaylist) {

            GeoObjectPolyline geoLine = CAD_ConversionTool._Instance.ConvertPolyline(this);

            // Only while highlighting, and only for an open polyline, are the border and fill
            // modes set to (true, false) before the line is added.
            if (displaylist.PerformingHighlight) {
                if (geoLine.isClosed() == false) {
                    displaylist.AddBorderFillModes(true, false);
                }
            }

            // LineWidth is taken from the inherited curve state.
            displaylist.AddPolyline2D(geoLine, LineWidth);

            // Links the emitted geometry to this polyline for later picking.
            displaylist.SetConnectedObject(this);
            return (true);
        }

    }
}
