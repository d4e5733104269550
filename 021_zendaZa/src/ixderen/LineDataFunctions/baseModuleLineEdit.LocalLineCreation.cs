/*
 * Runs an interactive loop that builds a polyline one input at a time in a graphic interactive
 * context, then finishes the line and can store it in the current line group. CreateNewLineLocal
 * sets up the context, its callbacks and the optional create control. On each pass it asks for
 * input according to the current mode: copy from a layer object, pick a subcurve, segment mode,
 * plain points, extension to a roof line, or arc input. It appends the resulting vertices to
 * CurrentLine. The pass-to-pass state lives in shared fields such as SegmentMode,
 * SegmentModeCount, ArcCount, UserDrawMode and the cancel and restart flags, which persist between
 * input calls. The CreateNewLineLocalByConnectingPolylines overloads only fill in default
 * arguments and forward to a fuller overload.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using ralvelin;
using caltaBex;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ixderen.LineDataFunctions
{
    public partial class baseModuleLineEdit
    {
        /// <summary>
        /// Returns true only when the finished line passes the vertex-count check further down.
        /// Vertices are added to CurrentLine, which starts as withline, so the caller's line is the
        /// one being edited. Other exceptions than InputFunctionCancelledException are not caught
        /// here and leave the method without the cleanup at its end.
        /// </summary>
        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, bool checkZvalue, bool onePointAllowed, bool useStyle, bool fromBackgroundLayer, bool useHeightMode, bool allowCloseMode, bool useSurfaceStyle, bool rbRoofMode, bool refreshGraphic, CommonDataNamedLine withline)
        {
            // Stays false on every exit unless the line passes the vertex-count check and is named
            // and styled.
            bool returnValue = false;

            Init();
            FillMode = false;

            // The saved value is used later. Its negation is passed as the first argument when the
            // context is created, and the cancel path hands it to CallClosingRefreshWithCallback.
            // The field itself is cleared for the whole input session.
            var keepDrawingTGLMode = KeepDrawingTGLMode;
            KeepDrawingTGLMode = false;

            SetUseHeightMode(useHeightMode);

            IsRoofMode = rbRoofMode;

            // The create control is only shown when displayControl is set. useSurfaceStyle picks
            // the extension variant, which does not receive the roof-mode flag. Each later exit
            // removes the control again under the same condition.
            if (displayControl == true)
            {
                if (useSurfaceStyle == true)
                {
                    DisplayCreateControlExtension(useStyle, fromBackgroundLayer, allowCloseMode);
                }
                else
                {
                    DisplayCreateControl(useStyle, fromBackgroundLayer, allowCloseMode, IsRoofMode);
                }
            }

            // A new context is created for each call and is closed again on each of the three
            // exits below: the rethrown cancel, the null-line return and the normal end.
            GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepDrawingTGLMode, true);

            // Both delegates are registered before the first input request, so rubber-band drawing
            // and key events during the loop are routed back to this module.
            GIC.SetDraggingFunction(CallDraggingMouseMove);
            GIC.SetKeyEventDelegate(CallOnKeyEvent);
            // The typed-length field, which each added point resets, keeps the line's key handling.
            GIC.CurrentDraggingConnection.EnableInputField();

            // CurrentLine is set only after the control and context exist. DrawTempRoof and the
            // input branches below all read it.
            CurrentLine = withline;

            GIC.DisplayText("Linie abschließen mit ESC");

            // When a selection layer is configured, object picks in the context are limited to
            // that layer.
            if (UseSelectionLayer != null)
            {
                GIC.UseSelectionByLayer(UseSelectionLayer);
            }

            // In roof mode the temporary graphic also becomes selectable, so roof helper geometry
            // can be picked as input.
            if (IsRoofMode == true)
            {
                GIC.SelectWithTemporaryGrafic();
            }

            // Arc mode stays disabled until the line has at least two vertices. This state is
            // re-evaluated after every added point further down.
            SetArcModeEnabled(false);

            InputKind Input = InputKind.InputCoord;

            try
            {
                // The loop ends only through a break or an exception. Several continue statements
                // skip the SetModePointSearch call at the bottom of the pass, so the layer and
                // subcurve branches call it themselves before continuing.
                while (true)
                {
                    DrawTempRoof();

                    // The construction width follows the style that is current at each pass, so a
                    // style change is visible from the next point on. A null style leaves the
                    // previous width.
                    if (useStyle == true)
                    {
                        GARVOTORStyleLine CurrentStyle = GetCurrentLineStyle();

                        if (CurrentStyle != null)
                        {
                            ConstructionLineWidth = CurrentStyle.Linienbreite;
                        }
                    }

                    if (lineLengthMode == LineLengthMode.Value)
                    {
                        int actSegmentCount = CurrentLine.VertexList.Count;
                    }

                    // The entry coordinates are reset to 0 on every pass. A branch that adds a
                    // point must therefore fill them from the current input.
                    double EntX = 0;
                    double EntY = 0;
                    double EntZ = 0;
                    bool SnapToLayer = false;

                    CommonDataNamedLine ExtendedLine = null;

                    // Cleared so the input kind of the previous pass cannot be mistaken for new
                    // input. Each branch below assigns it from its own context call.
                    Input = InputKind.InputUndefined;

                    // Cleared before waiting for input. If it is true after the call, the draw
                    // mode was switched during the wait, and a special event then leads to another
                    // pass instead of ending the line.
                    UserDrawModeChanged = false;

                    // Layer mode copies the picked object's vertices onto the end of the line in
                    // one step. An object with zero or one vertex is ignored, and the loop asks
                    // for the next object.
                    if (UserDrawMode == UserDrawModeDef.FromLayer)
                    {
                        GIC.InitSelectionByType();
                        GIC.AddSelectionByType(typeof(BralaVel.CAD_Data_Base));
                        
                        GIC.DisplayText("Objekt im Layer wählen");
                        Input = GIC.SelectObject();

                        if (Input == InputKind.InputSelect)
                        {
                            BralaVel.CAD_Data_Base CAD_Object = (BralaVel.CAD_Data_Base)GIC.SelectedObject;

                            var byLayerObject = CreateByLayerObject(CAD_Object);

                            if (byLayerObject.GetVertexCount() > 1)
                            {
                                CurrentLine.AddVerticesFromLine(byLayerObject);
                            }
                        }
                        else if (GIC.GetLastInputKind() != InputKind.InputSpecialEvent || UserDrawModeChanged == false)
                        {
                            // Any input other than a selection ends the loop. The exception is a
                            // special event raised together with a draw-mode change, which falls
                            // through and continues in the new mode.
                            break;
                        }

                        SetModePointSearch(false, SearchPoint);
                        continue;
                    }
                    else if (UserDrawMode == UserDrawModeDef.SubCurveSelect)
                    {
                        // Subcurve mode appends a single straight or arc piece of an existing
                        // object as two vertices, then continues with the next pass.
                        graphicInteractiveContextSubcurveData subCurveData = new graphicInteractiveContextSubcurveData();
                        
                        GIC.InitSelectionByType();
                        GIC.AddSelectionByType(typeof(BralaVel.CAD_Data_Base));

                        GIC.DisplayText("Unterobjekt selektieren");
                        Input = GIC.SelectSubcurve(subCurveData);

                        // The creation mode returns to plain lines whatever the outcome of the
                        // subcurve pick.
                        SetLineCreationMode(CreationMode.Line);

                        if (Input == InputKind.InputSelect)
                        {
                            if (subCurveData.SubCurve != null)
                            {
                                if (subCurveData.SubCurve is graphicInteractiveContextSubcurveDataLine)
                                {
                                    graphicInteractiveContextSubcurveDataLine SelectedData = (graphicInteractiveContextSubcurveDataLine)subCurveData.SubCurve;

                                    GeoPoint3D startPoint = SelectedData.StartPoint.createCopy();
                                    GeoPoint3D endPoint = SelectedData.EndPoint.createCopy();

                                    double selectionHeight = 0;

                                    // Both added vertices receive selectionHeight. It is looked up
                                    // at the start point's XY only when either endpoint has Z
                                    // equal to 0; otherwise it keeps its initial 0.
                                    if (SelectedData.StartPoint.Z == 0 || SelectedData.EndPoint.Z == 0)
                                    {
                                        var mode = getHeight(true, SelectedData.StartPoint.X, SelectedData.StartPoint.Y, ref selectionHeight);

                                        if (mode != ZModeDef.IsFix)
                                        {
                                            if (mode == ZModeDef.ByHorizon)
                                            {
                                                var startHeight = getHeightByHorizon(SelectedData.StartPoint.X, SelectedData.StartPoint.Y);
                                                var endHeight = getHeightByHorizon(SelectedData.EndPoint.X, SelectedData.EndPoint.Y);
                                            }
                                        }
                                    }

                                    // The endpoint nearer the mouse becomes the first new vertex.
                                    // Example: with the mouse at (0,0), start (1,0) and end
                                    // (10,0), the start is added first. With equal distances, the
                                    // else branch adds the end first.
                                    if (GeoTool.Get().PointDistance(graphicInteractiveContext.CurrentMouseWorld, SelectedData.StartPoint) < GeoTool.Get().PointDistance(graphicInteractiveContext.CurrentMouseWorld, SelectedData.EndPoint))
                                    {
                                        CurrentLine.AddVertex(startPoint.X, startPoint.Y, selectionHeight);
                                        CurrentLine.AddVertex(endPoint.X, endPoint.Y, selectionHeight);
                                    }
                                    else
                                    {
                                        CurrentLine.AddVertex(endPoint.X, endPoint.Y, selectionHeight);
                                        CurrentLine.AddVertex(startPoint.X, startPoint.Y, selectionHeight);
                                    }
                                }
                                else if (subCurveData.SubCurve is graphicInteractiveContextSubcurveDataArc)
                                {
                                    graphicInteractiveContextSubcurveDataArc SelectedData = (graphicInteractiveContextSubcurveDataArc)subCurveData.SubCurve;

                                    GeoPoint3D startPoint = SelectedData.StartPoint.createCopy();
                                    GeoPoint3D endPoint = SelectedData.EndPoint.createCopy();

                                    double selectionHeight = 0;

                                    if (SelectedData.StartPoint.Z == 0 || SelectedData.EndPoint.Z == 0)
                                    {
                                        var mode = getHeight(true, SelectedData.StartPoint.X, SelectedData.StartPoint.Y, ref selectionHeight);

                                        if (mode != ZModeDef.IsFix)
                                        {
                                            if (mode == ZModeDef.ByHorizon)
                                            {
                                                getHeightByHorizon(SelectedData.StartPoint.X, SelectedData.StartPoint.Y);
                                                getHeightByHorizon(SelectedData.EndPoint.X, SelectedData.EndPoint.Y);
                                            }
                                        }
                                    }

                                    if (GeoTool.Get().PointDistance(graphicInteractiveContext.CurrentMouseWorld, SelectedData.StartPoint) < GeoTool.Get().PointDistance(graphicInteractiveContext.CurrentMouseWorld, SelectedData.EndPoint))
                                    {
                                        // The arc radius is stored on the vertex where the arc
                                        // begins. The closing vertex carries no radius.
                                        CurrentLine.AddVertex(startPoint.X, startPoint.Y, selectionHeight, SelectedData.Radius);
                                        CurrentLine.AddVertex(endPoint.X, endPoint.Y, selectionHeight);
                                    }
                                    else
                                    {
                                        // When the arc is traversed from its end point, the radius
                                        // is negated to keep the bulge on the same side. A radius
                                        // of 5 is stored as -5 in that case.
                                        CurrentLine.AddVertex(endPoint.X, endPoint.Y, selectionHeight, SelectedData.Radius * -1);
                                        CurrentLine.AddVertex(startPoint.X, startPoint.Y, selectionHeight);
                                    }
                                }
                            }
                        }
                        else if (GIC.GetLastInputKind() != InputKind.InputSpecialEvent || UserDrawModeChanged == false)
                        {
                            break;
                        }

                        SetModePointSearch(false, SearchPoint);
                        continue;
                    }
                    else if (SegmentMode == true)
                    {
                        // In segment mode the user can click a coordinate or pick a named curve.
                        // The two cases are handled in the segment branch of the adding stage
                        // below.
                        GIC.InitSelectionByType();
                        GIC.AddSelectionByType(typeof(garvotor_interface_named_curve));
                        Input = GIC.InputCoordAndSelect();
                    }
                    else
                    {
                        if (PointSearchMode == true && ArcMode == false)
                        {
                            GIC.InitSelectionByType();
                            GIC.AddSelectionByType(typeof(string));
                            Input = GIC.InputCoordAndSelect();
                        }
                        else if (UseSelectionType == null)
                        {
                            GIC.InitSelectionByType();
                            if (lineLengthMode == LineLengthMode.ExtendOneSiteToRoof || lineLengthMode == LineLengthMode.ExtendBothSitesToRoof)
                            {
                                GIC.AddSelectionByType(typeof(isl_interface_HB_DachLine));
                            }
                            else
                            {
                                GIC.AddSelectionByTypesWithPriority(_currentSelectionTypes);
                            }
                            Input = GIC.InputCoordAndSelect();
                        }
                        else
                        {
                            GIC.InitSelectionByType();
                            if (lineLengthMode == LineLengthMode.ExtendOneSiteToRoof || lineLengthMode == LineLengthMode.ExtendBothSitesToRoof)
                            {
                                GIC.AddSelectionByType(typeof(isl_interface_HB_DachLine));
                            }
                            else
                            {
                                GIC.AddSelectionByTypesWithPriority(_currentSelectionTypes);
                            }
                            Input = GIC.SelectObject();
                        }

                        bool isInput = false;
                        bool isCoordInput = false;

                        isl_interface_HB_DachLine RoofLine = null;

                        // A picked roof line is only remembered for the extension modes and
                        // contributes no coordinates. Any other picked object is cast to
                        // InterfacePointBase to read its X, Y and Z, so it must be of that type.
                        if (Input == InputKind.InputSelect)
                        {
                            if (GIC.SelectedObject is isl_interface_HB_DachLine)
                            {
                                RoofLine = (isl_interface_HB_DachLine)GIC.SelectedObject;
                            }
                            else
                            {
                                InterfacePointBase SelectedObject = (InterfacePointBase)GIC.SelectedObject;
                                
                                EntX = SelectedObject.X;
                                EntY = SelectedObject.Y;
                                EntZ = SelectedObject.Z;
                            }
                            isInput = true;
                        }
                        else if (Input == InputKind.InputCoord)
                        {
                            // A clicked coordinate takes its XY from the click and its Z from the
                            // fixed line height. isCoordInput marks it for the height lookup
                            // below.
                            EntX = GIC.SelectedCoordX;
                            EntY = GIC.SelectedCoordY;

                            EntZ = GetFixLineHeight();

                            isInput = true;
                            isCoordInput = true;
                        }

                        if (isInput == true)
                        {
                            // In value length mode, once the line has a vertex the picked or
                            // clicked position is replaced by LastLineEP, and the length field's
                            // key delegate is reset for the next segment.
                            if (lineLengthMode == LineLengthMode.Value)
                            {
                                if (CurrentLine.GetVertexCount() > 0)
                                {
                                    EntX = LastLineEP.X;
                                    EntY = LastLineEP.Y;

                                    GIC.CurrentDraggingConnection.LenghtInputField.ResetKeyDelegate();
                                }
                            }
                            else if (lineLengthMode == LineLengthMode.ExtendOneSiteToRoof || lineLengthMode == LineLengthMode.ExtendBothSitesToRoof)
                            {
                                ExtendedLine = null;

                                // Extension needs an open line with at least two vertices.
                                // Otherwise the length mode is set back to 1 and the pass restarts
                                // without adding anything.
                                if (CurrentLine.GetVertexCount() > 1)
                                {
                                    if (CurrentLine.IsClosed() == false)
                                    { 
                                        ExtendedLine = null;

                                        if (lineLengthMode == LineLengthMode.ExtendBothSitesToRoof)
                                        {
                                            // Both sides: the start end is extended first, and the
                                            // result of that call is then extended at its other
                                            // end.
                                            ExtendedLine = extendLineToRoofLine(CurrentLine, RoofLine, true);
                                            ExtendedLine = extendLineToRoofLine(ExtendedLine, RoofLine, false);
                                        }
                                        else if (lineLengthMode == LineLengthMode.ExtendOneSiteToRoof)
                                        {
                                            // One side: the half-way value is computed from the
                                            // stations of the first and last vertices, and the
                                            // pick's station chooses the end. Example: first
                                            // station 0 and last station 20 give middleStation 10.
                                            // A pick at station 4 extends the start, and a pick at
                                            // station 15 extends the end.
                                            double firstStation = getStationOnAxis(CurrentLine, CurrentLine.VertexList[0].X, CurrentLine.VertexList[0].Y);
                                            double lastStation = getStationOnAxis(CurrentLine, CurrentLine.VertexList[CurrentLine.GetVertexCount() - 1].X, CurrentLine.VertexList[CurrentLine.GetVertexCount() - 1].Y);

                                            double middleStation = (lastStation - firstStation) /2;

                                            double selectionStation = getStationOnAxis(CurrentLine, EntX, EntY);

                                            if (selectionStation < middleStation)
                                            {
                                                ExtendedLine = extendLineToRoofLine(CurrentLine, RoofLine, true);
                                            }
                                            else
                                            {
                                                ExtendedLine = extendLineToRoofLine(CurrentLine, RoofLine, false);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        SetLinemodeLength(1);
                                        continue;
                                    }
                                }
                                else
                                {
                                    SetLinemodeLength(1);
                                    continue;
                                }
                            }

                            // Outside the extension modes, a point that GetRoofCoordinates moves
                            // onto roof geometry is treated like a coordinate input for the height
                            // lookup.
                            if (lineLengthMode != LineLengthMode.ExtendOneSiteToRoof && lineLengthMode != LineLengthMode.ExtendBothSitesToRoof)
                            {
                                if (GetRoofCoordinates(EntX, EntY, EntZ, out EntX, out EntY, out EntZ) == true)
                                {
                                    isCoordInput = true;
                                }

                                // A missing height ends the whole input loop only when height mode
                                // is in use. Without height mode, the point keeps whatever Z it
                                // has.
                                if (getHeight(isCoordInput, EntX, EntY, ref EntZ) == ZModeDef.IsNull && useHeightMode == true)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // From here on the input of this pass is turned into vertices. Any other input
                    // kind goes to the special-event handling at the end of the loop.
                    if (Input == InputKind.InputCoord || Input == InputKind.InputSelect)
                    {
                        if (SegmentMode == true)
                        {
                            if (Input == InputKind.InputSelect)
                            {
                                // The first curve pick only arms segment mode and, on an empty
                                // line, seeds it with a copy of SegmentModeStartVertex. The second
                                // pick adds the sub-vertices and leaves segment mode.
                                if (SegmentModeCount == 0)
                                {
                                    SegmentModeCount = 1;

                                    if (CurrentLine.VertexList.Count < 1)
                                    {
                                        CommonDataLineVertex newFirstPoint = CurrentLine.AddNamedPoint(SegmentModeStartVertex.CreateCopy());
                                    }
                                }
                                else
                                {
                                    SegmentModeCount = 0;

                                    addSegmentModeSubVertices();

                                    SegmentMode = false;
                                    SegmentModeCount = 0;

                                    SetLineCreationMode(CreationMode.Line);

                                    GIC.CurrentDraggingConnection.LenghtInputField.ResetKeyDelegate();
                                }
                            }
                            else
                            {
                                // A clicked coordinate also ends segment mode. After one curve
                                // pick it first adds the pending sub-vertices; the click itself is
                                // then added as a normal point below.
                                if (Input == InputKind.InputCoord && SegmentModeCount == 1)
                                {
                                    addSegmentModeSubVertices();
                                }

                                SegmentMode = false;
                                SegmentModeCount = 0;

                                SetLineCreationMode(CreationMode.Line);

                                if (Input == InputKind.InputCoord)
                                {
                                    EntX = GIC.SelectedCoordX;
                                    EntY = GIC.SelectedCoordY;

                                    EntZ = GetFixLineHeight();
                                    
                                    var isLinkMode = GetRoofCoordinates(EntX, EntY, EntZ, out EntX, out EntY, out EntZ);


                                    GIC.CurrentDraggingConnection.LenghtInputField.ResetKeyDelegate();

                                    // In this path a missing height always ends the loop,
                                    // regardless of the useHeightMode argument.
                                    if (getHeight(true, EntX, EntY, ref EntZ) == ZModeDef.IsNull)
                                    {
                                        break;
                                    }

                                    CurrentLine.AddNewPoint(EntX, EntY, EntZ);
                                }
                            }
                        }
                        else if (ArcMode == false)
                        {
                            // The extension replaces all vertices of CurrentLine with those of
                            // ExtendedLine. Only ends whose X, Y or Z changed are recorded for the
                            // optional Z check.
                            if (lineLengthMode == LineLengthMode.ExtendOneSiteToRoof || lineLengthMode == LineLengthMode.ExtendBothSitesToRoof)
                            {
                                if (ExtendedLine != null)
                                {
                                    var needsCheck = new List<int>();

                                    var firstVertex = CurrentLine.VertexList[0];
                                    var extendedFirstVertex = ExtendedLine.VertexList[0];

                                    if (firstVertex.X != extendedFirstVertex.X || firstVertex.Y != extendedFirstVertex.Y || firstVertex.Z != extendedFirstVertex.Z)
                                    {
                                        needsCheck.Add(0);
                                    }

                                    var lastVertex = CurrentLine.VertexList[CurrentLine.VertexList.Count - 1];
                                    var extendedLastVertex = ExtendedLine.VertexList[ExtendedLine.VertexList.Count - 1];

                                    if (lastVertex.X != extendedLastVertex.X || lastVertex.Y != extendedLastVertex.Y || lastVertex.Z != extendedLastVertex.Z)
                                    {
                                        // The index is taken from ExtendedLine because CurrentLine
                                        // holds exactly its vertices after the replacement.
                                        // Example: if only the last end moved and ExtendedLine has
                                        // 5 vertices, needsCheck is {4}.
                                        needsCheck.Add(ExtendedLine.VertexList.Count - 1);
                                    }

                                    CurrentLine.VertexList.Clear();
                                    CurrentLine.AddVerticesFromLine(ExtendedLine);

                                    if (checkZvalue == true)
                                    {
                                        foreach (var checkVertex in needsCheck)
                                        {
                                            var index = checkVertex;

                                            CurrentLine.CheckNullVertexZ(CurrentLine.VertexList[index]);
                                        }
                                    }
                                }

                                // The length mode returns to 1 after every extension attempt, even
                                // when no extended line was produced.
                                SetLinemodeLength(1);
                            }
                            else
                            {
                                SnapToLayer = false;

                                // In linking mode the vertex is tied to the selected object, which
                                // may be null. SnapToLayer is only set when an object was actually
                                // picked.
                                if (isLinkingMode(lineDirectionMode, (InterfacePointBase)GIC.SelectedObject, EntX, EntY) == true)
                                {
                                    CurrentLine.AddVertex(GIC.SelectedObject, EntX, EntY, EntZ);

                                    if (GIC.SelectedObject != null)
                                    {
                                        SnapToLayer = true;
                                    }
                                }
                                else
                                {
                                    CurrentLine.AddNewPoint(EntX, EntY, EntZ);
                                }

                                GIC.CurrentDraggingConnection.LenghtInputField.ResetKeyDelegate();
                            }
                        }
                        else if (ArcRadiusMode == false)
                        {
                            // Arc input takes two points. With ArcCount 0 the start point is
                            // added, and the count moves to 1 once the line has more than one
                            // vertex. With ArcCount 1 the arc is finished and the count returns to
                            // 0.
                            if (ArcCount == 0)
                            {
                                SnapToLayer = false;

                                if (isLinkingMode() == true)
                                {
                                    CommonDataLineVertex NewPoint = CurrentLine.AddVertex(GIC.SelectedObject, EntX, EntY, EntZ);

                                    GIC.CurrentDraggingConnection.LenghtInputField.ResetKeyDelegate();

                                    if (GIC.SelectedObject != null)
                                    {
                                        SnapToLayer = true;
                                    }
                                }
                                else
                                {
                                    CommonDataLineVertex NewPoint = CurrentLine.AddPoint(EntX, EntY, EntZ);

                                    GIC.CurrentDraggingConnection.LenghtInputField.ResetKeyDelegate();
                                }
                                 
                                if (CurrentLine.GetVertexCount() > 1)
                                {
                                    ArcCount = 1;
                                }
                            }
                            else if (ArcCount == 1)
                            {
                                if (CurrentLine.GetVertexCount() > 1)
                                {
                                    // The radius of the arc previewed during dragging is written
                                    // to the last two vertices before the end point is added.
                                    CurrentLine.GetSecondLastVertex().Radius = DrawArc.RADIUS;
                                    CurrentLine.GetLastVertex().Radius = DrawArc.RADIUS;

                                    if (DrawArc.ANGLE > 180)
                                    {
                                        GeoPoint NewStationPoint = new GeoPoint();

                                        GeoArc NewArc = new GeoArc();
                                        NewArc.SP = DrawArc.SP;
                                        NewArc.CP = DrawArc.CP;
                                        NewArc.EP = DrawArc.EP;
                                        NewArc.RADIUS = DrawArc.RADIUS;
                                        NewArc.ANGLE = DrawArc.ANGLE;
                                        bool StationResult = NewArc.MakeCircle();

                                        CommonDataLineVertex MiddelPoint = new CommonDataLineVertex();
                                        MiddelPoint.X = EntX;
                                        MiddelPoint.Y = EntY;

                                        CommonDataLineVertex SP = CurrentLine.GetLastVertex();

                                        // The opening angle follows from the chord: 2 *
                                        // asin((chord / 2) / |R|), in degrees. Example: chord 8
                                        // and radius 5 give asin(0.8), about 53.13, so about
                                        // 106.26 degrees. Half the chord must not exceed |R|, or
                                        // Math.Asin yields NaN.
                                        double hypotenuse = GeoTool.Get().PointDistance(SP, MiddelPoint) / 2;
                                        double adjacentLine = DrawArc.RADIUS;
                                        if (DrawArc.RADIUS < 0)
                                        {
                                            adjacentLine = adjacentLine * (-1);
                                        }
                                        double Angle = Math.Asin(hypotenuse / adjacentLine) * 2 * (180 / Math.PI);

                                        bool IsLeft = GeoTool.Get().GetIsLeftSide(SP, NewArc.CP, MiddelPoint);

                                        // When the clicked point lies on the side opposite to the
                                        // radius sign, the arc is the reflex one. An angle of
                                        // 106.26 then becomes 253.74.
                                        if ((IsLeft == false && DrawArc.RADIUS > 0) || (IsLeft == true && DrawArc.RADIUS < 0))
                                        {
                                            if (Angle < 180)
                                            {
                                                Angle = 360 - Angle;
                                            }
                                        }

                                        CommonDataLineVertex HelpVertex = getHelpVertex(Angle, NewArc.CP, EntZ);

                                        // For an arc over 180 degrees, the help vertex from
                                        // getHelpVertex is inserted before the end point, so the
                                        // arc is stored with an intermediate vertex. A null result
                                        // adds nothing.
                                        if (HelpVertex != null)
                                        {
                                            CurrentLine.AddVertex(null, HelpVertex.X, HelpVertex.Y, HelpVertex.Z, HelpVertex.Radius);
                                        }
                                    }

                                    if (isLinkingMode() == true)
                                    {
                                        CommonDataLineVertex NewPoint = CurrentLine.AddVertex(GIC.SelectedObject, EntX, EntY, EntZ);
                                        GIC.CurrentDraggingConnection.LenghtInputField.ResetKeyDelegate();
                                    }
                                    else
                                    {
                                        CommonDataLineVertex NewPoint = CurrentLine.AddPoint(EntX, EntY, EntZ);
                                        GIC.CurrentDraggingConnection.LenghtInputField.ResetKeyDelegate();
                                    }
                                }

                                SetLineCreationMode(CreationMode.Line);

                                ArcCount = 0;
                            }
                        }
                        else
                        {
                            // In radius mode the radius is stored on the last vertex. The new end
                            // point comes from the previewed arc's EP rather than from the clicked
                            // coordinate, and only its Z is taken from the input.
                            if (CurrentLine.GetLastVertex() != null)
                            {
                                CurrentLine.GetLastVertex().Radius = DrawArc.RADIUS;

                                if (DrawArc.ANGLE > 180)
                                {
                                    GeoPoint MiddlePoint = new GeoPoint();

                                    double Angle = CurrentLine.GetDirectionAngle();

                                    // The reference point lies one radius away from the arc start,
                                    // at the line's direction angle minus a quarter turn (π/2). It
                                    // is then passed to getHelpVertex for arcs over 180 degrees.
                                    bool correct = GeoTool.Get().CalculatePointVector(DrawArc.SP, DrawArc.RADIUS, Angle - (Math.PI / 2), ref MiddlePoint);

                                    CommonDataLineVertex HelpVertex = getHelpVertex(DrawArc.ANGLE, MiddlePoint, EntZ)?.CreateCopy();

                                    if (HelpVertex != null)
                                    {
                                        CurrentLine.AddVertex(null, HelpVertex.X, HelpVertex.Y, HelpVertex.Z, HelpVertex.Radius);
                                    }

                                }

                                if (isLinkingMode() == true)
                                {
                                    CommonDataLineVertex NewPoint = CurrentLine.AddVertex(GIC.SelectedObject, DrawArc.EP.X, DrawArc.EP.Y, EntZ);
                                }
                                else
                                {
                                    CommonDataLineVertex NewPoint = CurrentLine.AddPoint(DrawArc.EP.X, DrawArc.EP.Y, EntZ);
                                }
                            }

                            SetLineCreationMode(CreationMode.Line);
                            ArcCount = 0;
                        }

                        // Arc input is offered only while the line has at least two vertices.
                        if (CurrentLine.GetVertexCount() > 1)
                        {
                            SetArcModeEnabled(true);
                        }
                        else
                        {
                            SetArcModeEnabled(false);
                        }

                        // Outside segment mode the status shows the current length-input text. In
                        // segment mode it prompts for the next input instead.
                        if (SegmentMode == false)
                        {
                            string AddText = "Eingabekoordinaten:";
                            AddText = AddText + Environment.NewLine + GIC.CurrentDraggingConnection.LenghtInputField.DisplayText;
                            GIC.DisplayText(AddText);
                        }
                        else
                        {
                            GIC.DisplayText("Mittelpunkt eingeben");
                        }
                    }
                    else
                    {
                        // No coordinate or selection was entered. A special event may cancel
                        // (clear and end), restart (clear and begin again), or continue while
                        // segment mode, a non-normal draw mode or a draw-mode change is active.
                        if (GIC.GetLastInputKind() == InputKind.InputSpecialEvent)
                        {
                            if (cancelLocalLineCreation == true)
                            {
                                cancelLocalLineCreation = false;

                                CurrentLine.Clear();

                                break;
                            }

                            if (restartLocalLineCreation == true)
                            {
                                restartLocalLineCreation = false;

                                CurrentLine.Clear();

                                GIC.ResetLastInputKind();

                                ClearForRestart();
                                 
                                continue;
                            }
                            else if (SegmentMode == true)
                            {
                                GIC.ResetLastInputKind();

                                continue;
                            }

                            if (UserDrawMode != UserDrawModeDef.Normal)
                            {
                                GIC.ResetLastInputKind();

                                continue;
                            }
                            else if (UserDrawModeChanged == true)
                            {
                                GIC.ResetLastInputKind();
                                
                                continue;
                            }
                        }

                        // Any other non-point input ends the line. Segment mode is left first so
                        // the state does not carry into the next call.
                        if (SegmentMode == true)
                        {
                            SegmentMode = false;
                            SegmentModeCount = 0;

                            SetLineCreationMode(CreationMode.Line);
                        }

                        break;
                    }

                    // Point search is switched off after each completed pass, so it has to be
                    // enabled again for the next point.
                    SetModePointSearch(false, SearchPoint);
                }
            }
            catch (InputFunctionCancelledException e)
            {
                if (cancelLocalLineCreation == true)
                {
                    cancelLocalLineCreation = false;

                    CurrentLine.Clear();

                    GIC.CloseContext();

                    throw e;
                }

                if (refreshGraphic == true)
                {
                    CallClosingRefreshWithCallback(keepDrawingTGLMode);
                }
            }   

            // A null line ends the method with false after removing the control and closing the
            // context.
            if (CurrentLine == null)
            {
                if (displayControl == true)
                {
                    RemoveCreateControl();
                }

                GIC.CloseContext();

                return false;
            }

            // Duplicate vertices are removed before closing and counting, so the check below sees
            // the reduced list.
            bool duplicateRemoved = CurrentLine.RemoveDoubleVertices();

            // The line is closed only when the caller allows closing and the user switched close
            // mode on.
            if (allowCloseMode == true && CloseMode == true)
            {
                CurrentLine.Close();
            }

            bool check = false;

            // A valid result needs more than one vertex, or exactly one when onePointAllowed is
            // set. An empty line always fails.
            if (CurrentLine.VertexList.Count > 1)
            {
                check = true;
            }
            else if (CurrentLine.VertexList.Count == 1 && onePointAllowed == true)
            {
                check = true;
            }

            if (check == true)
            {
                CurrentLine.Name = "Constructionline";

                // Any exception while reading styles or the labeling flag is swallowed. The line
                // is then kept with whatever style settings were applied before the failure.
                try
                {
                    if (useStyle == true)
                    {
                        CurrentLine.LineStyle = GetCurrentLineStyle();

                        if (GetCurrentLabelingFlag() == true)
                        {
                            CurrentLine.ShowLabel = VisibleState.Enable;
                        }
                        else
                        {
                            CurrentLine.ShowLabel = VisibleState.Disable;
                        }
                    }

                    if (useSurfaceStyle == true)
                    {
                        CurrentLine.SurfaceStyle = GetCurrentSurfaceStyle();
                    }
                }
                catch
                { }

                // The line is added only when a current line group exists, and that group's draw
                // buffer is redrawn. The method still returns true when no group is set.
                if (addtolinedata == true)
                {
                    CommonDataLineGroupInternal CurrentLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;

                    if (CurrentLineGroup != null)
                    {
                        CurrentLineGroup.LineList.Add(CurrentLine);
                        CurrentLineGroup.GetDrawDataBuffer().Redraw();
                    }
                }

                returnValue = true;
            }

            // The cleanup runs for both valid and rejected lines: remove the control, optionally
            // refresh all graphics, clear the selection data, then close the context.
            if (displayControl == true)
            {
                RemoveCreateControl();
            }

            if (refreshGraphic == true)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
            }

            ClearSelectionData();

            GIC.CloseContext();

            withline = CurrentLine;

            return returnValue;
        }

        /// <summary>
        /// Forwards with useStyle false.
        /// </summary>
        public bool CreateNewLineLocalByConnectingPolylines(bool displayControl, bool addtolinedata)
        {
            return CreateNewLineLocalByConnectingPolylines(displayControl, addtolinedata, false);
        }

        public bool CreateNewLineLocalByConnectingPolylines(bool displayControl, bool addtolinedata, bool useStyle)
        {
            // A fresh empty line is stored in CurrentLine and passed on as the target line.
            CurrentLine = new CommonDataNamedLine();

            return CreateNewLineLocalByConnectingPolylines(displayControl, addtolinedata, useStyle, CurrentLine);
        }

        /// <summary>
        /// Forwards with eliminateOrigin false.
        /// </summary>
        public bool CreateNewLineLocalByConnectingPolylines(bool displayControl, bool addtolinedata, bool useStyle, CommonDataNamedLine withline)
        {
            return CreateNewLineLocalByConnectingPolylines(displayControl, addtolinedata, useStyle, false, withline);
        }

        /// <summary>
        /// Forwards with one more flag set to false and the same target line.
        /// </summary>
        public bool CreateNewLineLocalByConnectingPolylines(bool displayControl, bool addtolinedata, bool useStyle, bool eliminateOrigin, CommonDataNamedLine withline)
        {
            return CreateNewLineLocalByConnectingPolylines(displayControl, addtolinedata, useStyle, eliminateOrigin, false, withline);
        }
    }
}
