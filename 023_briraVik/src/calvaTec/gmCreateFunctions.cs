/*
 * Creates module objects from a point list, from CAD entities (solid hatches, hatch loops,
 * connected curves, polylines, lines) or from existing named lines, choosing a closed gmObjectArea
 * or an open gmObjectLine for each shape. Each created object is named, registered as a data node,
 * given layer, macro or position data, labelled with a position flag and added to the global
 * object group. The Current* fields carry the creation settings: either a caller fills them
 * through the Set methods before a create call, or CreateByLayerObject loads them from the UI for
 * each object. ClearPositionData empties them afterwards, so each set of settings is used by one
 * creation. When one source yields several objects, the first becomes the main object and every
 * later one is linked to it as a subtraction object.
 */
using DevExpress.Utils.Html.Internal;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting.Preview;
using GeometrieManager;
using ixderen.Koerper3DFunctions;
using zendaZa.torvaRel;
using torvaRel;
using solsaBex;
using calvaTec.DataStructures;
using static calvaTec.DataStructures.gmLayerConnectionLocal;
using lorlaZa;
using sytaTec;
using zendeRa;
using caltaBex;
using fenreNo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Hosting;
using HelixToolkit.Wpf.SharpDX;
using Message = fenreNo.Message;

namespace calvaTec
{
    /// <summary>
    /// One instance keeps creation settings between the Set calls and the create call that uses
    /// them, so a caller should make its Set calls directly before the create call they are meant
    /// for.
    /// </summary>
    public class gmCreateFunctions
    {
        /// <summary>
        /// Position data for the next creation, filled by SetPositionData. CreateByPointlist uses
        /// it when no macro is set. CreateByLayerObject reloads it from the UI before each refresh,
        /// and ClearPositionData sets it back to null.
        /// </summary>
        private List<sytaTec.PositionStufe> CurrentPosList;
        /// <summary>
        /// Layer definitions for the next creation. When this is non-null, the layer branch is
        /// taken instead of the macro branch, so while a layer list is set, no macro positions or
        /// volume construction are applied.
        /// </summary>
        private List<LayerDefinition> CurrentLayerList;
        /// <summary>
        /// Macro for the next creation. While it is set, node positions are refreshed from the
        /// macro's display positions instead of CurrentPosList, and line objects get a volume body
        /// built from their line and this macro.
        /// </summary>
        private garvotorProfileMacro CurrentMacro;
        /// <summary>
        /// Passed unchanged, together with the body built from CurrentMacro, into the line's
        /// gmInternalVolumeConstruction; it is cleared together with the macro.
        /// </summary>
        private object CurrentMacroSetting;
        /// <summary>
        /// Not reset by ClearPositionData, so it outlives single creations. A non-interactive
        /// CreateByPointlist passes it by ref, which lets the UI call replace the list that later
        /// calls and GetPositionWithSetValues see.
        /// </summary>
        private List<torvaRel.CommonDataPosition> PositionWithSetValues=new List<CommonDataPosition>();
        /// <summary>
        /// Static, so every instance shares one converter; it turns hatch loops into
        /// GeoConnectedCurve objects whose segments and end point are copied into the new lines.
        /// </summary>
        private static BralaVel.CAD_ConversionTool cconv = new BralaVel.CAD_ConversionTool();

        public gmCreateFunctions()
        {

        }

        /// <summary>
        /// Stores the caller's list reference without copying it, so changes the caller makes
        /// later, or the ref call in CreateByPointlist, act on this same list.
        /// </summary>
        public void SetPositionWithSetValues(List<torvaRel.CommonDataPosition> positionWithSetValues)
        {
            this.PositionWithSetValues = positionWithSetValues;
        }

        /// <summary>
        /// Returns the stored reference, which may be a list that a non-interactive
        /// CreateByPointlist call put in place of the one given to SetPositionWithSetValues.
        /// </summary>
        public List<torvaRel.CommonDataPosition> GetPositionWithSetValues()
        {
            return this.PositionWithSetValues;
        }

        /// <summary>
        /// A non-empty list is copied and used. A null or empty list instead loads the UI's current
        /// creation positions, so passing an empty list never leaves the object without UI position
        /// data.
        /// </summary>
        public void SetPositionData(List<PositionStufe>? poslist)
        {
            if (poslist != null)
            {
                if (poslist.Count > 0)
                {
                    // The new list copies only the element references, so adding or removing items
                    // in the caller's list later does not change this one, but the position
                    // objects themselves are shared.
                    CurrentPosList = new List<PositionStufe>(poslist);
                    return;
                }
            }

            // Reached for null and for an empty list alike; this is how CreateByLayerObject loads
            // UI positions by calling SetPositionData(null).
            CurrentPosList = gmModuleUI._Instance.CallGetCurrentPositionDataCreation();
        }

        /// <summary>
        /// Stored as given. Null switches the layer step off. In CreateByPointlist an empty list
        /// also skips it, while CreateByLayerObjectFromDWGImport still passes it to the object.
        /// </summary>
        public void SetLayerData(List<LayerDefinition> layerlist)
        {
            CurrentLayerList = layerlist;
        }

        /// <summary>
        /// Both values are used by the next creation only and are then cleared by
        /// ClearPositionData.
        /// </summary>
        internal void SetMacroData(garvotorProfileMacro garvotorProfileMacro, object macroSetting)
        {
            CurrentMacro = garvotorProfileMacro;
            CurrentMacroSetting = macroSetting;
        }

        /// <summary>
        /// Builds one object from the given points: an area when createAsArea is set, a line
        /// otherwise. It registers the object, applies the preset layer or macro data, refreshes
        /// the node's positions, opens the position dialog or stores the entered values silently,
        /// adds the position flag and puts the node in the global group. Every preset field except
        /// PositionWithSetValues is cleared before it returns.
        /// </summary>
        public gmObjectBase CreateByPointlist(IEnumerable<InterfacePointNamed> points, bool createAsArea, bool userInteractive = true)
        {
            // The type chosen here decides which steps below apply: only areas receive layer
            // definitions, and only lines receive macro data.
            gmObjectBase createdObject = null;
            //Graphic Object anlegen
            if (createAsArea)
            {
                createdObject = new gmObjectArea();
            }
            else
            {
                createdObject = new gmObjectLine();
            }

            //Liniendaten in das Graphic Object ühertragen
            foreach (InterfacePointNamed ipoint in points)
            {
                // The points are appended in the order they are enumerated, so that order becomes
                // the vertex order of the new line.
                createdObject.GetInternalLine().CommonLineObject.AddPoint(ipoint);
            }
            if (createAsArea)
            {
                // Closing runs only after every point has been added, so it acts on the complete
                // vertex list; open lines are left as they are.
                createdObject.GetInternalLine().CommonLineObject.Close();
            }

            //Übernahme der LH Daten (optional)
            var posListForObjectGroup = new CommonDataPositionList();

            if (createdObject != null)
            {
                // The name is the module's next object number as text, so each created object gets
                // its own number.
                createdObject.Name = gmModuleInterface._Instance.GetNextObjectNumber().ToString();

                //Erste Voreinstellungen
                SetGMModuleOption(createdObject);

                //Objekt Registrieren
                CommonDataObjectNode dataNode = gmModuleInterface._Instance.AddObjectNode(createdObject);

                //Höhendifferenzen berechnen
                createdObject.BuildObjectData();

                //Schichtdaten festlegen
                if (CurrentLayerList != null)
                {
                    // The layer step needs a non-null, non-empty list and an area object. A line
                    // object with a layer list set gets no layers, and because the macro check is
                    // an else-if, it gets no macro data either.
                    if (CurrentLayerList.Count > 0)
                    {
                        if (createdObject is gmObjectArea areaObject)
                        {
                            try
                            {
                                // The line's direction is checked before the layer definitions are
                                // attached, and the object is rebuilt afterwards so that the new
                                // layers enter its derived data.
                                areaObject.GetInternalLine().CommonLineObject.CheckDirection();
                                areaObject.LayerMacroObject.AddLayerDefinitionList(CurrentLayerList);
                                areaObject.BuildObjectData();
                            }
                            catch (Exception ex)
                            {
                                // A failure while applying layers is only reported. Creation
                                // continues, and the object is registered and returned without
                                // complete layer data.
                                Message.ShowMessageBox(ex.Message, "Fehler bei LayerMakroobjekt!", IconTypes.Error);
                            }

                        }
                    }
                }
                else if (CurrentMacro != null)
                {
                    //Bestehende Objekte immer zu erst bearbeiten
                    if (createdObject is gmObjectLine)
                    {
                        // The macro's display positions go into the list handed to the position
                        // dialog. Because CurrentMacro has just been checked, the null fallback
                        // only produces an empty list in theory.
                        posListForObjectGroup.AddPositionRange(CurrentMacro?.GetAllMacroPositionForNodeDisplay().Cast<CommonDataPosition>().ToList() ?? new List<CommonDataPosition>());

                        //neues Volumenobjekt
                        var classbody = ixderen.Koerper3DFunctions.ToolClassVolumeObjectStation.CreateSimple(((gmObjectLine)createdObject).InternalLine.CommonLineObject, CurrentMacro);
                        ((gmObjectLine)createdObject).InternalVolumeConstruction =
                            new gmObjectLine.gmInternalVolumeConstruction(classbody, CurrentMacroSetting);
                    }
                }


                //Refresh der Positionsdaten
                if (CurrentMacro != null)
                {
                    // With a macro set, the node is refreshed from the macro positions collected
                    // above, with the flag false. When a layer list was also set, that collection
                    // stayed empty.
                    CommonDataPositionTool.RefreshNodeData(dataNode, posListForObjectGroup, false);
                }
                else
                {
                    // Without a macro, the node is refreshed from CurrentPosList with the flag
                    // true; the returned list is not used.
                    var macroPosList = CommonDataPositionTool.RefreshNodeData(dataNode, this.CurrentPosList, true);
                }

                //Controllfenster anbzeigen
                if (userInteractive)
                {
                    //prevent shading Issues
                    gmModuleInterface._Instance.PerformRefreshLocalGraphic();

                    // Interactive path: the local graphic is refreshed first, then the position
                    // dialog opens with the macro positions, or with an empty list when no macro
                    // was set.
                    var posListSet = gmModuleUI._Instance.CallSetObjectPositionData(createdObject, posListForObjectGroup, true);


                }
                else
                {
                    // Non-interactive path: PositionWithSetValues is passed by ref, so values the
                    // UI stores or replaces there carry over to the next call on this instance.
                    var posListSet = gmModuleUI._Instance.CallSetObjectPositionDataMinimalInteraction(createdObject, posListForObjectGroup,
                        true, ref this.PositionWithSetValues);
                }

                //Daten hks Objektes updaten, wichtig für PosFlags
                createdObject.BuildObjectData();

                //Posflags aktualisieren
                string posflagText = createdObject.GetDisplayName() + Environment.NewLine +
                                     PositionTextTool.GetPositionText(dataNode);

                // The position flag is placed only when the object has valid extents, for example
                // after at least one point was added.
                if (createdObject.GetExtents().IsValid())
                {
                    if (userInteractive)
                    {
                        // The interactive flag uses the object's own PosFlagLineVisible setting to
                        // decide whether the reference line is shown.
                        gmModuleUI._Instance.AddPosflag(createdObject, posflagText, dataNode, createdObject.PosFlagLineVisible);

                    }
                    else
                    {
                        GeometrieManager.GeoPoint mid = new GeometrieManager.GeoPoint();
                        // The label anchor is the midpoint of the first two vertices; its success
                        // flag is not checked, so mid keeps its default coordinates if the call
                        // does nothing.
                        var worked = GeometrieManager.GeoTool.Get().CalculateMidPoint(
                            createdObject.GetInternalLine().CommonLineObject.GetFirstVertex(),
                            createdObject.GetInternalLine().CommonLineObject.GetSecondVertex(), ref mid);

                        // The text point is a copy of the midpoint, so moving it leaves the line's
                        // anchor unchanged.
                        GeometrieManager.GeoPoint textPoint = new GeometrieManager.GeoPoint(mid);
                        // Fixed offset: a midpoint at (10, 5) puts the text at (10.1, 4.8),
                        // whatever the direction of the segment.
                        textPoint.Y = textPoint.Y - 0.2;
                        textPoint.X = textPoint.X + 0.1;
                        // The text is placed at textPoint with a leader line from the midpoint.
                        // textPoint is passed twice, as the text position and as the end of the
                        // line.
                        ixderen.CommonDataInfoTextTool._Instance.AddTextDirectWithLine(posflagText, dataNode, textPoint, mid,
                            textPoint);
                    }
                }

                // Rebuilt once more after the flag was added, before the node joins the group.
                createdObject.BuildObjectData();

                // The node joins the global object group only after data, positions and flag are
                // set.
                gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(dataNode);
            }

            //Variablen zurücksetzen
            ClearPositionData();

            // The object is returned even if the layer step reported an error.
            return createdObject;
        }

        /// <summary>
        /// Resets the four per-creation fields but keeps PositionWithSetValues. The create methods
        /// call it at their end; CreateByLayerObject also calls it before choosing each object's
        /// mode.
        /// </summary>
        private void ClearPositionData()
        {
            CurrentPosList = null;
            CurrentLayerList = null;
            CurrentMacro = null;
            CurrentMacroSetting = null;
        }

        /// <summary>
        /// Lets the user pick objects one after another, each turned into module objects through
        /// CreateByLayerObject, until the selection ends with any input other than a selection.
        /// </summary>
        public void CreateByLayerObject()
        {
            // Selection is switched on here and off again at the end, after the context has been
            // closed.
            projectCadLayerTool._Instance.PerformEnableSelection();

            var gcon = gmModuleInterface._Instance.graphicConnection;
            graphicInteractiveContext gic = gcon.CreateInteractiveContext();
            gic.InitSelectionByType();

            // Only CAD entities, complex curves and named lines can be picked; these are the
            // source types the creating overload handles.
            gic.AddSelectionByTypes(new Type[] { typeof(BralaVel.CAD_Data_Base),  typeof(garvotor_interface_CAD_complexCurve), typeof(CommonDataNamedLine) });

            gic.DisableSelectionCheckModeActive();

            // There is no fixed number of passes. The prompt is shown again before every pick, and
            // the loop only ends through the break below.
            while (true)
            {
                gic.DisplayText("Wählen Sie eine Polylinie aus, um ein Geländemodul anzulegen");

                // Any result other than InputSelect, such as an abort, leaves the loop; nothing is
                // created for it.
                if (gic.SelectObject() != InputKind.InputSelect)
                    break;

                // Runs with the default arguments, so near-closed curves cause a question and the
                // position dialog opens; the returned object is not used.
                var createdObject = CreateByLayerObject(gic.SelectedObject);
            }
            // The context is closed before selection is switched off, the reverse of the order in
            // which they were set up.
            gic.CloseContext();
            projectCadLayerTool._Instance.PerformDisableSelection();
        }

        /// <summary>
        /// Converts one source into zero or more module objects, registers each one, loads its
        /// layer, macro or position mode from the UI, labels it and links every object after the
        /// first to the first as a subtraction. It returns the first object, or null when nothing
        /// was created or an exception occurred.
        /// </summary>
        public gmObjectBase CreateByLayerObject(object original, bool userMessage = true, bool userInteractive = true)
        {
            gmObjectBase ret = null;
            string posflagText = "";

            // Everything up to the result sits in this try, so any exception only shows a message,
            // and the method still clears the settings and returns whatever ret holds, which is
            // null unless the main object had already been assigned.
            try
            {
                // Can stay empty (unhandled type, loops too small) or hold several objects when a
                // solid hatch has several loops.
                List<gmObjectBase> createdObjectList = new();

                //Daten bestimmen
                if (original is BralaVel.CAD_Data_Base)
                {
                    BralaVel.CAD_Data_Base entity = (BralaVel.CAD_Data_Base)original;

                    // Only the CAD_Curve case creates anything; every other CAD entity falls
                    // through to default and leaves the list empty.
                    switch (entity)
                    {
                        case BralaVel.CAD_Curve: // (2)CAD Curves
                            BralaVel.CAD_Curve curve = (BralaVel.CAD_Curve)entity;

                            // Decides area versus line, but only for connected curves and
                            // polylines. Hatches always become areas and single lines always
                            // become lines, whatever its value.
                            bool asCirclePolyline = false;

                            gmObjectBase createdObject = null;

                            //Bleibt derzeit als ist!!
                            if ((curve is BralaVel.CAD_HatchSolid) ||
                                (curve is BralaVel.CAD_HatchLoop))
                            {
                                // Hatch boundaries are always treated as closed, so the distance
                                // test is not made for them.
                                asCirclePolyline = true;
                            }
                            else
                            {
                                // Gap between start and end measured in X and Y only; a Z
                                // difference does not count.
                                double dist = GeometrieManager.GeoTool.Get().CoordDistance2D(
                                    curve.GetStartVertex().X, curve.GetStartVertex().Y, curve.GetEndVertex().X,
                                    curve.GetEndVertex().Y);

                                // Start and end closer than 0.00001 count as the same point: a
                                // polyline ending at (0, 0) where it began becomes an area.
                                if (dist < 0.00001)
                                {
                                    asCirclePolyline = true;
                                }
                                else if (dist < 0.2)
                                {
                                    // For a gap of at least 0.00001 but under 0.2, for example
                                    // 0.1, the user is asked; answering Yes makes it an area, and
                                    // No leaves it a line.
                                    if (userMessage)
                                    {
                                        if (Message.ShowMessageBoxYesNo("Die Shapedatei wird in ein Liniendokument eingelesen!\r\nEs wird eine Liniendistanz von unter 0.20m gemessen\r\nWurde die Datei korrekt digitalisiert?", "Hinweis:Einlesen als Arbeitsliste!") == Message.DialogResult.Yes)
                                        { asCirclePolyline = true; }
                                    }
                                    else
                                    {
                                        // Without messages, a curve with a gap under 0.2 stays an
                                        // open line; gaps of 0.2 or more are never closed.
                                        asCirclePolyline = false;
                                    }
                                }
                            }

                            // A solid hatch can give several areas, one per loop large enough, and
                            // all of them go into the list.
                            if (curve is BralaVel.CAD_HatchSolid)
                            {
                                // The LoopList order decides which loop becomes the main object
                                // later and which ones are subtracted from it.
                                foreach (BralaVel.CAD_HatchLoop loop in ((BralaVel.CAD_HatchSolid)curve).LoopList)
                                {
                                    // Reset for each loop so that a skipped loop leaves no object
                                    // from the previous pass in this variable.
                                    createdObject = null;

                                    // The shared converter turns the loop into a
                                    // GeoConnectedCurve, whose segments and end point are copied
                                    // below.
                                    var cv = cconv.ConvertHatchLoop(loop);
                                    // Loops whose absolute area is 0.001 or less are skipped; a
                                    // 0.03 by 0.03 square (0.0009) gives no object. Math.Abs makes
                                    // the test independent of the sign of the computed area.
                                    if (Math.Abs(cv.CalculateArea()) > 0.001)
                                    {
                                        createdObject = new gmObjectArea();

                                        foreach (var curveItem in cv.CurveList)
                                        {
                                            double radius = 0;
                                            // An arc segment's radius is stored on the point where
                                            // that segment starts; straight segments pass 0.
                                            if (curveItem is GeometrieManager.GeoArc)
                                            {
                                                radius = ((GeometrieManager.GeoArc)curveItem).RADIUS;
                                            }

                                            // Only each segment's start point is added; its end is
                                            // the next segment's start, so shared points are not
                                            // added twice.
                                            var p0 = curveItem.GetStartpoint();
                                            var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(p0.X,
                                                p0.Y, p0.Z, radius);
                                        }

                                        // The curve's end point closes the last segment and starts
                                        // none, so it is added with radius 0.
                                        var p1 = cv.GetEndpoint();
                                        var res2 =
                                            createdObject.GetInternalLine().CommonLineObject.AddPoint(p1.X, p1.Y, p1.Z,
                                                0);


                                        // Runs after all points are in, so the check sees the
                                        // complete vertex list.
                                        createdObject.GetInternalLine().CheckAndClearLineData();

                                        createdObjectList.Add(createdObject);
                                    }
                                }
                            }
                            else if (curve is BralaVel.CAD_HatchLoop)
                            {
                                //HatchLoop brauch spezielle Konvertierungsfunktion!
                                BralaVel.CAD_HatchLoop loop = (BralaVel.CAD_HatchLoop)curve;
                                // Same conversion as one loop of a solid hatch. A single loop
                                // under the area threshold leaves the list empty, and the method
                                // returns null.
                                var cv = cconv.ConvertHatchLoop(loop);

                                if (Math.Abs(cv.CalculateArea()) > 0.001)
                                {
                                    createdObject = new gmObjectArea();

                                    foreach (var curveItem in cv.CurveList)
                                    {
                                        double radius = 0;
                                        if (curveItem is GeometrieManager.GeoArc)
                                        {
                                            radius = ((GeometrieManager.GeoArc)curveItem).RADIUS;
                                        }

                                        var p0 = curveItem.GetStartpoint();
                                        var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(p0.X, p0.Y,
                                            p0.Z, radius);
                                    }

                                    var p1 = cv.GetEndpoint();
                                    var res2 =
                                        createdObject.GetInternalLine().CommonLineObject.AddPoint(p1.X, p1.Y, p1.Z, 0);


                                    createdObject.GetInternalLine().CheckAndClearLineData();

                                    createdObjectList.Add(createdObject);
                                }
                            }
                            else if (curve is BralaVel.CAD_ConnectedCurve) //(2.1) Connected Curve
                            {
                                // The object type follows asCirclePolyline, so a near-closed
                                // connected curve becomes an area only after the distance test or
                                // the user's Yes.
                                BralaVel.CAD_ConnectedCurve ccurve = (BralaVel.CAD_ConnectedCurve)curve;
                                // Reused: first for each segment's start vertex, then for the
                                // curve's overall end vertex.
                                BralaVel.CAD_Vertex_3D vertex = null;

                                if (asCirclePolyline)
                                {
                                    createdObject = new gmObjectArea();
                                }
                                else
                                {
                                    createdObject = new gmObjectLine();
                                }

                                foreach (BralaVel.CAD_Curve curveItem in ccurve.CurveList)
                                {
                                    double radius = 0;
                                    if (curveItem is BralaVel.CAD_Arc)
                                    {
                                        // CAD_Arc exposes its radius as Radius, while the GeoArc
                                        // of the hatch path uses RADIUS; both end up as the start
                                        // point's radius.
                                        radius = ((BralaVel.CAD_Arc)curveItem).Radius;
                                    }

                                    vertex = curveItem.GetStartVertex();
                                    var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(vertex.X,
                                        vertex.Y,
                                        vertex.Z, radius);
                                }

                                // The final end vertex is added with the overload that takes no
                                // radius, since no segment starts at it.
                                vertex = ccurve.GetEndVertex();


                                var res2 =
                                    createdObject.GetInternalLine().CommonLineObject.AddPoint(vertex.X, vertex.Y,
                                        vertex.Z);


                                createdObject.GetInternalLine().CheckAndClearLineData();

                                createdObjectList.Add(createdObject);
                            }
                            else if (curve is BralaVel.CAD_Polyline) //(2.2) Simple Polyline
                            {
                                // Polyline vertices are copied with coordinates only; no arc
                                // radius is carried over from this source.
                                BralaVel.CAD_Polyline pline = (BralaVel.CAD_Polyline)curve;

                                if (asCirclePolyline)
                                {
                                    createdObject = new gmObjectArea();
                                }
                                else
                                {
                                    createdObject = new gmObjectLine();
                                }

                                foreach (InterfacePointBase pointi in pline.Vertices)
                                {
                                    var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(pointi.X, pointi.Y,
                                        pointi.Z);
                                }

                                createdObject.GetInternalLine().CheckAndClearLineData();

                                createdObjectList.Add(createdObject);
                            }
                            else if (curve is BralaVel.CAD_Line) //(2.3) Line
                            {
                                // A single line always becomes an open two-point line object,
                                // whatever the distance test decided.
                                BralaVel.CAD_Line line = (BralaVel.CAD_Line)curve;

                                createdObject = new gmObjectLine();

                                var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(line.StartVertex.X,
                                    line.StartVertex.Y,
                                    line.StartVertex.Z);
                                var res2 = createdObject.GetInternalLine().CommonLineObject.AddPoint(line.EndVertex.X,
                                    line.EndVertex.Y,
                                    line.EndVertex.Z);

                                createdObjectList.Add(createdObject);
                            }

                            break;

                        // Other CAD entity types create nothing and leave the list empty.
                        default: // (2)Weitere,
                            break;
                    }
                }
                else
                {
                    gmObjectBase createdObject = null;

                    // For complex curves and named lines, IsClosed on the line decides area versus
                    // line; there is no distance test and no question to the user.
                    if (original is garvotor_interface_CAD_complexCurve) //(3)
                    {
                        // The interface returns the internal line, which is cast to
                        // CommonDataNamedLine; another runtime type would throw and end up in the
                        // catch.
                        CommonDataNamedLine line = (CommonDataNamedLine)((garvotor_interface_CAD_complexCurve)original).IF_GetInternalLine();

                        createdObject = null;

                        if (line.IsClosed())
                        {
                            createdObject = new gmObjectArea();
                        }
                        else
                        {
                            createdObject = new gmObjectLine();
                        }

                        foreach (CommonDataLineVertex item in line.VertexList)
                        {
                            // Vertices are copied one to one with AddNewPoint, each keeping its
                            // own arc radius.
                            var res = createdObject.GetInternalLine().CommonLineObject.AddNewPoint(item.X,
                                item.Y, item.Z, item.Radius);
                        }

                        createdObject.GetInternalLine().CheckAndClearLineData();
                        createdObjectList.Add(createdObject);
                    }
                    else if (original is CommonDataNamedLine)//(4, 5)
                    {
                        // A named line given directly follows the same copy as the internal line
                        // of a complex curve.
                        CommonDataNamedLine line = (CommonDataNamedLine)original;

                        createdObject = null;

                        if (line.IsClosed())
                        {
                            createdObject = new gmObjectArea();
                        }
                        else
                        {
                            createdObject = new gmObjectLine();
                        }

                        foreach (CommonDataLineVertex item in line.VertexList)
                        {
                            var res = createdObject.GetInternalLine().CommonLineObject.AddNewPoint(item.X,
                                item.Y, item.Z, item.Radius);
                        }

                        createdObject.GetInternalLine().CheckAndClearLineData();
                        createdObjectList.Add(createdObject);
                    }
                }

                //4)Objekt der Liste hinzugfügen
                gmObjectBase mainObj = null;

                // List order matters: the first object becomes the main object, and every later
                // one is linked to it as a subtraction.
                foreach (gmObjectBase createdObject in createdObjectList)
                {
                    //Graphic Object anlegen

                    //5)Objektnamen vergeben
                    createdObject.Name = gmModuleInterface._Instance.GetNextObjectNumber().ToString();

                    //Erste Voreinstellungen
                    SetGMModuleOption(createdObject);

                    // Every object takes its ObjectType from the current creation settings.
                    createdObject.ObjectType = gmModuleUI.gmCreationSettings._Instance.ObjectType;

                    // Heights come from triangulating the point group without the z-height check;
                    // the returned count is not used.
                    var countsetted = createdObject.SetHeightByPointgroupTriangulation(checkzheight: false);

                    //Höhendifferenzen berechnen
                    createdObject.BuildObjectData();

                    //Objekt Registrieren
                    CommonDataObjectNode dataNode = gmModuleInterface._Instance.AddObjectNode(createdObject);

                    //Höhendifferenzen berechnen
                    createdObject.BuildObjectData();

                    //6)Bestimmung der userUI Datenn
                    ClearPositionData();

                    // The per-object state was just cleared, so at most one of position, layer or
                    // macro data is loaded, checked in this order; when no mode applies, all of
                    // them stay null.
                    if(gmModuleUI._Instance.CallGetIsPositionMode(createdObject))
                    {
                        // Passing null makes SetPositionData load the UI's current creation
                        // positions.
                        SetPositionData(null);
                    }
                    else if (gmModuleUI._Instance.CallGetIsLayerMode())
                    {
                        this.SetLayerData(gmModuleUI._Instance.CallGetCurrentLayerDefinitionDataCreation());
                    }
                    else if (gmModuleUI._Instance.CallGetIsMacroMode())
                    {
                        this.SetMacroData(gmModuleUI._Instance.CallGetCurrentMacroDataCreation(),
                            gmModuleUI._Instance.CallGetCurrentMacroSettingDataCreation());
                    }

                    //Übernahme der LH Daten (optional)
                    CommonDataPositionList posListForObjectGroup = new CommonDataPositionList();

                    //Schichtdaten festlegen
                    if (CurrentLayerList != null)
                    {
                        // Unlike CreateByPointlist, any object type with a non-empty layer list
                        // gets layers here, lines as well as areas.
                        if (CurrentLayerList.Count > 0)
                        {
                            try
                            {
                                // Direction check, layer attachment and rebuild run in the same
                                // order as in CreateByPointlist; a failure is reported and the
                                // object is kept.
                                createdObject.GetInternalLine().CommonLineObject.CheckDirection();
                                createdObject.LayerMacroObject.AddLayerDefinitionList(CurrentLayerList);
                                createdObject.BuildObjectData();
                            }
                            catch (Exception ex)
                            {
                                // The error is shown and the loop goes on with positions, flag and
                                // group for this object.
                                Message.ShowMessageBox(ex.Message, "Fehler bei LayerMakroobjekt!", IconTypes.Error);
                            }
                        }
                    }
                    else if (CurrentMacro != null)
                    {
                        //Bestehende Objekte immer zu erst bearbeiten
                        if (createdObject is gmObjectLine)
                        {
                            // Macro positions are collected only for line objects, and the volume
                            // body is built from the line and the macro.
                            posListForObjectGroup.AddPositionRange(CurrentMacro.GetAllMacroPositionForNodeDisplay().Cast<CommonDataPosition>().ToList());

                            //neues Volumenobjekt
                            var classbody = ixderen.Koerper3DFunctions.ToolClassVolumeObjectStation.CreateSimple(((gmObjectLine)createdObject).InternalLine.CommonLineObject, CurrentMacro);
                            ((gmObjectLine)createdObject).InternalVolumeConstruction =
                                new gmObjectLine.gmInternalVolumeConstruction(classbody, CurrentMacroSetting);
                        }
                    }

                    //Refresh der Positionsdaten
                    if (CurrentMacro != null)
                    {
                        // With a macro, the node is refreshed from the macro positions with the
                        // flag false.
                        CommonDataPositionTool.RefreshNodeData(dataNode, posListForObjectGroup,false);
                    }
                    else
                    {
                        // Without a macro, CurrentPosList is reloaded from the UI even in position
                        // mode, so the UI data is always used here; the refresh result is not
                        // kept.
                        CurrentPosList = gmModuleUI._Instance.CallGetCurrentPositionDataCreation();
                        var posListSet = CommonDataPositionTool.RefreshNodeData(dataNode, this.CurrentPosList);
                    } 

                    
                    //Texteformat erstellen
                    posflagText = createdObject.GetDisplayName() + Environment.NewLine +
                                     PositionTextTool.GetPositionText(dataNode);

                    // Every object after the first is added to the main object's subtraction
                    // links, and the main object is rebuilt. A hatch with loops A, B and C gives
                    // main A with B and C subtracted.
                    if (mainObj != null)
                    {
                        mainObj.SubtractObjectLinkList.Add(new gmObjectLink(createdObject));
                        mainObj.BuildObjectData();
                    }

                    //Hauptobjekt bestimmen
                    if (mainObj == null)
                    {
                        // Assigned only after the check above, so the first object is never linked
                        // to itself.
                        mainObj = createdObject;
                    }

                    //Daten hks des Objektes aktualisieren, dies betrifft auch die PosFlag-Daten
                    createdObject.BuildObjectData();

                    // Labelling is skipped for objects without valid extents; such objects are
                    // still rebuilt, redrawn and grouped below.
                    if (createdObject.GetExtents().IsValid())
                    {
                        if (userInteractive)
                        {
                            // Applies the module's flag options to the object before the flag is
                            // added, so the visibility settings below read values that have
                            // already been set.
                            gmModuleUI.SetPostionFlagFromGMModulOptions(createdObject);
                            // The position dialog is opened here and again after the graphic
                            // refresh below.
                            gmModuleUI._Instance.CallSetObjectPositionData(createdObject, posListForObjectGroup, true);

                            gmModuleUI._Instance.AddPosflag(createdObject, posflagText, dataNode,
                                createdObject.PosFlagLineVisible);

                            // Flag and reference line visibility follow the object's
                            // displayPosFlag and displayReferenceLinie; only the value Yes shows
                            // them.
                            CommonDataTextTool.SetPosFlagVisibility(createdObject.OwnObjectNode,
                                createdObject.displayPosFlag ==
                                gmObjectBase.DisplayPosflagDef.Yes);
                            var setted = CommonDataTextTool.SetPosFlagLineVisibility(createdObject.OwnObjectNode,
                                createdObject.displayReferenceLinie ==
                                gmObjectBase.DisplayPosflagDef.Yes);

                            gmModuleInterface._Instance.RefreshModuleGraphic();

                            gmModuleUI._Instance.CallSetObjectPositionData(createdObject, posListForObjectGroup, true);

                            gmModuleInterface._Instance.RefreshModuleGraphic();
                        }
                        else
                        {
                            // Non-interactive label: the midpoint of the first segment becomes the
                            // leader line anchor.
                            GeometrieManager.GeoPoint mid = new GeometrieManager.GeoPoint();
                            var worked = GeometrieManager.GeoTool.Get().CalculateMidPoint(
                                createdObject.GetInternalLine().CommonLineObject.GetFirstVertex(),
                                createdObject.GetInternalLine().CommonLineObject.GetSecondVertex(), ref mid);

                            GeometrieManager.GeoPoint textPoint = new GeometrieManager.GeoPoint();
                            // The direction from the first to the second vertex, turned by a
                            // quarter turn (π/2) below, gives a direction across the first
                            // segment.
                            var dir = GeometrieManager.GeoTool.Get().PointDirection(
                                createdObject.GetInternalLine().CommonLineObject.GetFirstVertex(),
                                createdObject.GetInternalLine().CommonLineObject.GetSecondVertex());
                            // The text point lies 1.5 units from the midpoint in that cross
                            // direction, so the label stands beside the first segment and not on
                            // it.
                            var worked2 = GeometrieManager.GeoTool.Get().CalculatePointVector(mid, 1.5, dir - Math.PI / 2,
                                ref textPoint);


                            // The text is placed at textPoint with a leader line from the
                            // midpoint; the returned text object is not used.
                            CommonDataInfoTextSimple lresult = ixderen.CommonDataInfoTextTool._Instance.AddTextDirectWithLine(posflagText, dataNode, textPoint, mid,
                                textPoint);
                        }
                    }

                    // Rebuilt after labelling, then redrawn from its buffer, so no separate view
                    // refresh is needed here.
                    createdObject.BuildObjectData();

                    //Verhalten der Ansichten-Refreshs geändert, ein zusätzlicher Refresh-Befehl ist nicht nehr nötig
                    createdObject.GetDrawDataBuffer().Redraw();


                    // Every object, main or subtracted, joins the global group after it has been
                    // labelled.
                    gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(dataNode);

                }

                //Objekte in der Objektgruppe sammeln
                if (mainObj != null)
                {
                    // Removing and adding the main node again registers it once more, now that all
                    // subtraction links are in place.
                    gmModuleInterface._Instance.GetGlobalObjectGroupData().RemoveObjectFromGroup(mainObj.OwnObjectNode);
                    gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(mainObj.OwnObjectNode);

                    //redraw
                    mainObj.RebuildAndRedraw();

                    // The group view is reloaded and the module graphic refreshed once, after all
                    // objects exist.
                    gmModuleUI._Instance.CallReloadGroupControl();
                    gmModuleInterface._Instance.RefreshModuleGraphic();

                    // Only the main object is returned; the subtracted objects are reached through
                    // its links and the group.
                    ret = mainObj;
                }
            }
            catch (Exception ex)
            {
                // Any exception during conversion or creation ends up here; objects registered
                // before it stay registered.
                Message.ShowMessageBox(ex.Message, "Fehler beim Anlegen des Objektes!", IconTypes.Error);
            }

            //Variablen zurücksetzen
            ClearPositionData();

            // Null when the source gave no object or when an exception came before the main object
            // was assigned.
            return ret;
        }

        /// <summary>
        /// Uses the module singleton as the source of the options.
        /// </summary>
        private void SetGMModuleOption(gmObjectBase gmObj)
        {
            SetGMModuleOption(gmObj, gmModuleInterface._Instance);
        }

        /// <summary>
        /// Copies the module's AreaCalculationMode onto the object. A null object or module throws
        /// ArgumentNullException, which the create methods either let propagate (CreateByPointlist)
        /// or report in their catch.
        /// </summary>
        private void SetGMModuleOption(gmObjectBase gmObj, gmModuleInterface gmModule)
        {
            if (gmObj == null)
            {
                throw new ArgumentNullException("gmObject darf nicht {null} sein!");
            }

            if (gmModule == null)
            {
                throw new ArgumentNullException("gmModule darf nicht {null} sein!");
            }
            gmModuleOptions gmOptions = gmModule._InternalOptions;

            gmObj.AreaCalculationMode = gmOptions.AreaCalculationMode;
        }

        /// <summary>
        /// Import variant of CreateByLayerObject. Hatch loops are simplified before the area test,
        /// heights are checked and may show messages, and line sources are cleaned as well. No mode
        /// is read from the UI: the layer and position lists set by the caller apply to every
        /// object created here, no macro is applied, and the settings are cleared only once at the
        /// end.
        /// </summary>
        public gmObjectBase CreateByLayerObjectFromDWGImport(object original, bool userMessage = true, bool userInteractive = true)
        {
            gmObjectBase ret = null;
            string posflagText = "";

            try
            {
                List<gmObjectBase> createdObjectList = new();

                //Daten bestimmen
                if (original is BralaVel.CAD_Data_Base)
                {
                    BralaVel.CAD_Data_Base entity = (BralaVel.CAD_Data_Base)original;

                    switch (entity)
                    {
                        case BralaVel.CAD_Curve: // (2)CAD Curves
                            BralaVel.CAD_Curve curve = (BralaVel.CAD_Curve)entity;

                            bool asCirclePolyline = false;
                            gmObjectBase createdObject = null;

                            // Hatches count as closed, and the distance test and question for
                            // other curves are the same as in CreateByLayerObject.
                            if ((curve is BralaVel.CAD_HatchSolid) ||
                                (curve is BralaVel.CAD_HatchLoop))
                            {
                                asCirclePolyline = true;
                            }
                            else
                            {

                                double dist = GeometrieManager.GeoTool.Get().CoordDistance2D(
                                    curve.GetStartVertex().X, curve.GetStartVertex().Y, curve.GetEndVertex().X,
                                    curve.GetEndVertex().Y);
                                if (dist < 0.00001)
                                {
                                    asCirclePolyline = true;
                                }
                                else if (dist < 0.2)
                                {
                                    if (userMessage)
                                    {
                                        if (Message.ShowMessageBoxYesNo("Die Shapedatei wird in ein Liniendokument eingelesen!\r\nEs wird eine Liniendistanz von unter 0.20m gemessen\r\nWurde die Datei korrekt digitalisiert?", "Hinweis:Einlesen als Arbeitsliste!") == Message.DialogResult.Yes)
                                        { asCirclePolyline = true; }
                                    }
                                    else
                                    {
                                        asCirclePolyline = false;
                                    }
                                }
                            }



                            if (curve is BralaVel.CAD_HatchSolid)
                            {
                                foreach (BralaVel.CAD_HatchLoop loop in ((BralaVel.CAD_HatchSolid)curve).LoopList)
                                {
                                    createdObject = null;

                                    var cv = cconv.ConvertHatchLoop(loop);
                                    // The loop is turned into a polyline that keeps its arcs, and
                                    // segments are then cleared by angle before the area test.
                                    var xpoly = cv.CreatePolylineWithArc();
                                    xpoly.ClearSegmentsByAngle();

                                    // The threshold here is 0.1 on the simplified polyline: a 0.3
                                    // by 0.3 square (0.09) is skipped.
                                    if (Math.Abs(xpoly.CalculateArea()) > 0.1)
                                    {
                                        // The curve is rebuilt from the simplified polyline, so
                                        // the points copied below come from that polyline and not
                                        // from the raw loop.
                                        cv = new GeoConnectedCurve();
                                        cv.AddCurvesStart();
                                        cv.AddCurvesAddPolylinePoints(xpoly);

                                        createdObject = new gmObjectArea();

                                        foreach (var curveItem in cv.CurveList)
                                        {
                                            double radius = 0;
                                            if (curveItem is GeometrieManager.GeoArc)
                                            {
                                                radius = ((GeometrieManager.GeoArc)curveItem).RADIUS;
                                            }

                                            var p0 = curveItem.GetStartpoint();
                                            var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(p0.X,
                                                p0.Y, p0.Z, radius);
                                        }

                                        var p1 = cv.GetEndpoint();
                                        var res2 =
                                            createdObject.GetInternalLine().CommonLineObject.AddPoint(p1.X, p1.Y, p1.Z,
                                                0);

                                        createdObject.GetInternalLine().CheckAndClearLineData();

                                        createdObjectList.Add(createdObject);
                                    }
                                }
                            }
                            else if (curve is BralaVel.CAD_HatchLoop)
                            {
#pragma warning disable IDE0059 // Unnecessary assignment of a value
                                //HatchLoop brauch spezielle Konvertierungsfunktion!
                                BralaVel.CAD_HatchLoop loop = (BralaVel.CAD_HatchLoop)curve;
                                // Same simplification as for the loops of a solid hatch; a loop
                                // under 0.1 leaves the list empty and the method returns null.
                                var cv = cconv.ConvertHatchLoop(loop);

                                var xpoly = cv.CreatePolylineWithArc();
                                xpoly.ClearSegmentsByAngle();

                                if (Math.Abs(xpoly.CalculateArea()) > 0.1)
                                {
                                    cv = new GeoConnectedCurve();
                                    cv.AddCurvesStart();
                                    cv.AddCurvesAddPolylinePoints(xpoly);

                                    createdObject = new gmObjectArea();

                                    foreach (var curveItem in cv.CurveList)
                                    {
                                        double radius = 0;
                                        if (curveItem is GeometrieManager.GeoArc)
                                        {
                                            radius = ((GeometrieManager.GeoArc)curveItem).RADIUS;
                                        }

                                        var p0 = curveItem.GetStartpoint();
                                        var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(p0.X, p0.Y,
                                            p0.Z, radius);
                                    }

                                    var p1 = cv.GetEndpoint();
                                    var res2 =
                                        createdObject.GetInternalLine().CommonLineObject.AddPoint(p1.X, p1.Y, p1.Z, 0);

                                    createdObject.GetInternalLine().CheckAndClearLineData();

                                    createdObjectList.Add(createdObject);
                                }
#pragma warning restore IDE0059 // Unnecessary assignment of a value

                            }
                            else if (curve is BralaVel.CAD_ConnectedCurve) //(2.1) Connected Curve
                            {
                                BralaVel.CAD_ConnectedCurve ccurve = (BralaVel.CAD_ConnectedCurve)curve;
                                BralaVel.CAD_Vertex_3D vertex = null;

                                // The object type follows asCirclePolyline, as in
                                // CreateByLayerObject.
                                if (asCirclePolyline)
                                {
                                    createdObject = new gmObjectArea();
                                }
                                else
                                {
                                    createdObject = new gmObjectLine();
                                }

                                foreach (BralaVel.CAD_Curve curveItem in ccurve.CurveList)
                                {
                                    double radius = 0;
                                    if (curveItem is BralaVel.CAD_Arc)
                                    {
                                        radius = ((BralaVel.CAD_Arc)curveItem).Radius;
                                    }

                                    vertex = curveItem.GetStartVertex();
                                    var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(vertex.X,
                                        vertex.Y,
                                        vertex.Z, radius);
                                }

                                // The end vertex is added without a radius, as it starts no
                                // segment.
                                vertex = ccurve.GetEndVertex();

                                var res2 =
                                    createdObject.GetInternalLine().CommonLineObject.AddPoint(vertex.X, vertex.Y,
                                        vertex.Z);

                                createdObject.GetInternalLine().CheckAndClearLineData();
                                createdObjectList.Add(createdObject);
                            }
                            else if (curve is BralaVel.CAD_Polyline) //(2.2) Simple Polyline
                            {
                                // Polyline vertices are copied with coordinates only.
                                BralaVel.CAD_Polyline pline = (BralaVel.CAD_Polyline)curve;

                                if (asCirclePolyline)
                                {
                                    createdObject = new gmObjectArea();
                                }
                                else
                                {
                                    createdObject = new gmObjectLine();
                                }

                                foreach (InterfacePointBase pointi in pline.Vertices)
                                {
                                    var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(pointi.X, pointi.Y,
                                        pointi.Z);
                                }

                                createdObject.GetInternalLine().CheckAndClearLineData();

                                createdObjectList.Add(createdObject);
                            }
                            else if (curve is BralaVel.CAD_Line) //(2.3) Line
                            {
                                BralaVel.CAD_Line line = (BralaVel.CAD_Line)curve;
                                // A single line is always an open line object; here it also goes
                                // through CheckAndClearLineData.
                                createdObject = new gmObjectLine();

                                var res = createdObject.GetInternalLine().CommonLineObject.AddPoint(line.StartVertex.X,
                                    line.StartVertex.Y,
                                    line.StartVertex.Z);
                                var res2 = createdObject.GetInternalLine().CommonLineObject.AddPoint(line.EndVertex.X,
                                    line.EndVertex.Y,
                                    line.EndVertex.Z);

                                createdObject.GetInternalLine().CheckAndClearLineData();

                                createdObjectList.Add(createdObject);
                            }

                            break;

                        default: // (2)Weitere,
                            break;
                    }
                }
                else
                {
                    gmObjectBase createdObject = null;

                    // Complex curves and named lines decide area versus line by IsClosed, without
                    // the distance test.
                    if (original is garvotor_interface_CAD_complexCurve) //(3)
                    {
                        CommonDataNamedLine line = (CommonDataNamedLine)((garvotor_interface_CAD_complexCurve)original).IF_GetInternalLine();

                        createdObject = null;

                        if (line.IsClosed())
                        {
                            createdObject = new gmObjectArea();
                        }
                        else
                        {
                            createdObject = new gmObjectLine();
                        }

                        foreach (CommonDataLineVertex item in line.VertexList)
                        {
                            var res = createdObject.GetInternalLine().CommonLineObject.AddNewPoint(item.X,
                                item.Y, item.Z, item.Radius);
                        }

                        createdObject.GetInternalLine().CheckAndClearLineData();
                        createdObjectList.Add(createdObject);
                    }
                    else if (original is CommonDataNamedLine)//(4, 5)
                    {
                        CommonDataNamedLine line = (CommonDataNamedLine)original;

                        createdObject = null;

                        if (line.IsClosed())
                        {
                            createdObject = new gmObjectArea();
                        }
                        else
                        {
                            createdObject = new gmObjectLine();
                        }

                        foreach (CommonDataLineVertex item in line.VertexList)
                        {
                            var res = createdObject.GetInternalLine().CommonLineObject.AddNewPoint(item.X,
                                item.Y, item.Z, item.Radius);
                        }

                        createdObject.GetInternalLine().CheckAndClearLineData();
                        createdObjectList.Add(createdObject);
                    }
                }

                //4)Objekt der Liste hinzugfügen
                gmObjectBase mainObj = null;

                foreach (gmObjectBase createdObject in createdObjectList)
                {
                    //Graphic Object anlegen

                    //5)Objektnamen vergeben
                    createdObject.Name = gmModuleInterface._Instance.GetNextObjectNumber().ToString();

                    //Erste Voreinstellungen
                    SetGMModuleOption(createdObject);

                    createdObject.ObjectType = gmModuleUI.gmCreationSettings._Instance.ObjectType;
                    // Heights are triangulated with the z-height check on; messages appear only
                    // when userMessage is set.
                    var countsetted = createdObject.SetHeightByPointgroupTriangulation(checkzheight:true, displayMessage:userMessage);

                    //Höhendifferenzen berechnen
                    createdObject.BuildObjectData();

                    //Objekt Registrieren
                    CommonDataObjectNode dataNode = gmModuleInterface._Instance.AddObjectNode(createdObject);

                    //Höhendifferenzen berechnen
                    createdObject.BuildObjectData();

                    //Schichtdaten festlegen
                    if (CurrentLayerList != null)
                    {
                        // Any non-null layer list is applied, including an empty one, and to lines
                        // as well as areas. A failure is reported and the object is kept.
                        try
                        {
                            createdObject.GetInternalLine().CommonLineObject.CheckDirection();
                            createdObject.LayerMacroObject.AddLayerDefinitionList(CurrentLayerList);

                            createdObject.BuildObjectData();
                        }
                        catch (Exception ex)
                        {
                            Message.ShowMessageBox(ex.Message, "Fehler bei LayerMakroobjekt!", IconTypes.Error);
                        }
                    }

                    //6)Refresh der Positionsdaten
                    CommonDataPositionList posListForObjectGroup = CommonDataPositionTool.RefreshNodeData(dataNode, this.CurrentPosList);

                    //Texteformat erstellen
                    posflagText = createdObject.GetDisplayName() + Environment.NewLine +
                                     PositionTextTool.GetPositionText(dataNode);

                    // Every object after the first becomes a subtraction of the main object, as in
                    // CreateByLayerObject.
                    if (mainObj != null)
                    {
                        mainObj.SubtractObjectLinkList.Add(new gmObjectLink(createdObject));
                        mainObj.BuildObjectData();
                    }

                    //Hauptobjekt bestimmen
                    if (mainObj == null)
                    {
                        mainObj = createdObject;
                    }

                    //Daten hks des Objektes aktualisieren, dies betrifft auch die PosFlag-Daten
                    createdObject.BuildObjectData();

                    // Labelling needs valid extents. The position list passed to the dialog is the
                    // one the node refresh above returned from CurrentPosList.
                    if (createdObject.GetExtents().IsValid())
                    {
                        if (userInteractive)
                        {
                            // Interactive: the position dialog opens, the graphic is refreshed,
                            // and the flag is added with its reference line always visible.
                            gmModuleUI._Instance.CallSetObjectPositionData(createdObject, posListForObjectGroup, true);

                            gmModuleInterface._Instance.RefreshModuleGraphic();
                            gmModuleUI._Instance.AddPosflag(createdObject, posflagText, dataNode, true);
                            gmModuleInterface._Instance.RefreshModuleGraphic();
                        }
                        else
                        {
                            GeometrieManager.GeoPoint mid = new GeometrieManager.GeoPoint();
                            // Non-interactive label: midpoint of the first segment, text placed
                            // 1.5 units away across that segment, with a leader line back to the
                            // midpoint.
                            var worked = GeometrieManager.GeoTool.Get().CalculateMidPoint(createdObject.GetInternalLine().CommonLineObject.GetFirstVertex(), createdObject.GetInternalLine().CommonLineObject.GetSecondVertex(), ref mid);
                            GeometrieManager.GeoPoint textPoint = new GeometrieManager.GeoPoint();

                            var dir = GeometrieManager.GeoTool.Get().PointDirection(createdObject.GetInternalLine().CommonLineObject.GetFirstVertex(), createdObject.GetInternalLine().CommonLineObject.GetSecondVertex());
                            var worked2 = GeometrieManager.GeoTool.Get().CalculatePointVector(mid, 1.5, dir - Math.PI / 2, ref textPoint);

                            CommonDataInfoTextSimple lresult = ixderen.CommonDataInfoTextTool._Instance.AddTextDirectWithLine(posflagText, dataNode, textPoint, mid, textPoint);
                        }
                    }

                    // Rebuild and buffer redraw, as in CreateByLayerObject, before the node joins
                    // the group.
                    createdObject.BuildObjectData();

                    //Verhalten der Ansichten-Refreshs geändert, ein zusätzlicher Refresh-Befehl ist nicht nehr nötig
                    createdObject.GetDrawDataBuffer().Redraw();

                    //Objekte in der Objektgruppe sammeln
                    gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(dataNode);
                }

                if (mainObj != null)
                {
                    // The main node is registered once more after all subtraction links have been
                    // added.
                    gmModuleInterface._Instance.GetGlobalObjectGroupData().RemoveObjectFromGroup(mainObj.OwnObjectNode);
                    gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(mainObj.OwnObjectNode);

                    //redraw
                    mainObj.RebuildAndRedraw();

                    gmModuleUI._Instance.CallReloadGroupControl();
                    gmModuleInterface._Instance.RefreshModuleGraphic();

                    ret = mainObj;
                }
            }
            catch (Exception ex)
            {
                // Any exception only shows a message; objects created up to that point stay
                // registered.
                Message.ShowMessageBox(ex.Message, "Fehler beim Anlegen des Objektes!", IconTypes.Error);
            }

            //Variablen zurücksetzen
            ClearPositionData();

            // Null when nothing was created or an exception came first; otherwise the main object.
            return ret;
        }

    }

}
