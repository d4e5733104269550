/*
 * Connects the module's gm objects (lines, areas and point symbols, kept as sub-nodes of one
 * project root node) to the host's export, import, calculation and display routines. Most queries
 * first call LoadRootNode, which fetches or creates the root node and its options object on first
 * use, and then walk that node's sub-nodes. ClearAllData drops the cached node so the next load
 * reads the current project. Work objects that are not in the tree are kept in a Guid-keyed
 * dictionary, and GetWorkObject checks it after the tree. The nested ToolExportModuleGM writes
 * each object onto layers named after its position numbers, while survey, DWG layer and polyline
 * entry points build objects through gmCreateFunctions and then refresh nodes, group control and
 * graphics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torvaRel;
using solsaBex;
using calvaTec.DataStructures;
using caltaBex;
using System.Windows.Forms;
using fennoNor;
using solvino;

namespace calvaTec
{
    /// <summary>
    /// Module singleton. Besides the ModuleBase overrides it implements the DWG/DXF import hook,
    /// the gm module interface used by other modules, and the plan-frame assignment interface. Most
    /// state lives in the project tree under LocalRootNode, so the instance itself holds little
    /// data.
    /// </summary>
    public class gmModuleInterface : ModuleBase, garvotor_interface_dwgdxf_tomodule, garvotor_interface_moduleGM, garvotor_interface_planrahmen_assignedModule
    {
        #region localcontrol
        /// <summary>
        /// Interaction definition that PerformRegistration registers for the gm base, area and line
        /// types. The one shared instance is used for all three.
        /// </summary>
        public sealed class localInteractiveObjectDefinition : lorlaZa.graphicInteractiveInterface.interactiveObjectDefinition
        {
            /// <summary>
            /// The private constructor means the static instance below is the only instance there
            /// is.
            /// </summary>
            private localInteractiveObjectDefinition()
            { }

            private static localInteractiveObjectDefinition _instance = new localInteractiveObjectDefinition();
            /// <summary>
            /// This public field is copied from _instance once, during type initialisation.
            /// Assigning a new value to either field later does not change the other.
            /// </summary>
            public static localInteractiveObjectDefinition _Instance = _instance;

            /// <summary>
            /// The selected object is ignored. Every main-node selection activates the easyGR and
            /// easyGM modules and reports the selection as handled.
            /// </summary>
            public override bool PerformMainNodeSelection(object obj)
            {
                veltaNia.ModuleController.AppController.Instance.ActivateModules(new System.Collections.Generic.List<easyLC.ModuleInfo>() { easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM });
                return true;
            }
        }
        #endregion

        #region componentis for exporting
        /// <summary>
        /// Export worker passed to the DXF/DWG export tool. ExportByModule stores the work object,
        /// tool, colour, position list and position-flag display list in fields, and the three
        /// private export methods then read those fields. That is why the private methods only give
        /// correct results when called from ExportByModule, right after it has filled the fields
        /// for the current object.
        /// </summary>
        public class ToolExportModuleGM : telnoVex.ToolExportModule
        {
            /// <summary>
            /// Tool received in ExportByModule. Every layer and geometry call of the current object
            /// goes to it.
            /// </summary>
            private telnoVex.ToolExport _exportTool;
            /// <summary>
            /// Work object (node plus gm object) of the object being exported.
            /// ExportAreaObjectPerPositionLayer and ExportObject use its node as the display list's
            /// current node.
            /// </summary>
            private gmWorkObject _workObj;
            /// <summary>
            /// Position flag found for the work node. It is null when the node has none.
            /// </summary>
            private torvaRel.CommonDataInfoTextSimple _posFlag;
            /// <summary>
            /// Display list into which the position flag is drawn. It is null when there is no
            /// flag, and in that case no tag-label or flag layer entry is written.
            /// </summary>
            private lorlaZa.localDisplayList _posFlagGL;
            /// <summary>
            /// Layer name used for the shared outline, and as the layer prefix when the object has
            /// no positions.
            /// </summary>
            private string _moduleLayerName = garvotorConstText.c_ModulName;
            /// <summary>
            /// Positions of the current object. The list is replaced on each ExportByModule call
            /// and drives the per-position layers.
            /// </summary>
            private System.Collections.Generic.List<torvaRel.CommonDataPosition> _positionList = new System.Collections.Generic.List<torvaRel.CommonDataPosition>();
            /// <summary>
            /// Red is only the starting value. ExportByModule overwrites it with the object's
            /// export colour and then with the first position's colour, if there is one.
            /// </summary>
            private System.Drawing.Color _mainPositionColor = System.Drawing.Color.Red;

            public ToolExportModuleGM()
            { }

            /// <summary>
            /// Returns true when the object was exported now or had already been exported. Returns
            /// false when the geometry is not connected to a gm object, or when this module holds
            /// no work object for it.
            /// </summary>
            public override bool ExportByModule(telnoVex.ToolExport tool, lorlaZa.displayListConnectedVisibleObject geomobj)
            {
                var obj = geomobj.ConnectedObject as gmObjectBase;
                if (obj != null)
                {
                    // Objects the tool has already recorded count as handled, so shared geometry
                    // is not written twice.
                    if (tool.CheckHasExported(obj))
                    {
                        return true;
                    }

                    // GetWorkObject searches the root node's direct sub-nodes first and then the
                    // temporary work dictionary. A null result means the object is not held by
                    // this module, and control falls through to return false.
                    _workObj = _Instance.GetWorkObject(obj);
                    if (_workObj != null)
                    {
                        _exportTool = tool;

                        // Colour precedence: the object's export colour is used first and is
                        // replaced below by the first position's colour when positions exist.
                        _mainPositionColor = _workObj.gmObject.DrawingExportColor;

                        // Reset, so a flag list built for the previous object is not exported with
                        // this one.
                        _posFlagGL = null;

                        // The flag is drawn only once into its own display list. The export
                        // methods then add that same list once per position layer.
                        _posFlag = ixderen.CommonDataInfoTextTool._Instance.GetPosFlag(_workObj.gmNode);
                        if (_posFlag != null)
                        {
                            _posFlagGL = new lorlaZa.localDisplayListImplementation();
                            _posFlagGL.ModuleGraphic = _Instance.graphicConnection;
                            bool localPosFlagResult = _posFlag.drawObject(_posFlagGL);
                        }

                        // Snapshot of the positions. Each export method loops over this list to
                        // build one set of layers per position number.
                        _positionList = PositionTextTool.GetPositionList(_workObj).ToList();
                        if (_positionList.Any())
                        {
                            // Example: positions whose display colours are blue and then green
                            // give a main colour of blue for the shared outline layers.
                            _mainPositionColor = _positionList.First().GetDisplayColor();
                        }

                        // Type tests choose the exporter: lines first, then areas. Any other gm
                        // object goes through ExportObject, which relies on the object's own
                        // drawObject.
                        var gmLine = obj as gmObjectLine;
                        if (gmLine != null)
                        {
                            ExportLineObject(gmLine);
                        }
                        else
                        {
                            var gmArea = obj as gmObjectArea;
                            if (gmArea != null)
                            {
                                ExportAreaObject(gmArea);
                            }
                            else
                            {
                                ExportObject(obj);
                            }
                        }
                        return true;
                    }

                }

                return false;
            }

            /// <summary>
            /// Writes a line object's 2D side views, its centreline and its 3D arc polyline on the
            /// module layer, then one set of layers per position. Reads _exportTool,
            /// _mainPositionColor, _positionList and _posFlagGL as set by ExportByModule.
            /// </summary>
            private void ExportLineObject(gmObjectLine gmLine)
            {
                // Each entry pairs a 2D outline with the colour it is exported in. Entries come
                // from the volume views or, as a fallback, from the temporary side line.
                var sideFaces2DView = new System.Collections.Generic.List<(GeometrieManager.GeoConnectedCurve oultine2D, System.Drawing.Color col)>();
                var line = gmLine.GetInternalLine().CommonLineObject;
                // 3D polyline approximation of the line, written to the module layer after the
                // side views.
                var arcCurve = line.CreateArcPolyline3D(3.0, 0.02, false);
                var gc1 = line.CreateGeoConnectedCurve();

                // Base of the per-position layer prefix. When the line has a volume construction
                // macro, a space and the macro name are appended, giving "<constant> <macro
                // name>".
                string mssgAdditional = garvotorConstText.c_GarvotorLineMainPostNoDesc;
                string valueMacroname;
                if (gmLine.GetVolumeConstructionMacroName(out valueMacroname))
                {
                    mssgAdditional += (" " + valueMacroname);
                } 

                // Becomes false as soon as the volume list has any entry, even if that volume
                // returns no outlines. In that case the temporary side line is not used either.
                bool use1DAs2DViews = true;
                if (gmLine.InternalVolumeConstruction != null)
                {
                    if (gmLine.InternalVolumeConstruction.VolumeObject != null)
                    {
                        foreach (var mVolume in gmLine.InternalVolumeConstruction.VolumeObject.VolumeList)
                        {                            
                            // Each volume contributes the outlines of its 2D view, each paired
                            // with its own colour.
                            sideFaces2DView.AddRange(mVolume.LocalContainer2DView.Create2DViewOutlines());
                            use1DAs2DViews = false;
                        }                        
                    }
                }

                // Fallback used only when there are no volumes: the temporary side line, in the
                // main position colour, if it exists.
                if (use1DAs2DViews)
                {
                    if (gmLine.TemporarySideLine != null)
                    {
                        sideFaces2DView.Add((gmLine.TemporarySideLine.CreateGeoConnectedCurve(), _mainPositionColor));
                    }
                }    
                
                // All side views go onto the shared module layer first, each in its own fill and
                // line colour.
                foreach (var withPosColoring in sideFaces2DView)
                {
                    _exportTool.SetCurrentFillColor(withPosColoring.col);
                    _exportTool.AddCurrentLayer(_moduleLayerName, withPosColoring.col, garvotorConstText.c_ColorHatch);
                    _exportTool.AddGeometryConnectedCurve(withPosColoring.oultine2D, withPosColoring.col, false, true, false);
                }

                // Centreline and 3D polyline in the main position colour on the module layer,
                // after the side views.
                var ov2 = _exportTool.AddCurrentLayer(_moduleLayerName, _mainPositionColor, garvotorConstText.c_ColorHatch);
                _exportTool.AddGeometryConnectedCurve(gc1, _mainPositionColor, false, false, false);
                _exportTool.AddObjectPolyline3D(arcCurve, _mainPositionColor);

                {
                    // One group of layers per position. The layer names are the position number
                    // plus the suffix built above, plus a fixed ending for each layer kind.
                    foreach (var pos in _positionList)
                    {
                        var posSuffix = pos.GetPosNr() + mssgAdditional;
                        // A position measured in metres, or a line without side views, gets only
                        // the centreline on its line-symbol layer. Otherwise each side view is
                        // written twice: once on the line-symbol layer and once on the volume-text
                        // layer with different flags. Example: two side views and a non-metre
                        // position give four curve entries.
                        if ((pos.GetInternalPosition().Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m || !sideFaces2DView.Any())  )
                        {
                            _exportTool.SetCurrentFillColor(pos.GetDisplayColor());
                            _exportTool.AddCurrentLayer(posSuffix + garvotorConstText.c_Linesymbol, pos.GetDisplayColor(), garvotorConstText.c_ColorHatch);
                            _exportTool.AddGeometryConnectedCurve(gc1, pos.GetDisplayColor(), false, false, false);
                        }
                        else
                        {
                            foreach (var item in sideFaces2DView)
                            {
                                _exportTool.SetCurrentFillColor(item.col);
                                _exportTool.AddCurrentLayer(posSuffix + garvotorConstText.c_Linesymbol, item.col, garvotorConstText.c_ColorHatch);
                                _exportTool.AddGeometryConnectedCurve(item.oultine2D, item.col, false, false, false);
                                _exportTool.AddCurrentLayer(posSuffix + garvotorConstText.lc_VolumeText, item.col, garvotorConstText.c_ColorHatch);
                                _exportTool.AddGeometryConnectedCurve(item.oultine2D, item.col, false, true, true);
                            }
                        }
                        // The same flag display list is added under every position's tag-label
                        // layer.
                        if (_posFlagGL != null)
                        {
                            _exportTool.AddModuleDisplayList(_posFlagGL, posSuffix + garvotorConstText.c_ListNameTAGLABLE, false);
                        }
                    }
                }
            }

            /// <summary>
            /// Writes an area's 2D and 3D outline on the module layer in the main colour, then a
            /// full layer set per position. When there are no positions, one layer set is written
            /// with the module layer name as prefix.
            /// </summary>
            private void ExportAreaObject(gmObjectArea gmArea)
            {
                // Base of the layer prefix. Unlike lines, areas never append a macro name.
                string mssgAdditional = garvotorConstText.c_GarvotorLineMainPostNoDesc;

                var polyline = gmArea.InternalLine.CommonLineObject.CreateGeoConnectedCurve();
                // 3D outline polyline. It is added without a colour argument, and the 2D curve
                // after it is added in the main colour.
                var outline3D = gmArea.InternalLine.CommonLineObject.CreateArcPolyline3D(5.0, 0.02, false);
                _exportTool.SetCurrentFillColor(_mainPositionColor);
                var ov2 = _exportTool.AddCurrentLayer(_moduleLayerName, _mainPositionColor, garvotorConstText.c_ColorHatch);
                _exportTool.AddObjectPolyline3D(outline3D);
                _exportTool.AddGeometryConnectedCurve(polyline, _mainPositionColor, false, true, false);

                // With positions, each one gets its own prefix and colour. Example: position
                // number "01.02" gives the prefix "01.02" followed by the constant suffix.
                if (_positionList.Any())
                {
                    foreach (var pos in _positionList)
                    {
                        var posSuffix = pos.GetPosNr() + mssgAdditional;
                        ExportAreaObjectPerPositionLayer(gmArea, polyline, pos.GetDisplayColor(), posSuffix);
                    }
                }
                else
                {
                    // Without positions, the module layer name is the prefix and the main colour
                    // is used.
                    ExportAreaObjectPerPositionLayer(gmArea, polyline, _mainPositionColor, _moduleLayerName);
                }
            }

            /// <summary>
            /// Writes one area's layer set under the given prefix: triangulation, line symbol,
            /// volume text, tag label, and then the layers chosen by the area's calculation mode.
            /// The display list is created once here and reused across the mode-specific steps.
            /// </summary>
            private void ExportAreaObjectPerPositionLayer(gmObjectArea gmArea, GeometrieManager.GeoConnectedCurve outline2D, System.Drawing.Color col, string layername)
            {
                // Display list used for the mode-specific content. It is marked for DWG export and
                // carries the module graphic and the work node of the object being exported.
                lorlaZa.localDisplayList dlist = new lorlaZa.localDisplayListImplementation();
                dlist.IsExportDWG = true;
                dlist.ModuleGraphic = _Instance.graphicConnection;
                dlist.CurrentObjectNode = _workObj.gmNode;
                zalroRia.TriangulationContainer td = new zalroRia.TriangulationContainer();                
                // The area fills td with its display triangulation. td is then exported to the
                // triangulation layer whatever the returned flag says.
                var hasTriangTest =  gmArea.CreateDisplayTriangulationData(gmArea.GetInternalLine().CommonLineObject, td);
                var ov2 = _exportTool.AddCurrentLayer(layername + garvotorConstText.lc_Triangulation, col, garvotorConstText.c_ColorHatch);
                _exportTool.AddTriangulationContainer(td);
                
                // Outline on the line-symbol layer, then the same outline again with different
                // flags on the volume-text layer. This mirrors the side-view handling in
                // ExportLineObject.
                _exportTool.SetCurrentFillColor(col);
                _exportTool.AddCurrentLayer(layername + garvotorConstText.c_Linesymbol, col, garvotorConstText.c_ColorHatch);
                _exportTool.AddGeometryConnectedCurve(outline2D, col, false, false, false);
                _exportTool.AddCurrentLayer(layername + garvotorConstText.lc_VolumeText, col, garvotorConstText.c_ColorHatch);
                _exportTool.AddGeometryConnectedCurve(outline2D, col, false, true, true);
                if (_posFlagGL != null)
                {
                    _exportTool.AddModuleDisplayList(_posFlagGL, layername + garvotorConstText.c_ListNameTAGLABLE, false);
                }
                // Text size and line widths come from the module options loaded by LoadRootNode.
                // Each export reads their current values.
                double lc_TextSize = _Instance._InternalOptions.TriangulationTextSize;
                double lc_LinebreakOutline = _Instance._InternalOptions.StandardLineWidth;
                double lc_LinebreakTriangulation = _Instance._InternalOptions.TriangulationLineWidth;
                // The number of decimal places is parsed from the option's description text with
                // int.Parse. A description that is not an integer throws FormatException, and the
                // rest of this object's export stops.
                int lc_DecimalPlaces = int.Parse(_Instance._InternalOptions.TriangulationDecimalPlaces.GetDescription());

                // The calculation mode decides which extra layers are written. Modes not listed
                // here get only the layers written above.
                switch (gmArea.AreaCalculationMode)
                {
                    case calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef.Triangulation:
                    case calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef.HorizonCut:

                        // Triangulation and horizon-cut modes share this branch. The calculation
                        // triangulation goes to the outline layer, then the list is reused for
                        // labels.
                        dlist.AddTriangulationContainer3D(gmArea.CalculationTriangulation, false, 1);
                        _exportTool.AddModuleDisplayList(dlist, layername + garvotorConstText.lc_Outline, false);
                        // Cleared so that the labels drawn next start from an empty list.
                        dlist.Clear();

                        // A label container takes precedence. Without one, each internal text is
                        // given the options' text size and decimal places and the area as parent
                        // before it is drawn.
                        if (gmArea.AreaLabelContainer != null)
                        {
                            gmArea.AreaLabelContainer.DrawLabel(dlist);
                        }
                        else
                        {
                            foreach (calvaTec.DataStructures.gmInternalText txt in gmArea.InternalTextList)
                            {
                                txt.TextSize = lc_TextSize;                                
                                txt.SetDecimalPlaces(lc_DecimalPlaces);
                                txt.ParentObject = gmArea;
                                var b = txt.drawObject(dlist);
                            }
                        }

                        _exportTool.AddModuleDisplayList(dlist, layername + garvotorConstText.c_ListNameTEXT, false);
                        break;                        
                    // Elling mode. The dashed green chords and the labels are drawn only when the
                    // arch rise is displayed. The text layer entry is added in either case, so
                    // with the display off it receives an empty list.
                    case calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef.Elling:
                        if (gmArea.DisplayArchRise)
                        {
                            System.Drawing.Pen pn = new System.Drawing.Pen(System.Drawing.Color.Green);
                            pn.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            dlist.AddPenBrush(pn, new System.Drawing.SolidBrush(System.Drawing.Color.Green));
                            dlist.AddAdaptiveModesOff();
                            dlist.AddLineWidth(lc_LinebreakTriangulation);


                            // Each arc contributes one straight segment from its start point to
                            // its end point. Curves that are not arcs add nothing.
                            foreach(GeometrieManager.GeoCurve curve in gmArea.InternalLine.CommonLineObject.CreateGeoConnectedCurve().CurveList)
                            {
                                if(curve is GeometrieManager.GeoArc)
                                {
                                    GeometrieManager.GeoArc arc = (GeometrieManager.GeoArc)curve;
                                    dlist.AddLine2D(arc.SP, arc.EP);
                                }
                            }
                            
                        // Labels are inside the arch-rise branch, so they are drawn only together
                        // with the chords.
                        if (gmArea.AreaLabelContainer != null)
                        {
                            gmArea.AreaLabelContainer.DrawLabel(dlist);
                        }
                        else
                        {
                            foreach (calvaTec.DataStructures.gmInternalText txt in gmArea.InternalTextList)
                            {
                                txt.TextSize = lc_TextSize;                                
                                txt.SetDecimalPlaces(lc_DecimalPlaces);
                                txt.ParentObject = gmArea;
                                var b = txt.drawObject(dlist);
                            }
                        }
                        }


                        _exportTool.AddModuleDisplayList(dlist, layername + garvotorConstText.c_ListNameTEXT, false);


                        break;
                    // Stationary mode writes its text layer only when a stationed area exists. The
                    // area is drawn only when it is visible, otherwise the entry added is empty.
                    case calvaTec.DataStructures.gmObjectBase.AreaCalculationModeDef.Stationary:
                    if (gmArea.InternalStationedArea != null)
                        {
                            if (gmArea.IsStationedAreaVisible)
                            {
                                // The total-lane-width setting is copied from the area just before
                                // drawing, so the exported drawing follows the area's current
                                // setting.
                                gmArea.InternalStationedArea.ShowTotalLaneWidth = gmArea.ShowStationedAreaTotalLaneWidth;
                                var stationedAreaResult = gmArea.InternalStationedArea.drawObject(dlist);
                            }
                            _exportTool.AddModuleDisplayList(dlist, layername + garvotorConstText.c_ListNameTEXT, false);
                        }
                        break;

                }
            }

            /// <summary>
            /// Exports any other gm object by letting it draw itself once into a display list. That
            /// same list is added under each position's line-symbol layer, or once under the module
            /// layer name when there are no positions.
            /// </summary>
            private void ExportObject(gmObjectBase gmObj)
            {
                string mssgAdditional = garvotorConstText.c_GarvotorLineMainPostNoDesc;

                lorlaZa.localDisplayList dlist = new lorlaZa.localDisplayListImplementation();
                dlist.IsExportDWG = true;
                dlist.ModuleGraphic = _Instance.graphicConnection;
                dlist.CurrentObjectNode = _workObj.gmNode;

                // Drawn a single time. The loop below reuses the result for every position layer.
                gmObj.drawObject(dlist);

                if (_positionList.Any())
                {
                    foreach (var pos in _positionList)
                    {
                        var posSuffix = pos.GetPosNr() + mssgAdditional;
                        _exportTool.AddModuleDisplayList(dlist, posSuffix + garvotorConstText.c_Linesymbol, false);
                        if (_posFlagGL != null)
                        {
                            // Here the flag list goes to the text layer of each position, while
                            // lines and areas put it on the tag-label layer.
                            _exportTool.AddModuleDisplayList(_posFlagGL, posSuffix + garvotorConstText.c_ListNameTEXT, false);
                        }
                    }
                }
                else
                {
                    _exportTool.AddModuleDisplayList(dlist, _moduleLayerName , false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Created during type initialisation. The constructor also assigns _instance, so whichever
        /// instance was built last is the one _Instance returns.
        /// </summary>
        private static gmModuleInterface _instance = new gmModuleInterface();
        public static gmModuleInterface _Instance
        {
            get { return _instance; }
            // Assigning a different instance here changes only this property.
            // solsaBex.InterfaceModuleGM still points to the instance the constructor registered.
            set { _instance = value; }
        }

        /// <summary>
        /// Work objects that have no place in the project tree, keyed by their object's GUID. Keys
        /// are unique, so an object can be registered only once until it is removed.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Guid, gmWorkObject> _temporaryGMWork;
        /// <summary>
        /// Static group data shared by all instances. PerformRefreshAfterLoading clears and
        /// rebuilds it, and AddObjectNode adds each new node to it.
        /// </summary>
        private static gmObjectGroupData GlobalObjectGroupData = new gmObjectGroupData();

        /// <summary>
        /// Each construction makes the new instance the module singleton and the one registered
        /// with InterfaceModuleGM.
        /// </summary>
        public gmModuleInterface()
        {
            _instance = this;
            solsaBex.InterfaceModuleGM._Instance = this;
            _temporaryGMWork = new System.Collections.Generic.Dictionary<Guid, gmWorkObject>();
        }

        /// <summary>
        /// Options object held in the root node's InternalObject. LoadRootNode re-reads this field
        /// on every call.
        /// </summary>
        private gmModuleOptions _internalOptions;
        /// <summary>
        /// Null until LoadRootNode runs. ClearAllData sets it back to null so it is fetched again
        /// from the current project.
        /// </summary>
        private torvaRel.CommonDataObjectNode LocalRootNode;

        /// <summary>
        /// True when the root node has any sub-node. GetObjectCount counts every sub-node, group
        /// nodes included.
        /// </summary>
        public override bool HasData()
        {
            if (GetObjectCount() > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Fixed order: complete and module nodes are refreshed before the UI reload, and buffered
        /// nodes and the module graphic after it.
        /// </summary>
        public void PerformRefreshComplete()
        {
            _Instance.RefreshCompleteNodes();
            _Instance.RefreshModuleNodes();
            gmModuleUI._Instance.ReloadNodes();
            _Instance.RefreshBufferedNodes();
            _Instance.RefreshModuleGraphic();
        }

        /// <summary>
        /// A new array with one roof-engineering responsibility is built on each read.
        /// </summary>
        public override ModuleResponsibility[] ModuleResponsibilities
        {
            get
            {
                return new ModuleResponsibility[] { new ModuleResponsibility(ResponsibilityType.RoofEngineering) { Description = "Bauteil, Baugruppe" } };
            }
        }

        public override void RefreshCurrentPropertygrid()
        {
            gmModuleUI._Instance.RefreshCurrentPropertygrid();
        }

        /// <summary>
        /// Returns true only when there is at least one object. The UI tree is reloaded only in
        /// that case.
        /// </summary>
        public override bool RefreshLayerDefinitionLinks()
        {
            bool result = false;

            foreach (gmObjectBase entry in GetCompleteObjectList())
            {
                // For each object the layer data is refreshed before the position data, and the
                // after-linking step runs last.
                entry.RefreshLayerData();
                entry.RefreshPositionData();
                entry.RefreshLayerAfterLinking();
                result = true;
            }

            if (result)
            {
                gmModuleUI._Instance.ReloadNodes();
            }

            return result;
        }

        /// <summary>
        /// Always returns true. Only direct sub-nodes of the root are visited.
        /// </summary>
        public bool RefreshPositions()
        {
            foreach (gmObjectBase entry in GetCompleteObjectList())
            {
                entry.RefreshPositionData();
            }
            return true;
        }

        /// <summary>
        /// Always returns true, after refreshing the layer data of every top-level object.
        /// </summary>
        public bool RefreshLayers()
        {
            foreach (gmObjectBase entry in GetCompleteObjectList())
            {
                entry.RefreshLayerData();
            }
            return true;
        }

        /// <summary>
        /// Appends the OZ of every position of every work object. Duplicates are kept and usedOZ is
        /// not cleared first, so the caller's existing entries remain.
        /// </summary>
        public override void getUsedOZ(ref System.Collections.Generic.List<string> usedOZ)
        {
            foreach (gmWorkObject entry in GetWorkObjectList())
            {
                foreach (torvaRel.CommonDataPositionTool.CommonDataPositionInfo item in entry.GetPositionListInfo())
                {
                    usedOZ.Add(item.Position.GetInternalPosition().ValueOZ);
                }
            }
        }

        /// <summary>
        /// Counts visible objects whose calculation link is calculated. It always returns true, and
        /// mssg is non-empty only when the count is above zero, e.g. 3 gives "3" followed by the
        /// constant text.
        /// </summary>
        public override bool TestDA11_Export(out string mssg)
        {
            mssg = "";
            int count = 0;
            foreach (gmObjectBase entry in _Instance.GetCompleteObjectList(true))
            {
                if (entry.getCalculationLink().IsCalculated())
                {
                    count++;
                }
            }

            if (count > 0)
            {
                mssg = count.ToString() + garvotorConstText.c_IGMExportObjectsWithCalculationLinkExists;
            }

            return true;
        }

        /// <summary>
        /// Removes, through the UI, only objects whose draw buffer reports them as currently
        /// visible. Nodes, group control and the UI tree are then reloaded, and the whole project
        /// is redrawn with calculation.
        /// </summary>
        public void deleteAll()
        {
            foreach (gmObjectBase entry in _Instance.GetActiveObjectList())
            {
                gmWorkObject work = _Instance.GetWorkObject(entry);

                gmModuleUI._Instance.RemoveWorkObject(work);
            }

            RefreshCompleteNodes();
            RefreshBufferedNodes();
            gmModuleUI._Instance.CallReloadGroupControl();
            gmModuleUI._Instance.ReloadNodes();

            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
        }

        /// <summary>
        /// Returns a list with at most one step. An OZ that is not found in the current LV gives an
        /// empty list, and the object is then created without a position.
        /// </summary>
        private System.Collections.Generic.List<sytaTec.PositionStufe> CreateCreationPositionList(string oz)
        {
            System.Collections.Generic.List<sytaTec.PositionStufe> result = new System.Collections.Generic.List<sytaTec.PositionStufe>();
            sytaTec.PositionStufe stufe = sytaTec.Leistungsverzeichnis.Instance.GetStufe(oz);
            if (stufe != null)
            {
                result.Add(stufe);
            }

            return result;
        }

        #region IF_Implementation
        /// <summary>
        /// Closes the input polyline, copies its points into a CAD polyline and creates the object
        /// through the layer-object path. The result is cast to an area, so a creation that returns
        /// another object type throws InvalidCastException.
        /// </summary>
        public calvaTec.DataStructures.gmObjectArea IF_CreateArea(GeometrieManager.GeoObjectPolyline3D polyline, string name, string oz)
        {
            gmCreateFunctions newArea = new gmCreateFunctions();
            newArea.SetPositionData(CreateCreationPositionList(oz));

            BralaVel.CAD_Polyline tempPolyline = new BralaVel.CAD_Polyline();
            var closed = polyline.Close();
            foreach (GeometrieManager.GeoPoint3D pol in polyline.PL)
            {
                // Each vertex keeps X, Y and Z of the source point, in the polyline's point order.
                int index = tempPolyline.Vertices.Add(new BralaVel.CAD_Vertex_3D(pol.X, pol.Y, pol.Z));
            }

            return (calvaTec.DataStructures.gmObjectArea)newArea.CreateByLayerObject(tempPolyline, false, false);
        }

        /// <summary>
        /// Same path as IF_CreateArea, without closing the polyline, and the result is cast to a
        /// line.
        /// </summary>
        public calvaTec.DataStructures.gmObjectLine IF_CreateLine(GeometrieManager.GeoObjectPolyline3D polyline, string name, string oz)
        {
            gmCreateFunctions newLine = new gmCreateFunctions();
            newLine.SetPositionData(CreateCreationPositionList(oz));

            BralaVel.CAD_Polyline tempPolyline = new BralaVel.CAD_Polyline();
            foreach (GeometrieManager.GeoPoint3D pol in polyline.PL)
            {
                int index = tempPolyline.Vertices.Add(new BralaVel.CAD_Vertex_3D(pol.X, pol.Y, pol.Z));
            }

            return (calvaTec.DataStructures.gmObjectLine)newLine.CreateByLayerObject(tempPolyline, false, false);
        }


        /// <summary>
        /// Builds a point symbol from a catalog name and a symbol name, sets its insert point, and
        /// adds it as a selected node. The OZ's position is attached, and an info text with a line
        /// to the insert point is created. The name argument is overwritten with the generated
        /// label.
        /// </summary>
        public calvaTec.DataStructures.gmObjectPointsymbol IF_CreatePointSymbol(double xv, double yv, double zv, string name, string oz, string katalogname, string symbolname)
        {
            calvaTec.DataStructures.gmObjectPointsymbol newSymbol = null;

            torvaRel.easyGMSymbolLib catalog = new torvaRel.easyGMSymbolLib();
            catalog.CatalogName = katalogname;

            torvaRel.CommonDataSymbolSelection symselect = new torvaRel.CommonDataSymbolSelection();
            symselect.SymbolName = symbolname;

            newSymbol = new DataStructures.gmObjectPointsymbol();
            newSymbol.InternalSymbol.SetSymbolDefinition(catalog, symselect, (System.IO.FileInfo)null);

            newSymbol.InsertPoint.X = xv;
            newSymbol.InsertPoint.Y = yv;
            newSymbol.InsertPoint.Z = zv;
            // The position list is built before the node exists and is attached to the node once
            // AddObjectNode has created it.
            System.Collections.Generic.List<sytaTec.PositionStufe> PositionList = this.CreateCreationPositionList(oz);

            // Object data is built before the node is added, so GetNodeName and GetIconName in
            // AddObjectNode see the finished symbol.
            newSymbol.BuildObjectData();

            torvaRel.CommonDataObjectNode newnode = _Instance.AddObjectNode(newSymbol);
            torvaRel.CommonDataPositionTool.RefreshNodeData(newnode, PositionList, true);

            // Label text: the display name, a newline, then the position text of the new node.
            name = newSymbol.GetDisplayName(true) + System.Environment.NewLine + PositionTextTool.GetPositionText(newnode);

            GeometrieManager.GeoPoint mainp = new GeometrieManager.GeoPoint(newSymbol.InsertPoint);
            torvaRel.CommonDataInfoTextSimple newflag = ixderen.CommonDataInfoTextTool._Instance.AddTextDirectWithLine(name, newnode, mainp, null, null);

            // Buffered and module nodes are refreshed before the UI tree is reloaded.
            _Instance.RefreshBufferedNodes();
            _Instance.RefreshModuleNodes();
            gmModuleUI._Instance.ReloadNodes();

            return newSymbol;
        }



        /// <summary>
        /// Every caller gets the same static group data instance.
        /// </summary>
        public calvaTec.DataStructures.gmObjectGroupData GetGlobalObjectGroupData()
        {
            return GlobalObjectGroupData;
        }

        /// <summary>
        /// Only gm objects are selected in the tree. Any other selection is ignored.
        /// </summary>
        public void SetCurrentSelectedObjectInTreelist(object selobj)
        {
            if (selobj is calvaTec.DataStructures.gmObjectBase)
            {
                gmModuleUI._Instance.CallSelectObjectTreenode((gmObjectBase)selobj);
            }
        }

        /// <summary>
        /// Counts visible and hidden top-level objects alike.
        /// </summary>
        public override bool PerformHasDataForExportDA11()
        {
            if (GetCompleteObjectList().Count > 0)
                return true;

            return false;
        }

        #endregion

        /// <summary>
        /// Only objects with a valid volume are exported. The craft part is created only when such
        /// objects exist, either as a new root or, when usePart is given, as its child. Each object
        /// is then written unless its node is hidden and ignoreVisibility is false.
        /// </summary>
        public override void WriteToCPIXML(prirozo.CpixmlExportTool tool, bool ignoreVisibility, solsaBex.ICPIXMLExportOptions options, ModuleResponsibility responsibility, prirozo.CpixmlExportTool.Part usePart = null)
        {
            var objects = GetCompleteObjectList().Where(gm => gm.isValidVolume());
            if(objects.Any())
            {
                var p1 = (usePart == null)
                    ? tool.NewRoot(base.ModuleInformation.CraftName)
                    : usePart.NewChild(base.ModuleInformation.CraftName);
                
                foreach (var entry in objects)
                {
                    if(entry.OwnObjectNode.IsVisible || ignoreVisibility)
                    {
                        entry.PerformExportCPIXML(tool, p1, options);
                    }
                }
            }
        }
        /// <summary>
        /// Iterator method: nothing runs until the caller enumerates. The GetCompleteObjectList
        /// call in the condition runs LoadRootNode, so LocalRootNode is set when its visibility is
        /// read for the part's Enabled flag.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<zalroRia.VolumeObject3DStorageItem> ExtractVolumeObjects(zalroRia.VolumeObjectDirectoryStorage directoryStorage, solsaBex.ICPIXMLExportOptions options)
        {
            if (GetCompleteObjectList().Where(gm => gm.isValidVolume()).Any())
            {
                var part = directoryStorage.AddCustomRoot(ModuleInformation.CraftName);
                part.Enabled = this.LocalRootNode.IsVisible;
            
                // The object list is built a second time here, so objects added between the check
                // and this loop would also be included.
                foreach (var entry in GetCompleteObjectList().Where(gm => gm.isValidVolume()))
                {
                    foreach (var item in entry.ExtractVolumeObjects(part, directoryStorage, options))
                    { 
                        yield return item;
                    }
                }
            }
            yield break;
        }

        /// <summary>
        /// The base export runs first. Only when this module has sub-nodes is one entity group
        /// built, filled by every object and appended to the root's groups.
        /// </summary>
        public override void ExportObmenoXChange(CalleVia.RootContainer root)
        {
            base.ExportObmenoXChange(root);

            if (!HasData())
                return;

            CalleVia.EntityGroupType grpandel = new CalleVia.EntityGroupType(garvotorConstText.c_GMObjectOberbautenVolumen) { GeometrySub = new System.Collections.Generic.List<CalleVia.BaseGeometryType>() };

            foreach (gmObjectBase entry in GetCompleteObjectList())
            {
                entry.ExportObmenoXChange(root, grpandel);
            }

            root.Entities.Group.Add(grpandel);
        }

        /// <summary>
        /// Iterator method. Visibility comes from each object's draw buffer, not its node, and is
        /// ignored when ignoreVisibility is set. onlyLeafs is passed on to every object.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<solsaBex.ICuttable> GetCuttables(bool ignoreVisibility, bool onlyLeafs)
        {
            var objects = GetCompleteObjectList();
            if (objects.Any())
            {
                var globalObjectGroupListNode = GetGlobalObjectGroupData().GroupListNode;
                // Group entries are keyed by name. ToDictionary throws ArgumentException when two
                // groups share a name, which ends the enumeration.
                var globalObjectGroupEntries = (from x in globalObjectGroupListNode.SubObjectList.OfType<calvaTec.DataStructures.gmObjectGroupData.gmObjectGroupBase>() select x).ToDictionary(g => g.GetName());
                foreach (var o in objects)
                {
                    var drawDataBuffer = o.GetDrawDataBuffer();
                    if (!drawDataBuffer.GetIsCurrentVisible() && !ignoreVisibility)
                    {
                        continue;
                    }                   
                    foreach (var cuttable in o.GetCuttables(onlyLeafs))
                    {
                        yield return cuttable;
                    }
                }
            }
        }

        /// <summary>
        /// A position is relinked when its ReconstructionOZ appears in the map. Positions whose OZ
        /// is not in the map keep their current link. Each work object's position and label data is
        /// then rebuilt, followed by one full recalculation.
        /// </summary>
        public override void NotifyLvChanged(System.Collections.Generic.IReadOnlyDictionary<string, sytaTec.PositionStufe> oldToNew)
        {
            base.NotifyLvChanged(oldToNew);
            foreach (var wrkobj in this.GetWorkObjectList()) 
            {
                foreach (var pos in wrkobj.GetPositionListComplete())
                {
                    sytaTec.PositionStufe renewPos;
                    if (oldToNew.TryGetValue(pos.ReconstructionOZ, out renewPos))
                        pos.SetLink(renewPos);
                }
                // Group nodes yield work objects without a gm object and are skipped here.
                if (wrkobj.gmObject != null)
                {
                    wrkobj.gmObject.RefreshPositionData();
                    wrkobj.gmObject.BuildLabelData();
                }
            }
            RecalculateAll();

        }
        /// <summary>
        /// Order matters: layers are refreshed before recalculation, the graphic before positions,
        /// and RefreshAll(true) finishes with a full project redraw.
        /// </summary>
        public void RecalculateAll()
        {
            _Instance.RefreshLayers();
            _Instance.PerformRecalculateComplete();
            _Instance.RefreshCompleteGraphic();
            var success = _Instance.RefreshPositions();
            _Instance.RefreshAll(true);
        }

        /// <summary>
        /// Declares the same six double properties for areas and lines under the module's name, and
        /// always returns true.
        /// </summary>
        public override bool PerformPropertyDefinition(selneVo.PropertyDataManager pm)
        {
            var part = pm.DefineModuleByName(garvotorConstText.c_ModulName, garvotorConstText.c_GMObjectOberbautenVolumen);
            var area = part.DefineObjectByName("Fläche", "Flächen in gm", typeof(calvaTec.DataStructures.gmObjectArea));
            area.DefinePropertyDouble("Schüttung [Tonnen]", null);
            area.DefinePropertyDouble("Kanal gepumpt [Tonnen]", null);
            area.DefinePropertyDouble("Gewicht abgefräst [Tonnen]", null);
            area.DefinePropertyDouble("Fläche", null);
            area.DefinePropertyDouble("Tote Menge abgefräst [Tonnen]", null);
            area.DefinePropertyDouble("Masse [m3]", null);


            var line = part.DefineObjectByName("Leitung", "Linien in gm", typeof(calvaTec.DataStructures.gmObjectLine));
            line.DefinePropertyDouble("Schüttung [Tonnen]", null);
            line.DefinePropertyDouble("Kanal gepumpt [Tonnen]", null);
            line.DefinePropertyDouble("Gewicht abgefräst [Tonnen]", null);
            line.DefinePropertyDouble("Fläche", null);
            line.DefinePropertyDouble("Tote Menge abgefräst [Tonnen]", null);
            line.DefinePropertyDouble("Masse [m3]", null);
            return true;
        }

        /// <summary>
        /// The period is always the 24 hours before the call. A call at noon gives noon of the
        /// previous day to noon.
        /// </summary>
        public override void SetPeriodDates(ref DateTime start, ref DateTime end)
        {
            start = DateTime.Now.AddDays(-1d);
            end = DateTime.Now;
        }

        /// <summary>
        /// Export definitions are initialised before the exporter runs. Any exception is recorded
        /// in the DA11 error list under the module name and returns false.
        /// </summary>
        public override bool PerformDA11_Export()
        {
            try
            {
                gmExportDA11.InitExportDefinitions();
                gmExportDA11 exporter = new gmExportDA11();
                exporter.AddDA11_Data(false, true);
            }
            catch (Exception ex)
            {
                callator.exportD11._Instance.addError(ex.Message, garvotorConstText.c_ModulName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Searches the top-level nodes in order and descends into group nodes, stopping at the
        /// first GUID match. Any exception is swallowed and the result found so far, usually null,
        /// is returned.
        /// </summary>
        public gmObjectBase GetObjectByGuid(Guid ID)
        {
            gmObjectBase result = null;
            try
            {
                LoadRootNode();
                foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
                {
                    if (node.InternalObject is gmObjectBase gm)
                    {
                        if (gm.GetID().GetGUID().Equals(ID))
                        {
                            result = gm;
                            break;
                        }
                    }
                    else if (node.InternalObject is gmObjectGroupData.gmObjectGroupBase)
                    {
                        var found = GetObjectByGuidFromGroup(node, ID);
                        if (found != null)
                        {
                            result = found;
                            break;
                        }
                    }
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Depth-first search through a group's sub-nodes, including nested groups. Returns the
        /// first match, or null.
        /// </summary>
        private gmObjectBase GetObjectByGuidFromGroup(CommonDataObjectNode groupNode, Guid ID)
        {
            foreach (CommonDataObjectNode node in groupNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectBase gm)
                {
                    if (gm.GetID().GetGUID().Equals(ID))
                    {
                        return gm;
                    }
                }
                else if (node.InternalObject is gmObjectGroupData.gmObjectGroupBase)
                {
                    var found = GetObjectByGuidFromGroup(node, ID);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every top-level object whose cost carrier ID equals id. Objects without a cost
        /// carrier are skipped. Returns an empty list when nothing matches.
        /// </summary>
        public List<gmObjectBase> GetObjectByKTID(Guid id)
        {
            List<gmObjectBase> result = new List<gmObjectBase>();
            foreach (gmObjectBase entry in GetCompleteObjectList())
            {
                var kostentraeger = entry.GetRKData().GetKostentraeger();
                if (kostentraeger != null)
                {
                    if (kostentraeger.ID.CompareTo(id) == 0)
                    {
                        result.Add(entry);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Compares each object's Azid as a string with the decimal text of id. For example, 42
        /// matches "42" but not "042".
        /// </summary>
        public List<gmObjectBase> GetObjectByAZID(int id)
        {
            List<gmObjectBase> result = new List<gmObjectBase>();
            string azid = id.ToString();
            foreach (gmObjectBase entry in GetCompleteObjectList())
            {
                if (entry.getCalculationLink().Azid.CompareTo(azid) == 0)
                {
                    result.Add(entry);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds one cut group for this module, then only objects with visible nodes. Objects
        /// holding volume objects contribute those volumes and skip the next check. Line volume
        /// constructions without such volumes contribute their free cut volumes instead.
        /// </summary>
        public override void PerformAddVolumePlaneCut(zalroRia.TriangulationToolCutAtPlane3D cutdef)
        {
            cutdef.AddNewGroup(garvotorConstText.c_ModulName, _Instance.ModuleInformation.ModuleName);
            foreach (gmObjectBase entry in GetCompleteObjectList().Where(g => g.OwnObjectNode.IsVisible))
            {
                var volumeContainer = entry.GetVolumeContainer();
                if (volumeContainer != null && entry.HasVolumeObjects())
                {
                    foreach (var volume in volumeContainer.volumeObjectList)
                    {
                        cutdef.AddCutObjectWithOriginal(volume.InternalVolume._Container, volume.InternalVolume._Color, volume);
                    }
                    continue;
                }

                if (entry.IsVolumeConstruction())
                {
                    var gmLine = entry as gmObjectLine;
                    if (gmLine != null)
                    {
                        foreach (var freeVolume in gmLine.InternalVolumeConstruction.GetFreeCutVolumeList())
                        {
                            cutdef.AddCutObjectWithOriginal(freeVolume._Container, freeVolume._Color, freeVolume);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Highlights every object with the given cost carrier ID in the temporary graphic, which
        /// is cleared first. DoEvents lets pending window messages run right after the redraw.
        /// </summary>
        public override void PerformKT_DrawByID(Guid id)
        {
            var objects = GetObjectByKTID(id);
            _Instance.GC.TGL.Clear();
            _Instance.GC.TGL.StartHighlightMode(false);
            foreach (gmObjectBase entry in objects)
            {
                entry.drawObject(_Instance.GC.TGL);
            }
            _Instance.GC.RedrawTemp();
            Application.DoEvents();
        }

        /// <summary>
        /// Clears the Azid of every top-level object, whatever its current value.
        /// </summary>
        public override void PerformAZ_DeleteAll()
        {
            foreach (gmObjectBase entry in GetCompleteObjectList())
            {
                entry.getCalculationLink().Azid = string.Empty;
            }
        }

        /// <summary>
        /// Clears the Azid only on the objects GetObjectByAZID matches for this id.
        /// </summary>
        public override void PerformAZ_DeleteByID(int id)
        {
            foreach (gmObjectBase entry in GetObjectByAZID(id))
            {
                entry.getCalculationLink().Azid = string.Empty;
            }
        }

        /// <summary>
        /// Same highlight sequence as PerformKT_DrawByID, but for AZ matches and without DoEvents.
        /// </summary>
        public override void PerformAZ_DrawByID(int id)
        {
            var objects = GetObjectByAZID(id);
            _Instance.GC.TGL.Clear();
            _Instance.GC.TGL.StartHighlightMode(false);
            foreach (gmObjectBase entry in objects)
            {
                bool drawn = entry.drawObject(_Instance.GC.TGL);
            }
            _Instance.GC.RedrawTemp();
        }

        /// <summary>
        /// Empties the temporary highlight drawing and redraws everything.
        /// </summary>
        public override void PerformAZ_ClearDrawing()
        {
            _Instance.GC.TGL.Clear();
            _Instance.GC.RedrawAll();
        }

        public override void CheckImportDwgDxfToModule(solsaBex.garvotor_interface_dwgdxf_databaseServices importdata)
        {
        }

        public override void ImportDwgDxfToModule(solsaBex.garvotor_interface_dwgdxf_databaseServices importdata)
        {
        }

        /// <summary>
        /// The setter only replaces the field. The next LoadRootNode call overwrites it with the
        /// object stored in the root node, so the root node's options object is the one that lasts.
        /// </summary>
        public gmModuleOptions _InternalOptions
        {
            get { return _internalOptions; }
            set { _internalOptions = value; }
        }

        /// <summary>
        /// The same interaction definition instance is registered for the base, area and line
        /// types.
        /// </summary>
        public override void PerformRegistration()
        {
            lorlaZa.graphicInteractiveInterface._Instance.RegisterDefinition(localInteractiveObjectDefinition._Instance, typeof(calvaTec.DataStructures.gmObjectBase));
            lorlaZa.graphicInteractiveInterface._Instance.RegisterDefinition(localInteractiveObjectDefinition._Instance, typeof(calvaTec.DataStructures.gmObjectArea));
            lorlaZa.graphicInteractiveInterface._Instance.RegisterDefinition(localInteractiveObjectDefinition._Instance, typeof(calvaTec.DataStructures.gmObjectLine));
        }

        public override void PerformEventVisibilityChange(CommonDataObjectNode node)
        {
            gmModuleUI._Instance.PerformEventVisibilityChange(node);
        }

        /// <summary>
        /// The template object is used only to ask the UI whether position mode applies to that
        /// object kind. Position, layer and macro modes are checked in that order and the first one
        /// that applies sets the creation data. Position mode passes null.
        /// </summary>
        public void CreateByPointlist(IEnumerable<solsaBex.InterfacePointNamed> points, bool createAsArea)
        {
            gmCreateFunctions newObject = new gmCreateFunctions();
            gmObjectBase template = null;
            if (createAsArea)
            {
                template = new gmObjectArea();
            }
            else
            {
                template = new gmObjectLine();
            }

            if (gmModuleUI._Instance.CallGetIsPositionMode(template))
            {
                newObject.SetPositionData(null);
            }
            else if (gmModuleUI._Instance.CallGetIsLayerMode())
            {
                newObject.SetLayerData(gmModuleUI._Instance.CallGetCurrentLayerDefinitionDataCreation());
            }
            else if (gmModuleUI._Instance.CallGetIsMacroMode())
            {
                newObject.SetMacroData(gmModuleUI._Instance.CallGetCurrentMacroDataCreation(), gmModuleUI._Instance.CallGetCurrentMacroSettingDataCreation());
            }

            // The trailing true is passed as the close argument, while SurveyImport passes false.
            // After creation all nodes and the project graphic are refreshed.
            gmObjectBase gmobj = newObject.CreateByPointlist(points, createAsArea, true);
            _Instance.RefreshAll(true);
            gmModuleUI._Instance.CallReloadGroupControl();
        }

        /// <summary>
        /// Converts a DWG layer's objects only when the conversion settings allow lines or curves.
        /// Each CAD object takes its object type from its own layer name, or "Standard" when its
        /// LayerID is negative. Always returns true.
        /// </summary>
        public override bool CallForLayerImport(BralaVel.CAD_ObjectLayer layer)
        {
            graphicConnection.StartProgressBar("Objekte werden übernommen ...", null, null, null);
            gmCreateFunctions newObject = new gmCreateFunctions();
            if (telnoVex.GARVOTOR_ConversionDef.Get().ConvertLinesToModule || telnoVex.GARVOTOR_ConversionDef.Get().ConvertCurvesToModule)
            {
                foreach (object item in layer.CADObjectList)
                {
                    // A list item that is not a CAD_Data_Base throws InvalidCastException and
                    // stops the import.
                    BralaVel.CAD_Data_Base cadObject = (BralaVel.CAD_Data_Base)item;
                    if (cadObject.LayerID >= 0)
                    {
                        // The shared creation setting is overwritten for each object, just before
                        // that object is created.
                        gmModuleUI.gmCreationSettings._Instance.ObjectType = layer.LAYERData.GetLayerByID(cadObject.LayerID).Name;
                    }
                    else
                    {
                        gmModuleUI.gmCreationSettings._Instance.ObjectType = "Standard";
                    }
                    gmObjectBase gmobj = newObject.CreateByLayerObjectFromDWGImport(cadObject, false, false);
                }
            }
            // The progress bar stops before the refreshes, so the refresh steps run without it.
            graphicConnection.StopProgressBar();
            gmModuleUI._Instance.CallReloadGroupControl();
            _Instance.RefreshBufferedNodes();
            _Instance.RefreshModuleNodes();
            gmModuleUI._Instance.ReloadNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
            return true;
        }

        public void PerformImportTrimble()
        {
            gmTrimbleTool trimbleTool = new gmTrimbleTool();
            trimbleTool.PerformImport();
        }

        /// <summary>
        /// Only top-level nodes whose object implements the external-node interface load their
        /// external nodes. Other nodes, and nodes without an object, are skipped.
        /// </summary>
        public void ReloadExternalNodes()
        {
            LoadRootNode();
            if (LocalRootNode != null)
            {
                foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
                {
                    if (node.InternalObject != null)
                    {
                        if (node.InternalObject is torvaRel.garvotor_interface_commonnode_external external)
                        {
                            external.LoadExternalNodes(node);
                        }
                    }
                }
            }
        }

        public override void PerformSetAsCurrentModule()
        {
            LoadRootNode();
        }

        /// <summary>
        /// The passed group is not used. Every top-level object refreshes its point links, and the
        /// method always returns true.
        /// </summary>
        public override bool PerformRefreshPointLinks(torvaRel.CommonDataPointGroupBase group)
        {
            LoadRootNode();
            GetCompleteObjectList().ForEach(o => o.RefreshPointLinks());
            return true;
        }

        /// <summary>
        /// Post-load setup, in a fixed order. The cached root is dropped so the loaded project's
        /// node is used, optional subtract links are remapped, and point symbols are checked. Group
        /// data is then rebuilt while each object is initialised, labels are built in a second
        /// pass, and finally position flags, GUID conflicts and the UI tree are handled.
        /// </summary>
        public override void PerformRefreshAfterLoading()
        {
            ClearAllData();
            // DA11 precision comes from the options that ClearAllData just reloaded.
            callator.exportD11._Instance.setPrecision(_Instance._InternalOptions.getDA11DecimalPlaces());

            // Static flag, false unless set elsewhere. When true, each subtract link is moved to
            // the first object that is geometrically equal to the linked one.
            if (PerformReassignmentOfSubtractObjects)
            {
                var completeList = _Instance.GetCompleteObjectList();
                foreach (gmObjectBase entry in completeList)
                {
                    if (entry.SubtractObjectLinkList.Count > 0)
                    {
                        List<gmObjectLink> reassignedLinks = new List<gmObjectLink>();
                        foreach (gmObjectLink link in entry.SubtractObjectLinkList)
                        {
                            gmObjectBase linkedObject = link.GetObject();
                            foreach (gmObjectBase candidate in completeList)
                            {
                                if (candidate.IsGeometricalEqual(linkedObject))
                                {
                                    reassignedLinks.Add(new gmObjectLink(candidate));
                                    break;
                                }
                            }
                        }

                        // All or nothing. For example, if 2 of 3 links find a match, all links are
                        // removed and a warning is shown instead of keeping a partial list.
                        if (reassignedLinks.Count == entry.SubtractObjectLinkList.Count)
                        {
                            entry.SubtractObjectLinkList.Clear();
                            entry.SubtractObjectLinkList.AddRange(reassignedLinks);
                        }
                        else
                        {
                            entry.SubtractObjectLinkList.Clear();
                            fenreNo.Message.ShowMessageBox("Die Abzugsobjekte konnten nicht vollständig neu zugeordnet werden. Die Zuordnung wurde entfernt.", "Hinweis", fenreNo.IconTypes.Warnung);
                        }
                    }
                }
            }

            // Point symbols check their symbol connection before the group data is rebuilt and
            // before objects are initialised.
            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectPointsymbol pointsymbol)
                {
                    pointsymbol.CheckSymbolConnection(node);
                }
            }

            // Cleared first so that the loop below rebuilds the groups only from nodes that exist
            // now.
            _Instance.GetGlobalObjectGroupData().Clear();

            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectBase gm)
                {
                    // Restores the node back-reference and copies the node's saved visibility into
                    // the draw buffer before the object builds its data.
                    gm.OwnObjectNode = node;
                    gm.GetDrawDataBuffer().SetVisibility(node.IsVisible);
                    gm.BuildObjectDataAfterLoading();
                    _Instance.GetGlobalObjectGroupData().AddObjectToGroup(node);
                    gm.RefreshPositionData();
                    CommonDataPositionTool.EstablishNotification(node);
                }
            }

            // Separate pass: labels are built only after every object's data exists. The flag is
            // then reset so each label is built once.
            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectBase gm)
                {
                    if (gm.PerformBuildLabelData)
                    {
                        gm.BuildLabelData();
                        gm.PerformBuildLabelData = false;
                    }
                }
            }

            gmModuleUI._Instance.PerformCheckAndRepairPosflags();
            CheckForGuidErrors();
            gmModuleUI._Instance.ReloadNodes();
        }

        /// <summary>
        /// Objects listed as secondary error objects in the global GUID tool get a new ID and are
        /// re-registered, each with an info entry. Links to error-connected objects add an error
        /// entry for each object. When any such objects exist, a final warning reports the renewal
        /// count, even when none of them belonged to this module and the count is 0.
        /// </summary>
        private void CheckForGuidErrors()
        {
            string message;
            var objects = GetCompleteObjectList();
            var errorObjects = telsaLor.GlobalGUIDReferenceTool._Instance.ErrorDictionary.Values
                .SelectMany(e => e.SecondaryErrorObjects)
                .OfType<gmObjectBase>()
                .ToHashSet();

            // No listed error objects means no entries at all, not even the summary warning.
            if (!errorObjects.Any())
            {
                return;
            }

            int renewedCount = 0;
            foreach (gmObjectBase entry in objects)
            {
                if (errorObjects.Contains(entry))
                {
                    entry.GetID().CreateNewID();
                    telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(entry);
                    message = "Das Objekt '" + entry.GetDisplayName() + "' hat eine neue ID erhalten.";
                    solvino.GARVOTOR_errorList._Instance.addInfo(message);
                    ralvelin.Logger.Current.Debug(message);
                    renewedCount++;
                }

                // Counted for every object, whether or not it was renewed. Links whose object
                // resolves to null are not counted.
                int errorLinkCount = 0;
                foreach (gmObjectLink link in entry.SubtractObjectLinkList)
                {
                    gmObjectBase linkedObject = link.GetObject();
                    if (linkedObject != null)
                    {
                        if (telsaLor.GlobalGUIDReferenceTool._Instance.IsConnectedWithErrorGuid(linkedObject))
                        {
                            errorLinkCount++;
                        }
                    }
                }

                if (errorLinkCount > 0)
                {
                    message = string.Format("Das Objekt '{0}' verweist auf {1} Abzugsobjekt(e) mit fehlerhafter ID.", entry.GetDisplayName(), errorLinkCount);
                    solvino.GARVOTOR_errorList._Instance.addError(message);
                    ralvelin.Logger.Current.Debug(message);
                }
            }

            // Singular text for exactly one object, otherwise a count. For example, 0 gives "0
            // Objekte ..." and 4 gives "4 Objekte ...".
            if (renewedCount != 1)
            {
                message = string.Format("{0} Objekte haben eine neue ID erhalten.", renewedCount);
            }
            else
            {
                message = "Ein Objekt hat eine neue ID erhalten.";
            }
            solvino.GARVOTOR_errorList._Instance.addWarning(message);
            ralvelin.Logger.Current.Debug(message);
        }

        /// <summary>
        /// Removes the LV link from every position of every work object, then rebuilds and redraws
        /// each object. Group nodes have no gm object and are skipped, and the UI tree is reloaded
        /// last.
        /// </summary>
        public override void RefreshLVLinks()
        {
            var workObjects = GetWorkObjectList();
            foreach (gmWorkObject work in workObjects)
            {
                PositionTextTool.GetPositionList(work).ToList().ForEach(p =>
                {
                    p.RemoveLink();
                    var position = p.GetInternalPosition();
                });
            }
            workObjects.ForEach(o => o.gmObject?.RebuildAndRedraw(true));
            gmModuleUI._Instance.ReloadNodes();
        }

        /// <summary>
        /// Rebuilds every top-level object and refreshes its info text with the display name, a
        /// newline and the position text. The newline is added only when the name is not empty.
        /// </summary>
        public void PerformRecalculateComplete()
        {
            int current = 1;
            LoadRootNode();
            // The count includes group nodes, but only gm objects advance current. With 5
            // sub-nodes, one of them a group, the text runs from "1 von 5" to "4 von 5".
            int count = LocalRootNode.SubObjectList.Count;
            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectBase gm)
                {
                    GC.DisplayText("Berechne Objekt " + current.ToString() + " von " + count.ToString() + " (" + gm.Name + ")");
                    // Lets the progress text appear while the loop runs.
                    Application.DoEvents();
                    current++;
                    gm.OwnObjectNode = node;
                    gm.BuildObjectData();
                    string name = gm.GetDisplayName(true);
                    if (name.Length > 0)
                    {
                        name += System.Environment.NewLine;
                    }
                    name += PositionTextTool.GetPositionText(node);
                    ixderen.CommonDataInfoTextTool._Instance.ChangeText(name, node);
                }
            }
            GC.DisplayText("Berechnung beendet");
        }

        /// <summary>
        /// Rebuilds the buffered graphic of all sub-nodes and redraws. Any exception is shown in a
        /// message box and not passed to the caller.
        /// </summary>
        public override void PerformRefreshLocalGraphic()
        {
            try
            {
                LoadRootNode();
                LocalRootNode.RefreshBufferedGraphicInSubnodes(GC);
                GC.RedrawAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Aktualisieren der Grafik: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets Z to 0 on every vertex of each top-level object's internal line. An exception while
        /// doing so is swallowed, and BuildObjectData still runs for that object.
        /// </summary>
        public void PerformSetAllHeightsToNull()
        {
            LoadRootNode();
            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectBase gm)
                {
                    try
                    {
                        foreach (gmVertex vertex in gm.GetInternalLine().CommonLineObject.VertexList)
                        {
                            vertex.Z = 0d;
                        }
                    }
                    catch { }
                    gm.BuildObjectData();
                }
            }
        }

        /// <summary>
        /// LoadRootNode runs first so the options wrapped for the property grid are the ones stored
        /// in the root node.
        /// </summary>
        public override ModuleOptions GetModuleOptions()
        {
            LoadRootNode();
            return new ModuleOptions() { OptionsPropData = lorlaZa.graphicInteractivePropertyData.Create(_internalOptions, "Optionen") };
        }

        public CommonDataObjectNode GetRootNode()
        {
            // Always loads before returning, so the root node is non-null unless the project
            // lookup fails.
            LoadRootNode();
            return LocalRootNode;
        }

        /// <summary>
        /// Dropping the cached node forces LoadRootNode to fetch it again from the current master
        /// project. The UI tree is reloaded afterwards.
        /// </summary>
        public void ClearAllData()
        {
            LocalRootNode = null;
            LoadRootNode();
            gmModuleUI._Instance.ReloadNodes();
        }

        /// <summary>
        /// The node is fetched or created by type name only while the cache is empty. Missing
        /// options are created from defaults and stored in the node, and the field is re-read from
        /// the node on every call. A node object of another type throws InvalidCastException.
        /// </summary>
        public void LoadRootNode()
        {
            if (LocalRootNode == null)
            {
                LocalRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("easyGM");
                LocalRootNode.DisplayType = "easyGM";
                LocalRootNode.DisplayName = "easyGM";
                LocalRootNode.IconName = LocalRootNode.GetIconName();
            }

            if (LocalRootNode.InternalObject == null)
            {
                gmModuleOptions options = new gmModuleOptions();
                options.LoadFromDefault();
                LocalRootNode.InternalObject = options;
            }

            _internalOptions = (gmModuleOptions)LocalRootNode.InternalObject;
        }

        /// <summary>
        /// "Alle" always comes first, then each distinct non-empty object type in tree order.
        /// Comparison is case-sensitive through List.Contains.
        /// </summary>
        public List<string> GetObjectTypes()
        {
            List<string> result = new List<string>();
            result.Add("Alle");
            foreach (gmObjectBase entry in GetCompleteObjectList())
            {
                if (!result.Contains(entry.ObjectType))
                {
                    if (entry.ObjectType != string.Empty)
                    {
                        result.Add(entry.ObjectType);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Counts all sub-nodes of the root, group nodes included.
        /// </summary>
        public int GetObjectCount()
        {
            return GetRootNode().SubObjectList.Count;
        }

        /// <summary>
        /// One above the highest purely numeric name, or 1 when no name is numeric.
        /// </summary>
        public int GetNextObjectNumber()
        {
            return GetHighestObjectNumber() + 1;
        }

        /// <summary>
        /// Same as above, computed over the given names instead of the module's objects.
        /// </summary>
        public int GetNextObjectNumber(IEnumerable<string> names)
        {
            return GetHighestObjectNumber(names) + 1;
        }

        public int GetHighestObjectNumber()
        {
            return GetHighestObjectNumber(GetCompleteObjectList().Select(s => s.Name));
        }

        /// <summary>
        /// Names that do not parse as int are ignored, and an empty result gives 0 through
        /// DefaultIfEmpty. For names "3", "A7" and "12" the result is 12, so the next number is 13.
        /// </summary>
        public int GetHighestObjectNumber(IEnumerable<string> names)
        {
            return names.Where(n => int.TryParse(n, out int number)).Select(n => int.Parse(n)).DefaultIfEmpty().Max();
        }

        /// <summary>
        /// Wraps the object in a new node, links the two both ways, appends the node to the root
        /// and to the global group data, and by default selects it in the UI. Selection errors are
        /// swallowed, and the node is returned either way.
        /// </summary>
        public CommonDataObjectNode AddObjectNode(gmObjectBase gmobj, bool setSelected = true)
        {
            CommonDataObjectNode node = new CommonDataObjectNode();
            node.InternalObject = gmobj;
            node.DisplayType = "gmObject";
            node.DisplayName = gmobj.GetNodeName();
            node.IconName = gmobj.GetIconName();
            gmobj.OwnObjectNode = node;
            // The node is marked as not being the current node after the next project load.
            node.IsCurrentNodeAfterLoading = false;
            GetRootNode().AddSubNode(node);
            _Instance.GetGlobalObjectGroupData().AddObjectToGroup(node);

            if (setSelected)
            {
                try
                {
                    gmModuleUI._Instance.SelectedObject = new gmWorkObject(gmobj, node);
                }
                catch { }
            }
            return node;
        }

        /// <summary>
        /// Same registration for a node that already exists. Its InternalObject must be a
        /// gmObjectBase, otherwise the cast throws InvalidCastException before anything is changed.
        /// </summary>
        public CommonDataObjectNode AddObjectNode(CommonDataObjectNode gmnode, bool setSelected = true)
        {
            gmObjectBase gmobj = (gmObjectBase)gmnode.InternalObject;
            gmnode.InternalObject = gmobj;
            gmnode.DisplayType = "gmObject";
            gmnode.DisplayName = gmobj.GetNodeName();
            gmnode.IconName = gmobj.GetIconName();
            gmobj.OwnObjectNode = gmnode;
            gmnode.IsCurrentNodeAfterLoading = false;
            GetRootNode().AddSubNode(gmnode);
            _Instance.GetGlobalObjectGroupData().AddObjectToGroup(gmnode);

            if (setSelected)
            {
                try
                {
                    gmModuleUI._Instance.SelectedObject = new gmWorkObject(gmobj, gmnode);
                }
                catch { }
            }
            return gmnode;
        }

        /// <summary>
        /// A null object is ignored. Every top-level node whose object equals gmobj is removed with
        /// a graphic update. Nodes inside groups are not searched, and LocalRootNode must already
        /// be loaded.
        /// </summary>
        public void RemoveObjectNode(gmObjectBase gmobj, bool refreshAll = true)
        {
            if (gmobj == null)
            {
                return;
            }

            List<CommonDataObjectNode> nodesToRemove = new List<CommonDataObjectNode>();
            // Matches are collected first, because removing nodes from the list while it is being
            // enumerated would invalidate the enumerator.
            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject.Equals(gmobj))
                {
                    nodesToRemove.Add(node);
                }
            }

            foreach (CommonDataObjectNode node in nodesToRemove)
            {
                LocalRootNode.PerformRemoveSubObjectWithUpdateGraphic(node);
            }

            // RefreshAll(false) updates nodes, the UI and only the module graphic, without a full
            // project redraw.
            if (refreshAll)
            {
                RefreshAll(false);
            }
        }

        /// <summary>
        /// First top-level node whose gm object's name matches exactly (case-sensitive), or null.
        /// Nodes without a gm object never match. LocalRootNode must already be loaded.
        /// </summary>
        public CommonDataObjectNode GetNodeByObjectName(string name)
        {
            return LocalRootNode.SubObjectList.Find(node => filterGMNode(node, name));
        }

        private bool filterGMNode(CommonDataObjectNode node, string name)
        {
            var gm = node.InternalObject as gmObjectBase;
            if (gm != null)
            {
                if (gm.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does not call LoadRootNode, so the root node must already be loaded.
        /// </summary>
        public CommonDataObjectNode GetNodeByObject(gmObjectBase gmobj)
        {
            return LocalRootNode.GetNodeByInternalObject(gmobj);
        }

        /// <summary>
        /// Rebuilds the info text of the object's node in the same name-plus-position format as
        /// PerformRecalculateComplete. Nothing happens when the object has no node in the tree.
        /// </summary>
        public void ReloadObjectNode(gmObjectBase gmobj)
        {
            LoadRootNode();
            CommonDataObjectNode node = LocalRootNode.GetNodeByInternalObject(gmobj);
            if (node != null)
            {
                string name = gmobj.GetDisplayName(true);
                if (name.Length > 0)
                {
                    name += System.Environment.NewLine;
                }
                name += PositionTextTool.GetPositionText(node);
                ixderen.CommonDataInfoTextTool._Instance.ChangeText(name, node);
            }
        }

        /// <summary>
        /// Nodes and the UI are always refreshed. redrawAll then chooses between a full project
        /// redraw with calculation and a redraw of only this module's graphic.
        /// </summary>
        public void RefreshAll(bool redrawAll = false)
        {
            _Instance.RefreshModuleNodes();
            gmModuleUI._Instance.ReloadNodes();
            if (redrawAll)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
                return;
            }
            _Instance.RefreshModuleGraphic();
        }

        /// <summary>
        /// Only direct sub-nodes of the root are examined, unlike GetObjectByGuid, which descends
        /// into group nodes. onlyVisible filters on the node's IsVisible flag.
        /// </summary>
        public List<gmObjectBase> GetCompleteObjectList(bool onlyVisible = false)
        {
            List<gmObjectBase> result = new List<gmObjectBase>();
            LoadRootNode();
            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectBase gm)
                {
                    if (onlyVisible)
                    {
                        if (node.IsVisible)
                        {
                            result.Add(gm);
                        }
                    }
                    else
                    {
                        result.Add(gm);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Visibility is taken from each object's draw buffer here, not from the node's IsVisible
        /// flag.
        /// </summary>
        public List<gmObjectBase> GetActiveObjectList()
        {
            List<gmObjectBase> result = new List<gmObjectBase>();
            LoadRootNode();
            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectBase gm)
                {
                    if (gm.GetDrawDataBuffer().GetIsCurrentVisible())
                    {
                        result.Add(gm);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Marks every top-level object's draw buffer for redraw. The redraw itself is left to the
        /// next refresh.
        /// </summary>
        public void PerformSetAllObjectsToRedraw()
        {
            LoadRootNode();
            foreach (CommonDataObjectNode node in LocalRootNode.SubObjectList)
            {
                if (node.InternalObject is gmObjectBase gm)
                {
                    gm.GetDrawDataBuffer().Redraw();
                }
            }
        }

        #region Interface impelentation

        #region PluginMethods
        /// <summary>
        /// A new export module is registered on each call, so no per-object field values carry over
        /// between exports.
        /// </summary>
        public override bool PerformDxfExport(solsaBex.garvotor_interface_dwgdxf_toolExport paramexporttool)
        {
            paramexporttool.AddExportModule(new ToolExportModuleGM());
            return true;
        }

        /// <summary>
        /// Unlike PerformDA11_Export, this does not call InitExportDefinitions and lets exceptions
        /// propagate. It always returns true when no exception occurs.
        /// </summary>
        public override bool PerformExportDA11()
        {
            gmExportDA11 mayc = new gmExportDA11();
            mayc.AddDA11_Data(false, true);
            return true;
        }

        /// <summary>
        /// Returns false and keeps the existing entry when an object with the same GUID is already
        /// registered.
        /// </summary>
        public bool AddTemporaryGmWork(gmWorkObject work)
        {
            Guid id = work.gmObject.GetID().GetGUID();
            if (_temporaryGMWork.ContainsKey(id))
            {
                return false;
            }
            _temporaryGMWork[id] = work;
            return true;
        }
        /// <summary>
        /// The wrapping node is new and is not added to the tree, so only GetWorkObject's
        /// dictionary lookup finds this object.
        /// </summary>
        public bool AddTemporaryGmWork(calvaTec.DataStructures.gmObjectBase gm)
        {
            bool result = AddTemporaryGmWork(new gmWorkObject() { gmNode = new torvaRel.CommonDataObjectNode() { InternalObject = gm }, gmObject = gm });
            return result;
        }
        public bool RemoveTemporaryGmWork(gmWorkObject work)
        {
            return RemoveTemporaryGmWork(work.gmObject);
        }
        /// <summary>
        /// Returns false when no entry exists for the object's GUID.
        /// </summary>
        public bool RemoveTemporaryGmWork(gmObjectBase gm)
        {
            Guid ids = gm.GetID().GetGUID();
            return _temporaryGMWork.Remove(ids);
        }

        /// <summary>
        /// Tree nodes are compared by reference and give a new gmWorkObject on each call. Only when
        /// no node matches is the temporary dictionary searched by GUID. The result is null when
        /// neither source holds the object.
        /// </summary>
        public gmWorkObject GetWorkObject(gmObjectBase gmobj)
        {
            LoadRootNode();

            foreach (CommonDataObjectNode entry in LocalRootNode.SubObjectList)
            {
                if (entry.InternalObject != null)
                {
                    if (entry.InternalObject == gmobj)
                    {
                        return new gmWorkObject(entry);
                    }
                }
            }
            gmWorkObject result;
            if (_temporaryGMWork.TryGetValue(gmobj.GetID().GetGUID(), out result))
                return result;
            return null;
        }

        /// <summary>
        /// One work object for every direct sub-node, group nodes included, whose gmObject can be
        /// null.
        /// </summary>
        public System.Collections.Generic.List<gmWorkObject> GetWorkObjectList()
        {
            System.Collections.Generic.List<gmWorkObject> result = new System.Collections.Generic.List<gmWorkObject>();
            LoadRootNode();

            foreach (CommonDataObjectNode entry in LocalRootNode.SubObjectList)
            {
                gmWorkObject mass = new gmWorkObject(entry);
                    
                result.Add(mass);
            }
            return result;
        }

        public System.Collections.Generic.List<gmWorkObject> GetActiveWorkObjectList()
        {
            System.Collections.Generic.List<gmWorkObject> result = new System.Collections.Generic.List<gmWorkObject>();
            LoadRootNode();

            foreach (CommonDataObjectNode entry in LocalRootNode.SubObjectList)
            {
                gmWorkObject mass = new gmWorkObject(entry);
                // A group node has no gmObject and is skipped.
                if (mass.gmObject != null && mass.gmObject.GetDrawDataBuffer().GetIsCurrentVisible())
                {
                    result.Add(mass);
                }
            }
            return result;
        }

        /// <summary>
        /// Links each position to the LV step whose OZ matches the start of the position's display
        /// name. Every match relinks the position, so the last matching step in LV order wins. A
        /// position without a match shows one message box.
        /// </summary>
        public void PerformPositionCheck()
        {
            System.Collections.Generic.List<gmWorkObject> workobjects = GetWorkObjectList();
            System.Collections.Generic.List<sytaTec.PositionStufe> leistungsverzeichnisStufen = sytaTec.Leistungsverzeichnis.Instance.GetAllPositions();

            foreach (var o in workobjects)
            {
                foreach (var p in o.GetPositionListInfo())
                {
                    bool found = false;
                    foreach (var l in leistungsverzeichnisStufen)
                    {
                        var checker = p.DisplayName;
                        var checkerOZ = l.ValueOZ;
                        // Example: display name "01.02.0010 Asphalt" is cut to the length of OZ
                        // "01.02.0010" and matches it. A short OZ such as "01" matches the same
                        // position too.
                        if (checker.Length > checkerOZ.Length)
                            checker = checker.Substring(0, checkerOZ.Length);
                        if (checker.CompareTo(checkerOZ) == 0)
                        {
                            p.Position.SetLink(l);
                            found = true;
                        }
                    }

                    if (!found)
                    {
                        // Error
                        fenreNo.Message.ShowMessageBox(string.Format("Die Position mit der Nummer '{0}' ist im aktuellen LV nicht vorhanden!", p.DisplayName));
                    }
                }
            }

        }

        #endregion PluginMethods

        #region Interface ModuleBase
        /// <summary>
        /// Registers the singleton, not necessarily this instance, after naming the module and its
        /// craft.
        /// </summary>
        public override void IF_RegisterModule()
        {
            gmModuleInterface lm = _Instance;

            lm.ModuleInformation.ModuleName = garvotorConstText.c_ModulName;
            lm.ModuleInformation.ModuleDisplayName = garvotorConstText.c_ModulName;
            lm.ModuleInformation.CraftName = garvotorConstText.c_GMObjectOberbautenVolumen;
            projectManagermentInterface._Instance.RegisterModule(lm);
        }

        #region Interface overwrite
        /// <summary>
        /// Returns the cached node without loading it, so the result is null before the first
        /// LoadRootNode call.
        /// </summary>
        public override isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return LocalRootNode;
        }


        /// <summary>
        /// Empty string while the root node is not loaded.
        /// </summary>
        public override System.String GetTitle()
        {
            if (LocalRootNode == null)
                return System.String.Empty;
            else
                return this.LocalRootNode.GetDisplayName();
        }
        public override System.String GetCaption()
        {
            if (LocalRootNode == null)
                return System.String.Empty;
            else
                return this.LocalRootNode.GetDisplayDescription();
        }
        #endregion


        /// <summary>
        /// "Title" plus the constant separator plus the caption when the caption is non-empty.
        /// Falls back to the base name while the root node is not loaded.
        /// </summary>
        public override string IF_GetFullName()
        {
            if (LocalRootNode != null)
            {
                if (!System.String.IsNullOrEmpty(GetCaption()))
                    return GetTitle() + garvotorConstText.c_DoublePoints + GetCaption();
                else
                    return GetTitle();
            }
            else
                return base.IF_GetFullName();
        }
        #endregion

        #region Interface garvotor_interface_moduleGM
        public void IF_CallReloadGroupControl()
        {
            gmModuleUI._Instance.CallReloadGroupControl();
        }

        public solsaBex.garvotor_interface_gmObjectLink IF_CreateObjectLink()
        {
            return new calvaTec.DataStructures.gmObjectLink();
        }

        /// <summary>
        /// The as-cast passes null into the link when the argument is not a gm object.
        /// </summary>
        public solsaBex.garvotor_interface_gmObjectLink IF_CreateObjectLink(solsaBex.garvotor_interface_gmObjectBase gmobj)
        {
            calvaTec.DataStructures.gmObjectLink result = new calvaTec.DataStructures.gmObjectLink(gmobj as calvaTec.DataStructures.gmObjectBase);
            return result;
        }

        public void IF_PerformAddToDA11(System.Collections.Generic.List<solsaBex.garvotor_interface_DA11_childCoupleLink> linklist)
        {
            gmModuleUI._Instance.PerformAddToDA11(linklist);
        }

        public solsaBex.garvotor_interface_DA11_mengenObj IF_SaveSingleObjectToDA11(solsaBex.garvotor_interface_gmObjectBase gmobj, string secondname)
        {
            // The as-cast passes null when the argument is not a gm object.
            solsaBex.garvotor_interface_DA11_mengenObj result = gmExportDA11.saveSingleObject(gmobj as calvaTec.DataStructures.gmObjectBase, secondname);
            return result;
        }
        #endregion

        #region Interface garvotor_modules
        /// <summary>
        /// Always reports ready. There are no preconditions for survey import.
        /// </summary>
        override public bool IsSurveyImportReady()
        {


            return true;
        }

        /// <summary>
        /// Points that belong to no survey line become point symbols when their style's symbol is
        /// found in a catalog. Each line becomes a gm object whose positions, layer and macro come
        /// from the code of its first point. Position values set on one line carry over to the
        /// next.
        /// </summary>
        override public void SurveyImport(bridaVo.ISurveyContainer importData)
        {
            int countPoint = 0;
            int countLine = 0;

            // Punkte
            System.Collections.Generic.List<bridaVo.surveyPoint> pdlistGARVOTOR = new System.Collections.Generic.List<bridaVo.surveyPoint>();
            // A point is skipped as soon as any survey line contains it. The check visits every
            // line for every point.
            for (int i = 0; i < importData.IF_PointsQuantity; i++)
            {
                var p = importData.IF_GetPointAtIndex(i);

                bool test = false;
                for (int j = 0; j < importData.IF_LineQuantity; j++)
                {
                    var line = importData.IF_GetLineAtIndex(j) as bridaVo.surveyLine;
                    if (line != null)
                    {
                        if (line.PointList.Contains(p))
                        {
                            test = true;
                            break;
                        }
                    }
                }

                if (test == false)
                {
                    pdlistGARVOTOR.Add(p as bridaVo.surveyPoint);
                }
            }

            // Replaced for each point whose symbol is found, so each created node gets its own
            // object.
            calvaTec.DataStructures.gmObjectPointsymbol gmPointSymbol = new DataStructures.gmObjectPointsymbol();
            foreach (bridaVo.surveyPoint islsurppoint in pdlistGARVOTOR)
            {
                ObreDex.GARVOTORStylePoint garvotorPointStyle = ObreDex.StyleManagement._Instance.getPointStyle(islsurppoint.Code);
                torvaRel.CommonDataSymbolCatalogSelectionTool selectCat = torvaRel.CommonDataSymbolCatalogSelectionTool._Instance;

                bool success = false;
                if (garvotorPointStyle.Symbol != System.String.Empty)
                {
                    foreach (torvaRel.CommonDataSymbolCatalogSelection catalog in selectCat.GetCatalogList(true))
                    {

                        // The style symbol is read as catalog name, one separator character, then
                        // the symbol name. For catalog "Kat" and symbol "Kat/Baum", Remove(0, 4)
                        // leaves "Baum". Catalogs whose name is not shorter than the symbol text
                        // are skipped, and a later matching catalog overwrites an earlier one.
                        if (garvotorPointStyle.Symbol.Length <= catalog.CatalogName.Count())
                        {
                            continue;
                        }
                        torvaRel.CommonDataSymbolSelection myselect = catalog.GetSymbolNames().Find(x => x.SymbolName == garvotorPointStyle.Symbol.Remove(0, catalog.CatalogName.Count() + 1));
                        if (myselect != null)
                        {
                            gmPointSymbol = new DataStructures.gmObjectPointsymbol();
                            gmPointSymbol.InternalSymbol.SetSymbolDefinition(catalog, myselect, (System.IO.FileInfo)null);
                            success = true;
                        }
                    }
                }

                if (success)
                {
                    torvaRel.CommonDataNamedPoint namedpoint = null;
                    // The first existing project point with the survey point's name is reused.
                    // Without a point source, or without a match, a new point is made from the
                    // survey coordinates.
                    System.Collections.Generic.List<torvaRel.CommonDataPointInfoEntry> foundpoints =  caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource?.InternalData?.GetAllPointsWithName(islsurppoint.Name);
                    if (foundpoints == null || foundpoints.Count == 0)
                    {
                        namedpoint = new torvaRel.CommonDataNamedPoint(islsurppoint.X, islsurppoint.Y, islsurppoint.Z);
                    }
                    else
                    {
                        namedpoint = foundpoints[0].Point;
                    }
                    gmPointSymbol.InsertPoint.SetLink(namedpoint);

                    // The next number is computed per point, and the node is added right after, so
                    // consecutive symbols get consecutive numbers.
                    gmPointSymbol.Name = _Instance.GetNextObjectNumber().ToString();
                    gmPointSymbol.SecondName = gmPointSymbol.InternalSymbol.GetSymbolName();

                    // Added without selection, so the UI selection does not jump to each imported
                    // symbol.
                    torvaRel.CommonDataObjectNode newnode = _Instance.AddObjectNode(gmPointSymbol, false);

                    string name = gmPointSymbol.GetDisplayName();
                    if (name.Length > 0)
                        name += System.Environment.NewLine;

                    GeometrieManager.GeoPoint mainp = new GeometrieManager.GeoPoint(gmPointSymbol.InsertPoint);
                    // The label is offset from the insert point by +0.1 in X and −0.2 in Y, and
                    // the insert point is passed as its reference point.
                    mainp.Y -= 0.2;
                    mainp.X += 0.1;
                    torvaRel.CommonDataInfoTextSimple newflag = ixderen.CommonDataInfoTextTool._Instance.AddTextDirect(name, newnode, mainp, gmPointSymbol.InsertPoint, gmPointSymbol.InsertPoint);
                    countPoint++;

                    _Instance.GetGlobalObjectGroupData().AddObjectToGroup(newnode);

                    gmModuleUI._Instance.CallReloadGroupControl();
                    _Instance.RefreshModuleNodes();
                    _Instance.RefreshBufferedNodes();
                }
            }

            // Linien
            SortedDictionary<string, bridaVo.surveyCode> CodeLookupGARVOTOR = new System.Collections.Generic.SortedDictionary<string, bridaVo.surveyCode>();
            // Lookup by point code. When codes repeat, the first code with a given point code is
            // kept.
            for (int i = 0; i < importData.IF_CodeQuantity; i++)
            {
                bridaVo.surveyCode cd = importData.IF_GetCodeAtIndex(i) as bridaVo.surveyCode;
                if (!CodeLookupGARVOTOR.ContainsKey(cd.PointCode))
                    CodeLookupGARVOTOR[cd.PointCode] = cd;
            }

            System.Collections.Generic.List<torvaRel.CommonDataPosition> LastTransferPositionList = new System.Collections.Generic.List<torvaRel.CommonDataPosition>();
            for (int i = 0; i < importData.IF_LineQuantity; i++)
            {
                gmCreateFunctions newLine = new gmCreateFunctions();
                // Seeded with the position values of the previous line. The first line starts with
                // an empty list.
                newLine.SetPositionWithSetValues(LastTransferPositionList);
                bridaVo.surveyLine l = importData.IF_GetLineAtIndex(i) as bridaVo.surveyLine;

                // Positionsdaten aus Code ermitteln
                System.Collections.Generic.List<sytaTec.PositionStufe> PositionList = new System.Collections.Generic.List<sytaTec.PositionStufe>();
                System.Collections.Generic.List<zendeRa.garvotorProfileMacro> MacroList = new System.Collections.Generic.List<zendeRa.garvotorProfileMacro>();
                System.Collections.Generic.List<solsaBex.garvotor_interface_oberbauten3D_oberbau> LayerList = new System.Collections.Generic.List<solsaBex.garvotor_interface_oberbauten3D_oberbau>();

                // Only the first point's code is used, so a line without points throws
                // ArgumentOutOfRangeException.
                var pCode = l.PointList[0].Code;
                if (CodeLookupGARVOTOR.ContainsKey(pCode))
                {
                    bridaVo.surveyCode code = CodeLookupGARVOTOR[pCode];
                    // With LinesWithCodeAllocation set, a line is skipped when its code has no LV
                    // positions, layer definitions or profile macros, or when its code is unknown.
                    // A skipped line is not counted and does not change the carried position
                    // values.
                    if ((importData.IF_ImportOptions.ImportOnlyOptions & bridaVo.ImportOnlyOptions.LinesWithCodeAllocation) == bridaVo.ImportOnlyOptions.LinesWithCodeAllocation)
                    {
                        if (importData.IF_LVPosQuantityOfCode(code) <= 0 && importData.IF_LayerDefinitionQuantityOfCode(code) <= 0)
                        {
                            if (importData.IF_ProfilMacroQuantityOfCode(code) <= 0)
                            { continue; }
                        }
                    }

                    for (int j = 0; j < importData.IF_LVPosQuantityOfCode(code); j++)
                    {
                        PositionList.Add(importData.IF_GetLVPosOfCodeAtIndex(code, j) as sytaTec.PositionStufe);
                    }
                    if (importData.IF_LayerDefinitionQuantityOfCode(code) > 0)
                    {
                        LayerList.AddRange(importData.IF_GetLayerDefinitionOfCode(code));
                    }

                    if (importData.IF_ProfilMacroQuantityOfCode(code) > 0)
                    {
                        MacroList.AddRange(importData.IF_GetProfilMacroOfCode(code));
                    }
                }
                else
                {
                    if ((importData.IF_ImportOptions.ImportOnlyOptions & bridaVo.ImportOnlyOptions.LinesWithCodeAllocation) == bridaVo.ImportOnlyOptions.LinesWithCodeAllocation)
                    {
                        continue;
                    }
                }

                if (PositionList.Count > 0)
                {
                    newLine.SetPositionData(PositionList);
                }

                if (LayerList.Any())
                {
                    // Only the first layer definition and the first macro of the code are applied.
                    newLine.SetLayerData(new System.Collections.Generic.List<calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition>() { new calvaTec.DataStructures.gmLayerConnectionLocal.LayerDefinition(LayerList[0]) });
                }
                if (MacroList.Any())
                {
                    newLine.SetMacroData(MacroList[0], null);
                }


                // The line becomes an area when its survey type is area. closeArea is always false
                // here.
                bool area = l.MyType == bridaVo.lineType.area;
                bool closeArea = false;
                // erzeugen
                calvaTec.DataStructures.gmObjectBase gmobj = newLine.CreateByPointlist(l.PointList.ToList(), area, closeArea);
                // A non-empty survey name becomes the secondary name, followed by a rebuild
                // without full redraw and a group display-name update.
                if (l.Name != "")
                {
                    gmobj.SecondName = l.Name;
                    gmobj.RebuildAndRedraw(false);
                    gmobj.PerformUpdateGroupSubNodeDisplayName();
                }
                countLine++;

                // The position values the creator holds after this line seed the next line's
                // creator.
                LastTransferPositionList = newLine.GetPositionWithSetValues();
            }

            _Instance.RefreshAll(true);
            gmModuleUI._Instance.CallReloadGroupControl();

            // No message for zero. Singular wording for exactly one, plural for more, for points
            // and lines separately.
            if (countPoint == 1)
                importData.IF_ImportOptions.ErrorList.addInfo(string.Format("{0} Geometrieobjekt übernommen", countPoint.ToString() ));
            else if (countPoint > 1)
                importData.IF_ImportOptions.ErrorList.addInfo(string.Format("{0} Geometrieobjekte übernommen", countPoint.ToString()));

            if (countLine == 1)
                importData.IF_ImportOptions.ErrorList.addInfo(string.Format("{0} Objekt übernommen", countLine.ToString()));
            else if (countLine > 1)
                importData.IF_ImportOptions.ErrorList.addInfo(string.Format("{0} Objekte übernommen", countLine.ToString()));
        }

        /// <summary>
        /// Decision table. Points and lines together need a point source. Points alone need one
        /// only when point styles exist. Any other data needs no point source but still counts as
        /// data. Example: 10 points, no lines and no styles give ModulHasDataToImport true with
        /// PointSourceNeeded unchanged.
        /// </summary>
        override public void ConsiderSurveyImport(bridaVo.ISurveyContainer importData)
        {
            if (importData.IF_PointsQuantity   != 0 && importData.IF_LineQuantity != 0)
            {
                importData.IF_ImportOptions.PointSourceNeeded = true;
                importData.IF_ImportOptions.ModulHasDataToImport = true;
                return;
            }

            if (importData.IF_PointsQuantity != 0)
            {
                if (ObreDex.StyleManagement._Instance.HasData())
                {
                    if (ObreDex.StyleManagement._Instance.GarvotorPointStyleList.Count != 0)
                    {
                        importData.IF_ImportOptions.PointSourceNeeded = true;
                        importData.IF_ImportOptions.ModulHasDataToImport = true;
                        return;
                    }
                }
            }

            if (importData.IF_PointsQuantity != 0 || importData.IF_LineQuantity != 0)
            {
                //Default
                importData.IF_ImportOptions.ModulHasDataToImport = true;
                return;
            }

            importData.IF_ImportOptions.ModulHasDataToImport = false;
        }

        /// <summary>
        /// The same objects and order as GetCompleteObjectList, cast with as to the interface type.
        /// </summary>
        public System.Collections.Generic.List<solsaBex.garvotor_interface_gmObjectBase> IF_GetCompleteObjectList(bool onlyVisible = false)
        {
            System.Collections.Generic.List<solsaBex.garvotor_interface_gmObjectBase> result = new System.Collections.Generic.List<solsaBex.garvotor_interface_gmObjectBase>();
            foreach(gmObjectBase gm in  GetCompleteObjectList(onlyVisible))
            {
                result.Add( gm as solsaBex.garvotor_interface_gmObjectBase);
            }
            return result;
        }

        public System.Collections.Generic.List<solsaBex.garvotor_interface_gmObjectBase> IF_GetActiveObjectList()
        {
            System.Collections.Generic.List<solsaBex.garvotor_interface_gmObjectBase> result = new System.Collections.Generic.List<solsaBex.garvotor_interface_gmObjectBase>();
            foreach (gmObjectBase gm in GetActiveObjectList())
            {
                result.Add(gm as solsaBex.garvotor_interface_gmObjectBase);
            }
            return result;
        }

        /// <summary>
        /// Fewer than 3 points returns null. Otherwise an unclosed area is always created from the
        /// points, and any exception during creation or refresh returns null.
        /// </summary>
        public solsaBex.garvotor_interface_gmObjectBase IF_CreateObjektByPolyline3D(GeometrieManager.GeoObjectPolyline3D myLine)
        {
            if (myLine.PL.Count < 3) return null;

            try
            {
                gmCreateFunctions newLine = new gmCreateFunctions();
                System.Collections.Generic.List<solsaBex.InterfacePointNamed> GarvotorPointsListByPolyline = new System.Collections.Generic.List<solsaBex.InterfacePointNamed>();
                foreach (var pointFromPolyline in myLine.PL)
                { 
                    GarvotorPointsListByPolyline.Add(new torvaRel.CommonDataNamedPoint(pointFromPolyline.X,pointFromPolyline.Y,pointFromPolyline.Z));
                }

                gmObjectBase gmobj = newLine.CreateByPointlist(GarvotorPointsListByPolyline, true,false);

                _Instance.RefreshAll(true);
                gmModuleUI._Instance.CallReloadGroupControl();
                
                
                return gmobj;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// The as-cast returns null when the selected work object's gm object does not implement
        /// the interface.
        /// </summary>
        public solsaBex.garvotor_interface_gmObjectBase IF_GetSelectedObjekt()
        {
            return gmModuleUI._Instance.SelectedObject.gmObject as solsaBex.garvotor_interface_gmObjectBase ;
        }

        public void IF_ResetNewFunction()
        {
            gmModuleUI._Instance.ResetNewFunction();
        }

        public void IF_CallObjectCreation()
        {
            gmModuleUI._Instance.CallObjectCreation();
        }

        public void IF_CallObjectCreation(solsaBex.isl_interface_DA11_parentCoupleObject coupleObject)
        {
            gmModuleUI._Instance.CallObjectCreation(coupleObject);
        }

        public void IF_PerformGeometryChange(solsaBex.garvotor_interface_gmObjectBase gmObject)
        {
            gmModuleUI._Instance.GeometryChange(gmObject as calvaTec.DataStructures.gmObjectBase);
        }

        public void IF_PerformPositionChange(solsaBex.garvotor_interface_gmObjectBase gmObject)
        {
            gmModuleUI._Instance.PerformPositionChange(gmObject as calvaTec.DataStructures.gmObjectBase);
        }

        public void IF_StartCoupleMode(solsaBex.isl_interface_DA11_parentCoupleObject coupleObject)
        {
            gmModuleUI._Instance.StartCoupleMode(coupleObject);
        }

        public void IF_StopCoupleMode()
        {
            gmModuleUI._Instance.StopCoupleMode();
        }

        /// <summary>
        /// Only objects visible in their draw buffer that also implement the plan-frame interface
        /// are returned.
        /// </summary>
        public System.Collections.Generic.List<solsaBex.IPlanFrameAssignedObject> IF_GetAssignedObjectList()
        {
            System.Collections.Generic.List<solsaBex.IPlanFrameAssignedObject> result = new System.Collections.Generic.List<solsaBex.IPlanFrameAssignedObject>();
            foreach (solsaBex.garvotor_interface_gmObjectBase gm in GetActiveObjectList())
            {
                if (gm is solsaBex.IPlanFrameAssignedObject)
                {
                    result.Add(gm as solsaBex.IPlanFrameAssignedObject );
                }
            }
            return result;
        }

        #endregion

        #endregion

        /// <summary>
        /// Static switch read only in PerformRefreshAfterLoading. While it is false, subtract links
        /// are left as loaded.
        /// </summary>
        public static bool PerformReassignmentOfSubtractObjects = false;

        /// <summary>
        /// A null macro throws ArgumentNullException. The macro is put into the project macro
        /// provider, and every line volume construction using it is rebuilt. The provider is
        /// emptied after that loop. Lines whose macro positions differ then get their node data
        /// refreshed and are rebuilt again. The UI reloads only when such lines exist, and the
        /// graphic only when any line was rebuilt.
        /// </summary>
        public override void NotifyMacroChanged(zendeRa.garvotorProfileMacro macro)
        {
            if(macro == null)
            {
                throw new ArgumentNullException("macro");
            }

            var modinterface = (caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance;
            modinterface.graphicConnection.StepProgressOverlay("Stelle Profile nach deren neusten Makros dar");

            ixderen.Koerper3DFunctions.ToolMacroUpdate.FillProjectMacroProvider(new List<zendeRa.garvotorProfileMacro>() { macro });

            var gmLineGeos = from modObj in this.GetCompleteObjectList(false).OfType<calvaTec.DataStructures.gmObjectLine>()
                          where modObj.IsVolumeConstruction()
                          select modObj;

            bool result = false;
            var newPoslist = macro.GetAllMacroPositionForNodeDisplay();

            bool changedNodeProperties = false;

            List<calvaTec.DataStructures.gmObjectLine> changedNodePropertiesLines = new List<calvaTec.DataStructures.gmObjectLine>();

            // Lines are selected by GUID: the changed macro's GUID must be among the GUIDs of the
            // macros the line's volume object uses.
            foreach (var gmLine in gmLineGeos.Where(x => x.InternalVolumeConstruction.VolumeObject.GetAllInUseMakros().Values.Select(usedMacro => usedMacro.GetID().GetGUID()).ToList().Contains(macro.GetID().GetGUID())))
            {
                changedNodeProperties = this.checkPositionChanged(newPoslist, changedNodeProperties, gmLine);
                gmLine.RebuildAndRedraw(true);
                result = true;
                if (changedNodeProperties)
                {
                    changedNodePropertiesLines.Add(gmLine);
                    // Reset after each changed line, so the flag passed to checkPositionChanged is
                    // false for every line and each line is judged on its own.
                    changedNodeProperties = false;
                }
            }

            // Emptied after the rebuild loop, so the provider holds the macro only while the
            // matching lines are rebuilt.
            ixderen.Koerper3DFunctions.ToolMacroUpdate.EmptyProjectMacroProvider();


            torvaRel.CommonDataPositionList changedPosLists = new CommonDataPositionList();
            // A null new position list becomes an empty list, so changed lines then get their node
            // data refreshed from no positions.
            changedPosLists.AddPositionRange(newPoslist?.ToList<CommonDataPosition>() ?? new List<CommonDataPosition>());

            foreach (var changedLine in changedNodePropertiesLines)
            {
                CommonDataPositionTool.RefreshNodeData(GetNodeByObject(changedLine), changedPosLists, false);
                
                changedLine.RebuildAndRedraw(false);
            }
            if (changedNodePropertiesLines.Count != 0)
            {
                this.RefreshModuleNodes();
                gmModuleUI._Instance.CallReloadNodes();
            }
            if (result)
            {
                this.RefreshModuleGraphic();
            }
        }

        /// <summary>
        /// Reports a change when, for any macro the line uses, the number of positions differs from
        /// the new list, or a new trimmed position number is missing from that macro's set. Old
        /// {"1","2"} against new {"1","3"} is a change, and {"2","1"} is not.
        /// </summary>
        private bool checkPositionChanged(List<zendeRa.CommonDataPosition_Macro> newPoslist, bool changedNodeProperties, calvaTec.DataStructures.gmObjectLine gmLine)
        {
            foreach (var macroposition in gmLine.InternalVolumeConstruction.VolumeObject.GetAllInUseMakros().Values)
            {
                var oldpos = macroposition.GetAllMacroPositionForNodeDisplay();
                if (oldpos.Count != newPoslist.Count)
                {
                    changedNodeProperties = true;
                    break;
                }
                else
                {
                    var uniqueKeys = new HashSet<string>();
                    foreach (var macropos in oldpos)
                    {
                        try
                        {
                            // Duplicates collapse in the set. An exception while reading a
                            // position number is swallowed and that position is left out.
                            var added = uniqueKeys.Add(macropos.GetPosNr().Trim());
                        }
                        catch { }
                    }

                    foreach (var newMacropos in newPoslist)
                    {
                        string checkOldMacro;
                        if (!uniqueKeys.TryGetValue(newMacropos.GetPosNr().Trim(), out checkOldMacro))
                        {
                            changedNodeProperties = true;
                            break;
                        }
                    }
                }
                if (changedNodeProperties)
                {
                    break;
                }
            }

            return changedNodeProperties;
        }

        /// <summary>
        /// Iterator method. Each visible or hidden line volume construction yields the GUID of its
        /// first macro. Empty GUIDs are skipped, and the same GUID can appear once for each line
        /// that uses it.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Guid> GetAllInUseMacros()
        {
            foreach (gmObjectBase entry in this.GetCompleteObjectList().Where(g => g.IsVolumeConstruction()))
            {

                if (entry is gmObjectLine gmLine)
                {
                    object macroObject;
                    var foundMacro = gmLine.InternalVolumeConstruction.GetFirstMacro(out macroObject, out System.Guid foundMacroGuid);
                    if (foundMacroGuid == Guid.Empty)
                        continue;

                    yield return foundMacroGuid;
                }
            }
        }


    }
}
