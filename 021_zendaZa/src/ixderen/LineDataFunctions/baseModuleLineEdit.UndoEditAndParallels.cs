/*
 * Provides the interactive line-editing operations that share the static CurrentLine and the
 * interactive context GIC. These operations cover undoing vertices in three modes, converting CAD
 * objects into named lines, deleting, reversing, splitting, picking stations and creating parallel
 * lines. The edit entry points all end in DisplayChangeControl; every path except EditRBWall goes
 * through EditLineCustom, which first sets CurrentLine and related state. Editing steps report
 * through the static edit and end callbacks, so subscribers always receive the shared CurrentLine.
 * Methods that open their own interactive context save KeepDrawingTGLMode, switch it off, and
 * create the context with the inverse of the saved value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DotSpatial.Topology;
using static dalnoRix.EQPAxisTool;
using ixderen.Koerper3DFunctions;
using zendaZa.ixderen.Koerper3DFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using static lorlaZa.graphicDataSource;
using solvino.lorlaZa.InputHandler;
using caltaBex;
using fenreNo;
using Clipper2Lib;
using BralaVel;
using System.Drawing;
using System.Windows.Forms;
using GeometrieManager;


namespace ixderen.LineDataFunctions
{
    public partial class baseModuleLineEdit
    {

        /// <summary>
        /// Tessellates the line with CreateArcPolyline3D(5, 0.02) and builds the extents of its
        /// points. It prepares the terrain model's search data for that region, adds the line as
        /// edges, and then re-triangulates and redraws the model.
        /// </summary>
        void InsertLineInHorizon(solsaBex.isl_interface_dgmHorizon dgm, CommonDataNamedLine line, bool addAsInnerHull)
        {
            GeometrieManager.GeoObjectPolyline3D innerplan = line.CreateArcPolyline3D(5, 0.02);
            GeoExtents ext = new GeoExtents();
            foreach (GeoPoint3D p in innerplan.PL)
            {
                ext.ExtendByPoint(p);
            }
            // The search data covers every point of the tessellated line and is created before any
            // edge is added, so each edge is inserted into a prepared region.
            dgm.IF_CreateSearchData(ext);

            if (addAsInnerHull)
            {
                // Adds the whole line as one polyline with the flag set to true when it is added
                // as an inner hull.
                dgm.IF_AddEdgeWithPointControl(innerplan, true);
            }
            else
            {
                // Otherwise, adds each polyline returned by CreateArcPolylines3D(5) as a separate
                // edge with the flag set to false.
                line.CreateArcPolylines3D(5).ToList().ForEach(ipl => dgm.IF_AddEdgeWithPointControl(ipl, false));
            }

            StandardDataSourceModule.DisplayText("Trieangulieren");
            // Pumps the message queue so the status text is painted before the blocking
            // triangulation starts.
            Application.DoEvents();
            // Calculation data is set just before the triangulation and cleared right after, so it
            // only exists for the duration of that call.
            dgm.IF_SetCalculationData();
            bool res = dgm.IF_PerformTriangulation();
            dgm.IF_ClearCalculationData();
            dgm.IF_Redraw();
            // Besides the model's own redraw, the shared DGM interface instance is asked for a
            // local graphic refresh.
            solsaBex.InterfaceModuleDGM._Instance.IF_PerformLocalGraphicRefresh();

            StandardDataSourceModule.DisplayText("Trieangulierung OK");
        }

        /// <summary>
        /// Undoes the last input on CurrentLine; a line with only one vertex is left untouched.
        /// After removing the last vertex, a new trailing arc vertex is removed as well, and any
        /// arc vertex that is then last gets radius 0. Example: [A, B(arc), C] becomes [A, B], then
        /// [A]; if A is an arc, its radius is set to 0. Afterwards, arc input state is reset,
        /// creation returns to line mode, and subscribers and dragging are refreshed. Any exception
        /// is swallowed, leaving the line as it was at that point.
        /// </summary>
        public void PerformUndo()
        {
            try
            {
                if (CurrentLine.VertexList.Count > 1)
                {

                    CurrentLine.VertexList.RemoveAt(CurrentLine.VertexList.Count - 1);
                    if (CurrentLine.VertexList.Count > 0)
                    {
                        // The count check keeps at least one vertex when the trailing vertex is an
                        // arc.
                        if (CurrentLine.VertexList.Count > 1 && CurrentLine.VertexList[CurrentLine.VertexList.Count - 1].IsArc())
                        {
                            CurrentLine.VertexList.RemoveAt(CurrentLine.VertexList.Count - 1);
                        }
                        // A trailing vertex with a radius would describe an arc to a following
                        // point, so the radius is cleared to make the line end straight.
                        if (CurrentLine.VertexList[CurrentLine.VertexList.Count - 1].IsArc())
                        {
                            CurrentLine.VertexList[CurrentLine.VertexList.Count - 1].Radius = 0;
                        }

                    }
                    // Arc counters and modes are reset so the next input starts a plain segment
                    // rather than continuing an arc.
                    ArcCount = 0;
                    ArcMode = false;
                    ArcRadiusMode = false;
                    SetLineCreationMode(CreationMode.Line);
                    FireEditLineCallback();
                    GIC.RecallDraggingFunction();
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Undoes the most recent connection by trimming as many trailing vertices as the last
        /// entry of listOfSelectedObjects has. That count comes from a named line directly, or from
        /// the internal line of a complex curve. Example: the entry has 4 vertices and CurrentLine
        /// has 6, so 2 vertices remain and the entry is dropped. Any other entry type yields 0, so
        /// neither the line nor the list changes. An empty selection list makes the index access
        /// throw, which the catch absorbs.
        /// </summary>
        public void PerformUndoLastConnectionPolyline()
        {
            try
            {
                if (CurrentLine.VertexList.Count > 1)
                {
                    int numremove = 0;
                    object lastentry = listOfSelectedObjects[listOfSelectedObjects.Count - 1];
                    if (lastentry is CommonDataNamedLine)
                    {
                        numremove = ((CommonDataNamedLine)lastentry).GetVertexCount();
                    }
                    else if (lastentry is garvotor_interface_CAD_complexCurve)
                    {
                        CommonDataNamedLine comp = (CommonDataNamedLine)((garvotor_interface_CAD_complexCurve)lastentry).IF_GetInternalLine();
                        numremove = comp.GetVertexCount();
                    }
                    if (numremove > 0)
                    {
                        // The loop keeps counting down even when the vertex list runs empty, so a
                        // larger count than available vertices just clears the line.
                        while (numremove > 0)
                        {
                            if (CurrentLine.VertexList.Count > 0)
                            {
                                CurrentLine.VertexList.RemoveAt(CurrentLine.VertexList.Count - 1);
                            }
                            numremove--;
                        }
                        listOfSelectedObjects.RemoveAt(listOfSelectedObjects.Count - 1);
                    }

                    // Subscribers and dragging are refreshed even when nothing was removed, as
                    // long as the line had more than one vertex.
                    FireEditLineCallback();
                    GIC.RecallDraggingFunction();
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Segment-mode variant of PerformUndo: it removes exactly one vertex and never a second
        /// trailing arc vertex. It also does not change the creation mode.
        /// </summary>
        public void PerformUndoBySegmentModeOnly()
        {
            try
            {
                if (CurrentLine.VertexList.Count > 1)
                {
                    CurrentLine.VertexList.RemoveAt(CurrentLine.VertexList.Count - 1);
                    if (CurrentLine.VertexList.Count > 0)
                    {
                        // Clearing the radius makes the new last vertex end straight.
                        if (CurrentLine.VertexList[CurrentLine.VertexList.Count - 1].IsArc())
                        {
                            CurrentLine.VertexList[CurrentLine.VertexList.Count - 1].Radius = 0;
                        }

                    }


                    // The segment start is moved to the new last vertex so the next segment
                    // continues from the shortened line.
                    setSegmentModeStartVertexAsLatestLineVertex();
                    ArcCount = 0;
                    ArcMode = false;
                    ArcRadiusMode = false;
                    FireEditLineCallback();
                    GIC.RecallDraggingFunction();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a new named line from a CAD object. Only CAD_Curve subtypes are handled, tested
        /// in the order hatch solid, hatch loop, connected curve, polyline, line. Any other object
        /// yields an empty line, and an exception returns whatever points were already added. Each
        /// point carries a radius taken from the curve starting there: the arc radius or 0. The
        /// final end point is always added with radius 0. Example: a loop rebuilt as line, arc with
        /// radius 2, line gives four points with radii 0, 2, 0, 0.
        /// </summary>
        private CommonDataNamedLine CreateByLayerObject(CAD_Data_Base cadobj)
        {
            CommonDataNamedLine line = new CommonDataNamedLine();
            try
            {
                if (cadobj is CAD_Curve)
                {
                    if (cadobj is CAD_HatchSolid)
                    {
                        // All loops of a hatch solid are appended one after another to the same
                        // line.
                        foreach (CAD_HatchLoop loop in ((CAD_HatchSolid)cadobj).LoopList)
                        {
                            GeoConnectedCurve c = cconv.ConvertHatchLoop(loop);
                            // The loop is tessellated with arcs, and nearly collinear segments are
                            // merged by the 0.01 angle threshold before the area test.
                            GeoObjectPolyline pl = c.CreatePolylineWithArc(5.0);
                            pl.ClearSegmentsByAngle(0.01);
                            // Loops whose absolute area is 0.1 or less are skipped, whatever their
                            // winding direction.
                            if (Math.Abs(pl.CalculateArea()) > 0.1)
                            {
                                // The cleaned polyline is rebuilt into a connected curve so arcs
                                // and straight parts can be read back curve by curve.
                                c = new GeoConnectedCurve();
                                c.AddCurvesStart();
                                c.AddCurvesAddPolylinePoints(pl);
                                foreach (GeoCurve curv in c.CurveList)
                                {
                                    double rad = 0;
                                    if (curv is GeoArc)
                                    {
                                        rad = ((GeoArc)curv).RADIUS;
                                    }
                                    GeoPoint p = curv.GetStartpoint();
                                    line.AddPoint(p.X, p.Y, p.Z, rad);
                                }
                                GeoPoint ep = c.GetEndpoint();
                                line.AddPoint(ep.X, ep.Y, ep.Z, 0);
                            }
                        }
                    }
                    else if (cadobj is CAD_HatchLoop)
                    {
                        // A single hatch loop goes through the same tessellate, clean, area-filter
                        // and rebuild steps as each loop of a hatch solid.
                        CAD_HatchLoop loop = (CAD_HatchLoop)cadobj;

                        GeoConnectedCurve c = cconv.ConvertHatchLoop(loop);
                        GeoObjectPolyline pl = c.CreatePolylineWithArc(5.0);
                        pl.ClearSegmentsByAngle(0.01);
                        if (Math.Abs(pl.CalculateArea()) > 0.1)
                        {
                            c = new GeoConnectedCurve();
                            c.AddCurvesStart();
                            c.AddCurvesAddPolylinePoints(pl);
                            foreach (GeoCurve curv in c.CurveList)
                            {
                                double rad = 0;
                                if (curv is GeoArc)
                                {
                                    rad = ((GeoArc)curv).RADIUS;
                                }
                                GeoPoint p = curv.GetStartpoint();
                                line.AddPoint(p.X, p.Y, p.Z, rad);
                            }
                            GeoPoint ep = c.GetEndpoint();
                            line.AddPoint(ep.X, ep.Y, ep.Z, 0);
                        }
                    }
                    else if (cadobj is CAD_ConnectedCurve)
                    {
                        // Connected curves are read directly without tessellation; the arc radius
                        // comes from each CAD_Arc.
                        CAD_ConnectedCurve con = (CAD_ConnectedCurve)cadobj;
                        CAD_Vertex_3D p = null;
                        foreach (CAD_Curve curv in con.CurveList)
                        {
                            double rad = 0;
                            if (curv is CAD_Arc)
                            {
                                rad = ((CAD_Arc)curv).Radius;
                            }
                            p = curv.GetStartVertex();
                            line.AddPoint(p.X, p.Y, p.Z, rad);
                        }
                        p = con.GetEndVertex();
                        line.AddPoint(p.X, p.Y, p.Z, 0);

                    }
                    else if (cadobj is CAD_Polyline)
                    {
                        // Every polyline vertex is added with radius 0.
                        foreach (InterfacePointBase pce in ((CAD_Polyline)cadobj).Vertices)
                        {
                            line.AddPoint(pce.X, pce.Y, pce.Z, 0);
                        }
                    }
                    else if (cadobj is CAD_Line)
                    {
                        // A simple CAD line becomes a two-point line.
                        CAD_Line cline = (CAD_Line)cadobj;
                        line.AddPoint(cline.StartVertex.X, cline.StartVertex.Y, cline.StartVertex.Z, 0);
                        line.AddPoint(cline.EndVertex.X, cline.EndVertex.Y, cline.EndVertex.Z, 0);
                    }

                }
            }
            catch
            {
            }
            return line;
        }

        #region Editline Callback
        /// <summary>
        /// The callbacks are static, so one registration serves all instances, and setting a new
        /// one replaces the previous one.
        /// </summary>
        public static void SetEditEndCallback(EditLineEndFunctionCallback function) { EditLineEndCallback = function; }
        /// <summary>
        /// Does nothing when no end callback is registered.
        /// </summary>
        public static void FireEndLineCallback() { if (EditLineEndCallback != null) { EditLineEndCallback(); } }

        public static void SetEditLineCallback(EditLineObjectCallback function) { EditLineCallback = function; }
        public static void RemoveEditLineCallback() { EditLineCallback = null; }
        /// <summary>
        /// Passes the shared static CurrentLine to the subscriber and does nothing when none is
        /// registered.
        /// </summary>
        public static void FireEditLineCallback() { if (EditLineCallback != null) { EditLineCallback(CurrentLine); } }

        #endregion



        #region Remove Line

        /// <summary>
        /// Repeatedly lets the user pick lines to delete until the selection ends with anything
        /// other than a selected object. A cancellation exception only triggers a redraw and the
        /// loop continues. GIC is replaced with a new context that is closed after the loop. The
        /// result is true if at least one line was deleted.
        /// </summary>
        public bool RemoveLine()
        {
            bool res = false;
            GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContextWithException();
            bool askall = true;
            int removecount = 0;
            while (true)
            {
                try
                {
                    GIC.DisplayText("Bitte eine Linie wählen");
                    GIC.AddSelectionByType(typeof(CommonDataNamedLine));
                    InputKind kind = GIC.SelectObject();
                    if (kind == InputKind.InputSelect)
                    {
                        CommonDataNamedLine line = (CommonDataNamedLine)GIC.SelectedObject;
                        // The local function captures the selected line and the result flag, so
                        // each branch deletes through one path that removes, redraws and marks
                        // success.
                        void deleteLine()
                        {
                            projectManagermentInterface._Instance.CurrentMasterProject.LineSource.RemoveLine(line);
                            CallRedraw();
                            res = true;
                        }

                        // Gathers the bodies that use this line; such a line is deleted only
                        // together with them after confirmation.
                        ToolVolumeContainerUpdate tvu = new ToolVolumeContainerUpdate();
                        tvu.GatherAllContainer(line);
                        if (tvu.InternalLeadingContainerList.Count != 0)
                        {
                            if (garvotorMessageBox.ShowMessage("Die Linie " + line.Name + " wird von mindestens einem Körper verwendet. Beim löschen wird der Körper ebenso gelöscht. Fortfahren?") == DialogResult.Yes)
                            {
                                // The bodies are removed before the line itself.
                                bool res2 = baseModul3DKoerperEdit._Instance.RemoveKoerper(tvu.InternalLeadingContainerList);
                                deleteLine();
                            }
                        }
                        else
                        {
                            // The per-line confirmation question appears once removecount is 1.
                            // Answering No switches off all further confirmations. Answering Yes
                            // keeps confirmations on, and the question repeats until another
                            // deletion raises the count beyond 1. Deletions of lines used by
                            // bodies do not increase removecount.
                            if (askall && removecount == 1 && garvotorMessageBox.ShowMessage("Wollen Sie jede Linie einzeln bestätigen?") == DialogResult.No)
                            {
                                askall = false;
                            }
                            if (!askall || (askall && garvotorMessageBox.ShowMessage("Wollen Sie die Linie " + line.Name + " löschen?") == DialogResult.Yes))
                            {
                                deleteLine();
                                removecount++;
                            }
                        }




                    }
                    else
                    {
                        break;
                    }
                }
                catch (InputFunctionCancelledException)
                {
                    CallRedraw();
                }
            }

            GIC.CloseContext();
            return res;
        }

        #endregion



        #region reverse line

        /// <summary>
        /// Reverses the vertex order of CurrentLine in place. The line group view is reloaded only
        /// for lines that are not embedded, while node data refresh and highlighting always happen.
        /// </summary>
        public void ReverseLine()
        {
            if (CurrentLine == null) { return; }
            CurrentLine.Reverse();
            if (!CurrentLine.IsEmbeddedLine)
            {
                projectManagermentUI._Instance.CallReloadLinegroup();
            }
            baseModuleLineTool._Instance.RefreshNodeData();
            baseModuleInterface.GI.TGL.ClearAndHighlightObject(CurrentLine);

        }

        #endregion

        #region LINE_EDIT_FUNCTIONS

        /// <summary>
        /// Lets the user pick a line, which becomes CurrentLine, and returns if the selection is
        /// abandoned. It then opens the edit control with the widest option set: style, labeling,
        /// line group editing, arc, extended functions and height input.
        /// </summary>
        public void EditLineWithSelection()
        {
            baseModuleInterface.GI.ClearTempGraphicAndRedraw();
            if (!SelectLine("Bitte eine Linie wählen", true)) { return; }
            EditLineSettings settings = new EditLineSettings(CurrentLine);
            settings.StyleSettings = new EditLineStyleSettings()
            {
                ShowLineStyle = true,
                AllowLabeling = true,
                AllowLinegroupEditing = true,
            };
            settings.ShowArcFunctions = true;
            settings.ShowExtendedFunctions = true;
            settings.AllowHeightInput = true;

            EditLineCustom(settings);
        }

        /// <summary>
        /// Edits the existing CurrentLine without a selection prompt, offering line style, arc and
        /// extended functions but no labeling, line group editing or height input.
        /// </summary>
        public void EditLineLocal()
        {
            if (CurrentLine == null) { return; }
            EditLineSettings settings = new EditLineSettings(CurrentLine);
            settings.StyleSettings = new EditLineStyleSettings()
            {
                ShowLineStyle = true
            };
            settings.ShowArcFunctions = true;
            settings.ShowExtendedFunctions = true;
            EditLineCustom(settings);
        }

        public void EditLineLocalWithoutStyle()
        {
            if (CurrentLine == null) { return; }
            EditLineWithoutStyle(CurrentLine);
        }

        /// <summary>
        /// Opens the edit control with only arc functions enabled and the style settings left as
        /// EditLineSettings creates them.
        /// </summary>
        public void EditLineWithoutStyle(CommonDataNamedLine editLine)
        {
            EditLineSettings settings = new EditLineSettings(editLine);
            settings.ShowArcFunctions = true;

            EditLineCustom(settings);
        }

        /// <summary>
        /// Same options as EditLineLocal, but selection during editing is limited to point objects.
        /// </summary>
        public void EditLineLocalWithPointSelectionOnly(CommonDataNamedLine editLine)
        {
            EditLineSettings settings = new EditLineSettings(editLine);
            settings.StyleSettings = new EditLineStyleSettings()
            {
                ShowLineStyle = true
            };
            settings.ShowArcFunctions = true;
            settings.ShowExtendedFunctions = true;
            List<Type> types = new List<Type> { typeof(InterfacePointBase) };
            EditLineCustom(settings, false, types);
        }

        /// <summary>
        /// Restricts editing to point selection with line style, arc and extended functions all
        /// switched off.
        /// </summary>
        public void EditLinePointsQnly(CommonDataNamedLine editLine)
        {
            EditLineSettings settings = new EditLineSettings(editLine);
            settings.StyleSettings = new EditLineStyleSettings()
            {
                ShowLineStyle = false
            };
            settings.ShowArcFunctions = false;
            settings.ShowExtendedFunctions = false;
            List<Type> types = new List<Type> { typeof(InterfacePointBase) };
            EditLineCustom(settings, false, types);
        }

        /// <summary>
        /// Passes the settings straight to DisplayChangeControl without EditLineCustom, so
        /// CurrentLine, the highlight object, roof mode and selection types keep their current
        /// values.
        /// </summary>
        public void EditRBWall(garvotor_interface_HB_Bauteil wall)
        {
            EditLineSettings settings = new EditLineSettings(wall);
            settings.AllowAppendFunction = false;
            settings.ShowArcFunctions = false;

            DisplayChangeControl(settings);
        }

        /// <summary>
        /// Common entry for the edit variants: it sets the shared CurrentLine, highlight object,
        /// roof mode and selection types before the control is shown, because the control works on
        /// that state.
        /// </summary>
        public void EditLineCustom(EditLineSettings settings, bool rbRoofMode = false, List<Type> selectionTypes = null)
        {
            CurrentLine = settings.EditLine;
            CurrentHighlightObject = settings.HighlightObject;
            IsRoofMode = rbRoofMode;
            InitSelectionTypes(selectionTypes);
            DisplayChangeControl(settings);
        }

        /// <summary>
        /// Removes the edit control first, then cancels any pending input on GIC. A cancellation
        /// exception is rethrown, which skips the clearing of temporary and dragging data; any
        /// other exception is swallowed.
        /// </summary>
        public void StopEditLineLocal()
        {
            RemoveChangeControl();
            try
            {
                if (GIC != null) { GIC.CancelCurrentInput(); }

            }
            catch (Exception e)
            {
                if (e is InputFunctionCancelledException) { throw e; }
            }
            baseModuleInterface._Instance.GC.MainDataSource.ClearTempAndDraggingData();
        }

        #endregion


        /// <summary>
        /// Repeats split operations until the split tool reports no split. CurrentLine keeps its
        /// identity, but its vertices are replaced by copies of the first split line's vertices.
        /// The remaining split lines are inserted directly after it in its line group, falling back
        /// to the current group. If neither group exists, those extra lines are not stored. The
        /// saved TGL mode is handed to the refresh.
        /// </summary>
        public void PerformSplitLine()
        {
            bool keepTGLMode = KeepDrawingTGLMode;
            KeepDrawingTGLMode = false;
            while (true)
            {
                baseModuleLineSplitTool splitTool = new baseModuleLineSplitTool();
                if (!splitTool.Perform()) { break; }
                CurrentLine.VertexList.Clear();
                foreach (var pce in splitTool.FirstSplitLine.VertexList)
                {
                    CurrentLine.VertexList.Add(pce.CreateCopy());
                }

                CommonDataLineGroupInternal linegroup = CurrentLine.ParentLinegroup;
                if (linegroup == null)
                {
                    linegroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
                }
                if (linegroup != null)
                {
                    if (splitTool.SplitLines.Count > 1)
                    {
                        // If CurrentLine is not in the group, IndexOf returns -1, so the extra
                        // lines are inserted from position 0.
                        int index = linegroup.LineList.IndexOf(CurrentLine);
                        string lines = "'" + CurrentLine.Name + "'";
                        // Builds the name list for the message. Example with lines A, B, C: 'A',
                        // then 'A','B', then 'A','B' und'C'.
                        for (int i = 1; i < splitTool.SplitLines.Count; i++)
                        {
                            index++;
                            linegroup.LineList.Insert(index, splitTool.SplitLines[i]);
                            if (i == splitTool.SplitLines.Count - 1)
                            {
                                lines += " und";
                            }
                            else
                            {
                                lines += ",";
                            }
                            lines += "'" + splitTool.SplitLines[i].Name + "'";

                        }
                        MessageInterface.Instance.ShowMessageBox("Die Linie wurde in die Linien " + lines + " erstellt.\nBitte passen Sie die Linien gegebenenfalls Ihren Vorstellungen an.", "Hinweis", IconTypes.Warnung);
                    }
                    else
                    {
                        MessageInterface.Instance.ShowMessageBox("Die Linie wurde anhand der Stützpunkte zusammengesetzt.", "Hinweis", IconTypes.Warnung);

                    }

                }
                CallRefreshWithCallback(keepTGLMode);
                baseModuleLineTool._Instance.RefreshNodeData();
                projectManagermentUI._Instance.CallReloadLinegroup();

            }

        }


        #region STATION FUNCTIONS

        /// <summary>
        /// Dragging preview for station picking: it converts the mouse position to a station on
        /// CurrentLine's axis and draws a magenta marker line there. The preview graphics are
        /// cleared only when the marker line can be created, so otherwise the previous marker
        /// stays.
        /// </summary>
        public void CallDraggingMoveStation(graphicInteractiveContext.DraggingData dragging)
        {
            EQPTAxisDef stationdef = baseModuleLineTool._Instance.GetAxisDef(CurrentLine);
            double station = baseModuleLineTool._Instance.GetStation(stationdef, dragging.World);
            GeoLine line = new GeoLine();
            GeoPoint sp = new GeoPoint();
            if (stationdef.CreateLineAtStation(station, 2, 2, ref line, ref sp))
            {
                dragging.DGL.Clear();
                dragging.DGL.AddColorDef(System.Drawing.Color.Magenta);
                dragging.DGL.AddLine2D(line, 0.03);
            }
        }

        public bool SelectStationOnLine(out double station, string displayText = "Bitte eine Station wählen!")
        {
            // Uses CurrentLine as the axis source.
            return SelectStationOnLine(CurrentLine, out station, displayText);
        }
        public bool SelectStationOnLine(CommonDataNamedLine line, out double station, string displayText = "Bitte eine Station wählen!")
        {
            // Builds an axis definition from the given line's data so the station can be measured
            // along it.
            EQPTAxisDef stationdef = new EQPTAxisDef();
            line.AddLineDataToAxis(stationdef);
            return SelectStationOnLine(stationdef, out station, displayText);
        }

        /// <summary>
        /// Asks for a coordinate in a fresh context with station dragging, and converts the picked
        /// point into a station on the axis. When no coordinate is entered, it returns false with
        /// station 0.
        /// </summary>
        public bool SelectStationOnLine(EQPTAxisDef axisDef, out double station, string displayText = "Bitte eine Station wählen!")
        {
            bool res = false;
            station = 0;
            bool keepTGLMode = KeepDrawingTGLMode;
            KeepDrawingTGLMode = false;
            graphicInteractiveContext gic = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepTGLMode);
            gic.SetDraggingFunction(CallDraggingMoveStation);
            gic.DisplayText(displayText);
            if (gic.InputCoord() == InputKind.InputCoord)
            {
                GeoPoint point = new GeoPoint(gic.SelectedCoordX, gic.SelectedCoordY);
                station = baseModuleLineTool._Instance.GetStation(axisDef, point);
                res = true;
            }
            gic.CloseContext();
            return res;
        }
        #endregion

        /// <summary>
        /// Starts free parallel creation: the distance comes from the mouse, a line is selected on
        /// each pass, and the stored parallel name is reset afterwards.
        /// </summary>
        public void PerformCreateParallelFree(bool addtolinedata = true)
        {
            baseModuleInterface.GI.ClearTempGraphicAndRedraw();
            CreateParallelAndClearBorder(0.0, "", true, addtolinedata, true);
            parallelName = "";
        }

        public void CreateParallelAndClearBorder(double distance, string name, bool useDragging, bool addToLineData, bool selectLine)
        {
            // Removes any stationed-area border line before creating the parallel.
            baseModuleLineEditStationedArea._Instance.ClearParallelBorderLine();
            CreateParallel(distance, name, useDragging, addToLineData, selectLine);
        }

        /// <summary>
        /// Creates a parallel from the stored distance and name without dragging, then resets the
        /// name.
        /// </summary>
        public void CreateParallelWithIternalValues(bool addToLineData = true)
        {
            CreateParallel(parallelDistance, parallelName, false, addToLineData, true);
            parallelName = "";
        }

        /// <summary>
        /// Creates parallels of CurrentLine at a clicked side or distance. The loop repeats only
        /// when selectLine and addToLineData are both true; otherwise it runs once. Abandoning the
        /// selection leaves the loop, while a missing CurrentLine fires the end callback and
        /// returns. The end callback also fires after the loop.
        /// </summary>
        public void CreateParallel(double distance, string name, bool useDragging, bool addToLineData, bool selectLine)
        {
            bool keepTGLMode = KeepDrawingTGLMode;
            KeepDrawingTGLMode = false;
            do
            {
                if (selectLine) { if (!SelectLine("Bitte eine Linie wählen", true)) { break; } }
                if (CurrentLine == null) { FireEndLineCallback(); return; }

                // In distance mode, the fixed distance is stored before the context opens, so the
                // dragging preview and GetParallelsList both use it.
                if (!useDragging) { parallelDistance = distance; }

                graphicInteractiveContext gic = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepTGLMode);

                if (useDragging)
                {
                    gic.SetDraggingFunction(CallDraggingParallelFree);
                    if (parallelBorderLine == null) { gic.DisplayText("Bitte Parallele per Maus erstellen!"); }
                    else { gic.DisplayText("Bitte neuen Aussenpunkt für Parallele wählen!"); }
                }
                else
                {
                    gic.SetDraggingFunction(CallDraggingParallelDistance);
                    if (parallelBorderLine == null) { gic.DisplayText("Bitte die Richtung der Parallelen per Maus bestimmen!"); }
                    else { gic.DisplayText("Bitte die Richtung des Vertiefungsgrades bestimmen"); }
                }
                if (gic.InputCoord() == InputKind.InputCoord)
                {

                    List<CommonDataNamedLine> pllines = GetParallelsList(new GeoPoint(gic.selectedCoordX, gic.selectedCoordY), useDragging);

                    foreach (var cline in pllines)
                    {
                        // Each new line gets the stored name, or a generated name with the Para.
                        // prefix when that name is empty, and inherits CurrentLine's line style.
                        cline.Name = parallelName;

                        if (parallelName == "")
                        {
                            cline.Name = _Instance.GetNextLineName("Para.") + "-Linie";
                        }

                        if (CurrentLine.LineStyle != null) { cline.LineStyle = CurrentLine.LineStyle; }

                        if (addToLineData) { addToCurrentGroupWithRefresh(cline); }
                    }

                    if (pllines.Count > 0)
                    {
                        // The first created parallel becomes CurrentLine and is announced to
                        // notification and edit subscribers.
                        CurrentLine = pllines[0];
                        dalbetia.NotificationBaseClass.CallStandardNotification(CurrentLine);
                        FireEditLineCallback();
                    }
                }
                gic.CloseContextOnly();
            }
            while (selectLine && addToLineData);
            FireEndLineCallback();
        }

        /// <summary>
        /// Uses CurrentLine and the stored parallelDistance, so the distance set in CreateParallel
        /// applies here.
        /// </summary>
        private List<CommonDataNamedLine> GetParallelsList(GeoPoint mouseCoordPoint, bool useDragging)
        {
            return GetParallelLines3D(CurrentLine, mouseCoordPoint, useDragging, parallelDistance);
        }

        /// <summary>
        /// Builds a side point 1 unit from the first vertex, perpendicular to the first segment. It
        /// is rotated by +π/2 for a positive distance and by -π/2 otherwise, then delegates in
        /// fixed-distance mode with the absolute distance. Example: dist -2 gives a -π/2 rotation
        /// and distance 2.
        /// </summary>
        public List<CommonDataNamedLine> GetParallelLines3D(CommonDataNamedLine originLine, double dist)
        {
            GeoPoint mouseCoordPoint = new GeoPoint();
            double lineAngle = GeoTool.Get().PointDirection(originLine.GetFirstVertex(), originLine.GetSecondVertex());
            lineAngle = dist > 0 ? lineAngle + (Math.PI / 2) : lineAngle - (Math.PI / 2);
            bool ok = GeoTool.Get().CalculatePointVector(originLine.GetFirstVertex(), 1.0, lineAngle, ref mouseCoordPoint);
            return GetParallelLines3D(originLine, mouseCoordPoint, false, Math.Abs(dist));
        }


        /// <summary>
        /// For an open line, it returns one parallel built from GetParallelLineUnClosed into a new
        /// line created from the original. For a closed line, the modifier keys choose the method:
        /// Ctrl uses steps and takes precedence over Alt, Alt uses Clipper. Otherwise, all
        /// parallels are computed with self-intersections removed against the original line.
        /// </summary>
        public List<CommonDataNamedLine> GetParallelLines3D(CommonDataNamedLine originLine, GeoPoint mouseCoordPoint, bool freeMode, double dist = 0)
        {

            if (!originLine.IsClosed())
            {
                GeoConnectedCurve geoplline = GetParallelLineUnClosed(originLine, mouseCoordPoint, freeMode, dist);
                CommonDataNamedLine newline = originLine.CallCreateLine();
                return new List<CommonDataNamedLine> { createParallelFromGeoCurve(originLine, ref geoplline, ref newline, true) };
            }
            else
            {
                if (InputHandlerInteractive.IsSTRGPressed())
                {
                    return GetParallelLine3DBySteps(originLine, mouseCoordPoint, freeMode, dist);
                }
                else if (InputHandlerInteractive.IsALTPressed())
                {
                    return GetParallelLineByClipper(originLine, mouseCoordPoint, freeMode, dist);
                }
                else
                {
                    return GetParallelLine3DAll(originLine, mouseCoordPoint, freeMode, dist).RemoveSelfIntersections(originLine, false);
                }
            }
        }
        #region Dynamic Functions

        /// <summary>
        /// Adds the line to the master project's current line group and redraws that group. Without
        /// a current group, the line is not stored anywhere, but node data and the line group view
        /// are still refreshed.
        /// </summary>
        public void addToCurrentGroupWithRefresh(CommonDataNamedLine newLine)
        {
            CommonDataLineGroupInternal lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
            if (lineGroup != null)
            {
                lineGroup.LineList.Add(newLine);
                lineGroup.GetDrawDataBuffer().Redraw();
            }
            baseModuleLineTool._Instance.RefreshNodeData();
            projectManagermentUI._Instance.CallReloadLinegroup();
        }

        #endregion
    }
}
