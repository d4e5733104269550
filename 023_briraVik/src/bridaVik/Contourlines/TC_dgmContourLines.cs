/*
 * Builds contour lines from the used triangles of a terrain horizon and passes them on to a
 * display list, a CAD layer or a line group. Each entry call first stores a level spacing and a
 * first level in static fields. Each triangle is then cut at every level its height span reaches.
 * Edge crossings, vertices lying on a level and flat edges become segments, which are grouped per
 * level and joined into polylines. The same cutting rules feed a preview that draws segments
 * directly into a display list. Each resulting contour line keeps its sub-polylines and places
 * height labels on a segment long enough for the text, oriented by the previous contour when one
 * is set.
 */
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using BralaVel;
using ixderen;
using zendaZa;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using fennoNor;
using bridaVik.DataStructures;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ixderen.LayerFunctions;
using caltaBex;
using System.Xml.Linq;
using Point = valtenia.VectorGeometry.Point;
using Polyline = valtenia.ComputationalGeometry.Polyline;

namespace bridaVik.Contourlines

{
    public static class TC_dgmContourLines
    {
        /// <summary>
        /// Display list the preview helpers draw into. Only createPreview assigns it, so
        /// drawContourInTriangle and its helpers depend on that call having run.
        /// </summary>
        static localDisplayList graphiclist = null;
        static double contourDist = 0;
        /// <summary>
        /// Origin of the level grid: every level is firstContourZ plus a whole number of
        /// contourDist steps (see getRelevantSteps). Both values are overwritten by each
        /// createContourLines or createPreview call.
        /// </summary>
        static double firstContourZ = 0;
        /// <summary>
        /// Scratch list of cut points for the triangle and level being processed. It is cleared
        /// before each level and by the helpers that consume it, and every call shares it, so only
        /// one triangle can be cut at a time.
        /// </summary>
        static List<Point> cutPointList = new List<Point>();

        /// <summary>
        /// Returns one contour line per level that produced at least one segment. Levels with no
        /// segments are absent, and no sorting by height is done here.
        /// </summary>
        public static List<garvotorContourLine> createContourLines(dgmHorizon dgm, double dist)
        {
            contourDist = dist;
            double minZ, maxZ;
            bool f = dgm.GetRangeZ(out minZ, out maxZ);
            // The first level is derived from the horizon's minimum Z and snapped to the spacing;
            // see CalculateFirstZ.
            firstContourZ = CalculateFirstZ(minZ, dist);
            Dictionary<double, garvotorContourSegemntContainer> contours = new Dictionary<double, garvotorContourSegemntContainer>();

            garvotorContourSegemntContainer actContonainer = null;
            foreach (Triangle t in dgm.IF_GetTriangleList())
            {
                // Triangles not flagged as currently used are skipped, so they contribute neither
                // segments nor levels.
                if (t.IsCurrentlyUsedTriangle == false)
                    continue;
                foreach (garvotorContourSegemnt c in findContourInTriangle(t))
                {
                    // The key is the level as a double. Levels are computed from their step count
                    // in getRelevantSteps, so equal heights come out as the same double and share
                    // one container.
                    if (contours.ContainsKey(c.step) == true)
                    {
                        contours[c.step].segmentList.Add(c.internalLine);
                    }
                    else
                    {
                        actContonainer = new garvotorContourSegemntContainer();
                        actContonainer.segmentList.Add(c.internalLine);
                        contours.Add(c.step, actContonainer);
                    }
                }
            }
            // Within one level the segments arrive in triangle order, unordered and unconnected;
            // getActContour joins them.
            List<garvotorContourLine> finalContours = new List<garvotorContourLine>();
            garvotorContourLine contour = null;
            foreach (KeyValuePair<double, garvotorContourSegemntContainer> conts in contours)
            {
                contour = getActContour(conts.Key, conts.Value);
                if (contour != null)
                    finalContours.Add(contour);
            }
            return finalContours;

        }

        /// <summary>
        /// Joins the level's loose segments into polylines through ConstructFromUnorderedSegments
        /// and copies each polyline's vertices into a GeoObjectPolyline sub-contour. Returns null
        /// when no polyline was built, and the caller filters that out.
        /// </summary>
        private static garvotorContourLine getActContour(double actZ, garvotorContourSegemntContainer cont)
        {
            garvotorContourLine activeContour = null;
            int seg = 0;
            List<Polyline> actPolyLineList = Polyline.ConstructFromUnorderedSegments(cont.segmentList, 3, ref seg, true);
            if (actPolyLineList.Count > 0)
            {
                activeContour = new garvotorContourLine(actZ);
                foreach (Polyline l in actPolyLineList)
                {
                    PointSet cvList = l.GetVertices();
                    GeoObjectPolyline subcontour = new GeoObjectPolyline();
                    foreach (Point p in cvList)
                    {
                        subcontour.AddPoint(p);
                    }
                    activeContour.Contours.Add(subcontour);
                }

            }
            return activeContour;
        }

        /// <summary>
        /// Snaps the minimum height to the spacing grid and then steps one spacing down. Example
        /// with distance 0.5 and minimum 123.456: precision is ceil(log10(2)) = 1 and scale is 10.
        /// ceil(1234.56) = 1235, which scales back to 123.5; that is already a multiple of 0.5, and
        /// subtracting one step gives 123.0. With distance 2 and minimum 124.2: precision is 0,
        /// ceil gives 125, the remainder of 1 lifts it to 126, and minus 2 gives 124. Distance must
        /// be positive because its reciprocal feeds the logarithm.
        /// </summary>
        static double CalculateFirstZ(double dgmMinZ, double distance)
        {



            distance = Math.Round(distance, 3);

            // Bestimme die Anzahl der Dezimalstellen im Abstand, die zum Runden benötigt werden
            int precision = (int)Math.Ceiling(Math.Log10(1 / distance));


            // Skaliere dgmMinZ so, dass es ausschließlich gerundet werden kann
            double scale = Math.Pow(10, precision);
            // For spacings of 1 or more, precision is zero or negative. Scale is then 1 or a
            // fraction, and the ceiling works on tens, hundreds and so on instead of decimals.
            dgmMinZ *= scale;
            double firstZ = Math.Ceiling(dgmMinZ);

            // Rundung auf die geforderte Genauigkeit
            firstZ /= scale;

            // Runden auf das nächstgrößere Vielfache von distance, das auch auf 3 Nachkommastellen genau gerundet werden kann
            // Theoretisch parallel möglich, da distance auf ~ 3 Nachkommastellen gerundet wurde (siehe erste Zeile)
            double remainder = firstZ % distance;
            if (remainder != 0)
            {
                firstZ += distance - remainder;
            }
            // One spacing is taken off the snapped value; getRelevantSteps only ever counts levels
            // upward from this origin.
            firstZ -= distance;

            // The final three-decimal rounding strips floating-point residue left by the scaling
            // and modulo steps.
            firstZ = Math.Round(firstZ, 3);
            return firstZ;
        }


        /// <summary>
        /// Produces the contour segments of one triangle, with one pass per level from
        /// getRelevantSteps. Two strict edge crossings give a segment between them. One crossing
        /// means the other end must be a vertex on the level (within 0.001), and the vertices are
        /// tried in order. No crossing means only edges with both ends on the level become
        /// segments, so a triangle that touches a level at a single vertex yields nothing for it.
        /// </summary>
        private static List<garvotorContourSegemnt> findContourInTriangle(Triangle t)
        {
            List<garvotorContourSegemnt> contours = new List<garvotorContourSegemnt>();
            garvotorContourSegemnt intContour = null;
            foreach (double step in getRelevantSteps(t.MinimumZ, t.MaximumZ))
            {
                // Cleared for each level because getCut appends to the shared list and the
                // resulting count selects the case below.
                cutPointList.Clear();
                getCut(t.Edge1, step);
                getCut(t.Edge2, step);
                getCut(t.Edge3, step);
                if (cutPointList.Count == 2)
                {
                    intContour = new garvotorContourSegemnt(step, cutPointList[0], cutPointList[1]);
                    contours.Add(intContour);
                }
                else if (cutPointList.Count == 1)
                {
                    // The first vertex found on the level closes the segment that starts at the
                    // single crossing point; later vertices are only tried if this one misses.
                    intContour = addPoint(t.Vertex1, step);
                    if (intContour != null)
                        contours.Add(intContour);
                    else
                    {
                        intContour = addPoint(t.Vertex2, step);
                        if (intContour != null)
                            contours.Add(intContour);
                        else
                        {
                            intContour = addPoint(t.Vertex3, step);
                            if (intContour != null)
                                contours.Add(intContour);
                        }
                    }

                }
                else if (cutPointList.Count == 0)
                {
                    //falls zwei Punkte bereits auf gleicher Höhe liegen...
                    addEdge(ref contours, t.Edge1, step);
                    addEdge(ref contours, t.Edge2, step);
                    // A triangle lying flat on the level passes this test on all three edges and
                    // contributes three segments outlining itself.
                    addEdge(ref contours, t.Edge3, step);
                }
            }
            return contours;
        }



        /// <summary>
        /// Preview counterpart of findContourInTriangle. It handles the same three cases, but each
        /// segment is drawn straight into graphiclist instead of being collected.
        /// </summary>
        private static void drawContourInTriangle(Triangle t)
        {
            foreach (double step in getRelevantSteps(t.MinimumZ, t.MaximumZ))
            {
                cutPointList.Clear();
                getCut(t.Edge1, step);
                getCut(t.Edge2, step);
                getCut(t.Edge3, step);
                if (cutPointList.Count == 2)
                    drawLine();
                else if (cutPointList.Count == 1)
                {
                    if (drawPoint(t.Vertex1, step) == false)
                        if (drawPoint(t.Vertex2, step) == false)
                            drawPoint(t.Vertex3, step);
                }
                else if (cutPointList.Count == 0)
                {
                    //falls zwei Punkte bereits auf gleicher Höhe liegen...
                    testAndDrawEdge(t.Edge1, step);
                    testAndDrawEdge(t.Edge2, step);
                    testAndDrawEdge(t.Edge3, step);
                }
            }
        }

        /// <summary>
        /// Draws the first two points of the shared list as a line of width 0.02, then clears the
        /// list so a following vertex or edge test starts from empty.
        /// </summary>
        private static void drawLine()
        {
            graphiclist.AddLine2D(cutPointList[0], cutPointList[1], 0.02);
            cutPointList.Clear();
        }

        /// <summary>
        /// Completes a single crossing with vertex P when P lies on the level within 0.001, and
        /// draws the line. Returns false otherwise so the caller tries the next vertex.
        /// </summary>
        private static bool drawPoint(Point P, double step)
        {
            if (Math.Abs(step - P.Z) < 0.001)
            {
                cutPointList.Add(P);
                drawLine();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws the edge only if both of its ends lie on the level within 0.001; the caller does
        /// not read the result.
        /// </summary>
        private static bool testAndDrawEdge(Edge e, double step)
        {
            if (Math.Abs(e.StartPoint.Z - step) < 0.001)
            {
                if (Math.Abs(e.EndPoint.Z - step) < 0.001)
                {
                    cutPointList.Add(e.StartPoint);
                    cutPointList.Add(e.EndPoint);
                    drawLine();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Draws a contour preview of the horizon's used triangles into the given display list,
        /// after storing that list and the level grid for the helpers. Always returns true.
        /// </summary>
        public static bool createPreview(localDisplayList graphiclistExt, dgmHorizon dgm, double dist)
        {
            graphiclist = graphiclistExt;
            contourDist = dist;
            double minZ, maxZ;
            bool f = dgm.GetRangeZ(out minZ, out maxZ);
            firstContourZ = CalculateFirstZ(minZ, dist);
            foreach (Triangle t in dgm.IF_GetTriangleList())
            {
                if (t.IsCurrentlyUsedTriangle == false)
                    continue;
                drawContourInTriangle(t);
            }
            return true;
        }

        /// <summary>
        /// Pairs the single cut point with vertex P when P lies on the level within 0.001, then
        /// clears the list. Returns null when P is off the level.
        /// </summary>
        private static garvotorContourSegemnt addPoint(Point P, double step)
        {
            garvotorContourSegemnt contour = null;
            if (Math.Abs(step - P.Z) < 0.001)
            {
                contour = new garvotorContourSegemnt(step, cutPointList[0], P);
                cutPointList.Clear();
            }
            return contour;
        }

        /// <summary>
        /// Adds a segment for an edge lying entirely on the level; findContourInTriangle does not
        /// read the return value.
        /// </summary>
        private static bool addEdge(ref List<garvotorContourSegemnt> contours, Edge e, double step)
        {
            if (Math.Abs(e.StartPoint.Z - step) < 0.001)
            {
                if (Math.Abs(e.EndPoint.Z - step) < 0.001)
                {
                    contours.Add(new garvotorContourSegemnt(step, e.StartPoint, e.EndPoint));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends a point only for a strict crossing, so an edge end lying exactly on the level
        /// yields no point here. The distance terms cancel, leaving the fraction |start.Z − step| /
        /// |start.Z − end.Z| along the edge. For example, start Z 10, end Z 14 and step 11 give
        /// 0.25, so X running from 0 to 8 becomes 2. The new point's Z is not assigned; the segment
        /// carries the level instead.
        /// </summary>
        private static void getCut(Edge e, double step)
        {
            Point P = null;

            if ((e.StartPoint.Z > step && e.EndPoint.Z < step) || (e.StartPoint.Z < step && e.EndPoint.Z > step))
            {
                P = new Point();
                double dist = GeometrieManager.GeoTool.Get().PointDistance(e.StartPoint, e.EndPoint);
                double distZ = dist / Math.Abs(e.StartPoint.Z - e.EndPoint.Z) * Math.Abs(e.StartPoint.Z - step);
                P.X = e.StartPoint.X + (e.EndPoint.X - e.StartPoint.X) * distZ / dist;
                P.Y = e.StartPoint.Y + (e.EndPoint.Y - e.StartPoint.Y) * distZ / dist;

            }
            if (P != null) cutPointList.Add(P);
        }

        /// <summary>
        /// Lists the grid levels a triangle's span can reach, counting whole steps up from
        /// firstContourZ. The truncated starting level is not added, so a level exactly equal to
        /// minZ is not listed. A level is added before it is compared, so the list ends with the
        /// first level at or above maxZ. Example with origin 123, spacing 0.5 and span 124.2 to
        /// 125.1: 1.2 / 0.5 truncates to 2 (124.0), and then 124.5, 125.0 and 125.5 are returned;
        /// 125.5 later finds no crossing.
        /// </summary>
        private static List<double> getRelevantSteps(double minZ, double maxZ)
        {
            List<double> steps = new List<double>();
            double stepAnzahl = (int)((minZ - firstContourZ) / contourDist);
            double stepLevle = firstContourZ + stepAnzahl * contourDist;
            while (stepLevle < maxZ)
            {
                stepAnzahl++;
                stepLevle = firstContourZ + stepAnzahl * contourDist;
                steps.Add(stepLevle);
            }
            return steps;
        }

        /// <summary>
        /// Applies one text height to every contour line and rebuilds its labels, replacing any
        /// existing ones.
        /// </summary>
        public static void SetContourText(List<garvotorContourLine> cList, double textHeight)
        {
            foreach (garvotorContourLine c in cList)
            {
                c.textHeight = textHeight;
                c.createTextBlocks();
            }
        }

        /// <summary>
        /// Writes the contour lines to a text layer named after the horizon, clearing it first so
        /// repeated calls replace its content rather than add to it. Each sub-contour becomes a CAD
        /// polyline with the level as the Z of every vertex. Each label becomes a text line between
        /// its block's start and end points, carrying the level label, size, colour and matrix
        /// point.
        /// </summary>
        public static void addToCADLayer(dgmHorizon dgm, List<garvotorContourLine> cList, Color lineColor, Color textColor)
        {
            projectCadLayerEntry layerentry = null;
            layerentry = projectCadLayerTool._Instance.GetOrCreateTextLayer(MLocalCommonLanguage._Instance.CalculatedContourLinesKey + " " + dgm.GetDisplayName() + " " + @"(DGM)", false);
            layerentry.CadLayer.Clear();
            BralaVel.CAD_Polyline poly = null;
            BralaVel.CAD_Text_Line text = null;
            GeoPoint point = null;
            GeoPoint point2 = null;
            CAD_Vertex_2D P2 = new CAD_Vertex_2D();

            foreach (garvotorContourLine ccont in cList)
            {
                foreach (GeoObjectPolyline c in ccont.Contours)
                {
                    poly = new CAD_Polyline();
                    poly.SetBorderColor(lineColor);
                    foreach (GeoPoint P in c.PL)
                    {
                        poly.AddPoint(P.X, P.Y, ccont.getElevation());
                    }
                    layerentry.CadLayer.Add(poly);
                }

                foreach (garvotorContourLine.localTextBlock t in ccont.Texts)
                {
                    text = new CAD_Text_Line();
                    CAD_Vertex_2D P1 = new CAD_Vertex_2D();
                    point = new GeoPoint(t.StartPoint);
                    point2 = new GeoPoint(t.EndPoint);
                    text.TextSize = ccont.textHeight;
                    text.TextString = ccont.ToString();
                    text.TextColor = textColor;
                    text.OnMatrixPoint = ccont.MaxtrixPoint;
                    P1 = new CAD_Vertex_2D();
                    P1.X = point.X;
                    P1.Y = point.Y;
                    text.Vertex1 = P1;
                    P2 = new CAD_Vertex_2D();
                    P2.X = point2.X;
                    P2.Y = point2.Y;
                    text.Vertex2 = P2;
                    layerentry.CadLayer.Add(text);
                }
            }

            // Called once, after all entities have been added to the layer.
            baseModuleLayerTool._Instance.RefreshNodeData();
        }

        /// <summary>
        /// Adds one named line per sub-contour to the group, with every vertex taking the level as
        /// Z. The first sub-contour gets the plain level label. Later ones get a space, the
        /// sub-contour key and their index appended; index 2, for example, ends in the key followed
        /// by 2.
        /// </summary>
        public static void addToLineGroup(CommonDataLineGroupInternal linegroup, List<garvotorContourLine> cList)
        {
            CommonDataNamedLine linentry = null;
            CommonDataLineVertex lineVert = null;

            foreach (garvotorContourLine ccont in cList)
            {
                for (int actc = 0; actc < ccont.Contours.Count; actc++)
                {
                    GeoObjectPolyline actcont = ccont.Contours[actc];
                    linentry = new CommonDataNamedLine();
                    linentry.Name = ccont.ToString();
                    if (actc != 0)
                        linentry.Name += " " + MLocalCommonLanguage._Instance.SubcontourKey + actc;
                    foreach (GeoPoint P in actcont.PL)
                    {
                        lineVert = new CommonDataLineVertex();
                        lineVert.SetCoord(P.X, P.Y, ccont.getElevation());
                        linentry.AddPoint(lineVert, 0);
                    }
                    linegroup.LineList.Add(linentry);
                }
            }
        }
    }

    /// <summary>
    /// Collects the segments of one level before they are joined into polylines.
    /// </summary>
    public class garvotorContourSegemntContainer
    {
        public List<Edge> segmentList = new List<Edge>();
    }

    /// <summary>
    /// One contour segment at a given level, produced from a single triangle.
    /// </summary>
    public class garvotorContourSegemnt
    {
        public double step;
        public Edge internalLine;

        public garvotorContourSegemnt(double stepLevle, Point p1, Point p2)
        {
            internalLine = new Edge(p1.DeepCopy(), p2.DeepCopy());
            step = stepLevle;
        }
    }

    /// <summary>
    /// One contour level: its height, the sub-polylines found at it and the labels placed on them.
    /// Labels are built by createTextBlocks. Building is deferred to drawing when no display list
    /// is available, and PrevoiusContour decides which way each label runs.
    /// </summary>
    public class garvotorContourLine : garvotor_interface_drawable
    {
        #region Text of Zvalues

        /// <summary>
        /// A height label drawn along the line from its start point to its end point.
        /// </summary>
        internal class localTextBlock : garvotor_interface_drawable
        {
            private string zValue;
            private InterfacePointBase linepa;
            private InterfacePointBase linepe;
            double size = 0;
            int matrixpoint = 0;
            /// <summary>
            /// Stays false, so both draw calls pass false for it.
            /// </summary>
            bool checkdirection = false;

            public localTextBlock(string zValue, InterfacePointBase linepa, InterfacePointBase linepe, double size, int matrixpoint)
            {
                this.zValue = zValue;
                this.linepa = linepa;
                this.linepe = linepe;
                this.size = size;
                this.matrixpoint = matrixpoint;
            }

            internal InterfacePointBase StartPoint
            {
                get { return linepa; }
                set { linepa = value; }
            }

            internal InterfacePointBase EndPoint
            {
                get { return linepe; }
                set { linepe = value; }
            }

            public bool drawObject(localDisplayList graphiclist)
            {
                graphiclist.AddTextOnLine2D(zValue, linepa, linepe, size, matrixpoint, checkdirection, false, true, true);
                return true;
            }
            /// <summary>
            /// Same as the other overload, but uses the caller's text size instead of the stored
            /// one.
            /// </summary>
            public bool drawObject(localDisplayList graphiclist, double drawSize)
            {
                graphiclist.AddTextOnLine2D(zValue, linepa, linepe, drawSize, matrixpoint, checkdirection, false, true, true);
                return true;
            }
        }
        #endregion

        #region attributes


        private double zValue = 0;

        // mehrere Subkonturen
        public List<GeoObjectPolyline> Contours = new List<GeoObjectPolyline>();
        /// <summary>
        /// Default label height; SetContourText overwrites it.
        /// </summary>
        public double textHeight = 0.3;

        /// <summary>
        /// Passed unchanged as the matrix point to every label and every CAD text; nothing in this
        /// class assigns it after initialisation.
        /// </summary>
        private int maxtrixPoint = 8;

        // Texte/Zahlenwerte (Texte dabei auf die Konturen, wie in texts)
        private List<localTextBlock> texts = new List<localTextBlock>();
        /// <summary>
        /// Neighbouring contour whose lines decide each label's direction; while it is null, labels
        /// keep the direction of their segment.
        /// </summary>
        private garvotorContourLine prevoiusContour = null;
        /// <summary>
        /// When true, the side test in createTextBlocks is inverted.
        /// </summary>
        private bool firstContour = false;
        /// <summary>
        /// Set when label positions could not be measured for lack of a display list; drawObject
        /// then rebuilds the labels once and resets it.
        /// </summary>
        private bool reCalculateTextPosition = false;

        #endregion

        #region Construction

        public garvotorContourLine(double newZ)
        {
            zValue = newZ;
        }

        #endregion

        #region properties

        public int MaxtrixPoint
        {
            get
            {
                return maxtrixPoint;
            }

            private set
            {
                maxtrixPoint = value;
            }
        }

        public garvotorContourLine PrevoiusContour
        {
            get
            {
                return prevoiusContour;
            }
            set
            {
                prevoiusContour = value;
            }
        }

        public bool FirstContour
        {
            get
            {
                return firstContour;
            }
            set
            {
                firstContour = value;
            }
        }

        #endregion

        #region Auslesen

        internal List<localTextBlock> Texts
        {
            get { return texts; }
            set { texts = value; }
        }

        /// <summary>
        /// The level label, also used for label text, CAD text and line names.
        /// </summary>
        public override string ToString()
        {
            return garvotorFormat.format(zValue, 2);
        }

        public double getElevation()
        {
            return zValue;
        }
        #endregion

        #region graphics output

        /// <summary>
        /// Draws every sub-contour, rebuilds the labels first if their positioning was deferred,
        /// then draws the labels. Always returns true.
        /// </summary>
        public bool drawObject(localDisplayList graphiclist)
        {
            foreach (GeoObjectPolyline c in Contours)
            {
                graphiclist.AddPolyline2D(c, 0.001);
            }
            if (reCalculateTextPosition == true)
            {
                createTextBlocks();
                reCalculateTextPosition = false;
            }
            foreach (localTextBlock t in texts)
                t.drawObject(graphiclist);
            return true;
        }


        #endregion

        #region Text of Zvalues

        /// <summary>
        /// Rebuilds one label per sub-contour. A segment long enough for the text is chosen, and a
        /// perpendicular through its midpoint is cast toward the previous contour. The first
        /// collected intersection decides the side. When that point lies left of the segment, start
        /// and end are swapped, so the previous contour ends up on the right of the label line;
        /// FirstContour mirrors this to the left. With no previous contour or no hit, the segment's
        /// own direction is kept.
        /// </summary>
        internal void createTextBlocks()
        {
            texts.Clear();
            List<GeoToolIntersectionPoint> plist = new List<GeoToolIntersectionPoint>();
            GeoToolIntersection cut = new GeoToolIntersection();
            GeoTool tool = GeoTool.Get();

            foreach (GeoObjectPolyline c in Contours)
            {
                plist.Clear();
                GeoPoint srt, end;
                calculateTextposition(c, out srt, out end);
                GeoPoint mitte = new GeoPoint();
                tool.CalculateMidPoint(srt, end, ref mitte);
                double dirvec = tool.PointDirection(srt, end);
                GeoPoint perpP2 = new GeoPoint();
                // The second point is placed 2 units from the midpoint at the segment direction
                // minus a quarter turn, which gives a perpendicular.
                tool.CalculatePointVector(mitte, 2, dirvec - (Math.PI / 2), ref perpP2);
                GeoLine perpCont = new GeoLine(mitte, perpP2);
                if (prevoiusContour != null)
                {
                    double newdist = Math.Abs(zValue - prevoiusContour.zValue);
                    // Both ChangeLength arguments are 10000 plus the height gap, so the
                    // perpendicular can reach the previous contour's lines.
                    perpCont.ChangeLength(10000 + newdist, 10000 + newdist);
                    foreach (GeoObjectPolyline p in prevoiusContour.Contours)
                    {
                        cut.Clear();
                        cut.SetData(p, perpCont);
                        cut.SetSortPoint(mitte);
                        cut.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
                        cut.Perform();
                        if (cut.GetCutCount() > 0)
                            plist.AddRange(cut.CPL);
                    }
                    if (plist.Count > 0)
                    {
                        GeoTool.SideDef sd = new GeoLine(srt, end).GetPointSide(plist[0]);
                        if (firstContour == true)
                        {
                            if (sd == GeoTool.SideDef.SideLeft)
                                sd = GeoTool.SideDef.SideRight;
                            else if (sd == GeoTool.SideDef.SideRight)
                                sd = GeoTool.SideDef.SideLeft;
                        }
                        switch (sd)
                        {
                            case (GeoTool.SideDef.SideLeft):
                                srt = new GeoPoint(srt);
                                end = new GeoPoint(end);
                                srt.Swap(end);
                                break;
                            case (GeoTool.SideDef.SideMiddle):
                                break;
                            case (GeoTool.SideDef.SideRight):
                                break;
                        }
                    }
                }
                // A label is added even for a sub-contour with fewer than two points or with
                // deferred positioning; in those cases start and end are new default points.
                texts.Add(new localTextBlock(garvotorFormat.format(zValue, 2), srt, end, textHeight, maxtrixPoint));
            }
        }

        /// <summary>
        /// Picks the label segment for one sub-contour. The display list is looked up from the
        /// current project module, then from the base module. Fewer than two points, or no display
        /// list, gives default points, and a missing display list also flags a rebuild at the next
        /// draw.
        /// </summary>
        internal void calculateTextposition(GeoObjectPolyline polyline, out GeoPoint geoPointStart, out GeoPoint geoPointEnd)
        {
            localDisplayList graphiclist = projectManagermentInterface._Instance?.CurrentModule?.GC?.GL ?? baseModuleInterface._Instance?.GC?.GL ?? projectManagermentInterface._Instance?.CurrentModule?.GC?.GL;

            if (polyline.PL.Count < 2)
            {
                geoPointStart = new GeoPoint();
                geoPointEnd = new GeoPoint();
                return;
            }
            if (graphiclist == null)
            {
                reCalculateTextPosition = true;
                geoPointStart = new GeoPoint();
                geoPointEnd = new GeoPoint();
                return;
            }
            else
            {
                calculateTextposition(graphiclist, getStartIndex(polyline), polyline, out geoPointStart, out geoPointEnd);
            }
        }



        /// <summary>
        /// Middle segment of the polyline: with 7 points, index 3 gives segment 3–4, and a
        /// two-point polyline uses its only segment.
        /// </summary>
        private int getStartIndex(GeoObjectPolyline contour)
        {
            if (contour.PL.Count == 2)
            {
                return 0;
            }
            else
            {
                return contour.PL.Count / 2;
            }
        }

        /// <summary>
        /// Starts at the middle segment and, while the label is wider than it, tests segments
        /// outward, one step down and then one step up per round, taking the first segment longer
        /// than the label. Downward indices must stay above 0, and upward ones need a following
        /// point. Example with 7 points and start 3: segments 2, 4, 1 and 5 are tried, indices 0
        /// and 6 fail the bounds, and segment 3 is used as the fallback.
        /// </summary>
        private void calculateTextposition(localDisplayList graphiclist, int startInd, GeoObjectPolyline contour, out GeoPoint startPoint, out GeoPoint endPoint)
        {
            if ((startInd < 0) || (contour.PL.Count < startInd || contour.PL.Count < startInd + 1 || contour.PL.Count == startInd + 1))
            {
                // A start index without a following point makes the indexing below fail; the
                // message box is shown first, but execution continues.
                System.Windows.Forms.DialogResult dr = garvotorMessageBox.ShowMessage("Hier stimmt was nicht");
            }
            startPoint = contour.PL[startInd];
            endPoint = contour.PL[startInd + 1];
            double dist = GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
            // Label width at textHeight, compared directly with the 2D length of the segment.
            float textsize = graphiclist.MeasureText(textHeight, garvotorFormat.format(zValue, 2)).Width;
            int add = 1;
            bool found = false;
            bool foundPositive = false;
            // dist is not updated inside the loop, so the loop only ends through one of its
            // returns.
            while (textsize > dist)
            {
                int startIndMinus = startInd - add;
                if (startIndMinus > 0 && found == false)
                {
                    if (examineSegmentAtIndex(graphiclist, contour, out startPoint, out endPoint, startIndMinus))
                        return;
                }
                else
                {
                    found = true;
                }

                int startIndPlus = startInd + add;
                if (startIndPlus > 0 && startIndPlus + 2 <= contour.PL.Count && foundPositive == false)
                {
                    if (examineSegmentAtIndex(graphiclist, contour, out startPoint, out endPoint, startIndPlus))
                        return;
                }
                else
                {
                    foundPositive = true;
                }
                if (found == true && foundPositive == true)
                {
                    startPoint = contour.PL[startInd];
                    endPoint = contour.PL[startInd + 1];
                    return;
                }
                add++;
            }
        }

        /// <summary>
        /// Sets the out points to the segment at firstIndex even when that segment is too short;
        /// the caller's fallback resets them.
        /// </summary>
        private bool examineSegmentAtIndex(localDisplayList graphiclist, GeoObjectPolyline contour, out GeoPoint startPoint, out GeoPoint endPoint, int firstIndex)
        {
            startPoint = contour.PL[firstIndex];
            endPoint = contour.PL[firstIndex + 1];
            return examineSegmentAtIndex(graphiclist, startPoint, endPoint);
        }

        /// <summary>
        /// True only when the label width is strictly less than the segment's 2D length.
        /// </summary>
        private bool examineSegmentAtIndex(localDisplayList graphiclist, GeoPoint startPoint, GeoPoint endPoint)
        {
            double dist = GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
            if (graphiclist.MeasureText(textHeight, garvotorFormat.format(zValue, 2)).Width < dist)
                return true;
            return false;
        }
        #endregion
    }


}
