/*
 * Keeps a two-level tree of named object groups: GroupListNode holds group nodes, and each group
 * node's children wrap an object's CommonDataObjectNode, which in turn holds the gmObjectBase. An
 * object joins the group named by its AdditionalGroupName, and an empty name maps to the "freie
 * Objekte" group, which is created on demand like any other group. ChangeObjectGroup must remove
 * before renaming and re-adding, so the move works from the object's current group name. The
 * nested group classes unwrap that two-level chain to reach the objects for display, highlighting,
 * bulk setting changes, deletion and billing queries.
 */
using torvaRel;
using solsaBex;
using caldero;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace calvaTec.DataStructures
{
    public class gmObjectGroupData : SerializationInterface, garvotor_interface_node_iconname
    {
        public const string FREE_OBJECTS_NAME = @"freie Objekte";

        public CommonDataObjectNode GroupListNode = new CommonDataObjectNode();

        public gmObjectGroupData()
        {
            GroupListNode.DisplayName = @"Gruppen";
        }

        /// <summary>
        /// Builds the group choices with "freie Objekte" first, then the other groups in list
        /// order, skipping a stored group of that name so it appears once; groups [A, freie
        /// Objekte, B] give [freie Objekte, A, B].
        /// </summary>
        public TypeConverter.StandardValuesCollection GetGroupSelectionList()
        {
            var l = new List<string>();
            l.Add(@"freie Objekte");
            foreach (gmObjectGroupBase subGrp in GroupListNode.SubObjectList)
            {
                if (subGrp.GetName() != @"freie Objekte") l.Add(subGrp.GetName());
            }

            return new TypeConverter.StandardValuesCollection(l.ToArray());
        }

        public string GetNodeIconName() { return @"Database_24x24"; }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Every group node is marked UserHandled before the root node is handed to the
            // callback, so the flag is in place when the groups are processed.
            foreach (var node in GroupListNode.SubObjectList)
            {
                node.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
            }
            cb.HandleVersion(1);
            SerializationInterface s = cb.AddObject(GroupListNode);
        }

        public void Clear() { GroupListNode.Clear(); }

        public void AddObjectToGroup(CommonDataObjectNode gmobjnode)
        {
            // The object's AdditionalGroupName picks the target group; AddNamedGroup creates that
            // group if it does not exist yet.
            var grp = AddNamedGroup((gmobjnode.InternalObject as gmObjectBase).AdditionalGroupName);
            grp.AddObjectWithCheck(gmobjnode);
        }

        public void RemoveObjectFromGroup(CommonDataObjectNode gmobjnode)
        {
            // Any exception from the removal is discarded, so ChangeObjectGroup still goes on to
            // rename and re-add the object.
            try { GroupListNode.RemoveSubNodeByInternalObject(gmobjnode); }
            catch { }
        }

        public void ChangeObjectGroup(CommonDataObjectNode gmobjnode, string newgroupname)
        {
            // The removal runs while the object still carries its old group name; only then is the
            // name replaced and the object re-added under the new group.
            RemoveObjectFromGroup(gmobjnode);
            (gmobjnode.InternalObject as gmObjectBase).AdditionalGroupName = newgroupname;
            AddObjectToGroup(gmobjnode);
        }

        public gmObjectGroupNamed AddNamedGroup(string name)
        {
            // An empty name falls back to the free-objects group, so ungrouped objects always land
            // in one shared group.
            if (name.Length < 1) name = "freie Objekte";

            var grp = GetGroupByName(name);
            if (grp == null)
            {
                grp = new gmObjectGroupNamed();
                grp.DisplayName = name;
                GroupListNode.SubObjectList.Add(grp);
            }
            return grp;
        }

        public gmObjectGroupNamed ClearNamedGroup(string name)
        {
            // An empty name returns null without any lookup; an unknown name also yields null, and
            // nothing is deleted.
            if (name.Length < 1) return null;

            var grp = GetGroupByName(name);
            if (grp != null)
                grp.DeleteAllObjects();

            return grp;
        }

        public gmObjectGroupNamed GetGroupByName(string name)
        {
            gmObjectGroupNamed grp = null;

            // The first group whose name compares equal wins; a match that is not a
            // gmObjectGroupNamed still ends the search and yields null through the as-cast.
            foreach (gmObjectGroupBase subGrp in GroupListNode.SubObjectList)
            {
                if (name.CompareTo(subGrp.GetName()) == 0)
                {
                    grp = subGrp as gmObjectGroupNamed;
                    break;
                }
            }
            return grp;
        }

        /// <summary>
        /// Base for group nodes, whose children each wrap an object's CommonDataObjectNode; most
        /// methods here unwrap child.InternalObject, then its InternalObject, to reach the
        /// gmObjectBase.
        /// </summary>
        public class gmObjectGroupBase : CommonDataObjectNode, SerializationInterface
        {
            public gmObjectGroupBase()
            {
                iconName = "Database_24x24";
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
            }

            public virtual string GetName()
            {
                // Without an internal object the name is empty; gmObjectGroupNamed overrides this
                // to use DisplayName instead.
                if (InternalObject != null)
                    return InternalObject.ToString();
                else return string.Empty;
            }

            public override string ToString() { return GetName(); }

            public void AddObjectWithCheck(CommonDataObjectNode gmobjectnode)
            {
                // The child node for this object node gets its display name from the object's
                // GetDisplayName(true).
                var newnode = GetOrCreateNodeByInternalObjectIdenty(gmobjectnode as SerializationInterface);
                newnode.DisplayName = (gmobjectnode.InternalObject as gmObjectBase).GetDisplayName(true);
            }

            public List<gmObjectBase> GetObjectList()
            {
                var li = new List<gmObjectBase>();

                // Children are skipped unless both unwrapping steps succeed, so the result can be
                // shorter than SubObjectList.
                foreach (var subcdo in SubObjectList)
                {
                    var cdo = subcdo.InternalObject as CommonDataObjectNode;
                    if (cdo != null)
                    {
                        var gmo = cdo.InternalObject as gmObjectBase;
                        if (gmo != null) li.Add(gmo);
                    }
                }
                return li;
            }

            public override void UpdateDisplayName()
            {
                if (InternalObject != null)
                {
                    DisplayName = InternalObject.ToString();
                }
            }

            public void PerformUpdateSubDisplayNames()
            {
                foreach (var cdo in SubObjectList)
                {
                    if (cdo.InternalObject != null)
                    {
                        cdo.DisplayName = cdo.InternalObject.ToString();
                    }
                }
            }

            public void PerformUpdateSubDisplayName(gmObjectBase gmObj)
            {
                // The object is first mapped to its node through gmModuleInterface, then the child
                // wrapping that node is looked up; if no such child exists nothing changes.
                var cdo = GetNodeByInternalObject(gmModuleInterface._Instance.GetNodeByObject(gmObj));
                if (cdo != null)
                {
                    if (cdo.InternalObject != null)
                    {
                        cdo.DisplayName = cdo.InternalObject.ToString();
                    }
                }
            }

            public void ReleaseAllObjects()
            {
                // A snapshot is iterated so the changes ChangeObjectGroup makes to the node lists
                // don't affect the loop.
                var l = new List<CommonDataObjectNode>();
                l.AddRange(SubObjectList);

                // The empty group name sends each object to the free-objects group.
                foreach (var subcdo in l)
                    gmModuleInterface._Instance.GetGlobalObjectGroupData().ChangeObjectGroup(subcdo.InternalObject as CommonDataObjectNode, string.Empty);

                SubObjectList.Clear();
            }

            public void DeleteAllObjects()
            {
                // Iterating a copy keeps the loop independent of changes RemoveWorkObject may make
                // to the node lists.
                var l = new List<CommonDataObjectNode>();
                l.AddRange(SubObjectList);

                foreach (var subcdo in l)
                {
                    // Children may hold the gmObjectBase directly or wrapped in a
                    // CommonDataObjectNode; both forms are handled and anything else is skipped.
                    var gmo = subcdo.InternalObject as gmObjectBase;
                    if (gmo != null) gmModuleUI._Instance.RemoveWorkObject(gmModuleInterface._Instance.GetWorkObject(gmo));
                    else
                    {
                        var cdo = subcdo.InternalObject as CommonDataObjectNode;
                        if (cdo != null)
                        {
                            var pkt = cdo.InternalObject as gmObjectBase;
                            if (pkt != null) gmModuleUI._Instance.RemoveWorkObject(gmModuleInterface._Instance.GetWorkObject(pkt));
                        }
                    }
                }

                SubObjectList.Clear();
            }

            public void RenameGroup(string newname)
            {
                // For gmObjectGroupNamed the DisplayName is the group name, so this renames the
                // group itself.
                DisplayName = newname;

                // Each object's AdditionalGroupName is updated so later AddObjectToGroup calls
                // find this group under its new name; every child must wrap a CommonDataObjectNode
                // holding a gmObjectBase, or the cast throws.
                foreach (CommonDataObjectNode node in SubObjectList)
                {
                    ((gmObjectBase)(node.InternalObject as CommonDataObjectNode).InternalObject).AdditionalGroupName = newname;
                }
            }

            public void HighlightAllObjects()
            {
                // The temporary display list is cleared first, so only this group's objects end up
                // highlighted.
                var disp = gmModuleInterface._Instance.GC.TGL;
                disp.Clear();

                // Drawing happens between StartHighlightMode and StopHighlightMode, and RedrawTemp
                // afterwards shows the result.
                disp.StartHighlightMode(false);
                foreach (CommonDataObjectNode node in SubObjectList)
                {
                    ((gmObjectBase)((CommonDataObjectNode)node.InternalObject).InternalObject).drawObject(disp);
                }
                disp.StopHighlightMode();
                gmModuleInterface._Instance.GC.RedrawTemp();
            }


            public void ShowAllPosFlags()
            {
                // Only children whose own node is visible are changed, and one graphic refresh
                // runs after the loop instead of one per object.
                foreach (var node in SubObjectList)
                {
                    if (node.IsVisible)
                    {
                        var gmobj = ((CommonDataObjectNode)node.InternalObject).InternalObject as gmObjectBase;
                        gmobj.displayPosFlag = gmObjectBase.DisplayPosflagDef.Yes;
                        // With the flag just set to Yes this yields true, which is then applied to
                        // the object's node.
                        bool visib = getPosFlagVisibilityOf(gmobj);
                        bool ok = CommonDataTextTool.SetPosFlagVisibility(node.InternalObject as CommonDataObjectNode, visib);
                        gmobj.RebuildAndRedraw(false);
                    }
                }
                InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
            }

            public void HideAllPosFlags()
            {
                // Mirrors ShowAllPosFlags: the flag is set to No, so the computed visibility is
                // false.
                foreach (var node in SubObjectList)
                {
                    if (node.IsVisible)
                    {
                        var gmobj = ((CommonDataObjectNode)node.InternalObject).InternalObject as gmObjectBase;
                        gmobj.displayPosFlag = gmObjectBase.DisplayPosflagDef.No;
                        bool visib = getPosFlagVisibilityOf(gmobj);
                        bool ok = CommonDataTextTool.SetPosFlagVisibility(node.InternalObject as CommonDataObjectNode, visib);
                        gmobj.RebuildAndRedraw(false);
                    }
                }
                InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
            }

            /// <summary>
            /// Only visible area objects count; the first one sets the reference mode and the first
            /// mismatch returns false, so modes [Elling, X, Elling] stop at the second. With no or
            /// one such object the result is true.
            /// </summary>
            public bool consistentAreaCalculationMode()
            {
                bool consistent = true;

                bool first = true;
                // The Elling start value is only a placeholder; the first visible area object
                // overwrites it.
                gmObjectBase.AreaCalculationModeDef areaCalculationModeDef = gmObjectBase.AreaCalculationModeDef.Elling;
                foreach (CommonDataObjectNode node in SubObjectList)
                {
                    if (nodeVisible(node))
                    {
                        var gmobj = ((CommonDataObjectNode)node.InternalObject).InternalObject as gmObjectArea;
                        if (gmobj != null)
                        {
                            if (first)
                            {
                                first = false;
                                areaCalculationModeDef = gmobj.AreaCalculationMode;
                            }
                            else if (areaCalculationModeDef != gmobj.AreaCalculationMode)
                            {
                                consistent = false;
                                break;
                            }
                        }
                    }
                }
                return consistent;
            }

            public void ChangeAreaCalculationMode(gmObjectBase.AreaCalculationModeDef areaCalculationModeDef)
            {
                // Hidden children and objects that are not gmObjectArea keep their mode.
                foreach (CommonDataObjectNode node in SubObjectList)
                {
                    if (nodeVisible(node))
                    {
                        var gmobj = ((CommonDataObjectNode)node.InternalObject).InternalObject as gmObjectArea;
                        if (gmobj != null)
                        {
                            gmobj.AreaCalculationMode = areaCalculationModeDef;
                            gmobj.RebuildAndRedraw(false);
                        }
                    }
                }
                InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
            }

            /// <summary>
            /// Same scheme as consistentAreaCalculationMode, but every visible gmObjectBase is
            /// compared by colorSource.
            /// </summary>
            public bool consistentColorSourceDef()
            {
                bool consistent = true;

                bool first = true;
                gmObjectBase.ColorSourceDef colorSourceDef = gmObjectBase.ColorSourceDef.ByPosition;
                foreach (CommonDataObjectNode node in SubObjectList)
                {
                    if (nodeVisible(node))
                    {
                        var gmobj = ((CommonDataObjectNode)node.InternalObject).InternalObject as gmObjectBase;
                        if (gmobj != null)
                        {
                            if (first)
                            {
                                first = false;
                                colorSourceDef = gmobj.colorSource;
                            }
                            else if (colorSourceDef != gmobj.colorSource)
                            {
                                consistent = false;
                                break;
                            }
                        }
                    }
                }
                return consistent;
            }

            public void ChangeOriginObjectColor(gmObjectBase.ColorSourceDef colorSource)
            {
                // Only visible objects get the new colour source; a single graphic refresh follows
                // the loop.
                foreach (CommonDataObjectNode node in SubObjectList)
                {
                    if (nodeVisible(node))
                    {
                        var gmobj = ((CommonDataObjectNode)node.InternalObject).InternalObject as gmObjectBase;
                        if (gmobj != null)
                        {
                            gmobj.colorSource = colorSource;
                            gmobj.RebuildAndRedraw(false);
                        }
                    }
                }
                InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
            }

            /// <summary>
            /// A child counts as visible only when both IsVisible and IsVisibleByNode of the
            /// wrapped node are true.
            /// </summary>
            private bool nodeVisible(CommonDataObjectNode subnode)
            {
                if (((CommonDataObjectNode)subnode.InternalObject).IsVisible)
                {
                    return ((CommonDataObjectNode)subnode.InternalObject).IsVisibleByNode;
                }
                return false;
            }

            private bool getPosFlagVisibilityOf(gmObjectBase gmobj)
            {
                bool visib = true;
                // Only DisplayPosflagDef.No hides the flag; any other value gives true.
                if (gmobj.displayPosFlag == gmObjectBase.DisplayPosflagDef.No)
                {
                    visib = false;
                }
                return visib;
            }
        }


        public class gmObjectGroupNamed : gmObjectGroupBase, ICommonGroupData, SerializationInterface, IBillingCriteriaContainer, IGeoInsideSelection
        {
            public gmObjectGroupNamed()
            {
            }

            public String Name { get { return GetName(); } }

            /// <summary>
            /// Both IDs stay Guid.Empty for groups stored before version 2.
            /// </summary>
            Guid _kostentraegerID = Guid.Empty;
            public Guid KostentraegerID { get { return _kostentraegerID; } set { _kostentraegerID = value; } }
            Guid _ortID = Guid.Empty;
            public Guid OrtID { get { return _ortID; } set { _ortID = value; } }
            public bool IsSelectableObject { get { return true; } }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                // The IDs are handled only for version 2 data and come before the base data;
                // moving them after the base call would change the order of the stored data.
                cb.HandleVersion(2);
                if (cb.SerializationVersion == 2)
                {
                    _kostentraegerID = cb.AddGUID(_kostentraegerID);
                    _ortID = cb.AddGUID(_ortID);
                }
                base.DefineSerializationData(cb);
            }

            public override string GetName()
            {
                return DisplayName;
            }

            public List<IBillingCriteriaContainer> GetChildObjektList()
            {
                // Children that are not CommonDataObjectNode wrappers produce null, which OfType
                // drops together with objects that are not IBillingCriteriaContainer.
                var ccc = (
                           from gmso in this.SubObjectList
                           let a = gmso.InternalObject as CommonDataObjectNode
                           select a == null ? null : a.InternalObject
                          ).OfType<IBillingCriteriaContainer>();

                return ccc.ToList();
            }

            public IEnumerable<InterfacePointBase> GetCheckPoints()
            {
                var ccc = GetChildObjektList();
                // Each child is cast to IGeoInsideSelection, so every billing child must also
                // implement it or enumeration throws; the child list is built now, but the points
                // are produced lazily.
                var result = ccc.SelectMany((IBillingCriteriaContainer co) => ((IGeoInsideSelection)co).GetCheckPoints());
                return result;
            }
        }
    }
}
