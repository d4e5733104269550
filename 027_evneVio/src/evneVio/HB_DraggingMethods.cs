/*
 * Static preview routines that each take a DraggingData and add temporary geometry to its DGL
 * display list. They read their input from the shared static fields below rather than from
 * parameters, so callers must set those fields (_CurrentLine, _CurrentGeoWand, _CurrentAussparung,
 * _TempStuetze, _TempGeoStuetze, _ActionCount) before dragging starts. Several routines also write
 * results back into that shared state, such as _EndPointOnAxis, the Aussparung's start and end
 * stations, and the Stuetze's points and sizes, so a later step sees the last preview's values.
 * _ActionCount selects which click stage of a multi-click pick is being previewed. A few helpers
 * decide whether a picked grip vertex or coupled object qualifies for selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using zendaZa;
using torvaRel;
using static galnono.CoordinateSystemTool;
using GeometrieManager;
using caltaBex;
using solvino;
using evneVio;
using valtenia.VectorGeometry;
using static lorlaZa.graphicInteractiveContext;
using static lorlaZa.graphicInteractiveGripTool;
using lorlaZa;

namespace evneVio
{
    public static class HB_DraggingMethods
    {

        /// <summary>
        /// Shared line that most previews work on. It starts as an empty line, so the VertexList
        /// count checks work before anything is picked, and the routines still guard against null.
        /// </summary>
        public static CommonDataNamedLine _CurrentLine = new CommonDataNamedLine();
        public static HB_DachLineContainer _CurrentDachlineContainer = null;
        public static HB_GeoWand _CurrentGeoWand = null;
        public static HB_Aussparung _CurrentAussparung = null;
        /// <summary>
        /// Click stage of a multi-click pick: 0 while the first point is chosen, higher values for
        /// later points. CallDraggingPickAussparung and CallDraggingPickStuetze branch on it.
        /// </summary>
        public static int _ActionCount = 0;
        /// <summary>
        /// Projection of the first picked point. CallDraggingPickAussparung sets it in stage 0 and
        /// reads it later, and in CallDraggingMovePassPoint a non-null value switches on the second
        /// marker and the connecting line.
        /// </summary>
        public static GeoPoint3D _StartPointOnAxis = null;
        public static GeoPoint3D _EndPointOnAxis = null;
        /// <summary>
        /// Offset distance used by the wall-side and pass-point previews to build a parallel to
        /// _CurrentLine.
        /// </summary>
        public static double _Wandstaerke = 0.0;
        /// <summary>
        /// Lines that CallDraggingSetGrate draws every frame, before the line that is still being
        /// built.
        /// </summary>
        public static List<CommonDataNamedLine> _GrateLineList = new List<CommonDataNamedLine>();

        public static HB_Bauteil _TempStuetze = null;
        public static HB_GeoStuetze _TempGeoStuetze = null;
        /// <summary>
        /// Stuetze second-click mode. When true, the end point is placed at the stored width or
        /// radius toward the cursor; when false, the cursor's distance sets the size.
        /// </summary>
        public static bool _PickByValues = true;
        /// <summary>
        /// When true, the later Aussparung stage snaps the width: a Fenster keeps its current
        /// width, and a Tuer takes the nearest width from HB_Options._TuerWerteTabelle.
        /// </summary>
        public static bool _Norm = false;


        /// <summary>
        /// Draws the current line plus a rubber-band segment to the cursor. The named line is
        /// converted to a polyline and the cursor's X/Y is appended to that converted polyline, not
        /// to _CurrentLine's VertexList. An empty line draws nothing.
        /// </summary>
        public static void CallDraggingMoveVertex(DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOn();
            dragging.DGL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
            if (_CurrentLine != null)
            {
                if (_CurrentLine.VertexList.Count > 0)
                {
                    GeoObjectPolyline curLine = GeoToolHB.ConvertNamedLineToPolyline(_CurrentLine);
                    GeoPoint worldPoint = new GeoPoint();
                    worldPoint.X = dragging.World.X;
                    worldPoint.Y = dragging.World.Y;
                    curLine.PL.Add(worldPoint);
                    dragging.DGL.AddPolyline2D(curLine, HB_Options._LineWidth);
                }
            }
        }

        /// <summary>
        /// Highlights the segment of _CurrentLine nearest the cursor. Something is drawn only when
        /// GetClosestSegment returns true.
        /// </summary>
        public static void CallDraggingHighlightSegment(DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
            dragging.DGL.AddLineWidth(HB_Options._LineWidth);
            if (_CurrentLine != null)
            {
                if (_CurrentLine.VertexList.Count > 0)
                {
                    CommonDataLineVertex v1 = new CommonDataLineVertex();
                    CommonDataLineVertex v2 = new CommonDataLineVertex();
                    if (_CurrentLine.GetClosestSegment(dragging.World, out v1, out v2))
                    {
                        GeoPoint p1 = new GeoPoint();
                        GeoPoint p2 = new GeoPoint();
                        p1.set(v1);
                        p2.set(v2);
                        dragging.DGL.AddLine2D(p1, p2);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a magenta grip at the cursor's projection onto _CurrentLine, but only when the
        /// projection's station lies between the stations of the first and last vertices; at least
        /// two vertices are required. _EndPointOnAxis is assigned before the range check, so it
        /// holds the projection even when nothing is drawn.
        /// </summary>
        public static void CallDraggingPickWallVertex(DraggingData dragging)
        {
            if (_CurrentLine == null || _CurrentLine.VertexList.Count < 2)
            {
                return;
            }
            double sta1, sta2, sta3;
            sta1 = GeoToolHB.getStationOnAxis(_CurrentLine, _CurrentLine.VertexList.First().X, _CurrentLine.VertexList.First().Y, false);
            sta2 = GeoToolHB.getStationOnAxis(_CurrentLine, _CurrentLine.VertexList.Last().X, _CurrentLine.VertexList.Last().Y, false);
            GeoTool.SideDef side;
            _EndPointOnAxis = GeoToolHB.getPointOnAxis(_CurrentLine, dragging.World.X, dragging.World.Y, out side);
            sta3 = GeoToolHB.getStationOnAxis(_CurrentLine, _EndPointOnAxis.X, _EndPointOnAxis.Y, false);
            // Example: first vertex at station 0 and last at 5. A projection at station 6 fails
            // the sta3 > sta2 test and returns without drawing.
            if (sta3 < sta1 || sta3 > sta2)
            {
                return;
            }
            GripPoint gp = new GripPoint();
            gp.X = _EndPointOnAxis.X;
            gp.Y = _EndPointOnAxis.Y;
            gp.Z = _EndPointOnAxis.Z;
            gp.color = System.Drawing.Color.Magenta;
            bool d = gp.drawObject(dragging.DGL);

        }

        /// <summary>
        /// Accepts only vertices coded HB_Constants.vertexTypTop.
        /// </summary>
        public static bool IsSelectedWallVertexAtTopEdge(object connectedObject)
        {
            return IsSelectedWallVertexValid(connectedObject, false);
        }

        /// <summary>
        /// Accepts only vertices coded HB_Constants.vertexTypTopJust.
        /// </summary>
        public static bool IsSelectedWallVertexAtTopEdgeAndFree(object connectedObject)
        {
            return IsSelectedWallVertexValid(connectedObject, true);
        }

        /// <summary>
        /// Unwraps a grip to its connected object, then requires a CommonDataLineVertex whose Code
        /// matches the requested kind and whose X, Y and Z exactly equal those of some vertex of
        /// _CurrentGeoWand's actual hull curve. Any other object yields false. _CurrentGeoWand must
        /// be set whenever a vertex is passed.
        /// </summary>
        public static bool IsSelectedWallVertexValid(object connectedObject, bool isJustFree)
        {
            if (connectedObject is GripPoint)
            {
                connectedObject = (connectedObject as GripPoint).connectedObject;
            }
            CommonDataLineVertex selectedVertex = connectedObject as CommonDataLineVertex;
            if (selectedVertex != null)
            {
                // codeIsValid does not depend on the hull vertex, so a wrong code makes Any false
                // for every element. Coordinates are compared with exact floating-point equality.
                bool codeIsValid = isJustFree ? (selectedVertex.Code == HB_Constants.vertexTypTopJust) : (selectedVertex.Code == HB_Constants.vertexTypTop);
                return _CurrentGeoWand.getActualHullcurve().VertexList.Any(v => v.X == selectedVertex.X && v.Y == selectedVertex.Y && v.Z == selectedVertex.Z && codeIsValid);
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the object is a child couple object that is also a gmObjectBase,
        /// has a DA11CoupleLink, and that link's IF_GetOriginal gives a non-null HB_ObjectBase.
        /// Every other path returns false.
        /// </summary>
        public static bool CheckGMCoupleObjectSelection(object connectedObject)
        {
            garvotor_interface_DA11_childCoupleObject ccObject = connectedObject as garvotor_interface_DA11_childCoupleObject;
            if (ccObject != null)
            {
                if (ccObject is garvotor_interface_gmObjectBase)
                {
                    if (ccObject.DA11CoupleLink != null)
                    {
                        garvotor_interface_DA11_parentCoupleLink coupleItem = ccObject.DA11CoupleLink;
                        isl_interface_DA11_parentCoupleObject parentCoupleObject = coupleItem.IF_GetOriginal();
                        if (parentCoupleObject != null && parentCoupleObject is HB_ObjectBase)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Previews placing _CurrentAussparung in _CurrentGeoWand. Positions are stations on an
        /// axis offset from _CurrentLine by half the layer thickness. Stage 0 moves the existing
        /// opening with the cursor at its stored width; later stages span from _StartPointOnAxis to
        /// the cursor. New start and end values are written to _StartPoint.X and _EndPoint.X only
        /// when they fall inside the axis range, while the opening is drawn every frame.
        /// </summary>
        public static void CallDraggingPickAussparung(DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
            dragging.DGL.AddLineWidth(HB_Options._LineWidth);
            GeoTool.SideDef side;
            double As = 0.0;
            double Ae = 0.0;
            if (_CurrentLine != null)
            {
                if (_CurrentLine.VertexList.Count > 0)
                {
                    bool valid = true;
                    double width = 0.0;
                    garvotor_interface_oberbauten3D_oberbau layerDef = null;
                    // Without a layer link or layer def, width stays 0 and the offset axis
                    // coincides with _CurrentLine.
                    if (_CurrentGeoWand._LayerModelLink != null)
                    {
                        layerDef = _CurrentGeoWand._LayerModelLink.GetLayerDef() as garvotor_interface_oberbauten3D_oberbau;
                    }
                    if (layerDef != null)
                    {
                        width = layerDef.IF_GetDicke();
                    }
                    // The sign is flipped for clockwise lines, then halved. For example, thickness
                    // 0.24 on a clockwise line gives an offset of -0.12.
                    if (GeoToolHB.isNamedLineClockwise(_CurrentLine))
                    {
                        width *= -1.0;
                    }
                    width /= 2.0;

                    GeoObjectPolyline clockwisePolyline = GeoToolHB.ConvertNamedLineToPolyline(_CurrentLine);
                    CommonDataNamedLine innerAxis = GeoToolHB.ConvertPolylineToNamedLine(clockwisePolyline.CreateParallel(width, false));
                    GeoObjectPolyline innerAxisPolyline = clockwisePolyline.CreateParallel(width, false);
                    // Copy lengthened with ChangeLength(9999, 9999) and used only for the Tuer
                    // side tests, so a cursor past the wall ends still gets a left or right side.
                    innerAxisPolyline.ChangeLength(9999.0, 9999.0);
                    CommonDataNamedLine innerAxisExent = GeoToolHB.ConvertPolylineToNamedLine(innerAxisPolyline);
                    // minS and maxS bound the valid stations. Any start or end outside them marks
                    // the frame invalid.
                    double minS = GeoToolHB.getStationOnAxis(innerAxis, innerAxis.VertexList[0].X, innerAxis.VertexList[0].Y, false);
                    double maxS = GeoToolHB.getStationOnAxis(innerAxis, innerAxis.VertexList.Last().X, innerAxis.VertexList.Last().Y, false);

                    if (_ActionCount == 0)
                    {
                        // Stage 0: the cursor's projection becomes the new start.
                        _StartPointOnAxis = GeoToolHB.getPointOnAxis(innerAxis, dragging.World.X, dragging.World.Y, out side);
                        // StariA is the straight 2D distance from the axis's first vertex to the
                        // projection.
                        double StariA = GeoTool.Get().CoordDistance2D(innerAxis.VertexList[0].X, innerAxis.VertexList[0].Y, _StartPointOnAxis.X, _StartPointOnAxis.Y);
                        // The distance between two X values at Y = 0 is their absolute difference;
                        // for example, start X 1.2 and end X 2.0 give Wiad 0.8. A zero width
                        // becomes 0.0001.
                        double Wiad = GeoTool.Get().CoordDistance2D(_CurrentAussparung._StartPoint.X, 0, _CurrentAussparung._EndPoint.X, 0);
                        if (Wiad == 0.0)
                        {
                            Wiad = 0.0001;
                        }
                        HB_GeoBase geo = _CurrentAussparung.GetGeoObject();
                        geo._ShowTempLabel = true;
                        As = StariA;
                        Ae = StariA + Wiad;
                        // Keeps the stored orientation: an opening whose end X was before its
                        // start X gets its end placed before the new start.
                        if (_CurrentAussparung._EndPoint.X < _CurrentAussparung._StartPoint.X)
                        {
                            Ae = StariA - Wiad;
                        }
                        // A Tuer whose end leaves the range is flipped to the other side of the
                        // start. Example: As 0.3, Wiad 0.8, minS 0 gives Ae -0.5, which is
                        // replaced by 1.1.
                        if (geo is HB_GeoTuer)
                        {
                            if (Ae < minS || Ae > maxS)
                            {
                                if (Ae < As)
                                {
                                    Ae = StariA + Wiad;
                                }
                                else
                                {
                                    Ae = StariA - Wiad;
                                }
                            }
                        }
                        if (As < minS || As > maxS || Ae < minS || Ae > maxS)
                        {
                            valid = false;
                        }
                        if (valid)
                        {
                            _CurrentAussparung._StartPoint.X = As;
                            _CurrentAussparung._EndPoint.X = Ae;
                            geo._Width = Wiad;
                            // The Tuer side is Aussen when the cursor lies left of the extended
                            // axis, and Innen otherwise.
                            if (geo is HB_GeoTuer)
                            {
                                HB_GeoTuer tuer = (HB_GeoTuer)geo;
                                GeoPoint3D pOnAxis = GeoToolHB.getPointOnAxis(innerAxisExent, dragging.World.X, dragging.World.Y, out side);
                                if (side == GeoTool.SideDef.SideLeft)
                                {
                                    tuer._Wandseite = HB_GeoTuer.Side.Aussen;
                                }
                                else
                                {
                                    tuer._Wandseite = HB_GeoTuer.Side.Innen;
                                }
                            }
                            bool c = _CurrentAussparung.CalculateMe(geo);
                        }
                        bool d = _CurrentAussparung.drawMe(dragging.DGL, true);
                    }
                    else
                    {
                        // Later stage: the start stays at _StartPointOnAxis and the cursor
                        // projection gives the end, so Wiad is |StariE - StariA|.
                        _EndPointOnAxis = GeoToolHB.getPointOnAxis(innerAxis, dragging.World.X, dragging.World.Y, out side);
                        double StariA = GeoTool.Get().CoordDistance2D(innerAxis.VertexList[0].X, innerAxis.VertexList[0].Y, _StartPointOnAxis.X, _StartPointOnAxis.Y);
                        double StariE = GeoTool.Get().CoordDistance2D(innerAxis.VertexList[0].X, innerAxis.VertexList[0].Y, _EndPointOnAxis.X, _EndPointOnAxis.Y);
                        double Wiad = GeoTool.Get().CoordDistance2D(StariA, 0, StariE, 0);
                        if (Wiad == 0.0)
                        {
                            Wiad = 0.0001;
                        }
                        HB_GeoBase geo = _CurrentAussparung.GetGeoObject();
                        if (_Norm)
                        {
                            if (geo is HB_GeoFenster)
                            {
                                Wiad = geo._Width;
                            }
                            else if (geo is HB_GeoTuer)
                            {
                                double wide = 0.0;
                                double dif = double.MaxValue;
                                // Nearest-match search over column 0 of the door table. Example: a
                                // dragged width of 0.8 against 0.635, 0.76, 0.885 and 1.010 picks
                                // 0.76 (difference 0.04). Strict < keeps the first of equal
                                // candidates, and a result of 0.0 leaves Wiad unchanged.
                                for (int i = 0; i < HB_Options._TuerWerteTabelle.GetLength(0); i++)
                                {
                                    double Wiad2 = GeoTool.Get().CoordDistance2D(Wiad, 0, HB_Options._TuerWerteTabelle[i, 0], 0);
                                    if (Wiad2 < dif)
                                    {
                                        dif = Wiad2;
                                        wide = HB_Options._TuerWerteTabelle[i, 0];
                                    }
                                }
                                if (wide != 0.0)
                                {
                                    Wiad = wide;
                                }
                            }
                        }
                        geo._ShowTempLabel = true;
                        // The span starts at the start point. When the cursor is before it, StariA
                        // 3, StariE 2 and a snapped Wiad of 1.2 give 1.8..3 with _Norm and 2..3.2
                        // without; with Wiad 1 both cases give 2..3.
                        if (geo is HB_GeoFenster || geo is HB_GeoDurchbruch)
                        {
                            As = StariA;
                            Ae = StariA + Wiad;
                            if (StariE < StariA)
                            {
                                if (_Norm)
                                {
                                    As = StariA - Wiad;
                                    Ae = StariA;
                                }
                                else
                                {
                                    As = StariE;
                                    Ae = StariE + Wiad;
                                }
                            }
                            if (As < minS || As > maxS || Ae < minS || Ae > maxS)
                            {
                                valid = false;
                            }
                            if (valid)
                            {
                                _CurrentAussparung._StartPoint.X = As;
                                _CurrentAussparung._EndPoint.X = Ae;
                                geo._Width = Wiad;
                            }
                        }
                        else if (geo is HB_GeoTuer)
                        {
                            // For a Tuer only the end moves, to the cursor's side of the start.
                            // The start station from stage 0 is kept, and the door side is
                            // re-evaluated against the extended axis.
                            Ae = StariA + Wiad;
                            if (StariE < StariA)
                            {
                                Ae = StariA - Wiad;
                            }
                            if (Ae < minS || Ae > maxS)
                            {
                                valid = false;
                            }
                            if (valid)
                            {
                                _CurrentAussparung._EndPoint.X = Ae;
                                HB_GeoTuer tuer = (HB_GeoTuer)geo;
                                GeoPoint3D pOnAxis = GeoToolHB.getPointOnAxis(innerAxisExent, dragging.World.X, dragging.World.Y, out side);
                                if (side == GeoTool.SideDef.SideLeft)
                                {
                                    tuer._Wandseite = HB_GeoTuer.Side.Aussen;
                                }
                                else
                                {
                                    tuer._Wandseite = HB_GeoTuer.Side.Innen;
                                }
                                tuer._Width = Wiad;
                            }
                        }
                        // CalculateMe runs only for a valid frame. drawMe runs either way, so an
                        // out-of-range drag draws the opening without new stations.
                        if (valid)
                        {
                            bool c = _CurrentAussparung.CalculateMe(geo);
                        }
                        bool d = _CurrentAussparung.drawMe(dragging.DGL, true);
                    }
                }
            }
        }

        /// <summary>
        /// Previews the wall side. _CurrentLine is drawn in black. Then, in magenta, an outline
        /// runs from its first point along a parallel offset by _Wandstaerke toward the cursor's
        /// side (positive for left, negative for right) and back to its last point.
        /// </summary>
        public static void CallDraggingChangeWallSide(DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddLineWidth(HB_Options._LineWidth);
            if (_CurrentLine != null)
            {
                if (_CurrentLine.VertexList.Count > 0)
                {
                    GeoObjectPolyline innerAxis = GeoToolHB.ConvertNamedLineToPolyline(_CurrentLine);
                    GeoObjectPolyline pol2 = new GeoObjectPolyline();

                    dragging.DGL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.LightGray);
                    dragging.DGL.AddPolyline2D(innerAxis);

                    GeoTool.SideDef side = GeoTool.SideDef.SideUndefined;
                    GeoPoint3D p = GeoToolHB.getPointOnAxis(_CurrentLine, dragging.World.X, dragging.World.Y, out side);

                    // With an undefined side, pol2 stays empty and the outline is only the line's
                    // two end points.
                    if (side == GeoTool.SideDef.SideLeft)
                    {
                        pol2 = innerAxis.CreateParallel(_Wandstaerke);
                    }
                    else if (side == GeoTool.SideDef.SideRight)
                    {
                        pol2 = innerAxis.CreateParallel(-_Wandstaerke);
                    }
                    GeoObjectPolyline pol3 = new GeoObjectPolyline();
                    pol3.PL.Add(innerAxis.PL[0]);
                    foreach (GeoPoint pt in pol2.PL)
                    {
                        pol3.PL.Add(pt);
                    }
                    pol3.PL.Add(innerAxis.PL[innerAxis.PL.Count - 1]);

                    dragging.DGL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
                    dragging.DGL.AddPolyline2D(pol3);
                }
            }
        }

        /// <summary>
        /// Draws _CurrentLine and its parallel at _Wandstaerke, the Dachline container if one is
        /// set, and a red pass-point marker. The marker sits at _StartPointOnAxis when that is set,
        /// otherwise at the cursor. Once a start exists, a green cursor marker and a joining line
        /// are added.
        /// </summary>
        public static void CallDraggingMovePassPoint(DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.AddColorDef(System.Drawing.Color.Magenta);
            dragging.DGL.AddLineWidth(HB_Options._LineWidth);

            if (_CurrentLine != null)
            {
                GeoObjectPolyline innerAxisPolyline = GeoToolHB.ConvertNamedLineToPolyline(_CurrentLine);
                GeoObjectPolyline polyline = innerAxisPolyline.CreateParallel(_Wandstaerke, true);

                dragging.DGL.AddPolyline2D(innerAxisPolyline);
                dragging.DGL.AddPolyline2D(polyline);
            }

            if (_CurrentDachlineContainer != null)
            {
                _CurrentDachlineContainer.drawObject(dragging.DGL);
            }
            double size = HB_Options._PassPointSize;
            // Each marker is drawn twice: a white one a unit larger underneath, then the colored
            // one on top. For example, size 7 gives the colored marker line width 3 and the white
            // one width 4 and size 8.
            double size2 = Math.Floor(size / 2.0);
            GeoPoint pworld = new GeoPoint(dragging.World.X, dragging.World.Y);
            if (_StartPointOnAxis != null)
            {
                pworld = _StartPointOnAxis;
            }
            dragging.DGL.AddLineWidth(size2 + 1.0);
            dragging.DGL.AddColorDef(System.Drawing.Color.White);
            dragging.DGL.AddPoint3D(pworld, size + 1.0);
            dragging.DGL.AddColorDef(System.Drawing.Color.Red);
            dragging.DGL.AddLineWidth(size2);
            dragging.DGL.AddPoint3D(pworld, size);
            if (_StartPointOnAxis != null)
            {
                GeoPoint pworld2 = new GeoPoint(dragging.World.X, dragging.World.Y);
                dragging.DGL.AddLineWidth(size2 + 1.0);
                dragging.DGL.AddColorDef(System.Drawing.Color.White);
                dragging.DGL.AddPoint3D(pworld2, size + 1.0);
                dragging.DGL.AddColorDef(System.Drawing.Color.Green);
                dragging.DGL.AddLineWidth(size2);
                dragging.DGL.AddPoint3D(pworld2, size);
                dragging.DGL.AddLineWidth(HB_Options._PassPointLineSize);
                dragging.DGL.AddLine2D(pworld, pworld2);
            }
        }

        /// <summary>
        /// Draws the finished grate lines in green, then the line being built. With no vertices
        /// only a cursor marker is drawn; otherwise markers sit at the first vertex and at the
        /// cursor, joined by a line. Only VertexList[0] is used.
        /// </summary>
        public static void CallDraggingSetGrate(DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddColorDef(System.Drawing.Color.Green, System.Drawing.Color.LightGray);
            dragging.DGL.AddLineWidth(HB_Options._LineWidth);

            foreach (CommonDataNamedLine l in _GrateLineList)
            {
                bool c = l.drawObject(dragging.DGL);
            }

            if (_CurrentLine != null)
            {
                if (_CurrentLine.VertexList.Count == 0)
                {
                    GeoPoint p = new GeoPoint(dragging.World.X, dragging.World.Y);
                    dragging.DGL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
                    dragging.DGL.AddPoint2D(p, 0.05, 0.02);
                    return;
                }

                GeoPoint worldPoint = new GeoPoint(dragging.World.X, dragging.World.Y);
                dragging.DGL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
                dragging.DGL.AddPoint2D(_CurrentLine.VertexList[0].X, _CurrentLine.VertexList[0].Y, 0.05, 0.02);
                displayObjectLine3D dol = dragging.DGL.AddLine2D(_CurrentLine.VertexList[0].X, _CurrentLine.VertexList[0].Y, worldPoint.X, worldPoint.Y);
                dragging.DGL.AddPoint2D(worldPoint, 0.05, 0.02);
            }
        }
        /// <summary>
        /// Previews a Stuetze by _ActionCount stage; _TempStuetze and _TempGeoStuetze must be set.
        /// Stage 0 puts the start at the cursor and the end _Width further along +X. Every stage
        /// finishes by rebuilding the coordinate system and drawing.
        /// </summary>
        public static void CallDraggingPickStuetze(DraggingData dragging)
        {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
            dragging.DGL.AddLineWidth(HB_Options._LineWidth);

            if (_ActionCount == 0)
            {
                _TempStuetze._StartPoint = new GeoPoint3D(dragging.World.X, dragging.World.Y, 0);
                _TempStuetze._EndPoint = new GeoPoint3D(dragging.World.X + _TempGeoStuetze._Width, dragging.World.Y, 0);
            }
            else if (_ActionCount == 1)
            {
                // Stage 1 with _PickByValues: the end lies toward the cursor at _Width, or at half
                // the diameter for rund, so only the direction follows the cursor.
                if (_PickByValues)
                {
                    double distance = _TempGeoStuetze._Width;
                    if (_TempGeoStuetze._Typ == HB_GeoStuetze.Stuetzentyp.rund)
                    {
                        distance = _TempGeoStuetze._Diameter / 2.0;
                    }
                    double az = GeoTool.Get().CoordDirection(_TempStuetze._StartPoint.X, _TempStuetze._StartPoint.Y, dragging.World.X, dragging.World.Y);
                    GeoPoint3D p = new GeoPoint3D();
                    bool b = GeoTool.Get().CalculatePointVector(_TempStuetze._StartPoint, distance, az, ref p);
                    _TempStuetze._EndPoint = p;
                }
                else
                {
                    // Stage 1 by cursor: the cursor's distance from the start becomes the width.
                    _TempStuetze._EndPoint = new GeoPoint3D(dragging.World.X, dragging.World.Y, 0);
                    double length = GeoTool.Get().PointDistance(_TempStuetze._StartPoint, _TempStuetze._EndPoint);
                    // A zero distance becomes 0.0001, and the end is shifted along +X so that
                    // start and end stay distinct.
                    if (length == 0.0)
                    {
                        length = 0.0001;
                        _TempStuetze._EndPoint = new GeoPoint3D(dragging.World.X + length, dragging.World.Y, 0);
                    }
                    _TempGeoStuetze._Width = length;
                    if (_TempGeoStuetze._Typ == HB_GeoStuetze.Stuetzentyp.rund)
                    {
                        // For rund the distance is a radius. For example, 0.25 gives diameter 0.5,
                        // and width and length become 0.5.
                        _TempGeoStuetze._Diameter = length * 2.0;
                        _TempGeoStuetze._Width = _TempGeoStuetze._Diameter;
                        _TempGeoStuetze._Length = _TempGeoStuetze._Diameter;
                    }
                }
            }
            else
            {
                if (!_PickByValues)
                {
                    if (_TempGeoStuetze._Typ == HB_GeoStuetze.Stuetzentyp.rechteckig)
                    {
                        GeoPoint pResult = new GeoPoint();
                        double distance = 0.0;
                        // Later stages, rechteckig and picked by cursor: the length is the
                        // distance CheckPointOnLineDistance reports between the cursor and the
                        // start–end line.
                        GeoTool.Get().CheckPointOnLineDistance(_TempStuetze._StartPoint, _TempStuetze._EndPoint, dragging.World, ref pResult, out distance);
                        _TempGeoStuetze._Length = distance;
                    }
                }
            }
            // Runs at every stage so the drawn Stuetze reflects the points and sizes just set.
            _TempStuetze.CreateCoordSystem(_TempGeoStuetze);
            bool a = _TempGeoStuetze.drawMe2D(dragging.DGL, true);
        }
    }
}
