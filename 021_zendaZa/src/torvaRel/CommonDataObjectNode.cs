/*
 * Wraps one serializable object in a tree node with an ordered list of child nodes, and hands most
 * work to that object through whichever optional interfaces it implements: display text, icon,
 * transformation, drawing, visibility, events and external nodes. Recursive members walk the child
 * list depth-first. The drawing and refresh passes assign ParentNode on each child as they go, and
 * the external-project check and RedrawPositionText read it later. Serialization stores the base
 * data, then the child list and the referenced object depending on NodeDataType, then a drawing
 * priority. That priority lives in the object's draw buffer rather than in this node.
 */
using System;
using System.Collections.Generic;
using caldero;

using ralvelin;
using galnono;
using solsaBex;
using lorlaZa;
using caltaBex;
using torvaRel;
using solvino;
using ixderen;
using telsaLor;
using mitaZo;
using DevExpress.XtraTreeList.Nodes;

namespace torvaRel
{
    public partial class CommonDataObjectNode : CommonDataNodeBase, IComparable<CommonDataObjectNode>, SerializationInterface, garvotor_interface_transformable , isl_interface_commonData_ObjectNode
	{
        /// <summary>
        /// Wrapped object, which may be null; the shown code never uses an object without a type or
        /// interface check. Lookups in this class compare it to search values by reference with ==
        /// rather than by Equals, except PerformNodeEventByObject.
        /// </summary>
        private SerializationInterface internalObject;
        /// <summary>
        /// Serialized only for stream versions 3 and above; apart from the property further down,
        /// nothing in this class reads it.
        /// </summary>
        private bool drawingPriorityFixed = false;
        /// <summary>
        /// Second visibility flag, separate from IsVisible; of the members here only
        /// DrawNodeObject(graphic) and SetVisibility consult it.
        /// </summary>
        public bool IsVisibleByNode { get; set; } = true;

        /// <summary>
        /// Ordered children; the order decides drawing order and is what InsertNode and
        /// MoveNodeToEnd change. Entries can be null, which several loops skip and CheckAllSubNodes
        /// removes.
        /// </summary>
        private List<CommonDataObjectNode> subObjectList = new List<CommonDataObjectNode>();

        public CommonDataObjectNode()
        {
        }
        /// <summary>
        /// The add and create methods here do not set this. Only DrawNodeObject(graphic),
        /// RefreshBufferedGraphic and RefreshBufferedGraphicInSubnodes assign it, so it may be null
        /// until one of those passes has reached the node.
        /// </summary>
        public CommonDataObjectNode ParentNode { get; set; }
        public bool IsCurrentNodeAfterLoading { get; set; }
        /// <summary>
        /// Copies both visibility flags from another node; other must not be null.
        /// </summary>
        public void SetVisibility(CommonDataObjectNode other)
        {
            IsVisible = other.IsVisible;
            IsVisibleByNode = other.IsVisibleByNode;
        }

        #region Get Display

        /// <summary>
        /// Uses the object's own node name when it provides one, otherwise the stored displayName
        /// field, including when there is no object.
        /// </summary>
        public override string GetDisplayName()
        {
            string returnVal = displayName;
            if (internalObject != null)
            {
                if (internalObject is garvotor_interface_node_displayname)
                {
                    returnVal = ((garvotor_interface_node_displayname)internalObject).GetNodeDisplayName();
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Same fallback scheme as GetDisplayName, using displayType when the object has no
        /// description interface.
        /// </summary>
        public override string GetDisplayDescription()
        {
            string returnVal = displayType;
            if (internalObject != null)
            {
                if (internalObject is garvotor_interface_node_displaydescription)
                {
                    returnVal = ((garvotor_interface_node_displaydescription)internalObject).IF_GetNodeDisplayDescription();
                }
            }
            return returnVal;
        }

        public override string GetIconName()
		{
            // The type pattern also fails for a null object, so a node without an object returns
            // the stored iconName.
            if (!(internalObject is garvotor_interface_node_iconname icnode))
            {
                return iconName;
            }
            return icnode.GetNodeIconName();
		}
        #endregion

        public override string ToString()
        {
            return DisplayName.Replace("/*","").Replace("*/","");
        }
        public int CompareTo(CommonDataObjectNode other)
        {
            // Orders by DisplayName with string.CompareTo, which is culture-sensitive; a null
            // other throws when its DisplayName is read.
            return DisplayName.CompareTo(other.DisplayName);
        }

        #region Serialize
        /// <summary>
        /// One method serves both directions. In write mode the priority is first copied out of the
        /// draw buffer into a local, and each field is passed by ref. In read mode the callbacks
        /// fill the fields and the local is applied afterwards. Field layout by stream version: 1
        /// holds base data, children and object; 2 adds the int priority; 3 and 4 add the fixed
        /// flag.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // A local is used because the priority has no field in this class; it is read from and
            // written to the wrapped object's draw buffer.
            int drawingPrio = 0;
            if (cb.IsWriteMode())
            {
                drawingPrio = GetDrawingPriority();
            }
            // The branches below are selected by cb.SerializationVersion as it stands after this
            // call. The local keeps it for the layer fix-up at the end.
            cb.HandleVersion(4);
            int version = cb.SerializationVersion;
            if (cb.SerializationVersion >= 4)
            {
                base.DefineSerializationData(cb);
                // UserHandled nodes store neither children nor object. Internal nodes store both.
                // Every other NodeDataType stores only the object.
                if (this.NodeDataType != NodeDataTypeDef.UserHandled)
                {
                    if (this.NodeDataType == NodeDataTypeDef.Internal)
                    {
                        cb.AddGenericObjectList(subObjectList);
                    }
                    // Passed by ref, so in read mode the object read from the stream replaces the
                    // field here, before the priority is applied.
                    cb.AddReferencedObject(ref internalObject);
                }
                
                // The priority and fixed flag must keep this order and position for read and write
                // to line up.
                cb.AddInt(ref drawingPrio);
                cb.AddBool(ref drawingPriorityFixed);
            }
            else if (cb.SerializationVersion >= 3)
            {
                base.DefineSerializationData(cb);
                if (this.NodeDataType != NodeDataTypeDef.UserHandled)
                {
                    if (this.NodeDataType == NodeDataTypeDef.Internal)
                    {
                        cb.AddGenericObjectList(subObjectList);
                    }
                    cb.AddReferencedObject(ref internalObject);
                }
                cb.AddInt(ref drawingPrio);
                cb.AddBool(ref drawingPriorityFixed);
            }
            else if (cb.SerializationVersion >= 2)
            {
                base.DefineSerializationData(cb);
                if (this.NodeDataType != NodeDataTypeDef.UserHandled)
                {
                    if (this.NodeDataType == NodeDataTypeDef.Internal)
                    {
                        cb.AddGenericObjectList(subObjectList);
                    }
                    cb.AddReferencedObject(ref internalObject);
                }
                cb.AddInt(ref drawingPrio);
            }
            else
            {
                base.DefineSerializationData(cb);
                if (this.NodeDataType != NodeDataTypeDef.UserHandled)
                {
                    if (this.NodeDataType == NodeDataTypeDef.Internal)
                    {
                        cb.AddGenericObjectList(subObjectList);
                    }
                    cb.AddReferencedObject(ref internalObject);
                }
            }

            if (cb.IsReadMode())
            {
                // Must run after the object has been read, because the value goes into its draw
                // buffer. For an object that is not buffered-drawable the value read is simply
                // dropped.
                SetDrawingPriority(drawingPrio);
                // Streams older than version 4 get a fix-up: a projectCadLayerEntry whose
                // LayerSource is Unknown is switched to Text.
                if (version < 4)
                {
                    if (internalObject is projectCadLayerEntry clayer)
                    {
                        if (typeof(projectCadLayerEntry).IsAssignableFrom(internalObject.GetType()))
                        {
                            if (clayer.LayerSource == projectCadLayerEntry.LayerSourceDef.Unknown)
                            {
                                clayer.LayerSource = projectCadLayerEntry.LayerSourceDef.Text;
                            }
                        }
                    }
                }
            }

        }
        #endregion
            #region SerializationObjects
        /// <summary>
        /// Plain access to the wrapped object. Setting it does not touch children, ParentNode or
        /// any draw buffer.
        /// </summary>
        public SerializationInterface InternalObject
		{
			get { return internalObject; }
			set { internalObject = value; }
		}
        public override SerializationInterface GetInternalObject()
        {
            return internalObject;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers that add or remove entries change
        /// this node directly.
        /// </summary>
        public List<CommonDataObjectNode> SubObjectList
		{
			get { return subObjectList; }
		}
        public List<CommonDataObjectNode> GetSubObjectList()
        {
            return subObjectList;
        }
        /// <summary>
        /// Appends without a null or duplicate check and without setting ParentNode; AddSubNode
        /// behaves the same.
        /// </summary>
        public void AddSubObject(CommonDataObjectNode subnode)
		{
			this.subObjectList.Add(subnode);
		}
		#endregion

        #region ExternalNodes

        /// <summary>
        /// Depth-first: the node's own object loads its external nodes with this node as argument
        /// before any children are visited. Null children are skipped.
        /// </summary>
        public void ReloadExternalNodes()
        {
            if (InternalObject != null)
            {
                if (InternalObject is garvotor_interface_commonnode_external)
                {
                    ((garvotor_interface_commonnode_external)InternalObject).LoadExternalNodes(this);
                }
            }
            foreach (CommonDataObjectNode subnode in SubObjectList)
            {
                if (subnode != null)
                {
                    subnode.ReloadExternalNodes();
                }
            }
        }

        #endregion

        #region SubNodes

        /// <summary>
        /// Searches direct children only and returns the first whose object is the same reference
        /// as obj. Nodes without an object never match, so a null obj always yields null.
        /// </summary>
        public CommonDataObjectNode FindSubNodeByObject(object obj)
        {
            CommonDataObjectNode returnval = null;
            foreach (CommonDataObjectNode node in subObjectList)
            {
                if (node.internalObject != null)
                {
                    if (node.internalObject == obj)
                    {
                        returnval = node;
                        break;
                    }
                }
            }
            return returnval;
        }
        #endregion


        #region DrawingPriority
        public bool DrawingPriorityFixed { get => drawingPriorityFixed; set => drawingPriorityFixed = value; }
        /// <summary>
        /// Ignored when the object has no draw buffer, so GetDrawingPriority then keeps returning
        /// 0.
        /// </summary>
        public void SetDrawingPriority(int priority)
        {
            if (internalObject is garvotor_interface_bufferedDrawable bufDraw)
            {
                bufDraw.GetDrawDataBuffer().DrawingPriority = priority;
            }
        }
        public void IncreaseDrawingPriority()
        {
            // E.g. a buffered object at priority 3 moves to 4. Without a buffer,
            // GetDrawingPriority gives 0 and the set is ignored, so nothing changes.
            SetDrawingPriority(this.GetDrawingPriority() + 1);
        }
        public void DecreaseDrawingPriority()
        {
            SetDrawingPriority(this.GetDrawingPriority() - 1);
        }
        #endregion
        #region Helper
        public override bool HasSubObjects()
        {
            // Reports true whatever the actual child count.
            return true;
        }
        /// <summary>
        /// Only drops the references. Unlike PerformRemoveSubObjectWithUpdateGraphic, no draw
        /// buffers are removed here.
        /// </summary>
        public void Clear()
        {
            internalObject = null;
            subObjectList.Clear();
        }
        public void AddSubNode(CommonDataObjectNode subnode)
        {
            subObjectList.Add(subnode);
        }
        public CommonDataObjectNode AddSubNodeByObject(SerializationInterface internalobj)
        {
            // The new node has no ParentNode and default names until the caller sets them.
            CommonDataObjectNode newnode = new CommonDataObjectNode();
            newnode.InternalObject = internalobj;
            subObjectList.Add(newnode);
            return newnode;
        }

        #endregion

        #region Transformation
        public override void Transform(transformationDefinitionBase transform)
        {
            // Point-link usage is disabled for this node's own work and enabled again on return;
            // each recursive call repeats this for its own subtree.
            InterfaceCommonData.PointLinkUsageDisabled();
            // A hidden node enables point links again and returns, and neither its object nor
            // its children are transformed.
            if (this.IsVisible == false)
            {
                InterfaceCommonData.PointLinkUsageEnabled();
                return;
            }

            // The node's own object is transformed before any of its children.
            if (this.InternalObject is garvotor_interface_transformable trans)
            {
                trans.Transform(transform);
            }
            foreach (CommonDataObjectNode node in this.SubObjectList)
            {
                node.Transform(transform);
            }
            InterfaceCommonData.PointLinkUsageEnabled();
        }

        /// <summary>
        /// Unlike Transform, there is no IsVisible check, so hidden nodes and their whole subtrees
        /// are project-transformed too.
        /// </summary>
        public override void TransformProject(transformationDefinitionBase transform)
        {
            InterfaceCommonData.PointLinkUsageDisabled();
            if (this.InternalObject is garvotor_interface_transformable trans)
            {
                trans.TransformProject(transform);
            }
            foreach (CommonDataObjectNode node in this.SubObjectList)
            {
                node.TransformProject(transform);
            }
            InterfaceCommonData.PointLinkUsageEnabled();
        }
        #endregion

        #region DrawObject

        /// <summary>
        /// Draws only this node's object, without recursion. A buffered-drawable object is
        /// registered and wins over the plain drawable path. The drawObject result is not used.
        /// </summary>
        public void DrawNodeObject(localDisplayList GL)
        {
            if (InternalObject is garvotor_interface_bufferedDrawable bufg)
            {
                GL.AddBufferedObject(bufg);
                return;
            }

            if (InternalObject is garvotor_interface_drawable draw)
            {
                bool success = draw.drawObject(GL);
            }
        }
        /// <summary>
        /// Registers this node's buffered object with the global module instance's GC; other
        /// objects and all children are ignored.
        /// </summary>
        public void DrawNodeObject()
        {
            if (InternalObject != null)
            {
                if (InternalObject is garvotor_interface_bufferedDrawable bufg)
                {
                    displayBufferedObject dob = baseModuleInterface._Instance.GC.AddBufferedObject(bufg);
                    return;
                }
            }
        }

        /// <summary>
        /// Recursive draw pass. The node and its entire subtree are skipped when it is hidden by
        /// either flag or sits under an external project. Each child gets ParentNode set before its
        /// own call, so its external-project check can walk up the chain.
        /// </summary>
        public void DrawNodeObject(graphicDataSourceModule graphic)
        {
            if (belongsToExternalProject() == true)
            {
                return;
            }

            if (this.IsVisible == false)
            {
                return;
            }
            if (IsVisibleByNode == false)
            {
                return;
            }
            // Set before the object is handed to GL. It is not restored after the children, so
            // afterwards it refers to the last node visited.
            graphic.GL.CurrentObjectNode = this;
            

            if (internalObject is garvotor_interface_bufferedDrawable bufg)
            {
                graphic.GL.AddBufferedObject(bufg);
            }
            else if (internalObject is garvotor_interface_drawable draw)
            {
                bool success = draw.drawObject(graphic.GL);
            }

            for (int i = 0; i < SubObjectList.Count; i++)
            {
                CommonDataObjectNode node = SubObjectList[i];
                if (node != null)
                {
                    node.ParentNode = this;
                    node.DrawNodeObject(graphic);
                }
            }
        }

        private bool belongsToExternalProject()
        {
            return belongsToExternalProject(this);
        }
        /// <summary>
        /// Walks up ParentNode and returns true if any ancestor wraps a CommonDataExternalProject;
        /// the node's own object is not checked. E.g. for chain A(external)→B→C, C checks B (no),
        /// then B checks A (yes), giving true.
        /// </summary>
        private bool belongsToExternalProject(CommonDataObjectNode node)
        {
            if (node.ParentNode != null)
            {
                if (node.ParentNode.internalObject is CommonDataExternalProject)
                {
                    return true;
                }
                return belongsToExternalProject(node.ParentNode);
            }
            return false;
        }
        #endregion

        #region RefreshGraphic
        

        /// <summary>
        /// Refresh pass for buffered graphics. A node is processed when visible or when
        /// RefreshNodesCompleteDepth forces entry. mainVisible carries the combined visibility of
        /// the ancestors down the tree. registerGraphicBuffer only matters in the hidden branch.
        /// </summary>
        public void RefreshBufferedGraphic(graphicDataSourceModule graphic, bool mainVisible, bool registerGraphicBuffer = false)
        {
            graphic.GL.CurrentObjectNode = this;
            if (this.IsVisible == true || projectManagermentInterface.RefreshNodesCompleteDepth == true)
            {
                // Objects refreshed by their module, and the two own-implementation kinds below,
                // end the pass here, so their child nodes are not visited by this method.
                if (this.internalObject is garvotor_interface_RefreshGraphicCalledByModule rf)
                {
                    return;
                }
                else if (this.internalObject is garvotor_interface_RefreshGraphicOwnImplementation rfos)
                {
                    rfos.IF_RefreshGraphicOwnImplementation();
                    return;
                }
                else if (this.internalObject is garvotor_interface_RefreshGraphicOwnImplementationGL rfosgl)
                {
                    rfosgl.IF_RefreshGraphicOwnImplementation(graphic.GL);
                    return;
                }
                else if (this.internalObject is garvotor_interface_nodeGetConnectedDataSourceModule conm)
                {
                    graphic = conm.IF_GetConnectedDataSourceModule();
                }

                if (this.internalObject is garvotor_interface_bufferedDrawable bufg)
                {
                    // When the global force flag is set, the buffer is redrawn before it is
                    // registered.
                    if (lorlaZa.graphicDataSource.ForceCompleteRefresh)
                    {
                        bufg.GetDrawDataBuffer().Redraw();
                    }
                    graphic.GL.AddBufferedObject(bufg);
                    bufg.GetDrawDataBuffer().SetMainVisibility(mainVisible);
                    bufg.GetDrawDataBuffer().SetVisibility(this.IsVisible);
                }
                // Below a hidden node, children are refreshed as not main-visible. E.g.
                // mainVisible true, node hidden, complete-depth flag set: the node's buffer gets
                // own visibility false, and its children receive mainVisible false.
                if (mainVisible == true)
                {
                    if (this.IsVisible == false)
                    {
                        mainVisible = false;
                    }
                }
                for (int i = 0; i < SubObjectList.Count; i++)
                {
                    CommonDataObjectNode node = SubObjectList[i];
                    if (node != null)
                    {
                        node.ParentNode = this;
                        // registerGraphicBuffer is not passed on here, so children in this branch
                        // get the default false.
                        node.RefreshBufferedGraphic(graphic, mainVisible);
                    }
                }
            }
            else
            {
                // Hidden branch: buffers are registered but marked invisible, and children get
                // mainVisible false. If this node's object is not buffered-drawable, its children
                // are not visited at all.
                if (registerGraphicBuffer == true)
                {
                    if (InternalObject is garvotor_interface_bufferedDrawable bufg)
                    {
                        graphic.GL.AddBufferedObject(bufg);
                        bufg.GetDrawDataBuffer().SetVisibility(false);
                        foreach (CommonDataObjectNode node in SubObjectList)
                        {
                            if (node != null)
                            {
                                node.ParentNode = this;
                                node.RefreshBufferedGraphic(graphic, false, registerGraphicBuffer);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes only the children, not this node's own object. This node's IsVisible becomes
        /// their mainVisible, and registerGraphicBuffer is true, so hidden children still get their
        /// buffers registered.
        /// </summary>
        public void RefreshBufferedGraphicInSubnodes(graphicDataSourceModule graphic)
        {
            graphic.GL.CurrentObjectNode = this;
            if (this.IsVisible == true || projectManagermentInterface.RefreshNodesCompleteDepth == true)
            {
                for (int i = 0; i < SubObjectList.Count; i++)
                {
                    CommonDataObjectNode node = SubObjectList[i];
                    if (node != null)
                    {
                        node.ParentNode = this;
                        node.RefreshBufferedGraphic(graphic, IsVisible, true);
                    }
                }
            }
        }
        #endregion

        #region InfoText

        /// <summary>
        /// Only acts for position objects. It redraws the info text of the object two levels up and
        /// returns whether that object was found.
        /// </summary>
        public bool RedrawPositionText()
        {
            if (!(InternalObject is CommonDataPosition))
            {
                return false;
            }

            CommonDataObjectNode positionParentNode = ParentNode;
            if (positionParentNode != null)
            {
                // The position's grandparent is taken through ParentNode; if the parent exists but
                // has no parent, the result is null and the method returns false.
                positionParentNode = positionParentNode.ParentNode;
            }
            else
            {
                // Without a ParentNode, the first connected DevExpress TreeListNode is used and
                // the Tag of its grandparent is read. Any missing link along the null-conditional
                // chain gives null.
                CommonDataObjectNode connectedProjectNode = (ConnectedTreeNodeList?[0] as TreeListNode)?.ParentNode?.ParentNode?.Tag as CommonDataObjectNode;
                if (connectedProjectNode != null)
                {
                    positionParentNode = connectedProjectNode;
                }
            }

            if (!(positionParentNode?.InternalObject is garvotor_interface_gmObjectBase gmParentObject))
            {
                return false;
            }

            gmParentObject.RedrawInfoText();

            return true;
        }
        #endregion


        #region NodeFunctions

        /// <summary>
        /// An external-visibility object is updated first. The return value is false only when an
        /// INodeVisibility object reports skipChildNodes; objects without that interface give true.
        /// </summary>
        public bool SetVisibilityByObjecttype(bool isVisible, bool instantRedraw = false)
        {
            if (internalObject is garvotor_interface_commonnode_external_visibility ext)
            {
                ext.SetExternalNodeVisibility(isVisible);
                ext.SetVisibilityOnExternalDataNode();
            }

            if (!(internalObject is INodeVisibility visibilityObject))
            {
                return true;
            }

            visibilityObject.SetNodeVisibility(isVisible, this, out bool skipChildNodes, instantRedraw);

            if (skipChildNodes)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// On the first call the root's own buffer is left alone and only its event is sent. For
        /// every lower node the buffer takes the inherited main visibility and the node's
        /// IsVisible. When a buffer's own flag is false, all nodes below it get false, e.g. checked
        /// root → hidden child → its children receive false.
        /// </summary>
        public void SetMainVisibilityByCheckMode(bool isMainVisible, bool isFirstCall)
        {
            if (!isFirstCall)
            {
                if (internalObject is garvotor_interface_bufferedDrawable bufg)
                {
                    bufg.GetDrawDataBuffer().SetMainVisibility(isMainVisible);
                    bufg.GetDrawDataBuffer().SetVisibility(IsVisible);
                    if (bufg.GetDrawDataBuffer().GetOwnVisibilityFlag() == false)
                    {
                        isMainVisible = false;
                    }
                }
            }
            SetMainVisibilityByEvent(isMainVisible);
            foreach (CommonDataObjectNode node in subObjectList)
            {
                node.SetMainVisibilityByCheckMode(isMainVisible, false);
            }
        }
        /// <summary>
        /// Sends Checked or UnChecked to an object that handles node events, with instant redraw
        /// turned off.
        /// </summary>
        private void SetMainVisibilityByEvent(bool isMainVisible)
        {
            if (this.internalObject is garvotor_interface_commonnode_event nodeEvent)
            {
                CommonDataNodeEvent commonDataNodeEvent = new CommonDataNodeEvent
                {
                    EventNode = this,
                    DoInstantRedraw = false,
                    EventType = isMainVisible ? CommonDataNodeEvent.EventTypeDef.Checked : CommonDataNodeEvent.EventTypeDef.UnChecked,
                };
                nodeEvent.CallCommonNodeEvent(commonDataNodeEvent);
            }
        }
        #endregion

        #region CreateNodes
        /// <summary>
        /// Matches direct children by exact Nodename comparison and returns the first match.
        /// Otherwise it appends a new node whose only set value is Nodename, so repeated calls with
        /// the same name reuse that node.
        /// </summary>
        public CommonDataObjectNode GetOrCreateNodeByNodeName(string name) 
        {
            CommonDataObjectNode returnnode = null;
            if (this.subObjectList == null)
            {
                return null;
            }
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                if (node.Nodename.CompareTo(name) == 0)
                {
                    returnnode = node;
                    break;
                }
            }
            if (returnnode == null)
            {
                returnnode = new CommonDataObjectNode();
                returnnode.Nodename = name;
                subObjectList.Add(returnnode);
            }
            return returnnode;
        }

        /// <summary>
        /// Lookup only: skips null entries, compares Typename, and creates nothing.
        /// </summary>
        public CommonDataObjectNode GetNodeByTypeName(string name)
        {
            CommonDataObjectNode returnnode = null;
            if (this.subObjectList == null)
            {
                return null;
            }
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                if (node != null)
                {
                    if (node.Typename.CompareTo(name) == 0)
                    {
                        returnnode = node;
                        break;
                    }
                }
            }
            return returnnode;
        }

        public CommonDataObjectNode GetOrCreateNodeByTypeName(string name)
        {
            CommonDataObjectNode returnnode = null;
            if (this.subObjectList == null)
            {
                return null;
            }
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                if (node != null && node.Typename.CompareTo(name) == 0)
                {
                    returnnode = node;
                    break;
                }
            }
            // A created node gets the name as Typename, DisplayName and DisplayType at once.
            if (returnnode == null)
            {
                returnnode = new CommonDataObjectNode();
                returnnode.Typename = name;
                returnnode.DisplayName = name;
                returnnode.DisplayType = name;
                subObjectList.Add(returnnode);
            }
            return returnnode;
        }

        /// <summary>
        /// Matches by reference on the wrapped object. Nodes with no object are skipped, so a null
        /// internalobj never matches, and each such call appends another node.
        /// </summary>
        public CommonDataObjectNode GetOrCreateNodeByInternalObjectIdenty(SerializationInterface internalobj)
        {
            CommonDataObjectNode returnnode = null;
            if (this.subObjectList == null)
            {
                return null;
            }
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                if (node != null && node.internalObject != null && node.internalObject == internalobj)
                {
                    returnnode = node;
                    break;
                }
            }
            if (returnnode == null)
            {
                returnnode = new CommonDataObjectNode();
                returnnode.internalObject = internalobj;
                subObjectList.Add(returnnode);
            }
            return returnnode;
        }

        public void MoveNodeToEnd(CommonDataObjectNode movenode)
        {
            if (this.subObjectList == null)
            {
                return;
            }
            // The Remove result is not checked, so a node that was not a child is appended as a
            // new one. If it occurs twice, only the first occurrence is removed before the append.
            bool success = this.subObjectList.Remove(movenode);
            this.subObjectList.Add(movenode);
        }

        /// <summary>
        /// Example: with [A,B,C], inserting C before A gives [C,A,B]; inserting A before C yields
        /// [B,A,C], since the index is taken after A is removed. Nothing happens when existingnode
        /// is missing.
        /// </summary>
        public void InsertNode(CommonDataObjectNode insertnode, CommonDataObjectNode existingnode)
        {
            int pos = this.subObjectList.IndexOf(existingnode);
            if (pos >= 0)
            {
                if (this.subObjectList.Contains(insertnode) == true)
                {
                    this.subObjectList.Remove(insertnode);
                    pos = this.subObjectList.IndexOf(existingnode);
                }
                this.subObjectList.Insert(pos, insertnode);
            }
        }

        /// <summary>
        /// removes all null objects from the object tree
        /// </summary>
        public void CheckAllSubNodes()
        {
            // Runs backwards so RemoveAt does not shift entries that are still to be visited.
            // Non-null children are cleaned recursively.
            for (int i = subObjectList.Count - 1; i >= 0; i--)
            {
                CommonDataObjectNode node = subObjectList[i];
                if (node == null)
                {
                    subObjectList.RemoveAt(i);
                }
                else
                {
                    node.CheckAllSubNodes();
                }
            }
        }
        #endregion

        #region SearchNodes
        public List<CommonDataObjectNode> GetAllSubNodesByExactObjectType(Type type)
        {
            // Copies the lazily produced sequence into a list. The order is pre-order: a match
            // comes before matches in its subtree, and the root itself is never included.
            return new List<CommonDataObjectNode>(GetAllSubNodesByExactObjectType(this, type));
        }

        public List<CommonDataObjectNode> GetAllSubNodesByObjectType(Type type)
        {
            List<CommonDataObjectNode> nodelist = new List<CommonDataObjectNode>();
            GetAllSubNodesByObjectType(this, type, nodelist);
            return nodelist;
        }

        /// <summary>
        /// Collects matches from the whole subtree in pre-order. IsInstanceOfType also accepts
        /// subclasses and implemented interfaces, unlike the exact variant.
        /// </summary>
        private static void GetAllSubNodesByObjectType(CommonDataObjectNode rootnode, Type type, List<CommonDataObjectNode> nodelist)
        {
            foreach (CommonDataObjectNode node in rootnode.subObjectList)
            {
                if (node.internalObject != null)
                {
                    if (node.internalObject.GetType().Equals(type) == true)
                    {
                        nodelist.Add(node);
                    }
                    else if (type.IsInstanceOfType(node.internalObject) == true)
                    {
                        nodelist.Add(node);
                    }

                }
                GetAllSubNodesByObjectType(node, type, nodelist);
            }
        }

        /// <summary>
        /// Iterator recursion with exact runtime type equality only. Each level yields its own
        /// match before those of its descendants.
        /// </summary>
        private static IEnumerable<CommonDataObjectNode> GetAllSubNodesByExactObjectType(CommonDataObjectNode rootnode, Type type)
        {
            foreach (CommonDataObjectNode node in rootnode.subObjectList)
            {
                if (node.internalObject != null)
                {
                    if (node.internalObject.GetType().Equals(type) == true)
                    {
                        yield return node;
                    }
                }
                foreach (CommonDataObjectNode subnode in GetAllSubNodesByExactObjectType(node, type))
                {
                    yield return subnode;
                } 
            }
        }

        /// <summary>
        /// Checks direct children only and returns the first exact Nodename match, or null.
        /// </summary>
        public CommonDataObjectNode GetNodeByNodeName(string name)
        {
            CommonDataObjectNode returnnode = null;
            if (this.subObjectList == null)
            {
                return null;
            }
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                if (node.Nodename.CompareTo(name) == 0)
                {
                    returnnode = node;
                    break;
                }
            }
            return returnnode;
        }

        /// <summary>
        /// Checks direct children only and returns the first with exactly this runtime type;
        /// subclasses do not match.
        /// </summary>
        public CommonDataObjectNode GetNodeByObjectType(Type type)
        {
            CommonDataObjectNode returnnode = null;
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                if (node.internalObject != null)
                {
                    if (node.internalObject.GetType().Equals(type) == true)
                    {
                        returnnode = node;
                        break;
                    }
                }
            }
            return returnnode;
        }

        /// <summary>
        /// Checks direct children only and compares by reference.
        /// </summary>
        public CommonDataObjectNode GetNodeByInternalObject(object searchobj)
        {
            CommonDataObjectNode returnnode = null;
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                if (node.internalObject != null)
                {
                    if (node.internalObject == searchobj)
                    {
                        returnnode = node;
                        break;
                    }
                }
            }
            return returnnode;
        }

        /// <summary>
        /// Depth-first pre-order: each child is checked, then its subtree, before the next sibling.
        /// E.g. children [A with matching grandchild B, C matching] returns B.
        /// </summary>
        public CommonDataObjectNode GetNodeRecursiveInSubNodesByInternalObject(object searchobj)
        {
            CommonDataObjectNode returnnode = null;
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                if (node.internalObject != null)
                {
                    if (node.internalObject == searchobj)
                    {
                        returnnode = node;
                        break;
                    }
                }
                if (node.subObjectList.Count > 0)
                {
                    CommonDataObjectNode subnode = node.GetNodeRecursiveInSubNodesByInternalObject(searchobj);
                    if (subnode != null)
                    {
                        returnnode = subnode;
                        break;
                    }
                }
            }
            return returnnode;
        }
        /// <summary>
        /// The created node has no object. GetNodeByObjectType therefore cannot find it later, and
        /// each such call adds another node.
        /// </summary>
        public CommonDataObjectNode GetOrCreateNodeByObjectType(Type type)
        {
            CommonDataObjectNode returnnode = GetNodeByObjectType(type);
            if (returnnode == null)
            {
                returnnode = new CommonDataObjectNode();
                subObjectList.Add(returnnode);
            }
            return returnnode;
        }


        public CommonDataObjectNode GetOrCreateNodeAndObjectByObjectType(Type type)
        {
            CommonDataObjectNode returnnode = GetNodeByObjectType(type);
            if (returnnode == null)
            {
                // The new node is created with this node's runtime type, so a subclass creates
                // children of that same subclass. The object is created from the given type and
                // must implement SerializationInterface for the cast.
                returnnode = (CommonDataObjectNode)TypeTool.CreateInstance(this.GetType());
                returnnode.internalObject = (SerializationInterface)TypeTool.CreateInstance(type);
                subObjectList.Add(returnnode);
            }
            return returnnode;
        }
        #endregion

        #region RemoveNodes
        /// <summary>
        /// Removes only the first direct child with that name and leaves its draw buffer in place.
        /// </summary>
        public void RemoveSubNodeByNodeName(string name)
        {
            CommonDataObjectNode deletenode = this.GetNodeByNodeName(name);
            if (deletenode != null)
            {
                subObjectList.Remove(deletenode);
            }
        }

        /// <summary>
        /// Runs backwards so RemoveAt is safe during the loop. It removes every direct child of
        /// exactly this type and removes each one's draw buffer first.
        /// </summary>
        public void RemoveSubNodeByObjectType(Type type)
        {
            for (int i = subObjectList.Count - 1; i >= 0; i--)
            {
                CommonDataObjectNode node = subObjectList[i];
                if (node.internalObject != null)
                {
                    if (node.internalObject.GetType().Equals(type) == true)
                    {
                        if (node.internalObject is garvotor_interface_bufferedDrawable bufg)
                        {
                            bufg.GetDrawDataBuffer().Remove();
                        }
                        subObjectList.RemoveAt(i);
                    }
                }
            }
        }
        public void RemoveSubNode(CommonDataObjectNode delnode)
        {
           PerformRemoveSubNode(this, delnode);
        }
        /// <summary>
        /// Removes delnode found anywhere below by Equals. The loop breaks right after a removal,
        /// so the modified list is not enumerated further. Lists higher up keep searching their
        /// other children, so at most one occurrence per child list is removed.
        /// </summary>
        private static void PerformRemoveSubNode(CommonDataObjectNode rootnode, CommonDataObjectNode delnode)
        {
            foreach (CommonDataObjectNode node in rootnode.subObjectList)
            {
                if (node.Equals(delnode))
                {
                    bool ok = rootnode.subObjectList.Remove(delnode);
                    
                    break;
                }
                else
                {
                    PerformRemoveSubNode(node, delnode);
                }
            }
        }

        public void RemoveSubNodeByInternalObject(object internalobj)
        {
            RemoveSubNodeByInternalObject(this, internalobj);
        }

        /// <summary>
        /// Same walk as PerformRemoveSubNode, matching the wrapped object by reference. Nodes
        /// without an object are still searched below. No draw buffers are removed.
        /// </summary>
        private static void RemoveSubNodeByInternalObject(CommonDataObjectNode rootnode, object internalobj)
        {
            foreach (CommonDataObjectNode node in rootnode.subObjectList)
            {
                if (node.internalObject == null)
                {
                    RemoveSubNodeByInternalObject(node, internalobj);
                    continue;
                }
                if (node.internalObject == internalobj)
                {
                    bool ok = rootnode.subObjectList.Remove(node);
                    break;
                }
                else
                {
                    RemoveSubNodeByInternalObject(node, internalobj);
                }
            }
        }

        #endregion

        #region NodeEvents
        /// <summary>
        /// allows sending an event directly to the internal object of the node during viewing from application.
        /// 
        /// It can be used to communicate object specific changes.
        /// </summary>
        /// <param name="searchobj">object to search, if null method is called on every object. can be used for special object change events, so that only some nodes will receive the object call.</param>
        /// <param name="searchSubObjects">if true children will be search to pass events</param>
        /// <param name="searchParentObjects">if true and searchSubObjects if true all nodes will be searched for events, else all subnodes will be searched from the parent node passed in.</param>
        public void PerformPropertyChangeEvent(object searchobj = null, bool searchSubObjects = true, bool searchParentObjects = false)
        {
            CommonDataNodeEvent nodeevent = new CommonDataNodeEvent();
            nodeevent.EventNode = this;
            nodeevent.EventType = CommonDataNodeEvent.EventTypeDef.PropertyChange;
            this.PerformNodeEventByObject(nodeevent, searchobj, searchSubObjects, searchParentObjects);
        }
        public void RefreshValuesEvent(object searchobj = null, bool searchSubObjects = true, bool searchParentObjects = false)
        {
            CommonDataNodeEvent nodeevent = new CommonDataNodeEvent();
            nodeevent.EventNode = this;
            nodeevent.EventType = CommonDataNodeEvent.EventTypeDef.RefreshValues;
            this.PerformNodeEventByObject(nodeevent, searchobj, searchSubObjects, searchParentObjects);
        }
        public void PerformNodeEventByObject(CommonDataNodeEvent nodeevent, object searchobj, bool searchSubObjects, bool searchParentObjects)
        {
            // A null searchobj means every visited node fires. Otherwise only nodes whose object
            // Equals searchobj fire.
            bool firstCall = false;
            if (searchobj == null)
            {
                firstCall = true;
            }
            else if (this.InternalObject != null && this.InternalObject.Equals(searchobj))
            {
                firstCall = true;
            }
            if (firstCall == true)
            {
                if (this.InternalObject is garvotor_interface_commonnode_event nodeEvent)
                {
                    // The same event instance is shared across the walk; EventNode is rewritten to
                    // each node that fires.
                    nodeevent.EventNode = this;
                    nodeEvent.CallCommonNodeEvent(nodeevent);
                }
            }
            if (searchSubObjects == true)
            {
                foreach (CommonDataObjectNode node in this.subObjectList)
                {
                    // Children are always called with searchParentObjects false, so only the
                    // starting node climbs upward.
                    node.PerformNodeEventByObject(nodeevent, searchobj, searchSubObjects, false);
                }
            }
            if (searchParentObjects == true)
            {
                if (this.ParentNode != null)
                {
                    // The parent repeats the whole search. With searchSubObjects true this
                    // revisits the parent's entire subtree, including this node.
                    this.ParentNode.PerformNodeEventByObject(nodeevent, searchobj, searchSubObjects, searchParentObjects);
                }
            }
        }
        /// <summary>
        /// Removes the subnode passed in from the current node list. In any case the buffered objects of the subnode and all its subnodes will be removed
        /// </summary>
        public void PerformRemoveSubObjectWithUpdateGraphic(CommonDataObjectNode removenode)
        {
            bool ok = this.subObjectList.Remove(removenode);
            removenode.PerformRemoveSubObjectWithUpdateGraphic();
        }
        /// <summary>
        /// Recursively removes the draw buffers of this node and all its descendants while keeping
        /// their child lists intact.
        /// </summary>
        private void PerformRemoveSubObjectWithUpdateGraphic()
        {
            if (this.internalObject != null && this.internalObject is garvotor_interface_bufferedDrawable bufg)
            {
                bufg.GetDrawDataBuffer().Remove();
            }
            foreach (CommonDataObjectNode node in this.subObjectList)
            {
                node.PerformRemoveSubObjectWithUpdateGraphic();
            }
        }
        #endregion


        public InterfaceReferenceGUID GetInternalReference()
        {
            // Null when there is no object or when it does not implement InterfaceReferenceGUID.
            return (InternalObject as InterfaceReferenceGUID);
        }

        public int GetDrawingPriority()
        {
            // Non-buffered objects, and nodes without one, report 0.
            if (internalObject is garvotor_interface_bufferedDrawable bufg)
            {
                return bufg.GetDrawDataBuffer().DrawingPriority;
            }
            return 0;
        }

        public int GetSubNodeCount()
        {
            // Counts null entries as well.
            return subObjectList.Count;
        }
    }
}
