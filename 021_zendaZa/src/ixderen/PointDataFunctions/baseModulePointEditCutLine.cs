/*
 * Lets the user pick two lines in the graphic view, computes where they cross in 2D, and adds the
 * chosen crossing as a new project point with a height taken from one of four modes. SelectLine
 * collects picked vertices into Line1 or Line2, where Line2 may be an arc through three points.
 * findPointByCut sets calc, redraws so that findCutPoints refills CutPointList, then takes the
 * single crossing or the one nearest a clicked coordinate. refreshHeight turns that ResultPoint
 * into NewValueZ, and AddNewPoint stores it. The Display* virtual methods are hooks that do
 * nothing here and let a derived class show lines, results and messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using solsaBex;
using valtenia;
using GeometrieManager;
using dalnoRix;
using ixderen;
using torvaRel;
using lorlaZa;
using Point = valtenia.VectorGeometry.Point;

namespace ixderen.PointDataFunctions
    {
        /// <summary>
        /// Shares one set of fields across the select, compute and add steps, so the calls must
        /// come in order: both lines are selected, then findPointByCut runs, then AddNewPoint.
        /// </summary>
        public class baseModulePointEditCutLine : baseModulePointEditBaseClass
        {
            /// <summary>
            /// Set by EstablishConnection and read through _Instance; it stays null until
            /// EstablishConnection is called.
            /// </summary>
            private static baseModulePointEditCutLine _instance;
              
            /// <summary>
            /// Replaced on every StartFunction call. Every drawing method except ClearDrawing uses
            /// it without a null check, so those methods need StartFunction to have run first.
            /// </summary>
            private lorlaZa.graphicInteractiveContext GC;
            private static string loc(int id) => LocalizeDefaultHandler.LocString(id);
            /// <summary>
            /// LineModeKreis matters only for the second line. SelectLine then asks for a third
            /// point and turns the first two vertices into an arc.
            /// </summary>
            public enum LineModeDef
            {
                LineModeGerade = 0,
                LineModeKreis = 1,
            }
            /// <summary>
            /// Chooses the branch refreshHeight uses to fill NewValueZ.
            /// </summary>
            public enum ZModeDef
            {
                ByInterpolationLine1 = 0,
                ByInterpolationLine2 = 1,
                ByInput = 2,
                ByHorizon = 3,
            }
            /// <summary>
            /// Read by SelectLine (third pick for the second line) and by refreshHeight (straight
            /// or arc interpolation along Line2).
            /// </summary>
            public LineModeDef CurrentLineMode = LineModeDef.LineModeGerade;
            /// <summary>
            /// Starts as ByInput. SetCurrentHeightMode cannot set ByInput, so that mode is
            /// reachable only by writing this field directly.
            /// </summary>
            public ZModeDef CurrentHeightMode = ZModeDef.ByInput;
            /// <summary>
            /// Queried only in ByHorizon mode, where refreshHeight calls it without a null check.
            /// </summary>
            public isl_interface_dgmHorizon Horizon = null;
            /// <summary>
            /// When true, AddNewPoint takes the number from GetCurrentPointNumber instead of the
            /// highest project number plus one.
            /// </summary>
            public bool UseCustomPointNumber = false;
            public string CustomPointNumber = "";
            public string CurrentPointCode = "";
            /// <summary>
            /// Becomes NewValueZ as it stands in ByInput mode.
            /// </summary>
            public double CurrentHeightValue = 0.0;
            /// <summary>
            /// Added to the horizon height in ByHorizon mode, and also added when the horizon
            /// lookup fails and the base height is 0.
            /// </summary>
            public double CurrentDeltaZ = 0.0;
            /// <summary>
            /// Separate context created fresh in each getRefpointCoord call and closed before that
            /// call returns.
            /// </summary>
            private lorlaZa.graphicInteractiveContext GC2;
            /// <summary>
            /// Set by StartFunction. DrawCurrentData does nothing while it is still null.
            /// </summary>
            private lorlaZa.graphicDataSourceModule GI = null;
            /// <summary>
            /// The chosen crossing. Null means none is chosen yet, and DrawCurrentData then shows
            /// all candidates. getRefpointCoord first stores the raw clicked position here.
            /// </summary>
            private InterfacePointBase ResultPoint = null;
            /// <summary>
            /// Line1 and Line2 are replaced as a whole by SelectLine, and only when all of its
            /// picks succeed.
            /// </summary>
            private CommonDataNamedLine Line1 = null;
            private CommonDataNamedLine Line2 = null;
            /// <summary>
            /// The line under construction during SelectLine. It is set to null on any cancelled
            /// pick, so the stored line keeps its old value.
            /// </summary>
            private CommonDataNamedLine DraggingLine = null;
            /// <summary>
            /// One arc object reused for the drag preview and for the final arc in SelectLine. Its
            /// RADIUS after Create is copied into the line vertices.
            /// </summary>
            private GeoArc DrawArc = new GeoArc();
            /// <summary>
            /// False while lines are being picked, so only the lines are drawn. findPointByCut sets
            /// it true to start computing crossings on each redraw.
            /// </summary>
            private bool calc = false;
            /// <summary>
            /// Cleared and refilled on every findCutPoints call, so index-based selections refer to
            /// its latest contents.
            /// </summary>
            private List<GeoPoint> CutPointList = new List<GeoPoint>();
            /// <summary>
            /// Length used for the dashed helper drawings. For arcs it becomes an angle: with
            /// radius 30, alpha = 3 / 30 = 0.1 radians on each side of the crossing.
            /// </summary>
            private double offsetValue = 3;
            /// <summary>
            /// Tells SelectLine which line to store and tells the drag callback which other line to
            /// draw.
            /// </summary>
            private bool isFirstLine = true;
            /// <summary>
            /// Index into CutPointList, written only by findNearestPoint. Its start value 0 matches
            /// the single-crossing case.
            /// </summary>
            private int selectedIndex = 0;
            public double NewValueX = 0;
            public double NewValueY = 0;
            /// <summary>
            /// Height written by refreshHeight and stored by AddNewPoint in place of ResultPoint.Z.
            /// </summary>
            public double NewValueZ = 0;

            /// <summary>
            /// Gives the object last registered through EstablishConnection, or null if there is
            /// none.
            /// </summary>
            public static baseModulePointEditCutLine _Instance
            {
                get
                {
                    return _instance;
                }
            }
         
            public baseModulePointEditCutLine()
            {
                
            }
            /// <summary>
            /// Registers this object for the static _Instance. A later call on another object
            /// replaces it.
            /// </summary>
            public void EstablishConnection()
            {
                _instance = this;
            }
            /// <summary>
            /// Maps 0 to ByInterpolationLine1 and 1 to ByInterpolationLine2. Any other value maps
            /// to ByHorizon, so 2 gives ByHorizon and not ByInput.
            /// </summary>
            public void SetCurrentHeightMode(int mode)
            {
                if (mode == 0)
                {
                    CurrentHeightMode = ZModeDef.ByInterpolationLine1;
                }
                else if (mode == 1)
                {
                    CurrentHeightMode = ZModeDef.ByInterpolationLine2;
                }
                else
                {
                    CurrentHeightMode = ZModeDef.ByHorizon;
                }
            }
        /// <summary>
        /// Zeichnet die aktuellen Informationen: Linien, Schnittpunkte etc.
        /// </summary>
        public void DrawCurrentData()
            {
                // Exits before the first StartFunction. While calc is set, crossings are
                // recomputed on every redraw, so the no-crossing message can appear again with
                // each redraw.
                if (GI == null)
                    return;
                // Clears earlier temporary drawing first, because each draw method only adds
                // objects.
                GC.TGL.Clear();
                if (!calc)
                {
                    drawLines();
                }
                else
                {
                    // With no chosen point, every crossing is drawn with its helper lines.
                    // Otherwise only the crossing at selectedIndex gets helpers, and it is drawn
                    // in red among the gray ones.
                    if (findCutPoints())
                    {
                        if (ResultPoint == null)
                        {                   
                            drawOffsetLines();
                            drawLines();
                            drawIntersectPoints();
                        }
                        else
                        {
                            drawSelectedOffsetLines(selectedIndex);
                            drawLines();
                            drawSelectedPoint(selectedIndex);
                        }
                    }
                    else
                    {
                        drawLines();
                    }
                }
                // The objects above are only collected in GC.TGL. This call makes them visible.
                GC.RedrawTemp();
            }
            /// <summary>
            /// Zeichnet nur die Linien
            /// </summary>
            public void drawLines()
            {
                
                // Style settings are added ahead of the objects so that both lines use blue and
                // width 0.1. A line that is still null is skipped.
                GC.TGL.AddAdaptiveModes(true, false);
                GC.TGL.AddBorderFillModes(true, false);
                GC.TGL.AddColorDef(Color.Blue, Color.Black);
                GC.TGL.AddLineWidth(0.1);

                if (Line1 != null)
                {
                    Line1.drawObject(GC.TGL);
                }

                if (Line2 != null)
                {
                    Line2.drawObject(GC.TGL);
                }
            }
            /// <summary>
            /// Löscht die Zeichnung
            /// </summary>
            public void ClearDrawing()
            {
                // The only drawing method that checks GC for null, so it can run before
                // StartFunction has been called.
                if (GC != null)
                {
                    GC.TGL.Clear();
                    GC.RedrawTemp();
                }
            }
            /// <summary>
            /// Zeichnet alle Schnittpunkte
            /// </summary>
            private void drawIntersectPoints()
            {
                // Each crossing is drawn red with size 5.
                GC.TGL.AddColorDef(Color.Red, Color.Black);
                GC.TGL.AddLineWidth(0.2);
                foreach (GeoPoint gp in CutPointList)
                {
                    GC.TGL.AddPoint3D(gp, 5);
                }
            }
            /// <summary>
            /// Zeichnet alle Schnittpunkte mit den offset-Linien
            /// </summary>
            public void drawOffsetLines()
            {
                // For each crossing outside a line's picked extent, draws a dashed magenta guide
                // from that line's nearer end vertex to the crossing and lengthens it by
                // offsetValue. This shows the extension that produced the crossing. For an arc
                // Line2, the whole circle is drawn instead.
                GC.TGL.AddAdaptiveModes(true, false);
                GC.TGL.AddBorderFillModes(true, false);
                GC.TGL.AddHighlightColor();
                GC.TGL.AddLineWidth(0.1);
                Pen p = new Pen(Color.Magenta);
                p.DashStyle = DashStyle.Dash;
                foreach (GeoPoint gp in CutPointList)
                {
                    GeoPoint g = gp;
                    //linie1 zeichnen
                    if (!isPointOnLine(Line1, g))
                    {
                        GeoLine gl = new GeoLine();
                        // Compares the crossing's distance to the first and last vertex. On a tie
                        // the last vertex is used.
                        if (GeoTool.Get().PointDistance(Line1.VertexList[0], g) < GeoTool.Get().PointDistance(Line1.VertexList[Line1.VertexList.Count - 1], g))
                        {
                            gl = new GeoLine(Line1.VertexList[0], g);
                        }
                        else
                        {
                            gl = new GeoLine(Line1.VertexList[Line1.VertexList.Count - 1], g);
                        }

                        gl.ChangeLength(0, offsetValue);
                        GC.TGL.AddPenBrush(p, Brushes.Magenta);
                        GC.TGL.AddLine2D(gl, 0.1);
                    }
                    //linie2 zeichnen
                    if (Line2.VertexList[0].Radius == 0)
                    {
                        if (!isPointOnLine(Line2, g))
                        {
                            GeoLine gl = new GeoLine();
                            if (GeoTool.Get().PointDistance(Line2.VertexList[0], g) < GeoTool.Get().PointDistance(Line2.VertexList[Line2.VertexList.Count - 1], g))
                            {
                                gl = new GeoLine(Line2.VertexList[0], g);
                            }
                            else
                            {
                                gl = new GeoLine(Line2.VertexList[Line2.VertexList.Count - 1], g);
                            }
                            gl.ChangeLength(0, offsetValue);
                            GC.TGL.AddPenBrush(p, Brushes.Magenta);
                            GC.TGL.AddLine2D(gl, 0.1);
                        }

                    }
                    else
                    {
                        // isPointOnArc also requires the crossing to lie on the arc, so crossings
                        // on the rest of the circle get the guide.
                        if (!isPointOnArc(Line2, g))
                        {
                            // Only the first curve is checked. If it is an arc and MakeCircle
                            // succeeds, that circle is drawn. Otherwise nothing is drawn for
                            // Line2.
                            GeoCurve gc = Line2.CreateGeoConnectedCurve().CurveList[0];

                            if (gc is GeoArc)
                            {
                                GeoArc ga = (GeoArc)gc;
                                if (ga.MakeCircle())
                                {
                                    GC.TGL.AddPenBrush(p, Brushes.Magenta);
                                    displayObjectArc2D dg2 = GC.TGL.AddArc2D(ga);
                                }
                            }


                        }
                    }

                }
            }
            /// <summary>
            /// Zeichnet die offset-Linien zum ausgewählten Schnittpunkt
            /// </summary>
            public void drawSelectedOffsetLines(int index)
            {
                // Same guides as drawOffsetLines but only for the crossing at index. For an arc,
                // it draws two partial arcs instead of the full circle.
                GC.TGL.AddAdaptiveModes(true, false);
                GC.TGL.AddBorderFillModes(true, false);
                GC.TGL.AddHighlightColor();
                GC.TGL.AddLineWidth(0.1);
                Pen p = new Pen(Color.Magenta);
                p.DashStyle = DashStyle.Dash;
                GC.TGL.AddPenBrush(p, Brushes.Magenta);

                GeoPoint gp = null;
                // Copies the crossing at index. An index outside CutPointList leaves gp null, and
                // nothing is drawn.
                for (int i = 0; i < CutPointList.Count; i++)
                {
                    if (i == index)
                    {
                        gp = new GeoPoint(CutPointList[i]);
                    }
                }

                if (gp == null)
                    return;

                GeoPoint g = gp;
                //linie1 zeichnen
                if (!isPointOnLine(Line1, g))
                {
                    GeoLine gl = new GeoLine();
                    if (GeoTool.Get().PointDistance(Line1.VertexList[0], g) < GeoTool.Get().PointDistance(Line1.VertexList[Line1.VertexList.Count - 1], g))
                    {
                        gl = new GeoLine(Line1.VertexList[0], g);
                    }
                    else
                    {
                        gl = new GeoLine(Line1.VertexList[Line1.VertexList.Count - 1], g);
                    }

                    gl.ChangeLength(0, offsetValue);
                    GC.TGL.AddLine2D(gl, 0.1);

                }
                //linie2 zeichnen
                if (Line2.VertexList[0].Radius == 0)
                {
                    if (!isPointOnLine(Line2, g))
                    {
                        GeoLine gl = new GeoLine();
                        if (GeoTool.Get().PointDistance(Line2.VertexList[0], g) < GeoTool.Get().PointDistance(Line2.VertexList[Line2.VertexList.Count - 1], g))
                        {
                            gl = new GeoLine(Line2.VertexList[0], g);
                        }
                        else
                        {
                            gl = new GeoLine(Line2.VertexList[Line2.VertexList.Count - 1], g);
                        }
                        gl.ChangeLength(0, offsetValue);
                        GC.TGL.AddLine2D(gl, 0.1);
                    }

                }
                else
                {
                    if (!isPointOnArc(Line2, g))
                    {
                        GeoCurve gc = Line2.CreateGeoConnectedCurve().CurveList[0];
                        if (gc is GeoArc)
                        {
                            GeoArc ga = (GeoArc)gc;
                            GeoPoint endPoint = null;
                            Angle tempAngle = null;
                            // Angles from the arc centre to both ends and to the crossing. Each
                            // angle difference is taken in both orders and the smaller Value is
                            // kept.
                            Angle startAngle = new Angle(GeoTool.Get().PointDirection(ga.CP, Line2.VertexList[0]));
                            Angle endAngle = new Angle(GeoTool.Get().PointDirection(ga.CP, Line2.VertexList[Line2.VertexList.Count - 1]));
                            Angle cutAngle = new Angle(GeoTool.Get().PointDirection(ga.CP, g));
                            double difference = Angle.maxValue;
                            Angle d = cutAngle - startAngle;
                            Angle d2 = startAngle - cutAngle;
                            if (d.Value < difference)
                                difference = d.Value;
                            if (d2.Value < difference)
                                difference = d2.Value;
                            d = cutAngle - endAngle;
                            d2 = endAngle - cutAngle;
                            // If the crossing is closer in angle to the last vertex than to the
                            // first, that end is used for the guide. Otherwise the first vertex is
                            // used.
                            if (d.Value < difference || d2.Value < difference)
                            {
                                endPoint = new GeoPoint(Line2.VertexList[Line2.VertexList.Count - 1]);
                                tempAngle = endAngle;
                            }
                            else
                            {
                                endPoint = new GeoPoint(Line2.VertexList[0]);
                                tempAngle = startAngle;
                            }

                            // Arc angle for arc length offsetValue. For example, offset 3 on
                            // radius -30 gives -0.1, which is made positive.
                            double alpha = offsetValue / ga.RADIUS;
                            if (alpha < 0)
                                alpha *= -1;
                            GeoPoint startPoint = new GeoPoint();
                            GeoPoint cutPoint = new GeoPoint();
                            // Two angles alpha before and after the crossing. The check below
                            // swaps them so that rightAngle is the one nearer the chosen end, and
                            // it flips the sign of radius for the drawn arcs.
                            Angle rightAngle = cutAngle + alpha;
                            Angle leftAngle = cutAngle - alpha;
                            double radius = ga.RADIUS;
                            if (radius < 0)
                                radius *= -1;
                            double radiusCopy = radius;
                            difference = Angle.maxValue;
                            d = tempAngle - rightAngle;
                            d2 = rightAngle - tempAngle;
                            if (d.Value < difference)
                                difference = d.Value;
                            if (d2.Value < difference)
                                difference = d2.Value;
                            d = tempAngle - leftAngle;
                            d2 = leftAngle - tempAngle;
                            if (d.Value < difference || d2.Value < difference)
                            {
                                rightAngle = cutAngle - alpha;
                                leftAngle = cutAngle + alpha;
                                radius = radius * (-1);
                            }
                            // Both points are placed on the circle with the positive radius.
                            // Despite its name, cutPoint here is the point alpha past the
                            // crossing, not the crossing itself.
                            bool gp1 = GeoTool.Get().CalculatePointVector(ga.CP, radiusCopy, rightAngle.Value, ref startPoint);
                            bool gp2 = GeoTool.Get().CalculatePointVector(ga.CP, radiusCopy, leftAngle.Value, ref cutPoint);

                            // p1 runs from the chosen end to the point just before the crossing,
                            // and p3 spans from there across the crossing. Together they show the
                            // continuation from the line end through the crossing.
                            GeoArc p1 = new GeoArc();
                            p1.SP = endPoint;
                            p1.RADIUS = radius;
                            p1.EP = startPoint;

                            GeoArc p3 = new GeoArc();
                            p3.SP = startPoint;
                            p3.RADIUS = radius;
                            p3.EP = cutPoint;

                            displayObjectArc2D dg2 = GC.TGL.AddArc2D(p1);
                            displayObjectArc2D dg3 = GC.TGL.AddArc2D(p3);

                        }
                    }
                }
            }

            
            /// <summary>
            /// Hebt einen bestimmten Schnittpunkt hervor.
            /// </summary>
            public void drawSelectedPoint(int index)
            {
                // Draws every crossing. The one at index is red with width 0.2, and the others are
                // gray with width 0.1, so the user still sees the alternatives.
                for (int i = 0; i < CutPointList.Count; i++)
                {
                    if (i == index)
                    {
                        GC.TGL.AddColorDef(Color.Red, Color.Black);
                        GC.TGL.AddLineWidth(0.2);
                    }
                    else
                    {
                        GC.TGL.AddColorDef(Color.Gray, Color.Black);
                        GC.TGL.AddLineWidth(0.1);
                    }
                    GC.TGL.AddPoint3D(CutPointList[i], 5);
                }
            }
            /// <summary>
            /// Initialisiert den GraphicInteractiveContext
            /// </summary>
            public void StartFunction()
            {
                // Creates a new context on each call. It needs baseModuleInterface._Instance and
                // its graphicConnection to exist.
                GI = baseModuleInterface._Instance.graphicConnection;
                GC = GI.CreateInteractiveContext();
            }
            public void EndFunction()
            {
                // Closes the context but leaves GC set, so later drawing through GC still reaches
                // it.
                GC.CloseContextOnly();
            }
            /// <summary>
            /// Wählt die erste oder zweite Linie aus.
            /// </summary>
            public void SelectLine(bool firstLine)
            {
                // Runs picks in sequence: a start point, an end point, and for the second line in
                // arc mode a third point. Each pick adds a vertex. A cancel at any stage sets
                // DraggingLine to null, so the stored line stays unchanged.
                isFirstLine = firstLine;
                StartFunction();
                // Starts empty so the drag callback first previews just the cursor point.
                DraggingLine = new CommonDataNamedLine();
                GC.DisplayText(loc(142990));
                GC.AddSelectionByType(typeof(InterfacePointBase));
                GC.SetDraggingFunction(CallDraggingMouseMoveLine);
                if (GC.PickOrSelectPoint())
                {
                    // The picked coordinate is copied into a new vertex. A straight line ends up
                    // with two vertices of radius 0.
                    GeoPoint3D gp1 = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                    CommonDataLineVertex v1 = new CommonDataLineVertex();
                    v1.X = gp1.X;
                    v1.Y = gp1.Y;
                    v1.Z = gp1.Z;
                    DraggingLine.VertexList.Add(v1);
                    GC.DisplayText(loc(143057));
                    GC.AddSelectionByType(typeof(InterfacePointBase));
                    GC.SetDraggingFunction(CallDraggingMouseMoveLine);
                    if (GC.PickOrSelectPoint())
                    {
                        GeoPoint3D gp2 = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                        CommonDataLineVertex v2 = new CommonDataLineVertex();
                        v2.X = gp2.X;
                        v2.Y = gp2.Y;
                        v2.Z = gp2.Z;
                        DraggingLine.VertexList.Add(v2);
                        // Only the second line can become an arc. The first line always keeps two
                        // vertices, even in arc mode.
                        if (!isFirstLine && CurrentLineMode == LineModeDef.LineModeKreis)
                        {
                            GC.DisplayText(loc(143126));
                            GC.AddSelectionByType(typeof(InterfacePointBase));
                            GC.SetDraggingFunction(CallDraggingMouseMoveLine);
                            if (GC.PickOrSelectPoint())
                            {
                                GeoPoint3D gp3 = new GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                                InterfacePointBase sp = DraggingLine.GetSecondLastVertex();
                                InterfacePointBase vp = DraggingLine.GetLastVertex();
                                InterfacePointBase pp = gp3;
                                // The arc through the two vertices and the third point gives the
                                // radius for both existing vertices. The third point is then added
                                // as a vertex with the default radius, which gives three vertices
                                // in all.
                                bool g = DrawArc.Create(sp, vp, pp, false);
                                DraggingLine.GetSecondLastVertex().Radius = DrawArc.RADIUS;
                                DraggingLine.GetLastVertex().Radius = DrawArc.RADIUS;
                                v1 = new CommonDataLineVertex();
                                v1.X = gp3.X;
                                v1.Y = gp3.Y;
                                v1.Z = gp3.Z;
                                DraggingLine.VertexList.Add(v1);
                            }
                            else
                            {
                                DraggingLine = null;
                            }
                        }
                        // Done once the second point is taken, so the next redraw shows only lines
                        // and any earlier choice is dropped.
                        calc = false;
                        ResultPoint = null;                    
                    }
                    else
                    {
                        DraggingLine = null;
                    }
                }
                else
                {
                    DraggingLine = null;
                }
                // The pick context is closed before the result is stored and redrawn.
                EndFunction();
                if (DraggingLine != null)
                {
                    if (isFirstLine)
                    {
                        Line1 = DraggingLine;
                    }
                    else
                    {
                        Line2 = DraggingLine;
                    }
                }
                // Both display hooks and the redraw run even after a cancel, showing the lines as
                // they now are.
                CallDisplayLineData();
                DrawCurrentData();
            }
            /// <summary>
            /// Zeichenroutine für das Dragging der Linien
            /// </summary>
            /// <param name="dragging"></param>
            public void CallDraggingMouseMoveLine(lorlaZa.graphicInteractiveContext.DraggingData dragging)
            {
                // Called while the mouse moves during a pick. It draws one already stored line in
                // blue: Line2 when picking the first line and Line2 exists, otherwise Line1 if it
                // is set.
                dragging.DGL.AddAdaptiveModes(true, false);
                dragging.DGL.AddBorderFillModes(true, false);
                dragging.DGL.AddColorDef(Color.Blue, Color.Black);
                dragging.DGL.AddLineWidth(1);
                if (isFirstLine && Line2 != null)
                {
                    Line2.drawObject(dragging.DGL);
                }
                else if (Line1 != null)
                {
                    Line1.drawObject(dragging.DGL);
                }
                dragging.DGL.AddHighlightColor();
                // With one vertex, the preview is a straight segment to the cursor. With two, it
                // is the arc through both vertices and the cursor. That case arises only at the
                // third pick of an arc.
                if (DraggingLine.VertexList.Count > 0)
                {
                    if (DraggingLine.VertexList.Count > 1)
                    {
                        InterfacePointBase sp = DraggingLine.GetSecondLastVertex();
                        InterfacePointBase vp = DraggingLine.GetLastVertex();
                        InterfacePointBase pp = new GeoPoint(dragging.World);
                        dragging.DGL.AddPoint2D(sp.X, sp.Y, 5);
                        dragging.DGL.AddPoint2D(vp.X, vp.Y, 5);
                        bool g = DrawArc.Create(sp, vp, pp, false);
                        dragging.DGL.AddArc2D(DrawArc);
                    }
                    else
                    {
                        dragging.DGL.AddPoint2D(DraggingLine.VertexList[0].X, DraggingLine.VertexList[0].Y, 5);
                        displayObjectLine3D newl = dragging.DGL.AddLine2D(DraggingLine.VertexList[0].X, DraggingLine.VertexList[0].Y, dragging.World.X, dragging.World.Y);
                    }
                }
                dragging.DGL.AddPoint2D(dragging.World.X, dragging.World.Y, 5);
            }

            /// <summary>
            /// Prüft, ob der Punkt auf der linie liegt.
            /// </summary>
            private bool isPointOnLine(CommonDataNamedLine line, GeoPoint cutPoint)
            {
                // Builds an axis from the line and compares stations. The point counts as on the
                // line only if its station lies strictly between 0 and the last vertex's station.
                // For example, with end station 10, station 4 gives true and station 0 or 10 gives
                // false. A failed lookup leaves the station at 0, which gives false.
                GeoTool.SideDef sd = 0;
                EQPAxisTool.EQPTAxisDef axis = new EQPAxisTool.EQPTAxisDef();
                line.AddLineDataToAxis(axis);
                double c = 0;
                double stationEnd = 0;
                double stationCut = 0;
                GeoPoint endPoint = new GeoPoint(line.VertexList[line.VertexList.Count - 1]);
                if (axis.GetStationByPoint(endPoint, out c, out sd))
                {
                    stationEnd = c;
                }
                if (axis.GetStationByPoint(cutPoint, out c, out sd))
                {
                    stationCut = c;
                }
                if (stationCut > 0 && stationCut < stationEnd)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Prüft, ob der Schittpunkt auf dem Gradenteil des Polygonzuges liegt
            /// </summary>
            private bool isPointOnArc(CommonDataNamedLine line, GeoPoint cutPoint)
            {
                // Same station test as isPointOnLine, but the point must also lie within 0.001 of
                // the axis point at that station. This rejects points that only sit alongside the
                // arc. On a failed lookup, gp keeps its default value.
                GeoTool.SideDef sd = 0;
                GeoPoint3D gp = new GeoPoint3D();
                EQPAxisTool.EQPTAxisDef axis = new EQPAxisTool.EQPTAxisDef();
                line.AddLineDataToAxis(axis);
                double c = 0;
                double stationEnd = 0;
                double stationCut = 0;
                GeoPoint endPoint = new GeoPoint(line.VertexList[line.VertexList.Count - 1]);
                if (axis.GetStationByPoint(endPoint, out c, out sd))
                {
                    stationEnd = c;
                }
                if (axis.GetStationByPoint(cutPoint, out c, out sd))
                {
                    stationCut = c;
                    axis.GetPoint3D(c, 0, 0, ref gp);
                }
                double distance = GeoTool.Get().PointDistance(cutPoint, gp);
                if (stationCut > 0 && stationCut < stationEnd && distance < 0.001)
                {
                    return true;
                }
                return false;
            }


            /// <summary>
            /// Gibt die Station eines Punktes auf dem Gradenteil des Polygonzuges zurück
            /// </summary>
            private double getStationOnLine(CommonDataNamedLine line, GeoPoint cutPoint)
            {
                // Returns 0 when the lookup fails, which cannot be told apart from a point at the
                // line's start.
                GeoTool.SideDef sd = 0;
                GeoPoint3D gp = new GeoPoint3D();
                EQPAxisTool.EQPTAxisDef axis = new EQPAxisTool.EQPTAxisDef();
                line.AddLineDataToAxis(axis);
                double c = 0;
                if (axis.GetStationByPoint(cutPoint, out c, out sd))
                {
                    return c;
                }
                return 0;
            }

            /// <summary>
            /// Does nothing unless both lines and ResultPoint are set. NewValueZ then keeps its
            /// previous value, and no display hook is called.
            /// </summary>
            public void refreshHeight()
            {
                if (Line1 != null)
                {
                    if (Line2 != null && ResultPoint != null)
                    {
                        // Linear interpolation by horizontal distance from the first vertex: Z =
                        // z0 + distance * dZ / length. For example, start Z 100 and end Z 110 over
                        // length 10 give 104 at distance 4.
                        if (CurrentHeightMode == ZModeDef.ByInterpolationLine1)              
                        {
                            double dZ = Line1.VertexList[Line1.VertexList.Count - 1].Z - Line1.VertexList[0].Z;
                            // Distance is unsigned, so a point beyond the first vertex (nearer to
                            // it and off the line) flips dZ. With the numbers above, a point 2
                            // before the start gives 100 - 2 = 98.
                            if (GeoTool.Get().PointDistance(Line1.VertexList[0], ResultPoint) < GeoTool.Get().PointDistance(Line1.VertexList[Line1.VertexList.Count - 1], ResultPoint))
                            {
                                if (!isPointOnLine(Line1, new GeoPoint(ResultPoint)))
                                {
                                    dZ *= -1;
                                }
                            }
                            double dStation = GeoTool.Get().CoordDistance2D(Line1.VertexList[0].X, Line1.VertexList[0].Y, Line1.VertexList[Line1.VertexList.Count - 1].X, Line1.VertexList[Line1.VertexList.Count - 1].Y);
                            // Horizontal length per unit of height. When dZ is 0 this becomes
                            // infinity, so the quotient below is 0 and Z equals the first vertex
                            // height.
                            double currentStation = dStation / dZ;
                            NewValueZ = Line1.VertexList[0].Z + GeoTool.Get().CoordDistance2D(Line1.VertexList[0].X, Line1.VertexList[0].Y, ResultPoint.X, ResultPoint.Y) / currentStation;
                        }
                        else if (CurrentHeightMode == ZModeDef.ByInterpolationLine2)
                        {
                            // The same interpolation applied to a straight Line2.
                            if (CurrentLineMode == LineModeDef.LineModeGerade)
                            {
                                double dZ = Line2.VertexList[Line2.VertexList.Count - 1].Z - Line2.VertexList[0].Z;
                                if (GeoTool.Get().PointDistance(Line2.VertexList[0], ResultPoint) < GeoTool.Get().PointDistance(Line2.VertexList[Line2.VertexList.Count - 1], ResultPoint))
                                {
                                    if (!isPointOnLine(Line2, new GeoPoint(ResultPoint)))
                                    {
                                        dZ *= -1;
                                    }
                                }
                                double dStation = GeoTool.Get().CoordDistance2D(Line2.VertexList[0].X, Line2.VertexList[0].Y, Line2.VertexList[Line2.VertexList.Count - 1].X, Line2.VertexList[Line2.VertexList.Count - 1].Y);
                                double currentStation = dStation / dZ;
                                NewValueZ = Line2.VertexList[0].Z + GeoTool.Get().CoordDistance2D(Line2.VertexList[0].X, Line2.VertexList[0].Y, ResultPoint.X, ResultPoint.Y) / currentStation;
                            }
                            else
                            {
                                // On the arc itself, height is interpolated by arc station. For
                                // example, end station 20, dZ 4 and station 5 give z0 + 1.
                                if (isPointOnArc(Line2, new GeoPoint(ResultPoint)))
                                {
                                    double dZ = Line2.VertexList[Line2.VertexList.Count - 1].Z - Line2.VertexList[0].Z;
                                    double endStation = getStationOnLine(Line2, new GeoPoint(Line2.VertexList[Line2.VertexList.Count - 1]));
                                    double currentStation = endStation / dZ;
                                    NewValueZ = Line2.VertexList[0].Z + getStationOnLine(Line2, new GeoPoint(ResultPoint)) / currentStation;
                                }
                                else
                                {
                                    // For a crossing on the rest of the circle, a temporary line l
                                    // is built and interpolated along instead.
                                    GeoCurve gc = Line2.CreateGeoConnectedCurve().CurveList[0];
                                    if (gc is GeoArc)
                                    {
                                        GeoArc ga = (GeoArc)gc;
                                        bool v1 = ga.MakeCircle();

                                        GeoObjectPolyline p2 = Line2.CreateCopy().CreatePolyline2D();
                                        bool v2 = p2.Close();

                                        // The arc's angular span is measured in the direction
                                        // reported by IsCounterClockwise on the closed 2D
                                        // polyline. tempAngle sits halfway back along that span.
                                        Angle startAngle = new Angle(GeoTool.Get().PointDirection(ga.CP, Line2.VertexList[0]));
                                        Angle endAngle = new Angle(GeoTool.Get().PointDirection(ga.CP, Line2.VertexList[Line2.VertexList.Count - 1]));

                                        Angle differenceAngle = null;
                                        Angle tempAngle = null;
                                        if (p2.IsCounterClockwise())
                                        {
                                            differenceAngle = endAngle - startAngle;
                                            tempAngle = endAngle - differenceAngle / 2;
                                        }
                                        else
                                        {
                                            differenceAngle = startAngle - endAngle;
                                            tempAngle = startAngle - differenceAngle / 2;
                                        }


                                        // l runs from Line2's last vertex back to its first and
                                        // carries the arc radius on its starting vertex.
                                        CommonDataNamedLine l = new CommonDataNamedLine();
                                        CommonDataLineVertex v = new CommonDataLineVertex();

                                        v.X = Line2.VertexList[Line2.VertexList.Count - 1].X;
                                        v.Y = Line2.VertexList[Line2.VertexList.Count - 1].Y;
                                        v.Z = Line2.VertexList[Line2.VertexList.Count - 1].Z;
                                        v.Radius = ga.RADIUS;
                                        l.VertexList.Add(v);
                                        // aus der Arc einen 2D-Teilkreis machen. da Abhängig von heightCouple, vertexlist kopieren, sonst ändert sich eigentliche Linie2
                                        if (differenceAngle.Value > Math.PI)
                                        {
                                            // A span over π radians gets an extra vertex at
                                            // tempAngle with Z 0 and the arc radius.
                                            GeoPoint pp = new GeoPoint();
                                            double radius = ga.RADIUS;
                                            if (radius < 0)
                                                radius *= -1;
                                            bool gp1 = GeoTool.Get().CalculatePointVector(ga.CP, radius, tempAngle.Value, ref pp);
                                            v = new CommonDataLineVertex();
                                            v.X = pp.X;
                                            v.Y = pp.Y;
                                            v.Z = 0;
                                            v.Radius = ga.RADIUS;
                                            l.VertexList.Add(v);
                                        }
                                        v = new CommonDataLineVertex();
                                        v.X = Line2.VertexList[0].X;
                                        v.Y = Line2.VertexList[0].Y;
                                        v.Z = Line2.VertexList[0].Z;
                                        l.VertexList.Add(v);


                                        // Because l is reversed, dZ is Line2's first Z minus its
                                        // last Z, and interpolation starts from the last vertex's
                                        // height.
                                        double dZ = l.VertexList[l.VertexList.Count - 1].Z - l.VertexList[0].Z;
                                        double endStation = getStationOnLine(l, new GeoPoint(l.VertexList[l.VertexList.Count - 1]));
                                        double currentStation = endStation / dZ;
                                        NewValueZ = l.VertexList[0].Z + getStationOnLine(l, new GeoPoint(ResultPoint)) / currentStation;

                                    }
                                }
                            }
                        }
                        else if (CurrentHeightMode == ZModeDef.ByInput)
                        {
                            // The entered value is used as it stands.
                            NewValueZ = CurrentHeightValue;
                        }

                        else if (CurrentHeightMode == ZModeDef.ByHorizon)
                        {
                            // The horizon is sampled at the plan position only. If the lookup
                            // fails the base is 0, so for example a delta of 0.5 gives 0.5.
                            GeoPoint gp = new GeoPoint(ResultPoint.X, ResultPoint.Y);
                            double slopeHorizon;
                            double zHorizon;
                            if (Horizon.IF_GetZCoordOnPoint(gp, out slopeHorizon, out zHorizon))
                            {
                                NewValueZ = zHorizon;
                            }
                            else
                            {
                                NewValueZ = 0;
                            }

                            NewValueZ += CurrentDeltaZ;
                        }
                        // Reports the chosen point and height through the hook whenever a height
                        // branch ran.
                        CallDisplayCutPointData();
                    }
                }
            }


            /// <summary>
            /// Gibt die Koordinaten des Anschlusspunktes bzw. den Anschlusspunkt selbst an
            /// </summary>
            public bool getRefpointCoord(bool isPointSelect, string commandText)
            {
                // Either selects a named point (isPointSelect) or takes a clicked coordinate with
                // Z 0. The result is written to ResultPoint. Returns false on cancel or when the
                // selected object cannot be cast to a point.
                double x = 0;
                double y = 0;
                double z = 0;
                // Created with false, unlike StartFunction, and held only for this call.
                GC2 = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(false);

                GC2.DisplayText(commandText);
                if (isPointSelect)
                {
                    GC2.AddSelectionByType(typeof(CommonDataNamedPoint));
                    if (GC2.SelectObject() == lorlaZa.InputKind.InputSelect)
                    {
                        try
                        {
                            // Read through a cast to Point. A failed cast is caught and treated as
                            // a cancel.
                            Point zp = (Point)(CommonDataNamedPoint)GC2.SelectedObject;
                            x = zp.X;
                            y = zp.Y;
                            z = zp.Z;
                            ResultPoint = new GeoPoint3D(x, y, z);
                        }
                        catch
                        {
                            GC2.CloseContext();
                            return false;
                        }
                    }
                    else
                    {
                        GC2.CloseContext();
                        return false;
                    }
                }
                else
                {
                    if (GC2.InputCoord(false) == lorlaZa.InputKind.InputCoord)
                    {
                        x = GC2.SelectedCoordX;
                        y = GC2.SelectedCoordY;
                        z = 0;
                        ResultPoint = new GeoPoint3D(x, y, z);
                    }
                    else
                    {
                        GC2.CloseContext();
                        return false;
                    }
                }
                if (ResultPoint != null)
                {
                    // Rounds to three decimals, so 12.34567 becomes 12.346 before it is written
                    // back into ResultPoint.
                    x = Math.Round(x, 3);
                    y = Math.Round(y, 3);
                    z = Math.Round(z, 3);
                    ResultPoint.X = x;
                    ResultPoint.Y = y;
                    ResultPoint.Z = z;
                }
                // Success closes with CloseContextOnly, while the failure paths use CloseContext.
                GC2.CloseContextOnly();
                return true;
            }
            /// <summary>
            /// Stellt den Punkt am Schnitt der Linien dar, wenn nur 1 Schnittpunkt vorhanden ist, sonst wird der Schnittpunkt eingeben
            /// </summary>
            public InterfacePointBase findPointByCut()
            {
                // Anschlusspunkt neu ermitteln
                calc = true;
                // Clearing ResultPoint makes the redraw compute crossings and show all of them.
                // The redraw needs Line1 and Line2 to be set, and it needs GI, or CutPointList
                // keeps its old contents.
                ResultPoint = null;
                DrawCurrentData();

                // 1. Anschlusspunkt ermitteln
                if (CutPointList.Count > 1)
                {
                    // With several crossings, the user clicks near one. The nearest is chosen:
                    // crossings at (0,0) and (20,0) with a click at (18,1) give (20,0) and
                    // selectedIndex 1. A cancel leaves ResultPoint null.
                    if (getRefpointCoord(false, loc(143195)))
                    {
                        if (ResultPoint != null)
                        {
                            ResultPoint = findNearestPoint();
                            DrawCurrentData();
                        }
                    }
                }
                else if (CutPointList.Count == 1)
                {
                    // The list entry itself is taken without a copy. selectedIndex is not changed
                    // here, and there is no redraw.
                    ResultPoint = CutPointList[0];
                }
                // Returns null when there is no crossing or the click is cancelled. In that case
                // refreshHeight leaves NewValueZ unchanged.
                refreshHeight();

                return ResultPoint;
            }
            /// <summary>
            /// berechnet die Schnittpunkte der 2 Linien
            /// </summary>
            public bool findCutPoints()
            {
                // Line1 is extended by 999999999 at both ends, so crossings beyond the picked
                // segments also count.
                CutPointList.Clear();
                GeoToolIntersection gti = new GeoToolIntersection();
                GeoObjectPolyline p1 = Line1.CreatePolyline2D();
                p1.ChangeLength(999999999, 999999999);
                // A straight Line2 is extended the same way, and the two polylines are
                // intersected.
                if (Line2.VertexList[0].Radius == 0)
                {
                    GeoObjectPolyline p2 = Line2.CreatePolyline2D();
                    p2.ChangeLength(999999999, 999999999);
                    gti.SetData(p1, p2);
                }
                else
                {

                    GeoCurve gc = Line2.CreateGeoConnectedCurve().CurveList[0];
                    if (gc is GeoArc)
                    {

                        GeoArc ga = (GeoArc)gc;
                        // When the arc can become a full circle, each segment of the extended
                        // Line1 is intersected with that circle in turn. The crossings are
                        // collected, and the method returns before the general path below.
                        if (ga.MakeCircle())
                        {
                            bool f = false;
                            for (int i = 1; i < p1.PL.Count; i++)
                            {
                                GeoLine gl = new GeoLine(p1.PL[i - 1], p1.PL[i]);
                                gti.SetData(gl, ga);
                                gti.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
                                if (gti.Perform())
                                {
                                    if (gti.GetCutCount() > 0)
                                    {
                                        for (int z = 0; z < gti.GetCutCount(); z++)
                                        {
                                            CutPointList.Add(gti.GetCutPoint(z).createCopy());
                                            f = true;
                                        }
                                        
                                    }
                                }
                            }
                            // No crossing with the circle reports the message through the hook and
                            // returns false with CutPointList empty.
                            if (!f)
                            {
                                DisplayMessageBox(loc(143286));
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            // If MakeCircle fails, or the first curve is not an arc, the extended
                            // polylines are intersected instead.
                            GeoObjectPolyline p2 = Line2.CreatePolyline2D();
                            p2.ChangeLength(999999999, 999999999);
                            gti.SetData(p1, p2);
                        }

                    }
                    else
                    {
                        GeoObjectPolyline p2 = Line2.CreatePolyline2D();
                        p2.ChangeLength(999999999, 999999999);
                        gti.SetData(p1, p2);
                    }
                }
                gti.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
                // Every crossing is copied into CutPointList. No crossing, or a failed Perform,
                // reports the message and returns false.
                if (gti.Perform())
                {
                    if (gti.GetCutCount() > 0)
                    {
                        for (int i = 0; i < gti.GetCutCount(); i++)
                        {
                            CutPointList.Add(gti.GetCutPoint(i).createCopy());
                        }
                        return true;   
                    }
                    else
                    {
                        DisplayMessageBox(loc(143286));
                        return false;
                    }
                }
                else
                {
                    DisplayMessageBox(loc(143286));
                    return false;
                }
            }

            /// <summary>
            /// Gibt den Punkt zurück, der dem angezeigten Anschlusspunkt am nächsten liegt. Errechnet, bevor Benutzer einen Punkt auswählen muss.
            /// </summary>
            public InterfacePointBase findNearestPoint()
            {
                // Linear scan for the crossing closest to ResultPoint. On equal distances the
                // earlier index wins. It needs ResultPoint set and at least one crossing, and
                // findPointByCut calls it only with two or more.
                int index = 0;
                double distance = 999999999;
                for (int i = 0; i < CutPointList.Count; i++)
                {
                    double d = GeoTool.Get().PointDistance(CutPointList[i], ResultPoint);
                    if (d < distance)
                    {
                        distance = d;
                        index = i;
                    }
                }
                // Returns a copy and records the index so that drawSelectedOffsetLines and
                // drawSelectedPoint highlight this crossing.
                GeoPoint neuerPunkt = CutPointList[index].createCopy();
                selectedIndex = index;
                return neuerPunkt;
            }
            /// <summary>
            /// Fügt im Projekt neuen Punkt hinzu.
            /// </summary>
            public void AddNewPoint()
            {
                // Does nothing until a crossing has been chosen.
                if (ResultPoint != null)
                {
                    // The default number is the project's highest number plus one, so with highest
                    // 57 the new point gets "58".
                    string number = (caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();
                    if (UseCustomPointNumber)
                    {
                        CustomPointNumber = GetCurrentPointNumber();
                        number = CustomPointNumber;
                        // A custom number that is already in use shows an error and returns
                        // without adding anything.
                        if (CheckPointnumberUsed(CustomPointNumber))
                        {
                            fenreNo.Message.ShowMessageBox(loc(142249) + CustomPointNumber + loc(142310), loc(142500), fenreNo.IconTypes.Error);
                            return;
                        }
                    }
                    // Plan position comes from ResultPoint, but height comes from NewValueZ, so
                    // refreshHeight must run first.
                    AddNewPoint((double)ResultPoint.X, (double)ResultPoint.Y, NewValueZ, number.ToString(), CurrentPointCode, true);
                    GC.TGL.Clear();
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                }
            }
            /// <summary>
            /// Callbackfunktion, anzeigen der Polygonzug und sonstigen Eingaben
            /// </summary>
            public void CallDisplayLineData()
            {
                // CallDisplayLineData, CallDisplayCutPointData and CallDisplayLineMode pass
                // current state to the matching virtual hook.
                DisplayBaseLineData(Line1, Line2);
            }

            /// <summary>
            /// Callbackfunktion, anzeigen der Polygonzug und sonstigen Eingaben
            /// </summary>
            public void CallDisplayCutPointData()
            {
                DisplayCutPointData(ResultPoint, NewValueZ);
            }
            /// <summary>
            /// Callbackfunktion, anzeigen des Linienmodus
            /// </summary>
            public void CallDisplayLineMode()
            {
                DisplayLineMode(CurrentLineMode);
            }

            

            #region "Functions to overwrite by derived classes."
            /// <summary>
            /// Returns the stored custom number when enabled, and an empty string otherwise. A
            /// derived class can supply the number from its own input.
            /// </summary>
            public virtual string GetCurrentPointNumber()
            {
                if (UseCustomPointNumber)
                    return CustomPointNumber;
                return "";
            }

            /// <summary>
            /// Called after every SelectLine. Either line may be null.
            /// </summary>
            public virtual void DisplayBaseLineData(CommonDataNamedLine line1, CommonDataNamedLine line2)
            {
            }
            /// <summary>
            /// Called from refreshHeight with the chosen point and its computed height.
            /// </summary>
            public virtual void DisplayCutPointData(InterfacePointBase cutPoint, double zValue)
            {
            }
            public virtual void DisplayLineMode(LineModeDef lineMode)
            {
            }
            /// <summary>
            /// Receives the no-crossing message from findCutPoints. The base version shows nothing.
            /// </summary>
            public virtual void DisplayMessageBox(string message)
            {
            }
            #endregion

        }
    }
