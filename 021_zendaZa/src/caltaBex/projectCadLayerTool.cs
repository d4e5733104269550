/*
 * Keeps CAD layers as child nodes under a "LayerRoot" node in the current master project's node
 * tree. Layers are found by their CadLayer file name, created on demand with a drawing priority,
 * and made selectable or unselectable as a group. The root node is looked up on first use and then
 * cached, so it stays bound to the project that was current at that moment. Text layers are
 * entries whose LayerSource is Text, and "Textlayer" is pinned to priority 100.
 * projectCadLayerEntryTransformLine is a drawable, grippable line segment that removes itself from
 * its BaseLayerEntry's TransformData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using torvaRel;
using solvino.solsaBex;
using caldero;
using fennoNor;
using galnono;
using fenreNo;
using SharpDX;
using Color = System.Drawing.Color;
using zendaZa.Properties;

namespace caltaBex {
    /// <summary>
    /// Exposes a shared instance through _Instance, but the constructor is public, so separate
    /// instances can also exist. Each instance caches its own root node.
    /// </summary>
    public class projectCadLayerTool {
        /// <summary>
        /// Stays null until _Instance is first read or is assigned through its setter.
        /// </summary>
        private static projectCadLayerTool _instance = null;

        /// <summary>
        /// The constructor does not fetch the root node. That lookup waits until CurrentRootNode is
        /// first read.
        /// </summary>
        public projectCadLayerTool() {
            InitForNewProject();
        }

        /// <summary>
        /// Every read calls LoadRootNode, so any method that touches this property triggers the
        /// lookup on first use. At that moment
        /// projectManagermentInterface._Instance.CurrentMasterProject must already be set.
        /// </summary>
        internal CommonDataObjectNode CurrentRootNode {
            get {
                LoadRootNode();
                return currentRootNode;
            }
        }

        /// <summary>
        /// Only LoadRootNode assigns this field, and only while it is null. Once set, it keeps the
        /// same node even if the master project changes.
        /// </summary>
        CommonDataObjectNode currentRootNode = null;

        public static projectCadLayerTool _Instance {
            get {
                if (_instance == null)
                    _instance = new projectCadLayerTool();
                return _instance;
            }
            set { _instance = value; }
        }

        public void InitForNewProject() {
        }

        public void LoadRootNode() {
            if (currentRootNode == null) {
                // GetOrCreateNodeByTypeName either reuses an existing "LayerRoot" node or adds a
                // new one. The two lines that follow then overwrite its display type and display
                // name on every first load.
                currentRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("LayerRoot");
                currentRootNode.DisplayType = "LayerRoot";
                currentRootNode.DisplayName = "LayerRoot";
            }
        }

        /// <summary>
        /// Enables the text layer.
        /// </summary>
        public void EnableTextLayerSelection() {
            // GetLayerEntryList(true) keeps only entries whose LayerSource is Text, so every text
            // layer is enabled. Unlike PerformEnableSelection, this issues no project buffer
            // refresh afterwards.
            var willBeEnabled = GetLayerEntryList(true);
            foreach (var i in willBeEnabled) {
                i.PerformEnableSelectionOnly();
            }
        }

        public projectCadLayerEntry GetOrCreateLayer(String name) {
            // Creates or reuses the layer at priority 0 with an unfixed priority. For an existing
            // layer, this resets whatever priority it had before.
            return GetOrCreateLayer(name, 0);
        }

        public void PerformEnableSelection() {
            LoadRootNode();
            foreach (var baseJ in CurrentRootNode.SubObjectList) {
                // The hard cast assumes every child of the root holds a projectCadLayerEntry; any
                // other object throws InvalidCastException here.
                var j = (projectCadLayerEntry) baseJ.InternalObject;
                j.IsSelectable = true;
                // The draw buffer's selection flag is set along with the entry's, and then the
                // buffer is redrawn so the change takes effect per layer.
                j.GetDrawDataBuffer().UseForSelection = true;
                j.GetDrawDataBuffer().Redraw();
            }

            // The project refresh runs once, after all layers have been updated, rather than once
            // per layer.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        public void PerformDisableSelection() {
            LoadRootNode();
            foreach (var baseJ in CurrentRootNode.SubObjectList) {
                // Mirrors PerformEnableSelection, with the same cast assumption and a single
                // refresh at the end.
                var j = (projectCadLayerEntry) baseJ.InternalObject;
                j.IsSelectable = false;
                j.GetDrawDataBuffer().UseForSelection = false;
                j.GetDrawDataBuffer().Redraw();
            }

            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        public CommonDataObjectNode GetLayerNode(String name) {
            CommonDataObjectNode result = null;
            foreach (var i in CurrentRootNode.SubObjectList) {
                // String.CompareTo does a culture-sensitive, case-sensitive comparison, so
                // "Textlayer" and "textlayer" do not match. A null name compares as 1 and never
                // matches, so the method returns null.
                if (((projectCadLayerEntry) i.InternalObject).CadLayer.FileName.CompareTo(name) == 0) {
                    result = i;
                    break;
                }
            }

            return result;
        }

        public projectCadLayerEntry GetLayerEntry(String name) {
            projectCadLayerEntry result = null;
            foreach (var i in CurrentRootNode.SubObjectList) {
                // Returns the first entry whose file name matches, or null if none does. The same
                // cast assumption as PerformEnableSelection applies.
                var j = (projectCadLayerEntry) i.InternalObject;
                if (j.CadLayer.FileName.CompareTo(name) == 0) {
                    result = j;
                    break;
                }
            }

            return result;
        }

        public projectCadLayerEntry GetOrCreateTextLayer(String name, Boolean drawingPriorityFixed = false) {
            // For example, GetOrCreateTextLayer("T", true) creates or updates "T" at priority 100
            // with the priority fixed, while the default call uses priority 0, unfixed.
            int drawingPriority = drawingPriorityFixed ? 100 : 0;
            return GetOrCreateLayer(name, drawingPriority, drawingPriorityFixed, true);
        }

        public projectCadLayerEntry GetOrCreateLayer(String name, int drawingpriority, Boolean drawingPriorityFixed = false, Boolean isTextlayer = false) {
            projectCadLayerEntry result = null;
            foreach (var i in CurrentRootNode.SubObjectList) {
                // The as cast lets this overload skip children that are not layer entries instead
                // of throwing.
                var j = i.InternalObject as projectCadLayerEntry;
                if (j != null) {
                    if (j.CadLayer.FileName.CompareTo(name) == 0) {
                        // When a text layer is requested but a same-named layer with another
                        // source already exists, a message is shown and null is returned. Callers
                        // such as GetTextLayer can therefore get null.
                        if (isTextlayer) {
                            if (j.LayerSource != projectCadLayerEntry.LayerSourceDef.Text) {
                                garvotorMessageBox.ShowMessage($"{Resources.ExistingNonTextLayer}{name}", $"{Resources.Information}", new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK });
                                return null;
                            }
                        }

                        result = j;
                        // An existing layer gets selection re-enabled, and its node's priority and
                        // fixed flag are overwritten with the passed values. For example, calling
                        // GetOrCreateLayer("Textlayer") drops it to priority 0, unfixed, until
                        // CorrectTextLayer restores 100.
                        result.PerformEnableSelectionOnly();
                        i.SetDrawingPriority(drawingpriority);
                        i.DrawingPriorityFixed = drawingPriorityFixed;
                        break;
                    }
                }
            }

            if (result == null) {
                result = new projectCadLayerEntry();
                result.Name = name;
                // A new layer gets a fresh CAD_ObjectLayer whose FileName is the name. That file
                // name is the key every name-based lookup in this class matches on.
                result.CadLayer = new BralaVel.CAD_ObjectLayer();
                result.CadLayer.FileName = name;

                if (isTextlayer) {
                    result.LayerSource = projectCadLayerEntry.LayerSourceDef.Text;
                }

                result.PerformEnableSelectionOnly();

                // The priority and fixed flag belong to the tree node, not the entry, so they can
                // only be set once the node has been added.
                CommonDataObjectNode resultNode = CurrentRootNode.AddSubNodeByObject(result);
                resultNode.DisplayName = name;
                resultNode.SetDrawingPriority(drawingpriority);
                resultNode.DrawingPriorityFixed = drawingPriorityFixed;
            }

            return result;
        }

        public projectCadLayerEntry GetOrCreateLayer(String name, String module, String key) {
            projectCadLayerEntry result = null;
            foreach (var i in CurrentRootNode.SubObjectList) {
                var j = (projectCadLayerEntry) i.InternalObject;
                // Matches on Module and Key rather than on the file name. An existing entry whose
                // Module or Key is null would throw here.
                if (j.Module.CompareTo(module) == 0) {
                    if (j.Key.CompareTo(key) == 0) {
                        result = j;
                        break;
                    }
                }
            }

            if (result == null) {
                result = new projectCadLayerEntry();
                result.Name = name;
                result.Module = module;
                result.Key = key;
                // Unlike the name-based overload, no new CAD_ObjectLayer is assigned; the entry's
                // existing CadLayer gets the name. No drawing priority is set and selection is not
                // enabled.
                result.CadLayer.FileName = name;
                var resultNode = CurrentRootNode.AddSubNodeByObject(result);
                resultNode.DisplayName = name;
            }

            return result;
        }

        public CommonDataObjectNode AddLayer(projectCadLayerEntry entry) {
            // Adds the entry without checking for an existing layer of the same name. With
            // duplicates, GetLayerNode and GetLayerEntry return the first one in list order.
            var resultNode = CurrentRootNode.AddSubNodeByObject(entry);
            resultNode.DisplayName = entry.Name;
            return resultNode;
        }

        public bool CheckLayerExternalFileNameExists(string fileName) {
            foreach (var x in CurrentRootNode.SubObjectList) {
                var nodeEnt = x.InternalObject as projectCadLayerEntry;
                if (nodeEnt != null) {
                    // Contains is an ordinal substring test on the full external path, so a
                    // fileName of "plan.dxf" also matches a path that ends in "oldplan.dxf".
                    if (nodeEnt.ExternalFileName.ExternalFilePathComplete.Contains(fileName))
                        return true;
                }
            }

            return false;
        }

        public void RemoveLayer(projectCadLayerEntry entry) {
            foreach (var i in CurrentRootNode.SubObjectList) {
                // The draw buffer is removed before the node leaves the list. The loop breaks
                // right after Remove so enumeration does not continue over the changed list.
                if (i.InternalObject.Equals(entry)) {
                    entry.GetDrawDataBuffer().Remove();
                    CurrentRootNode.SubObjectList.Remove(i);
                    break;
                }
            }
        }

        public CommonDataObjectNode AddLayer(BralaVel.CAD_ObjectLayer layer, String name) {
            var result = new projectCadLayerEntry();
            result.CadLayer = layer;
            // Overwrites the FileName of the layer object passed in, so the caller's layer is
            // renamed too. No duplicate check is made.
            result.CadLayer.FileName = name;
            var resultNode = CurrentRootNode.AddSubNodeByObject(result);
            resultNode.DisplayName = name;
            return resultNode;
        }

        /// <summary>
        /// Return of Textlayer. If no TextLayer exist, a new textlayer is created.
        /// </summary>
        /// <returns></returns>
        public projectCadLayerEntry GetTextLayer() {
            // Returns null, after the message shown by GetOrCreateLayer, when a non-text layer is
            // already named "Textlayer".
            return GetOrCreateLayer("Textlayer", 100, true, true);
        }

        /// <summary>
        /// Checks wether the Textlayer has a higher drawpriority than other layers. 
        /// It's prioprity will be set if not.
        /// can be replaced by a diffrent system in the future 
        /// </summary>
        public void CorrectTextLayer() {
            // Finds the node by file name only and does not check that it is a text layer. Nothing
            // happens when no "Textlayer" exists.
            var layerNode = GetLayerNode("Textlayer");
            if (layerNode != null) {
                layerNode.SetDrawingPriority(100);
                layerNode.DrawingPriorityFixed = true;
            }
        }

        /// <summary>
        /// Gets the complete geo extents.
        /// </summary>
        /// <param name="ext">The ext.</param>
        /// <returns></returns>
        public bool GetCompleteGeoExtents(GeoExtents ext) {
            var result = false;
            // Every entry, text layers included, is handed the same ext object. result becomes
            // true as soon as one layer exists, so with no layers the method returns false
            // whatever ext already holds.
            foreach (var layerEntry in GetLayerEntryList()) {
                layerEntry.GetOriginalExtents(ext);
                result = true;
            }

            if (result) {
                // With at least one layer, the final answer depends on whether ext is valid after
                // all layers have written to it.
                if (ext.IsValid() == false)
                    result = false;
            }

            return result;
        }

        public void InitTransformFunction() {
            // Uses the same hard cast, so a child that is not a layer entry throws here.
            foreach (var i in CurrentRootNode.SubObjectList) {
                ((projectCadLayerEntry) i.InternalObject).InitTransformFunction();
            }
        }


        internal List<projectCadLayerEntry> GetVisibleLayerEntryList() {
            // Passing false returns every visible layer entry, text or not.
            return GetVisibleLayerEntryList(false);
        }

        private List<projectCadLayerEntry> GetVisibleLayerEntryList(Boolean textlayer) {
            var result = new List<projectCadLayerEntry>();

            foreach (var i in CurrentRootNode.SubObjectList) {
                // Visibility is read from the tree node, not the entry. Hidden nodes are skipped
                // before the entry type is checked.
                if (i.IsVisible) {
                    var j = i.InternalObject as projectCadLayerEntry;
                    if (j != null) {
                        if (textlayer) {
                            // In text mode, only entries whose LayerSource is Text are kept.
                            if (j.LayerSource != projectCadLayerEntry.LayerSourceDef.Text)
                            {
                                continue;
                            }
                        }

                        result.Add(j);
                    }
                }
            }

            return result;
        }

        public int getLayerCount() {
            var textLayercount = _Instance.GetTextLayerEntryList().Count;
            var layercount = _Instance.GetLayerEntryList().Count;
            return textLayercount + layercount;
        }

        public List<projectCadLayerEntry> GetLayerEntryList() {
            return GetLayerEntryList(false);
        }

        public List<projectCadLayerEntry> GetTextLayerEntryList() {
            return GetLayerEntryList(true);
        }

        private List<projectCadLayerEntry> GetLayerEntryList(Boolean textlayer) {
            var result = new List<projectCadLayerEntry>();

            // With textlayer false the Where keeps every node. OfType then drops nodes whose
            // InternalObject is not a layer entry, including null ones.
            result.AddRange(CurrentRootNode.SubObjectList
                .Where(n => (textlayer && HasNodeTextlayer(n)) || (textlayer == false))
                .Select(n => { return n.InternalObject; })
                .OfType<projectCadLayerEntry>());	// Liste von projectCadLayerEntry aus Objektliste gewinnen

            return result;
        }


        public static Boolean HasNodeTextlayer(CommonDataObjectNode node) {
            var layerEnt = node.InternalObject as projectCadLayerEntry;
            if (layerEnt != null) {
                // Nodes without a layer entry count as non-text.
                return layerEnt.LayerSource == projectCadLayerEntry.LayerSourceDef.Text;
            };
            return false;
        }

    }

    /// <summary>
    /// Supplies no-op defaults: it writes only a version marker, draws nothing while reporting
    /// success, and ignores both transforms. Subclasses override what they need.
    /// </summary>
    public class projectCadLayerEntryTransformBase : SerializationInterface, lorlaZa.garvotor_interface_drawable, garvotor_interface_transformable {

        private projectCadLayerEntry _baseLayerEntry;
        public projectCadLayerEntry BaseLayerEntry { get => _baseLayerEntry; set => _baseLayerEntry = value; }

        /// <summary>
        /// Definition of the Serialization Data
        /// </summary>
        /// <param name="cb">The Serialization Callback Class</param>
        public virtual void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
        }

        public virtual bool drawObject(lorlaZa.localDisplayList displaylist) {
            return true;
        }

        public virtual void Transform(transformationDefinitionBase transform) {
        }

        public virtual void TransformProject(transformationDefinitionBase transform) {
        }
    }

    public class projectCadLayerEntryTransformLine : projectCadLayerEntryTransformBase, lorlaZa.garvotor_interface_remove, lorlaZa.garvotor_interface_grip {
        /// <summary>
        /// LinePA and LinePE are the segment's two ends. Grips, transforms and serialization all
        /// act on these two points.
        /// </summary>
        public GeoPoint LinePA = new GeoPoint();
        public GeoPoint LinePE = new GeoPoint();

        private GeoPoint GripPoint = new GeoPoint();

        /// <summary>
        /// The order is version, LinePA, LinePE, then base. The same sequence must be kept for both
        /// writing and reading; changing it would misread data stored earlier.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddObject(LinePA);
            cb.AddObject(LinePE);
            base.DefineSerializationData(cb);
        }

        public override bool drawObject(lorlaZa.localDisplayList displaylist) {
            // Drawn in cyan at width 3 as a 2D line, and linked to this object through
            // SetConnectedObject. The closing AddAdaptiveModes(false, false) leaves both flags off
            // for anything added after this line.
            displaylist.AddColorDef(Color.Cyan);
            displaylist.AddAdaptiveModes(true, false);
            displaylist.AddLineWidth(3);
            displaylist.AddLine2D(LinePA, LinePE);
            displaylist.SetConnectedObject(this);
            displaylist.AddAdaptiveModes(false, false);

            return true;
        }

        /// <summary>
        /// Transform and TransformProject both apply the given transformation to the two end points
        /// in place.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform) {
            transform.Transform(LinePA);
            transform.Transform(LinePE);
        }

        public override void TransformProject(transformationDefinitionBase transform) {
            transform.Transform(LinePA);
            transform.Transform(LinePE);
        }

        public bool IsRemoveableObject() {
            // Only a line attached to a layer entry can be removed.
            return BaseLayerEntry != null;
        }

        public bool RemoveObject(lorlaZa.garvotor_interface_remove_data data) {
            // Returns true even when no BaseLayerEntry is set and nothing was removed.
            if (BaseLayerEntry != null)
                BaseLayerEntry.TransformData.Remove(this);
            return true;
        }

        public void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip) {
            if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData) {
                // Grip 0 is the start point, grip 2 is the end point, and grip 1 moves the whole
                // segment by an offset.
                grip.AddGripPoint(LinePA, 0);
                grip.AddGripPointMoveOffset(LinePA, LinePE, 1);
                grip.AddGripPoint(LinePE, 2);
            }

            if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip) {
                foreach (var i in grip.ChangedGrippoints) {
                    if (i.index == 0) {
                        LinePA.set(i);
                        continue;
                    }

                    // For example, dragging grip 1 by (2, -1) moves LinePA from (0, 0) to (2, -1)
                    // and LinePE from (10, 0) to (12, -1). The offset is then reset on the grip.
                    if (i.index == 1) {
                        double dX, dY;
                        i.GetOffsetValues(out dX, out dY);
                        LinePA.AddOffsets(dX, dY);
                        LinePE.AddOffsets(dX, dY);
                        i.ResetOffsetValues();
                        continue;
                    }

                    if (i.index == 2) {
                        LinePE.set(i);
                    }
                }
            }
        }
    }
}
