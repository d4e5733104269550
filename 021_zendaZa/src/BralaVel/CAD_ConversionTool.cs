/*
 * Converts geometry between the CAD object types and the GeometrieManager/display types. The types
 * covered are polylines, lines, arcs, circles, text, connected curves and hatch loops. Most
 * conversions keep only X and Y and set Z to 0 on the CAD side. The exceptions are
 * ConvertPolyline3D, which keeps Z, and the point-list overload of ConvertConnectedCurve, which
 * takes each end's Z from the nearest sample point. One lazily created instance is reachable
 * through _Instance. The instance fields hpa and hpe are scratch points shared by the
 * curve-building methods, and they are overwritten before every line or arc is added. The
 * ConvertCurves overloads run the single-object converters over whole lists.
 */
using lorlaZa;
using GeometrieManager;
using System.IO;
using System.Collections.Generic;
using BralaVel;

namespace BralaVel
{
    public class CAD_ConversionTool
    {
        /// <summary>
        /// Backing field for _Instance; it stays null until the property is first read.
        /// </summary>
        private static CAD_ConversionTool _instance;

        /// <summary>
        /// Scratch start point; ConvertConnectedCurve, ConvertHatchLoop and
        /// ConvertConnectedCurveToPolyline set it before each segment is added.
        /// </summary>
        private GeoPoint hpa = new GeoPoint();
        /// <summary>
        /// Scratch end point, filled together with hpa for each segment.
        /// </summary>
        private GeoPoint hpe = new GeoPoint();

        /// <summary>
        /// Public constructor, so separate instances with their own scratch points can exist beside
        /// the shared one.
        /// </summary>
        public CAD_ConversionTool()
        {
        }

        #region Enigne

        /// <summary>
        /// Creates the shared instance on first read and returns that same object on every later
        /// read.
        /// </summary>
        public static CAD_ConversionTool _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CAD_ConversionTool();
                }
                return _instance;
            }
        }

        #endregion

        #region Polylinie

        /// <summary>
        /// Copies X and Y of each vertex, in order, into a new 2D polyline. Z is dropped, and an
        /// empty vertex list gives an empty polyline.
        /// </summary>
        public GeoObjectPolyline ConvertPolyline(CAD_Polyline cadcurve)
        {
            GeoObjectPolyline c = new GeoObjectPolyline();
            foreach (CAD_Vertex_3D v in cadcurve.Vertices)
            {
                GeoPoint p = c.AddPoint(v.X, v.Y);
            }
            return c;
        }



        /// <summary>
        /// Builds a CAD polyline from the display polyline's points. Only X and Y are set, so Z
        /// keeps the default of a new CAD_Vertex_3D.
        /// </summary>
        public CAD_Polyline ConvertPolyLine(displayObjectPolyline2D gmGeoPolyLine)
        {
            CAD_Polyline cadPolylinie = new CAD_Polyline();
            CAD_Vertex_3D vertex = new CAD_Vertex_3D();
            foreach (GeoPoint geoVertex in gmGeoPolyLine.Polyline.PL)
            {
                // A fresh vertex is created for each point before it is added.
                vertex = new CAD_Vertex_3D();
                vertex.X = geoVertex.X;
                vertex.Y = geoVertex.Y;
                int pos = cadPolylinie.Vertices.Add(vertex);
            }
            return cadPolylinie;
        }

        #endregion

        #region Kreis

        /// <summary>
        /// Copies the centre and radius into a new CAD circle; the centre's Z is forced to 0.
        /// </summary>
        public CAD_Circle ConvertCircle(displayObjectCircle2D gmGeoCircle)
        {
            CAD_Circle cadCircle = new CAD_Circle();
            cadCircle.CenterVertex.X = gmGeoCircle.Center.X;
            cadCircle.CenterVertex.Y = gmGeoCircle.Center.Y;
            cadCircle.CenterVertex.Z = 0;
            cadCircle.Radius = gmGeoCircle.Radius;
            return cadCircle;
        }

        #endregion

        #region Gerade

        /// <summary>
        /// The source is a 3D display line, but only X and Y of both vertices are taken and both Z
        /// values are set to 0.
        /// </summary>
        public CAD_Line ConvertLine(displayObjectLine3D gmGeoLine)
        {
            CAD_Line cadLine = new CAD_Line();
            cadLine.StartVertex.X = gmGeoLine.Vertex1.X;
            cadLine.StartVertex.Y = gmGeoLine.Vertex1.Y;
            cadLine.StartVertex.Z = 0;
            cadLine.EndVertex.X = gmGeoLine.Vertex2.X;
            cadLine.EndVertex.Y = gmGeoLine.Vertex2.Y;
            cadLine.EndVertex.Z = 0;
            return cadLine;
        }

        /// <summary>
        /// Maps SP to StartVertex and EP to EndVertex, with Z set to 0 on both ends.
        /// </summary>
        public CAD_Line ConvertLine(GeoLine gmGeoLine)
        {
            CAD_Line cadLine = new CAD_Line();
            cadLine.StartVertex.X = gmGeoLine.SP.X;
            cadLine.StartVertex.Y = gmGeoLine.SP.Y;
            cadLine.StartVertex.Z = 0;
            cadLine.EndVertex.X = gmGeoLine.EP.X;
            cadLine.EndVertex.Y = gmGeoLine.EP.Y;
            cadLine.EndVertex.Z = 0;
            return cadLine;
        }

        /// <summary>
        /// Reverse of the overload above: only X and Y of the CAD end points reach the GeoLine, so
        /// any Z is lost.
        /// </summary>
        public GeoLine ConvertLine(CAD_Line cadLine)
        {
            GeoLine gmGeoLine = new GeoLine();
            gmGeoLine.SP.setCoord(cadLine.StartVertex.X, cadLine.StartVertex.Y);
            gmGeoLine.EP.setCoord(cadLine.EndVertex.X, cadLine.EndVertex.Y);
            return gmGeoLine;
        }

        #endregion

        #region Text

        /// <summary>
        /// Copies position, rotation, size and string into a new CAD text, then cuts the string at
        /// the first "(#" or "(%" marker. The insert point's Z is not set.
        /// </summary>
        public CAD_Text ConvertText(displayObjectText2D gmGeoText)
        {
            CAD_Text textText = new CAD_Text();
            textText.InsertVertex.X = gmGeoText.Vertex.X;
            textText.InsertVertex.Y = gmGeoText.Vertex.Y;
            textText.TextAngle = gmGeoText.Rotation;
            textText.TextSize = gmGeoText.Size;
            textText.TextString = gmGeoText.TextString;

            // IndexOf returns -1 when a marker is absent, so a missing marker never wins the
            // comparison below.
            int posa = textText.TextString.IndexOf("(#");
            int posb = textText.TextString.IndexOf("(%");
            int pos = -1;
            // Only positions greater than 0 count, so a marker at index 0 is ignored and the text
            // is kept whole. Example: "Wall 12(#3)(%x)" gives posa 7 and posb 11, so pos is 7 and
            // the result is "Wall 12".
            if (posa > 0)
            {
                if (posb > 0)
                    pos = System.Math.Min(posa, posb);
                else
                    pos = posa;
            }
            else
            {
                if (posb > 0)
                    pos = posb;
            }

            if (pos > 0)
              textText.TextString = textText.TextString.Substring(0, pos);
            return textText;
        }




        #endregion





        #region CadCurve

        /// <summary>
        /// Same as ConvertPolyline, but keeps each vertex's Z in a 3D polyline.
        /// </summary>
        public GeoObjectPolyline3D ConvertPolyline3D(CAD_Polyline cadcurve)
        {
            var c = new GeoObjectPolyline3D();
            foreach (CAD_Vertex_3D v in cadcurve.Vertices)
            {
                GeoPoint3D gp = c.AddPoint(v.X, v.Y, v.Z);
            }
            return c;
        }

        /// <summary>
        /// Rebuilds a CAD connected curve segment by segment. Lines go through AddCurvesAddLine and
        /// arcs through AddCurvesAddArc with the arc's radius. Entries of any other type, including
        /// null, fail both checks and are skipped.
        /// </summary>
        public GeoConnectedCurve ConvertConnectedCurve(CAD_ConnectedCurve cadcurve)
        {
            CAD_Line cadLine = null;
            CAD_Arc cadArc = null;
            GeoConnectedCurve c = new GeoConnectedCurve();
            // Each builder in this class calls AddCurvesStart before adding any segment.
            c.AddCurvesStart();
            foreach (CAD_Curve crv in cadcurve.CurveList)
            {
                if (crv is CAD_Line)
                {
                    cadLine = crv as CAD_Line;
                    hpa.setCoord(cadLine.StartVertex.X, cadLine.StartVertex.Y);
                    hpe.setCoord(cadLine.EndVertex.X, cadLine.EndVertex.Y);

                    c.AddCurvesAddLine(hpa, hpe);
                }
                else if (crv is CAD_Arc)
                {
                    cadArc = crv as CAD_Arc;
                    hpa.setCoord(cadArc.StartVertex.X, cadArc.StartVertex.Y);
                    hpe.setCoord(cadArc.EndVertex.X, cadArc.EndVertex.Y);
                    c.AddCurvesAddArc(hpa, hpe, cadArc.Radius);
                }
            }
            // The Geo curve is closed only when the CAD curve is marked closed; the result of
            // Close is not checked.
            if (cadcurve.IsClosed)
            {
                bool ret = c.Close();
            }
            return c;
        }

        /// <summary>
        /// Same segment loop as ConvertConnectedCurve, but the loop is treated as closed in every
        /// case.
        /// </summary>
        public GeoConnectedCurve ConvertHatchLoop(CAD_HatchLoop cadcurve)
        {
            CAD_Line cadLine = null;
            CAD_Arc cadArc = null;
            GeoConnectedCurve c = new GeoConnectedCurve();
            c.AddCurvesStart();
            foreach (CAD_Curve crv in cadcurve.CurveList)
            {
                if (crv is CAD_Line)
                {
                    cadLine = crv as CAD_Line;
                    hpa.setCoord(cadLine.StartVertex.X, cadLine.StartVertex.Y);
                    hpe.setCoord(cadLine.EndVertex.X, cadLine.EndVertex.Y);

                    c.AddCurvesAddLine(hpa, hpe);
                }
                else if (crv is CAD_Arc)
                {
                    cadArc = crv as CAD_Arc;
                    hpa.setCoord(cadArc.StartVertex.X, cadArc.StartVertex.Y);
                    hpe.setCoord(cadArc.EndVertex.X, cadArc.EndVertex.Y);
                    c.AddCurvesAddArc(hpa, hpe, cadArc.Radius);
                }
            }
            // Close is called unconditionally because the loop has no closed flag to consult.
            bool ret = c.Close();
            return c;
        }

        /// <summary>
        /// Feeds each polyline vertex to AddCurvesAddPoint after AddCurvesStart. Z is dropped, and
        /// no Close call is made.
        /// </summary>
        public GeoConnectedCurve ConvertConnectedCurve(CAD_Polyline cadcurve)
        {
            GeoConnectedCurve c = new GeoConnectedCurve();
            c.AddCurvesStart();
            foreach (CAD_Vertex_3D v in cadcurve.Vertices)
            {
                c.AddCurvesAddPoint(v.X, v.Y);
            }
            return c;
        }

        /// <summary>
        /// Copies start, centre and end points with Z set to 0, plus the radius. The start and end
        /// angles are taken from the out values of GetAngles.
        /// </summary>
        public CAD_Arc ConvertArc(GeoArc geoArc)
        {
            CAD_Arc arc = new CAD_Arc();
            arc.StartVertex.X = geoArc.SP.X;
            arc.StartVertex.Y = geoArc.SP.Y;
            arc.StartVertex.Z = 0.0;

            arc.CenterVertex.X = geoArc.CP.X;
            arc.CenterVertex.Y = geoArc.CP.Y;
            arc.CenterVertex.Z = 0.0;

            arc.EndVertex.X = geoArc.EP.X;
            arc.EndVertex.Y = geoArc.EP.Y;
            arc.EndVertex.Z = 0.0;

            arc.Radius = geoArc.RADIUS;

            bool ok = geoArc.GetAngles(out double startAngle, out double endAngle);
            arc.StartAngle = startAngle;
            arc.EndAngle = endAngle;

            return arc;
        }

        /// <summary>
        /// Rebuilds the arc only from its 2D start point, end point and radius. The CAD arc's
        /// centre and angles are not passed, so the resulting arc is whatever GeoArc.Create derives
        /// from those three values.
        /// </summary>
        public GeoArc ConvertArc(CAD_Arc cadArc)
        {
            GeoArc geoArc = new GeoArc();
            bool ok = geoArc.Create(cadArc.StartVertex.X, cadArc.StartVertex.Y, cadArc.EndVertex.X, cadArc.EndVertex.Y, cadArc.Radius);
            return geoArc;
        }


        /// <summary>
        /// Appends each GeoLine as a CAD line and each GeoArc as a CAD arc, in list order, using 2D
        /// coordinates only. Other curve types are skipped, and no closed state is set on the
        /// result.
        /// </summary>
        public CAD_ConnectedCurve ConvertConnectedCurve(GeoConnectedCurve geocurve)
        {
            CAD_ConnectedCurve cadcurve = new CAD_ConnectedCurve();
            foreach (GeoCurve crv in geocurve.CurveList)
            {
                if (crv is GeoLine)
                {
                    GeoLine geoLine = crv as GeoLine;
                    cadcurve.AddLine(geoLine.SP.X, geoLine.SP.Y, geoLine.EP.X, geoLine.EP.Y);
                }
                else if (crv is GeoArc)
                {
                    GeoArc geoArc = crv as GeoArc;
                    cadcurve.AddArc(geoArc.SP.X, geoArc.SP.Y, geoArc.EP.X, geoArc.EP.Y, geoArc.RADIUS);
                }
            }
            return cadcurve;
        }


        /// <summary>
        /// Like the overload above, but each segment end gets the Z of the sample point nearest to
        /// it in X/Y. An empty point list gives Z 0 everywhere.
        /// </summary>
        public CAD_ConnectedCurve ConvertConnectedCurve(GeoConnectedCurve geocurve, List<GeoPoint3D> geopoints)
        {
            CAD_ConnectedCurve cadcurve = new CAD_ConnectedCurve();
            foreach (GeoCurve crv in geocurve.CurveList)
            {
                if (crv is GeoLine)
                {
                    GeoLine geoLine = crv as GeoLine;
                    double z1 = GetNearestPointZ(geopoints, geoLine.SP.X, geoLine.SP.Y);
                    double z2 = GetNearestPointZ(geopoints, geoLine.EP.X, geoLine.EP.Y);
                    cadcurve.AddLine(geoLine.SP.X, geoLine.SP.Y, z1, geoLine.EP.X, geoLine.EP.Y, z2);
                }
                else if (crv is GeoArc)
                {
                    GeoArc geoArc = crv as GeoArc;
                    double z1 = GetNearestPointZ(geopoints, geoArc.SP.X, geoArc.SP.Y);
                    double z2 = GetNearestPointZ(geopoints, geoArc.EP.X, geoArc.EP.Y);
                    cadcurve.AddArc(geoArc.SP.X, geoArc.SP.Y, z1, geoArc.EP.X, geoArc.EP.Y, z2, geoArc.RADIUS);
                }
            }
            return cadcurve;
        }



        #endregion

        #region private

        /// <summary>
        /// Turns a connected curve into a point list: the start vertex of every segment, plus the
        /// end vertex of the last one. Arcs therefore become straight chords. For example, 3
        /// segments give 4 points, and an empty curve list gives an empty polyline.
        /// </summary>
        GeoObjectPolyline getPolylinieFromCAD_Curve(CAD_ConnectedCurve cCurve)
        {
            GeoObjectPolyline cadPolylinie = new GeoObjectPolyline();
            GeoPoint point = null;
            CAD_Vertex_3D vertex = null;
            CAD_Vertex_3D endVertex = null;
            int i = 0;
            foreach (CAD_Curve crv in cCurve.CurveList)
            {
                if (crv is CAD_Arc)
                {
                    CAD_Arc arc = (CAD_Arc)crv;
                    vertex = arc.StartVertex;
                    endVertex = arc.EndVertex;
                }
                else
                {
                    // Every entry that is not a CAD_Arc is cast directly to CAD_Line; any other
                    // type makes this cast throw InvalidCastException.
                    CAD_Line line = (CAD_Line)crv;
                    vertex = line.StartVertex;
                    endVertex = line.EndVertex;
                }
                point = new GeoPoint();
                point.X = vertex.X;
                point.Y = vertex.Y;
                cadPolylinie.PL.Add(point);

                i = i + 1;
                // i counts processed segments, so this is true only for the last one, whose end
                // point closes off the list.
                if (i == cCurve.CurveList.Count)
                {
                    point = new GeoPoint();
                    point.X = endVertex.X;
                    point.Y = endVertex.Y;
                    cadPolylinie.PL.Add(point);
                }
            }
            return cadPolylinie;

        }


        /// <summary>
        /// Linear scan that returns the Z of the point closest in 2D. Because the comparison is a
        /// strict less-than, the first of several equally close points wins. An empty list returns
        /// 0. Example: points (0,0,5) and (10,0,7) with query (8,0) give distances 8 and 2, so the
        /// result is 7.
        /// </summary>
        private static double GetNearestPointZ(List<GeoPoint3D> pointlist, double xp, double yp)
        {
            double retval = 0;
            double dist = 0.0;
            double distmin = double.MaxValue;
            foreach (GeoPoint3D pt in pointlist)
            {
                dist = GeoTool.Get().CoordDistance2D(pt.X, pt.Y, xp, yp);
                if (dist < distmin)
                {
                    distmin = dist;
                    retval = pt.Z;
                }
            }
            return retval;
        }



        #endregion

        #region CadCurve -> GeoCurve

        /// <summary>
        /// Flattens a connected curve into a polyline. The start of the first segment is added,
        /// then the end point of every segment. Later start points are not used, which assumes each
        /// segment starts where the previous one ended. Arcs become straight chords between their
        /// end points.
        /// </summary>
        public GeoObjectPolyline ConvertConnectedCurveToPolyline(CAD_ConnectedCurve cadcurve)
        {
            CAD_Line cadLine = null;
            CAD_Arc cadArc = null;
            GeoObjectPolyline polyline = new GeoObjectPolyline();
            foreach (CAD_Curve crv in cadcurve.CurveList)
            {
                if (crv is CAD_Line)
                {
                    cadLine = crv as CAD_Line;
                    hpa.setCoord(cadLine.StartVertex.X, cadLine.StartVertex.Y);
                    hpe.setCoord(cadLine.EndVertex.X, cadLine.EndVertex.Y);
                }
                else if (crv is CAD_Arc)
                {
                    cadArc = crv as CAD_Arc;
                    hpa.setCoord(cadArc.StartVertex.X, cadArc.StartVertex.Y);
                    hpe.setCoord(cadArc.EndVertex.X, cadArc.EndVertex.Y);
                }
                // The start point is added only while the polyline is still empty, that is, for
                // the first segment alone.
                if (polyline.PL.Count < 1)
                {
                    GeoPoint p = polyline.AddPoint(hpa.X, hpa.Y);
                }
                GeoPoint p1 = polyline.AddPoint(hpe.X, hpe.Y);
            }
            return polyline;
        }

        #endregion

        #region Convert Data

        /// <summary>
        /// Appends converted curves to the caller's list in source order; entries already in
        /// toGeoCurves stay.
        /// </summary>
        public void ConvertCurves(List<CAD_ConnectedCurve> fromCadCurves, List<GeoConnectedCurve> toGeoCurves)
        {
            foreach (CAD_ConnectedCurve cadcurve in fromCadCurves)
            {
                toGeoCurves.Add(ConvertConnectedCurve(cadcurve));
            }
        }

        /// <summary>
        /// The element type of the target list picks the conversion; here it is ConvertPolyline,
        /// giving 2D polylines.
        /// </summary>
        public void ConvertCurves(List<CAD_Polyline> fromCadCurves, List<GeoObjectPolyline> toGeoCurves)
        {
            foreach (CAD_Polyline cadcurve in fromCadCurves)
            {
                toGeoCurves.Add(ConvertPolyline(cadcurve));
            }
        }

        /// <summary>
        /// Uses ConvertPolyline3D, so vertex Z values are kept.
        /// </summary>
        public void ConvertCurves(List<CAD_Polyline> fromCadCurves, List<GeoObjectPolyline3D> toGeoCurves)
        {
            foreach (CAD_Polyline cadcurve in fromCadCurves)
            {
                toGeoCurves.Add(ConvertPolyline3D(cadcurve));
            }
        }

        /// <summary>
        /// Uses the CAD_Polyline overload of ConvertConnectedCurve, which builds point-based,
        /// unclosed curves.
        /// </summary>
        public void ConvertCurves(List<CAD_Polyline> fromCadCurves, List<GeoConnectedCurve> toGeoCurves)
        {
            foreach (CAD_Polyline cadcurve in fromCadCurves)
            {
                toGeoCurves.Add(ConvertConnectedCurve(cadcurve));
            }
        }

        #endregion


    }
}
