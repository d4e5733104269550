/*
 * Builds display and layer data for a drawable geometry object and exposes its names, flags and
 * couple links through many small interface members. The triangulation, drawing-data and tree-node
 * methods read the object's internal line, its subtract-object links and its layer macro, and
 * write into shared display nodes. CalculateOwnArea and the rebuild path depend on static "last
 * result" values that a helper leaves behind, so each read must follow the matching calculation
 * call directly. The layer accessors share one mode switch, so the same index pair means different
 * things depending on whether layers come from layer definitions or from positions with thickness.
 */
namespace calvaTec.DataStructures
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Drawing;
    using global::System.Linq;
    using global::System.Windows.Forms;
    using GeometrieManager;
    using ixderen;
    using torvaRel;
    using callator;
    using solsaBex;
    using talbeNia;
    using galvoTo;
    using solvino;
    using lorlaZa;
    using norviRo;
    using dalbetia;
    using caltaBex;
    using selneVo;
    using telsaLor;
    using caldero;
    using fennoNor;
    using galnono;
    using zalroRia;
    using fenreNo;
    public partial class gmObjectBase :
        BaseClassReferenceGUID,
        SerializationInterface,
        garvotor_interface_drawable,
        garvotor_interface_bufferedDrawable,
        isl_interface_property,
        garvotor_interface_grip,
        dalbetia_interface,
        garvotor_interface_remove,
        garvotor_interface_commonnode_external,
        garvotor_interface_named_curve,
        garvotor_interface_getSegmentCurve,
        garvotor_interface_triangulation,
        garvotor_rk_connection,
        garvotor_interface_transformable,
        garvotor_interface_CalculationLink,
        garvotor_interface_commonnode_event,
        IFGeometricCurveComplexAccess,
        IFGeometricCurve,
        IFGeometricBase,
        IFInteractiveFunction,
        IUserDefinedFormula, isl_interface_cpixml_export,
        garvotor_interface_gmObjectBase, garvotor_interface_node_displayname,
        garvotor_interface_bufferedDrawable_specialSelectionMode,
        fennoNor.selbeLor.garvotor_interface_objectInformation,
        isl_interface_objectSelection,
        garvotor_interface_interactiveSelection, garvotor_interface_node_iconname,
        garvotor_interface_DA11_childCoupleObject,
        IPlanFrameAssignedObject,
        isl_interface_UndoObject, IBillingCriteriaContainer,
        IGeoInsideSelection, IGlobalChangeable,
        talbeNia.filterFramework.IFilterSpatialInsidePolygon,
        talbeNia.filterFramework.IFilterBase,
        IGeoExtentable, ILinkedObjects, IRecalculateData,
        jaldavex.UndoBaseSolution.IUndoConnection, IInteractiveObjectStateAccess,
        INodeVisibility
    {
        // Triangulates the object's own outline together with the outlines of every linked
        // subtract object and returns the resulting triangles. Any failure in setup or
        // triangulation gives an empty array instead of an exception, so callers only need to
        // handle an empty sequence.
        public IEnumerable<valtenia.VectorGeometry.Triangle> CreateDisplayTriangulation(gmInternalLine internalline)
        {
            IEnumerable<valtenia.VectorGeometry.Triangle> result;
            try
            {
                // One tool collects all outlines, so the outline and the subtracted shapes are
                // triangulated together in a single pass.
                TriangulationTool triangulationTool =
                    new zalroRia.TriangulationTool();
                // The own outline is added with the last argument false, while each subtracted
                // shape below is added with true; keep these flags paired if the call changes.
                torvaRel.CommonDataLineTool.AddTriangulationData3D(
                    triangulationTool,
                    internalline.CommonLineObject,
                    true,
                    false);
                // Each link is handled in its own try block, so a link whose object cannot be
                // resolved or read is skipped and the remaining links are still added.
                using (List<gmObjectLink>.Enumerator enumerator = this.SubtractObjectLinkList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        gmObjectLink current = enumerator.Current;
                        try
                        {
                            // Only areas and lines contribute; a link resolving to any other type,
                            // or to null, adds nothing.
                            gmObjectBase obj = current.GetObject();
                            if (obj is gmObjectArea)
                            {
                                torvaRel.CommonDataLineTool.AddTriangulationData3D(
                                    triangulationTool,
                                    obj.GetInternalLine().CommonLineObject,
                                    true,
                                    true);
                            }
                            else if (obj is gmObjectLine)
                            {
                                gmObjectLine lineObject = (gmObjectLine)obj;
                                // Drawing data is recalculated first so that TemporarySideLine and
                                // LineWidth are current when they are read on the next lines.
                                lineObject.CalculateDrawingData();
                                // A line adds its side outline only when one exists and its width
                                // is positive; a zero-width line contributes no shape.
                                if (lineObject.TemporarySideLine != null
                                    && lineObject.LineWidth > 0.0)
                                {
                                    torvaRel.CommonDataLineTool.AddTriangulationData3D(
                                        triangulationTool,
                                        lineObject.TemporarySideLine,
                                        true,
                                        true);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // The container is attached before Triangulate runs, since the tool writes its
                // triangles into whatever container is set at that moment.
                zalroRia.TriangulationContainer triangulation_container =
                    new zalroRia.TriangulationContainer();
                triangulationTool.SetTriangulationContainer(
                    triangulation_container);
                try
                {
                    // A triangulation error lands in the empty catch and falls through to the
                    // empty-array result below.
                    triangulationTool.Triangulate();
                    return triangulation_container.EnumerateAllTriangles();
                }
                catch
                {
                }
            }
            catch
            {
            }

            result = Array.Empty<valtenia.VectorGeometry.Triangle>();
            return result;
        }

        // Sets the layer and color for drawing this object into the display list and records the
        // chosen color in DisplayVolumeColor and the export color. When the object is a subtracted
        // one, it also routes the following drawn objects to a shared selection layer.
        public void SetDrawingData(
            localDisplayList GL)
        {
            // A user-chosen color overrides any color derived from positions: only the display
            // layer is set and the user color is added directly.
            if (this.colorSource
                == ColorSourceDef.ByUser)
            {
                bool flag =
                    torvaRel.CommonDataPositionTool.SetDisplayLayerDataOnly(
                        (torvaRel.CommonDataObjectNode)GL.CurrentObjectNode,
                        GL,
                        "positionResultalsoinvisible");
                GL.AddColorDef(
                    Color.Black,
                    this.userColor);
                // The chained assignment keeps the volume color and the export color equal to the
                // user color.
                this.DisplayVolumeColor = (
                    this._drawingExportColor = this.userColor);
            }
            else
            {
                // When the position tool cannot set drawing data, the color of the first volume
                // object is used as a fallback, if volume objects exist.
                if (!torvaRel.CommonDataPositionTool.SetDisplayLayerAndDrawingData(
                    (torvaRel.CommonDataObjectNode)GL.CurrentObjectNode,
                    GL,
                    "positionResultalsoinvisible"))
                {
                    if (this.HasVolumeObjects())
                    {
                        GL.AddColorDef(
                            Color.Black,
                            this.GetVolumeContainer().volumeObjectList[0]
                            .InternalVolume._Color);
                    }
                }

                // The color comes from the tool's static LastPositionColor, so this must follow
                // the SetDisplayLayerAndDrawingData call above without another position-tool call
                // in between.
                this.DisplayVolumeColor = (
                    this._drawingExportColor = torvaRel.CommonDataPositionTool.LastPositionColor);
            }

            // Objects that belong to a subtracted main object are drawn on a common selection
            // layer so they are selected together.
            if (this.SubtractedMainObject != null)
            {
                // The same fixed text serves as layer name, key and description, so every
                // subtracted object in a display list lands on one shared layer.
                string text = "__SELECTIONLAYERBRIDGE";
                DrawingLayer drawingLayer = GL.AddSelectionLayerByObject(
                    text,
                    text,
                    text,
                    "positionResultalsoinvisible");
                GL.SetFollowingObjectsToSelectionLayer(
                    text);
            }
        }

        // Base implementation returns an empty name; derived types override it, and GetNodeName
        // and GetDisplayName(bool) fall back to it.
        public virtual string GetDisplayName()
        {
            return string.Empty;
        }

        public virtual string GetCPIName()
        {
            return string.Empty;
        }

        public virtual string GetCPIType()
        {
            return string.Empty;
        }

        public virtual string GetIconName()
        {
            return string.Empty;
        }

        // The flag is not used here; derived types can override this overload to honour it, while
        // the base version returns the plain display name.
        public virtual string GetDisplayName(
            bool useInternalPosFlagSettings)
        {
            return this.GetDisplayName();
        }

        // Always a new empty list, so the base object reports no child billing containers.
        public List<IBillingCriteriaContainer>
            GetChildObjektList()
        {
            return new List<IBillingCriteriaContainer>();
        }

        // Returns the vertices of the named line as check points; the sequence is the line's own
        // list, not a copy made here.
        public virtual IEnumerable<InterfacePointBase>
            GetCheckPoints()
        {
            IEnumerable<InterfacePointBase> result;
            result = this.GetCommonDataNamedLine().VertexList;
            return result;
        }

        // Precondition: the named line must have at least one vertex, or the index access throws.
        public virtual InterfacePointBase
            GetBasePoint()
        {
            InterfacePointBase result;
            result = this.GetCommonDataNamedLine()
                .VertexList[0];
            return result;
        }

        // Uses the second vertex, so the named line needs at least two vertices for this call to
        // succeed.
        public virtual InterfacePointBase
            GetRotationPoint()
        {
            InterfacePointBase result;
            result = this.GetCommonDataNamedLine()
                .VertexList[1];
            return result;
        }

        // Adds a ", " separator only when text is already present; for example "" stays "", while
        // "A" becomes "A, " ready for the next part.
        protected void addSpaceIfNeeded(
            ref string displayName)
        {
            if (displayName.Length > 0)
            {
                displayName
                    += ", ";
            }
        }

        // Appends a line break only after existing text and reports whether it did, so callers can
        // tell if a new line was started.
        protected bool addLineIfNeeded(
            ref string displayName)
        {
            bool lineAdded = false;
            if (displayName.Length > 0)
            {
                displayName += Environment.NewLine;
                lineAdded = true;
            }

            return lineAdded;
        }

        public virtual string GetNodeName()
        {
            return this.GetDisplayName();
        }

        // Recalculates the object's own area, the area after subtraction and the full name,
        // falling back to the global area mode when a stationed area has lost its axis, and
        // reports that fallback to the user.
        public void CalculateOwnArea()
        {
            // The axis counts as lost only when a stationed area exists, its axis is null and the
            // object is set to stationary calculation; all three must hold.
            bool axisLost = this.internalStationedArea != null
                && this.internalStationedArea.InternalAxis
                == null
                && this.areaCalculationMode == AreaCalculationModeDef.Stationary;
            // The fallback happens before the area calculation, so CalculateArea already uses the
            // global mode and sees no stationed area.
            if (axisLost)
            {
                this.areaCalculationMode = gmModuleInterface._Instance
                    ._InternalOptions.AreaCalculationMode;
                this.internalStationedArea = null;
            }

            // The formatted value string is passed by reference and updated by the calculation.
            gmExportDA11.CalculateArea(
                this,
                this.ownObjectNode,
                ref this.formattedValueString);
            // These values are static results of the CalculateArea call just made; reading them
            // later, after another object's calculation, would pick up that object's values.
            this.ownArea = gmExportDA11.LastCalculatedArea;
            this.calculatedArea = gmExportDA11.LastCalculatedAreaWithSubtraction;
            // An empty calculated name keeps the previous full name instead of clearing it.
            if (gmExportDA11.LastCalculatedFullName.Length > 0)
            {
                this.calculatedFullName = gmExportDA11.LastCalculatedFullName;
            }

            if (!axisLost)
            {
                return;
            }

            // The warning names the object and the area mode now in effect, read through its
            // description after the fallback assignment above.
            string text = "Zu der Fläche für das Objekt "
                + this.GetNodeName()
                + " konnte keine Stationierte Achse ermittelt werden!"
                + Environment.NewLine + "Die Flächenberechnung wechselt vorübergehend auf "
                + Erweiterungsmethoden.GetDescription(this.areaCalculationMode)
                + ".";
            // While a project is loading, the warning goes into the error list instead of a
            // dialog, so loading is not interrupted by message boxes.
            if (caltaBex.projectManagermentInterface._Instance
                 .IsCurrentlyLoading)
            {
                GARVOTOR_errorList._Instance.addError(text);
                return;
            }

            garvotorMessageBox.ShowMessage(
                text,
                "Stationierte Achse nicht gefunden!",
                new DialogResult[]
                {
                    DialogResult.OK
                },
                IconTypes.Warnung);
        }

        // Delegates to the export helper with this object and its node; the dictionary comes
        // directly from that helper.
        public Dictionary<int, ID11Arc>
            CalculateOwnArchRise()
        {
            return gmExportDA11.CalculateArchRise(
                this,
                this.ownObjectNode);
        }

        // Rebuilds the external child nodes under the given main node: one node listing the
        // subtract objects and one node for layer definitions with their layers. Nodes are removed
        // when there is nothing to show, and layer visibility set by the user is carried over by
        // GUID.
        public virtual void LoadExternalNodes(
            torvaRel.CommonDataObjectNode mainnode)
        {
            // With no subtract links the list node is removed entirely rather than left empty.
            if (this.subtractObjectLinkList.Count > 0)
            {
                torvaRel.CommonDataObjectNode
                    commonDataObjectNode =
                    mainnode.GetOrCreateNodeByNodeName(
                        "Subtract object list");
                commonDataObjectNode.NodeDataType
                    = torvaRel.CommonDataNodeBase
                    .NodeDataTypeDef.External;
                commonDataObjectNode.DisplayName
                    = "Subtract object list";
                commonDataObjectNode.HasCheckBox
                    = false;
                // Existing children are cleared and rebuilt on every call, so repeated calls do
                // not duplicate entries.
                commonDataObjectNode
                    .GetSubObjectList().Clear();
                using (List<gmObjectLink>.Enumerator enumerator = this.subtractObjectLinkList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        gmObjectBase subtractObject = enumerator.
                            Current.GetObject();
                        // Links whose object no longer resolves are skipped, so the node can hold
                        // fewer children than there are links.
                        if (subtractObject != null)
                        {
                            torvaRel.CommonDataObjectNode
                                subtractNode =
                                new torvaRel.CommonDataObjectNode();
                            subtractNode.DisplayName
                                = subtractObject.GetDisplayName(true);
                            subtractNode.NodeDataType
                                = torvaRel.CommonDataNodeBase
                                .NodeDataTypeDef.External;
                            subtractNode.HasCheckBox
                                = false;
                            commonDataObjectNode.AddSubNode(
                                subtractNode);
                        }
                    }
                }
            }
            else
            {
                mainnode.RemoveSubNodeByNodeName(
                    "Subtract object list");
            }

            // Every layer definition in the loop reuses the same named node, so after the loop
            // that node holds the InternalObject and layers of the last definition in the list.
            if (this.LayerMacroObject.LayerList.Count > 0)
            {
                using (List<gmLayerConnectionLocal.LayerDefinition>.Enumerator enumerator = this.LayerMacroObject.LayerList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        gmLayerConnectionLocal.LayerDefinition
                            layerDefinition = enumerator.Current;
                        // The back reference to this object is set on each definition as it is
                        // visited.
                        layerDefinition.ParentObject = this;
                        torvaRel.CommonDataObjectNode
                            commonDataObjectNode3 =
                            mainnode.GetOrCreateNodeByNodeName(
                            "Layer Functional Object");
                        commonDataObjectNode3.NodeDataType
                            = torvaRel.CommonDataNodeBase
                            .NodeDataTypeDef.External;
                        commonDataObjectNode3.DisplayName
                            = "Layer Functional Object";
                        commonDataObjectNode3.InternalObject
                            =
                            (
                            SerializationInterface)
                            layerDefinition;
                        // Visibility of the current children is saved by GUID before they are
                        // cleared, so user-hidden layers stay hidden after the rebuild;
                        // ToDictionary throws if two existing children share a GUID.
                        Dictionary<Guid, (bool isVisible, bool IsVisibleByNode)> dictionary =
                            commonDataObjectNode3
                            .GetSubObjectList().ToDictionary(
                                n => ((telsaLor.InterfaceReferenceGUID)n.InternalObject).GetID().GetGUID(),
                                n =>
                                (
                                isVisible: n.IsVisible,
                                n.IsVisibleByNode));
                        commonDataObjectNode3.GetSubObjectList()
                            .Clear();
                        // A definition without an internal layer definition leaves the node with
                        // no children.
                        if (layerDefinition
                            .InternalLayerDef
                            != null)
                        {
                            using (List<solsaBex
                            .garvotor_interface_oberbauten3D_schicht>
                            .Enumerator enumerator2 =
                                layerDefinition
                                .InternalLayerDef
                                .IF_GetSchichten()
                                .GetEnumerator())
                            {
                                while (enumerator2.MoveNext())
                                {
                                    solsaBex
                                        .garvotor_interface_oberbauten3D_schicht
                                        garvotor_interface_oberbauten3D_schicht =
                                        enumerator2.Current;
                                    torvaRel.CommonDataObjectNode
                                        commonDataObjectNode4 =
                                        new torvaRel.CommonDataObjectNode();
                                    commonDataObjectNode4.DisplayName
                                        = garvotor_interface_oberbauten3D_schicht
                                        .IF_GetName();
                                    commonDataObjectNode4.NodeDataType
                                        = torvaRel.CommonDataNodeBase
                                        .NodeDataTypeDef.External;
                                    commonDataObjectNode4.InternalObject
                                        = (SerializationInterface)(object)
                                        garvotor_interface_oberbauten3D_schicht;
                                    commonDataObjectNode4.IsVisible
                                        = true;
                                    commonDataObjectNode4.IsVisibleByNode
                                        = true;
                                    // New layer nodes default to visible; saved flags replace the
                                    // defaults only when the layer has a GUID that was present
                                    // before the rebuild.
                                    InterfaceReferenceGUID interfaceReferenceGUID =
                                        garvotor_interface_oberbauten3D_schicht
                                        as InterfaceReferenceGUID;
                                    if (interfaceReferenceGUID != null
                                        && dictionary.ContainsKey(
                                            interfaceReferenceGUID.GetID().GetGUID()))
                                    {
                                        commonDataObjectNode4.IsVisible =
                                            dictionary[
                                                interfaceReferenceGUID
                                                .GetID()
                                                .GetGUID()].isVisible;
                                        commonDataObjectNode4.IsVisibleByNode =
                                            dictionary[
                                                interfaceReferenceGUID
                                                .GetID()
                                                .GetGUID()].IsVisibleByNode;
                                    }

                                    commonDataObjectNode3.AddSubNode(
                                        commonDataObjectNode4);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // No layer definitions means the layer node is removed from the main node.
                mainnode.RemoveSubNodeByNodeName(
                    "Layer Functional Object");
            }
        }

        // Refreshes the info text of the object's node with its name and position text, applies
        // the flag options and updates the node's display name; nothing happens when the object
        // has no node.
        protected void UpdateBenennungsfahne()
        {
            if (this.OwnObjectNode != null)
            {
                string text = this.GetDisplayName(
                    true);
                // The line break is only added after a non-empty name; for example name "A1" and
                // position text "P" give "A1", a new line, then "P", while an empty name gives
                // just "P".
                if (text.Length > 0)
                {
                    text += Environment.NewLine;
                }

                text += PositionTextTool.GetPositionText(
                    this.OwnObjectNode);
                CommonDataInfoTextTool._Instance.ChangeText(
                    text,
                    this.OwnObjectNode);
                bool b =
                    torvaRel.CommonDataTextTool.SetPosFlagOptions(
                    this.OwnObjectNode,
                    this.internalPosFlagOptions);
                ((torvaRel.CommonDataNodeBase)this.OwnObjectNode)
                    .DisplayName
                    = this.GetNodeName();
            }
        }

        // Rebuilds the object's data, then refreshes its label, the tree and property grid, and
        // redraws it.
        public void RebuildAndRedraw(
            bool recalculateData = false)
        {
            // A full rebuild calls BuildObjectData; the lighter path only recalculates the area
            // and label data.
            if (recalculateData)
            {
                this.BuildObjectData();
            }
            else
            {
                this.CalculateOwnArea();
                this.BuildLabelData();
            }

            // Label and UI refresh come after the data steps so they show the newly calculated
            // values.
            this.UpdateBenennungsfahne();
            gmModuleUI._Instance
                .CallRefreshNodeAndPropertygrid();
            this.GetDrawDataBuffer().Redraw();
            // Only a full rebuild propagates: the main object this one is subtracted from is
            // rebuilt in full as well, since its subtraction depends on this shape.
            if (recalculateData
                && this.SubtractedMainObject != null)
            {
                this.SubtractedMainObject.RebuildAndRedraw(
                    true);
            }
        }

        // Asks the project's point source to set heights on the vertices of the internal line and
        // returns how many vertices it reported as changed; returns 0 when there is no internal
        // line.
        public int SetHeightByPointgroupTriangulation(
            bool checkzheight,
            bool displayMessage = true)
        {
            int changedCount = 0;
            gmInternalLine internalline = this.GetInternalLine();
            if (internalline != null)
            {
                using (List<torvaRel.CommonDataLineVertex>.Enumerator enumerator =
                    internalline.CommonLineObject.VertexList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        // Each line vertex is cast to gmVertex, so the list must hold only that
                        // type.
                        gmVertex gmVertex = (gmVertex)(object)enumerator.Current;
                        bool fillHeight = true;
                        // With checkzheight, vertices already above 0.0001 are kept; for Z values
                        // 0, 5.2 and 0.00005 only the first and third are passed to CheckVertexZ.
                        if (checkzheight
                            && gmVertex.Z > 0.0001)
                        {
                            fillHeight = false;
                        }

                        // The count rises only when CheckVertexZ returns true for a vertex.
                        if (fillHeight
                            && caltaBex
                            .projectManagermentInterface._Instance
                             .CurrentMasterProject.PointSource
                            .CheckVertexZ(
                                gmVertex,
                                displayMessage))
                        {
                            changedCount++;
                        }
                    }
                }
            }

            return changedCount;
        }

        public isl_interface_commonDataNamedLine
            IF_GetCommonDataNamedLine()
        {
            return this.GetCommonDataNamedLine();
        }

        // Same GUID as IF_GetGuid further down; both read it from the base reference ID.
        public Guid IF_GetGUID()
        {
            return base.GetID().GetGUID();
        }

        public string IF_GetName()
        {
            return this.Name;
        }

        public void IF_SetName(
            string name)
        {
            this.Name = name;
        }

        public string IF_GetSecondName()
        {
            return this.SecondName;
        }

        public void IF_SetSecondName(
            string name)
        {
            this.SecondName = name;
        }

        // Uses the node's ToString; calling this while ownObjectNode is null throws.
        public string GetObjectNodeName()
        {
            return this.ownObjectNode
                .ToString();
        }

        public string GetPlotFrameName()
        {
            return this.PlotFrameName;
        }

        public void SetPlotFrameName(
            string name)
        {
            this.PlotFrameName = name;
        }

        public isl_interface_commonData_ObjectNode
            IF_GetOwnObjectNode()
        {
            return this.OwnObjectNode;
        }

        public bool IF_GetFlagAddToDA11()
        {
            return this.FlagAddToDA11;
        }

        public void IF_SetFlagAddToDA11(
            bool flag)
        {
            this.FlagAddToDA11 = flag;
        }

        public void IF_RemoveObjectFromGroup()
        {
            this.RemoveObjectFromGroup();
        }

        public string IF_GetAdditionalGroupName()
        {
            return this.AdditionalGroupName;
        }

        public void IF_SetAdditionalGroupName(
            string name)
        {
            this.AdditionalGroupName = name;
        }

        public virtual string IF_GetObjectName()
        {
            return this.GetCPIName();
        }

        public string IF_GetObjectInformation()
        {
            return this.getQTO_Name();
        }

        // Builds a new property data object each call and fills it from this object's base data;
        // overriding types can supply richer data.
        public virtual graphicInteractivePropertyDataBase
            IF_GetPropertyData()
        {
            gmObjectBase.PropertyDataBase
                propertyDataBase =
                new gmObjectBase.PropertyDataBase();
            propertyDataBase.LoadBaseData(
                this);
            return propertyDataBase;
        }

        public garvotor_interface_DA11_clsCalculationLink
            IF_GetCalculationLink()
        {
            return this.getCalculationLink();
        }

        // Passes a new GeoPoint as base point to GetPosflagPoint and fills posflagpoint through
        // it, returning that call's result.
        public bool IF_GetPosflagPoint(
            GeoPoint basepoint,
            GeoPoint posflagpoint)
        {
            return this.GetPosflagPoint(
                new GeoPoint(),
                posflagpoint);
        }

        // Returns a newly filled point; the bool result of the lookup is not returned, so a failed
        // lookup yields the point as the call left it.
        public GeoPoint GetPosflagPoint()
        {
            GeoPoint result = new GeoPoint();
            bool posflagPoint = this.GetPosflagPoint(
                new GeoPoint(),
                result);
            return result;
        }

        // Sets the callback's object name to a fixed prefix plus this object's ToString text.
        public void IF_GetObjectInformation(
            fennoNor.selbeLor.garvotor_interface_objectInformationCallback cb)
        {
            cb.IF_SetObjectName(
                "Objekt: " + this.ToString());
        }

        // Selects this object in the tree list through the module interface; the callback is not
        // used.
        public void IF_ObjectSelectionPerform(
            garvotor_interface_objectSelectionCallback cb)
        {
            gmModuleInterface._Instance
                .SetCurrentSelectedObjectInTreelist(
                this);
        }

        public virtual bool isValidVolume()
        {
            return false;
        }

        // An object has a volume when it has a volume container and either holds volume objects or
        // is a volume construction; without a container it never has one.
        public bool HasVolume()
        {
            bool result;
            if (this.GetVolumeContainer() != null)
            {
                if (!this.HasVolumeObjects())
                {
                    if (!this.IsVolumeConstruction())
                    {
                        result = false;
                        return result;
                    }
                }

                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        public string IF_GetNodeName()
        {
            return this.GetNodeDisplayName();
        }

        public Color IF_GetVolumeColor()
        {
            return this.DisplayVolumeColor;
        }

        // Base objects report no defined construction-section type; derived types override this.
        public virtual Bauabschnitt_OriginalTyp
            IF_GetBauabschnittTyp()
        {
            return Bauabschnitt_OriginalTyp.nichtdefiniert;
        }

        // Returns a new, empty LV position object; derived types can supply real data.
        public virtual
            garvotor_interfaceClass_VolumeInformationLVPos
            GetLVPos()
        {
            return new
                garvotor_interfaceClass_VolumeInformationLVPos();
        }

        public garvotor_interface_DA11_clsCalculationLink
            GetCLink()
        {
            return this.clsCalculationLinkInstance;
        }

        public PropertyContainer
            GetPropertyContainer()
        {
            return new PropertyContainer();
        }

        // Counts layer definitions for the current layer mode: the number of definitions in
        // layer-definition mode, 1 in position mode when any positions exist, and 0 when the mode
        // is undefined.
        public int GetLayerDefinitionCount()
        {
            int definitionCount = 0;
            switch (this.GetSchichtenModus())
            {
                case LayerModes.OberbauSchichten:
                    definitionCount = this.LayerMacroObject
                        .LayerList.Count;
                    break;
                case LayerModes.PositionSchichten:
                    // In position mode all positions with thickness act as one definition, which
                    // is why the other accessors accept only layerDefIndex 0 there.
                    if (this.GetPosPoslistWithThickness()
                        .Count > 0)
                    {
                        definitionCount = 1;
                    }

                    break;
            }

            return definitionCount;
        }

        // Requires a volume container; with none this call throws.
        public int GetVolumeCount()
        {
            return this.GetVolumeContainer()
                .volumeObjectList.Count;
        }

        // Returns the color of layer index in definition layerDefIndex, or Transparent when the
        // mode is undefined or the index is out of range.
        protected Color GetLayerColorAtIndex(
            int index,
            int layerDefIndex)
        {
            Color transparent = Color.Transparent;
            switch (this.GetSchichtenModus())
            {
                case LayerModes.OberbauSchichten:
                    if (this.LayerIndexValid(
                        index,
                       layerDefIndex))
                    {
                        transparent = this.LayerMacroObject
                            .LayerList[layerDefIndex]
                            .InternalLayerDef.IF_GetSchichten()[
                                index]
                            .IF_GetFarbe();
                    }

                    break;
                case LayerModes.PositionSchichten:
                    List<torvaRel.CommonDataPosition>
                        posPoslistWithThickness =
                        this.GetPosPoslistWithThickness();
                    // Only the upper bound is checked here, so index must not be negative in
                    // position mode.
                    if (posPoslistWithThickness.Count
                        - 1 >= index)
                    {
                        transparent = posPoslistWithThickness[
                            index].GetDisplayColor();
                    }

                    break;
            }

            return transparent;
        }

        // Exposes the mode from the virtual GetSchichtenModus, so overrides in derived types
        // change this value as well.
        public LayerModes LayerMode
        {
            get => this.GetSchichtenModus();
        }

        // Picks the layer mode: layer-based volume objects take precedence; otherwise position
        // mode needs both volume objects and at least one position with thickness; anything else
        // is Undefined.
        protected virtual LayerModes
            GetSchichtenModus()
        {
            LayerModes result = LayerModes.Undefined;
            // A missing volume container makes the ?. comparison below false, which leads to
            // Undefined.
            if (this.HasVolumeObjectsByLayer())
            {
                result = LayerModes.OberbauSchichten;
            }
            else if (this.GetVolumeContainer()
                ?.volumeObjectList.Count > 0)
            {
                // Volume objects without any position with thickness leave the mode at Undefined.
                if (this.GetPosPoslistWithThickness()
                    .Count > 0)
                {
                    result = LayerModes.PositionSchichten;
                }
            }
            else
            {
                result = LayerModes.Undefined;
            }

            return result;
        }

        // Returns the name of one layer, or an empty string when indexes are out of range, the
        // definition or layer is missing, or the mode does not match.
        protected string GetLayerNameAtIndex(
            int index,
            int layerDefIndex)
        {
            string result = string.Empty;
            switch (this.GetSchichtenModus())
            {
                case LayerModes.OberbauSchichten:
                    // Both indexes are checked before the lookup, and the null-conditional chain
                    // maps a missing definition, layer or name to an empty string.
                    if (this.LayerDefinitionIndexValid(
                        layerDefIndex)
                        && this.LayerIndexValid(
                            index,
                           layerDefIndex))
                    {
                        result = this.LayerMacroObject
                                .LayerList[layerDefIndex]
                                .InternalLayerDef?.IF_GetSchicht(
                                    index)?.IF_GetName()
                            ?? string.Empty;
                    }

                    break;
                case LayerModes.PositionSchichten:
                    // Only definition 0 exists in position mode; index is not range-checked there,
                    // so it must lie inside the position list.
                    if (layerDefIndex == 0)
                    {
                        result = this.GetPosPoslistWithThickness()[
                                index]
                            .IF_GetDisplayName();
                    }

                    break;
            }

            return result;
        }

        // Returns the OZ of a layer's main LV position, or an empty string when it cannot be
        // found.
        protected string GetLayerOZAtIndex(
            int index,
            int layerDefIndex)
        {
            string result = string.Empty;
            switch (this.GetSchichtenModus())
            {
                case LayerModes.OberbauSchichten:
                    {
                        if (this.LayerIndexValid(
                            index,
                           layerDefIndex))
                        {
                            // The initial object is only a default; when the lookup runs, the out
                            // argument overwrites it.
                            garvotor_interface_DA11_lvPosition
                                lvPosition =
                                new callator.lvPosition();
                            // If the layer definition or layer is null the call is skipped and the
                            // result is null, which GetValueOrDefault turns into false.
                            bool? hasMainPosition = this.LayerMacroObject
                                    .LayerList[layerDefIndex]
                                    .InternalLayerDef?.IF_GetSchicht(
                                        index)?.IF_GetMainPosition(
                                        out lvPosition);
                            if (hasMainPosition.GetValueOrDefault()
                                && lvPosition != null)
                            {
                                result = lvPosition.IF_GetOZ();
                            }
                        }

                        break;
                    }

                case LayerModes.PositionSchichten:
                    {
                        // Position mode reads the position number directly; index must be within
                        // the position list.
                        if (layerDefIndex == 0)
                        {
                            result = this.GetPosPoslistWithThickness()[
                                    index]
                                .GetPosNr();
                        }

                        break;
                    }
            }

            return result;
        }

        // Shared source for all position-mode accessors; a new list is fetched on each call.
        private List<torvaRel.CommonDataPosition>
            GetPosPoslistWithThickness()
        {
            return GmPosHelper.GetPosListWithThickness(
                this);
        }

        // Returns the ID of a layer definition in layer-definition mode and Guid.Empty in other
        // modes.
        protected
            Guid GetLayerDefIDAtLayerIndex(
                int layerDefIndex)
        {
            Guid result = Guid.Empty;
            switch (this.GetSchichtenModus())
            {
                // No range or null check here: layerDefIndex must be valid and the definition must
                // have an internal definition.
                case LayerModes.OberbauSchichten:
                    result = this.LayerMacroObject.LayerList[
                        layerDefIndex]
                        .InternalLayerDef.ID;
                    break;
                case LayerModes.PositionSchichten:
                    break;
                case LayerModes.Undefined:
                    break;
            }

            return result;
        }

        // Returns how many layers a definition holds, or 0 for an invalid index, a missing
        // internal definition, another definition index in position mode, or an undefined mode.
        protected int GetLayerCountAtLayerDefIndex(
            int layerDefIndex)
        {
            int layerCount = 0;
            switch (this.GetSchichtenModus())
            {
                case LayerModes.OberbauSchichten:
                    if (this.LayerDefinitionIndexValid(
                        layerDefIndex))
                    {
                        layerCount = this.LayerMacroObject
                                .LayerList[layerDefIndex]
                                .InternalLayerDef?.IF_getSchichtenCount()
                            ?? 0;
                    }

                    break;
                case LayerModes.PositionSchichten:
                    if (layerDefIndex == 0)
                    {
                        // Position mode counts all positions with thickness as the layers of
                        // definition 0.
                        layerCount = GmPosHelper
                            .GetPosListWithThickness(this)
                            .Count;
                    }

                    break;
                case LayerModes.Undefined:
                    break;
            }

            return layerCount;
        }

        // Valid means 0 through LayerList.Count - 1; with 3 definitions, 2 is valid and 3 is not.
        protected bool
            LayerDefinitionIndexValid(int index)
        {
            bool result;
            if (index < 0)
            {
                result = false;
            }
            else
            {
                result = this.LayerMacroObject.LayerList
                    .Count - 1 >= index;
            }

            return result;
        }

        // True only when both indexes are non-negative, the definition index is valid and index
        // lies below that definition's layer count.
        protected bool LayerIndexValid(
            int index,
            int layerDefIndex)
        {
            bool result;
            if (index >= 0)
            {
                if (layerDefIndex >= 0)
                {
                    if (this.LayerDefinitionIndexValid(
                        layerDefIndex))
                    {
                        // A missing internal definition counts as 0 layers, so -1 >= index fails
                        // for every non-negative index; with 3 layers, index 2 passes and 3 fails.
                        result = (this.LayerMacroObject.LayerList[
                            layerDefIndex]
                            .InternalLayerDef?.IF_getSchichtenCount()
                            ?? 0) - 1 >= index;
                        return result;
                    }
                }
            }

            result = false;
            return result;
        }

        public string IF_GetSelectionText()
        {
            return "Objekt: " + this.ToString();
        }

        // The interface argument is cast to gmStationedArea, so it must be that concrete type or
        // the cast throws.
        public void IF_AddStationedArea(
            IGMStationedArea
            stationedArea)
        {
            this.AddStationedArea(
                (gmStationedArea)
                (object)stationedArea);
        }

        // Couples this object to a parent: stores the link, marks the second name with the
        // parent's name, clears the DA11 flag and takes the parent's group name.
        public void IF_SetParentCoupleLink(
            isl_interface_DA11_parentCoupleObject
            coupleObjekt)
        {
            this.da11CoupleLink
                =
                new callator
                .DA11_parentCoupleLink(
                    coupleObjekt);
            // The second name is overwritten; IF_RemoveParentCoupleLink later resets it to empty
            // instead of restoring a previous value.
            this.IF_SetSecondName(
                "Übergeordnetes Objekt: "
                + coupleObjekt.IF_GetObjectName());
            this.IF_SetFlagAddToDA11(
                false);
            this.IF_SetAdditionalGroupName(
                coupleObjekt.IF_GetGroupName());
        }

        // Undoes the parent coupling: drops the link, clears the second name and sets the DA11
        // flag back to true.
        public void IF_RemoveParentCoupleLink()
        {
            this.da11CoupleLink = null;
            this.IF_SetSecondName(
                string.Empty);
            this.IF_SetFlagAddToDA11(
                true);
            // Errors while leaving the group are swallowed so the uncoupling above still stands.
            try
            {
                this.IF_RemoveObjectFromGroup();
            }
            catch
            {
            }
        }

        // Asks the parent object behind the link to remove this child; with no link or no original
        // parent nothing happens, and this object's own link field is left as it is.
        public void IF_RemoveCompleteCoupleLink()
        {
            garvotor_interface_DA11_parentCoupleLink
                garvotor_interface_DA11_parentCoupleLink;
            garvotor_interface_DA11_parentCoupleLink
                = this.da11CoupleLink;
            if (garvotor_interface_DA11_parentCoupleLink
                != null)
            {
                isl_interface_DA11_parentCoupleObject
                    iF_GetOriginal =
                    garvotor_interface_DA11_parentCoupleLink
                    .IF_GetOriginal();
                if (iF_GetOriginal == null)
                {
                    return;
                }

                iF_GetOriginal.IF_RemoveChildObject(
                    this);
            }
        }

        // Saves with station 0.0 and an empty location ID.
        public
            garvotor_interface_DA11_mengenObj
            IF_SaveObjectToDA11()
        {
            return this.IF_SaveObjectToDA11(
                0.0,
                string.Empty);
        }

        // Saves this object as a quantity object through the module interface and, on success,
        // stores the station on it and the location ID on this object's calculation link.
        public
            garvotor_interface_DA11_mengenObj
            IF_SaveObjectToDA11(
                double station,
                string brzOrtID)
        {
            // A null result means nothing was saved, and then neither the station nor the location
            // ID is written.
            garvotor_interface_DA11_mengenObj
                garvotor_interface_DA11_mengenObj
                = solsaBex
                .InterfaceModuleGM._Instance
                .IF_SaveSingleObjectToDA11(
                this,
                string.Empty);
            if (garvotor_interface_DA11_mengenObj
                != null)
            {
                garvotor_interface_DA11_mengenObj
                    .IF_SetStation(
                    station);
                // The location ID goes to this object's calculation link, not to the returned
                // quantity object.
                this.IF_GetCalculationLink()
                    .IF_SetBrzOrtID(
                    brzOrtID);
            }

            return
                garvotor_interface_DA11_mengenObj;
        }

        public Guid IF_GetGuid()
        {
            return base.GetID().GetGUID();
        }

        public string IF_GetPropertyName()
        {
            return this.Name;
        }

        // Gives a default undo comment per action, with an empty string for any action not listed,
        // including unknown.
        public virtual string
            IF_GetDefaultUndoComment(
                UndoAction action)
        {
            switch (action)
            {
                case UndoAction.removed:
                    return "Das Objekt wurde gelöscht.";
                case UndoAction.created:
                    return "Das Objekt wurde wiederhergestellt.";
                case UndoAction.edited:
                    return "Das Objekt wurde geändert.";
                default:
                    return "";
            }
        }

        // Clones via serialization, so only state that the serializer handles is carried into the
        // copy.
        public
            isl_interface_UndoObject
            IF_DeepClone()
        {
            return SerializationTool
                .DeepClone(this);
        }

        // The base object always allows being put into the recycle bin.
        public bool
            IF_CheckItemBeforeAddedToRecycleBin()
        {
            return true;
        }

        // Creates an undo item that captures this object plus state held elsewhere: its position
        // list, node visibility, label text and parent couple object.
        public garvotor_interface_BaseUndoItem
            IF_CreateUndoItem(
                string comment,
                UndoAction action = UndoAction.unknown)
        {
            gmUndoItem gmUndoItem = new gmUndoItem(
                this,
                comment,
                action);
            // The position list is only copied when the module has a work object for this object.
            gmWorkObject workObject_ =
                gmModuleInterface._Instance.
                GetWorkObject(this);
            if (workObject_ != null)
            {
                gmUndoItem.PositionList =
                    workObject_.GetPositionList();
            }

            // Visibility and text are only captured when the object has a tree node.
            torvaRel.CommonDataObjectNode
                nodeByObject =
                gmModuleInterface._Instance
                .GetNodeByObject(this);
            if (nodeByObject != null)
            {
                gmUndoItem.isVisible
                    = nodeByObject.IsVisible;
                // GetOrCreate may add a text child node to the tree when none exists yet.
                torvaRel.CommonDataObjectNode
                    commonDataObjectNode =
                    nodeByObject
                    .GetOrCreateNodeByObjectType(
                        typeof(torvaRel
                        .CommonDataInfoTextSimple));
                if (commonDataObjectNode != null)
                {
                    gmUndoItem.TextFlag
                        =
                        (torvaRel
                        .CommonDataInfoTextSimple)(object)
                        commonDataObjectNode.InternalObject;
                }
            }

            // A missing couple link leaves CoupleParent null.
            gmUndoItem.CoupleParent =
                this.da11CoupleLink?.IF_GetOriginal();
            return gmUndoItem;
        }
    }
}
