/*
 * Holds the shared state of a data node shown in a tree: names, display texts, icon, visibility
 * and edit flags, and a GUID-based ID, all written in a versioned serialization layout. Tree
 * controls register their nodes in ConnectedTreeNodeList, and the update and clear methods push
 * this node's state into those nodes or empty their children. The static sort method reorders a
 * parent's SubObjectList to match its tree children, assigns drawing priorities, and refreshes the
 * tree. Several methods cast this instance or a tree node's Tag to CommonDataObjectNode, so they
 * work only when those objects are of that type.
 */
using System;
using System.Collections.Generic;
using caldero;
using solsaBex;
using telsaLor;

namespace torvaRel
{
    /// <summary>
    /// Virtual getters such as GetDisplayName, GetIconName and GetInternalObject let subclasses
    /// change what is reported, while the property setters always write the plain fields.
    /// </summary>
    public class CommonDataNodeBase : InterfaceReferenceGUID, SerializationInterface, galnono.garvotor_interface_transformable, garvotor_interface_node_iconname
    {
        /// <summary>
        /// Only the version 5 layout stores this ID, so data in an older layout keeps the ID
        /// created with the object.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        private string nodename = string.Empty;
        private string typename = string.Empty;
        protected string displayName = string.Empty;
        protected string displayType = string.Empty;
        /// <summary>
        /// These flags default to true, and a layout that does not store a flag leaves it at that
        /// default: version 1 data keeps isRemovable and hasCheckBox true.
        /// </summary>
        private bool isVisible = true;
        private bool isSelectable = true;
        private bool hasCheckBox = true;
        private bool isRemovable = true;
        protected string iconName;

        /// <summary>
        /// Both enums are stored through AddEnum as integers, so reordering or inserting members
        /// changes what saved data means.
        /// </summary>
        public enum NodeDataTypeDef
        {
            Internal,
            External,
            UserHandled
        }
        /// <summary>
        /// Version 1 data does not store this value, so such nodes keep member 0, AddAllways.
        /// </summary>
        public enum NodeTreeListModeDef
        {
            AddAllways,
            AddNever,
            OnlySubNode
        }
        private NodeDataTypeDef nodeDataType;
        private NodeTreeListModeDef nodeTreeListMode;

        /// <summary>
        /// Declared as object, but every loop here casts its entries to TreeListNode, so any other
        /// entry throws during iteration.
        /// </summary>
        public List<Object> ConnectedTreeNodeList = new List<object>();

        public CommonDataNodeBase()
        {
        }

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

       
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Each branch lists one layout version, and its call order is the stream layout. Each
            // version adds to the one before it: 2 adds nodeTreeListMode, 3 adds isRemovable, 4
            // adds hasCheckBox, and 5 puts the reference ID first. A version outside 1 to 5
            // matches no branch and handles no field.
            cb.HandleVersion(5);

            if (cb.SerializationVersion == 5)
            {
                SerializationInterface id = cb.AddObject(_internalReferenceID);
                cb.AddString(ref nodename);
                cb.AddString(ref typename);
                cb.AddString(ref displayName);
                cb.AddString(ref displayType);
                cb.AddBool(ref isVisible);
                cb.AddBool(ref isSelectable);
                cb.AddString(ref iconName);
                nodeDataType = (NodeDataTypeDef)cb.AddEnum((int)nodeDataType);
                nodeTreeListMode = (NodeTreeListModeDef)cb.AddEnum((int)nodeTreeListMode);
                cb.AddBool(ref isRemovable);
                cb.AddBool(ref hasCheckBox);
            }
            else if(cb.SerializationVersion == 4)
            {
                cb.AddString(ref nodename);
                cb.AddString(ref typename);
                cb.AddString(ref displayName);
                cb.AddString(ref displayType);
                cb.AddBool(ref isVisible);
                cb.AddBool(ref isSelectable);
                cb.AddString(ref iconName);
                nodeDataType = (NodeDataTypeDef)cb.AddEnum((int)nodeDataType);
                nodeTreeListMode = (NodeTreeListModeDef)cb.AddEnum((int)nodeTreeListMode);
                cb.AddBool(ref isRemovable);
                cb.AddBool(ref hasCheckBox);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref nodename);
                cb.AddString(ref typename);
                cb.AddString(ref displayName);
                cb.AddString(ref displayType);
                cb.AddBool(ref isVisible);
                cb.AddBool(ref isSelectable);
                cb.AddString(ref iconName);
                nodeDataType = (NodeDataTypeDef)cb.AddEnum((int)nodeDataType);
                nodeTreeListMode = (NodeTreeListModeDef)cb.AddEnum((int)nodeTreeListMode);
                cb.AddBool(ref isRemovable);
            }
            else if(cb.SerializationVersion == 2)
            {
                cb.AddString(ref nodename);
                cb.AddString(ref typename);
                cb.AddString(ref displayName);
                cb.AddString(ref displayType);
                cb.AddBool(ref isVisible);
                cb.AddBool(ref isSelectable);
                cb.AddString(ref iconName);
                nodeDataType = (NodeDataTypeDef)cb.AddEnum((int)nodeDataType);
                nodeTreeListMode = (NodeTreeListModeDef)cb.AddEnum((int)nodeTreeListMode);
            }
            else if(cb.SerializationVersion == 1)
            {
                cb.AddString(ref nodename);
                cb.AddString(ref typename);
                cb.AddString(ref displayName);
                cb.AddString(ref displayType);
                cb.AddBool(ref isVisible);
                cb.AddBool(ref isSelectable);
                cb.AddString(ref iconName);
                nodeDataType = (NodeDataTypeDef)cb.AddEnum((int)nodeDataType);
            }
        }

        public string Nodename
        {
            get
            {
                return nodename;
            }
            set
            {
                nodename = value;
            }
        }
        public string Typename
        {
            get
            {
                return typename;
            }
            set
            {
                typename = value;
            }
        }
        /// <summary>
        /// Reads go through the virtual GetDisplayName while writes set the field, so with an
        /// override the value read back can differ from the one set.
        /// </summary>
        public String DisplayName
        {
            get
            {
                return GetDisplayName();
            }
            set
            {
                displayName = value;
            }
        }
        virtual public string GetDisplayName()
        {
            return displayName;
        }
        public String IconName
        {
            get
            {
                return iconName;
            }
            set
            {
                iconName = value;
            }
        }
        virtual public string GetIconName()
        {
            return iconName;
        }
        public string DisplayType
        {
            get
            {
                return displayType;
            }
            set
            {
                displayType = value;
            }
        }
        virtual public string GetDisplayDescription()
        {
            return displayType;
        }
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
            }
        }
        public bool IsSelectable
        {
            get
            {
                return isSelectable;
            }
            set          
            {
                isSelectable = value;
            }
        }
        public bool HasCheckBox
        {
            get
            {
                return hasCheckBox;
            }
            set
            {
                hasCheckBox = value;
            }
        }
        public NodeDataTypeDef NodeDataType
        {
            get
            {
                return nodeDataType;
            }
            set
            {
                nodeDataType = value;
            }
        }
        public bool IsRemovable
        {
            get
            {
                return isRemovable;
            }
            set
            {
                isRemovable = value;
            }
        }
        public virtual bool HasSubObjects()
        {
            return false;
        }
        public NodeTreeListModeDef NodeTreeListMode
        {
            get
            {
                return nodeTreeListMode;
            }
            set
            {
                nodeTreeListMode = value;
            }
        }
        /// <summary>
        /// The base class holds no coordinates, so these do nothing unless a subclass overrides
        /// them.
        /// </summary>
        public virtual void Transform(galnono.transformationDefinitionBase transform)
        {
        }
        public virtual void TransformProject(galnono.transformationDefinitionBase transform)
        {
        }
        /// <summary>
        /// Delegates to the virtual GetIconName, so an override there changes this result too.
        /// </summary>
        virtual public string GetNodeIconName()
        {
            return GetIconName();
        }
        /// <summary>
        /// Hides or shows every connected node and ties its check box to visibility, so a hidden
        /// node is also unchecked. A redraw is requested once per connected node, and a full
        /// refresh runs afterwards even when the list is empty.
        /// </summary>
        public void UpdateConnectedNodesVisibility()
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in ConnectedTreeNodeList)
            {
                node.Visible = this.IsVisible;
                node.Checked = node.Visible;
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRedrawByObject(this.GetInternalObject());
            }
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }
        /// <summary>
        /// Null in the base class. UpdateConnectedNodesVisibility passes this value to the redraw
        /// call.
        /// </summary>
        virtual public SerializationInterface GetInternalObject()
        {
            return null;
        }
        public virtual void UpdateDisplayName()
        {

        }
        /// <summary>
        /// parentnode.Tag must be a CommonDataObjectNode. The loop walks the tree children in
        /// displayed order and picks the sub-object with the same InternalObject, so tmpSortList
        /// follows the tree order. Sub-objects with no matching tree child are left out.
        /// </summary>
        static public void SetTreeSubNodeSortingStateToCommonNodes(DevExpress.XtraTreeList.Nodes.TreeListNode parentnode)
        {
            CommonDataObjectNode parentCommonNode = (CommonDataObjectNode)parentnode.Tag;
            List<CommonDataObjectNode> tmpSortList = new List<CommonDataObjectNode>();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode nodetl in parentnode.Nodes)
            {
                foreach (CommonDataObjectNode node in parentCommonNode.SubObjectList)
                {
                    if (((CommonDataObjectNode)nodetl.Tag).InternalObject == node.InternalObject)
                    {
                        tmpSortList.Add(node);
                        break;
                    }
                }
            }

            // Priorities count up from -100 in the new order, but only for drag-drop nodes whose
            // priority is not fixed; fixed nodes use no number. For example, A (free), B (fixed),
            // C (free) gives A=-100 and C=-99.
            int startIndex = -100;
            foreach (CommonDataObjectNode node in tmpSortList)
            {
                if (node.InternalObject is solsaBex.garvotor_interface_nodeDragDropStandard)
                {
                    if (node.DrawingPriorityFixed == false)
                    {
                        node.SetDrawingPriority(startIndex);
                        startIndex++;
                    }
                }
            }
            // The list is refilled in place, so existing references to it stay valid. Children in
            // other tree lists showing this parent are then cleared.
            parentCommonNode.SubObjectList.Clear();
            parentCommonNode.SubObjectList.AddRange(tmpSortList);
            parentCommonNode.ClearAllOtherConnectedSubnodes(parentnode.TreeList);
            parentCommonNode.FireEmpryPropertyChangeEvent();

            // DoEvents processes pending window messages, so the refreshed nodes are painted
            // before the method returns.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parentnode.Nodes)
            {
                parentnode.TreeList.RefreshNode(node);
            }
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// The casts throw unless this object is a CommonDataObjectNode.
        /// </summary>
        public void FireEmpryPropertyChangeEvent()
        {
            CommonDataNodeEvent dataObj = new CommonDataNodeEvent();
            dataObj.EventNode = (CommonDataObjectNode)this;
            dataObj.EventType = CommonDataNodeEvent.EventTypeDef.PropertyChange;
            ((CommonDataObjectNode)this).PerformNodeEventByObject(dataObj, null, false, false);

        }
        public void ClearConnectedSubnodesList()
        {
            ConnectedTreeNodeList.Clear();
        }
        public void ClearAllConnectedSubnodes()
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in ConnectedTreeNodeList)
            {
                node.Nodes.Clear();
            }
        }
        /// <summary>
        /// Nodes whose TreeList is originaltreelist keep their children; the comparison is by
        /// reference.
        /// </summary>
        public void ClearAllOtherConnectedSubnodes(DevExpress.XtraTreeList.TreeList originaltreelist)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in ConnectedTreeNodeList)
            {
                if (node.TreeList != originaltreelist)
                {
                    node.Nodes.Clear();
                }
            }
        }
    }
}
