/*
 * Shows the object groups of the global group data as a checkable DevExpress tree and links it to
 * the graphics and to the XctrlEasyGMObjektdaten tree. ReloadGroupData copies each member's
 * visibility from its real object, rebuilds the tree through the nested
 * UIToolTreeListUpdateGroupData, sorts it and raises GroupDataReloaded. Right-clicking a group
 * node stores that group in _currentPopupMenuGroup. The menu item handlers all act on that stored
 * group and then ask gmModuleUI to reload the control. Check changes flow both ways: this control
 * pushes check state to the connected nodes of other trees, and FireNodeCheckChanged pulls a check
 * state back from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using lorsaTra.Common;
using torvaRel;
using calvaTec;
using calvaTec.DataStructures;
using static calvaTec.DataStructures.gmObjectGroupData;
using lorlaZa;
using garvotor_Imagemanagement;
using gardeZo;
using caltaBex;
using fenreNo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace lorsaTra.easyGM
{
    /// <summary>
    /// Lives as a single static instance through _Instance, which each new control overwrites in
    /// its constructor.
    /// </summary>
    public class xctrlEasyGMTreeListGroup : XtraUserControl
    {
        /// <summary>
        /// Last node focused in this tree; SelectCurrentNode reads it, and a null value there
        /// clears the temporary graphics.
        /// </summary>
        private CommonDataObjectNode _currentSelectedNode;

        /// <summary>
        /// Group whose node was right-clicked last; every popup menu item handler acts on this
        /// group.
        /// </summary>
        private gmObjectGroupNamed _currentPopupMenuGroup;

        /// <summary>
        /// Outermost node of a running recursive check change, so only that call restores redrawing
        /// and refreshes buffered nodes.
        /// </summary>
        private TreeListNode _parentChangedCheckStateNode;

        private EventHandler _GroupDataReloaded;

        private static xctrlEasyGMTreeListGroup _instance;

        /// <summary>
        /// Created lazily on the first ReloadGroupData and reused after that, so columns are built
        /// only once.
        /// </summary>
        private UIToolTreeListUpdateGroupData OwnTreeListTool;

        /// <summary>
        /// Chooses the filter mode of CheckObjectSelection: true accepts only objects already in
        /// the group (removing), false only objects outside it (adding).
        /// </summary>
        private bool FlagSelectInGroup;

        private IContainer components;

        private xctrlTreeList xctrlTreeList_GROUPS;

        private BarManager barManager1;

        private BarDockControl barDockControlTop;

        private BarDockControl barDockControlBottom;

        private BarDockControl barDockControlLeft;

        private BarDockControl barDockControlRight;

        private PopupMenu popupMenuGroup;

        private BarButtonItem barButtonItemAddObjects;

        private BarButtonItem barButtonItemRemoveObjects;

        private BarButtonItem barButtonItemRenameGroup;

        private BarButtonItem barButtonItemTerminateGroup;

        private BarButtonItem barButtonItemEditGroups;

        private BarButtonItem barButtonItemPosFlag;

        private BarButtonItem barButtonItemShowPosFlag;

        private BarButtonItem barButtonItemHidePosFlag;

        private PopupMenu popupMenuPosFlag;

        private BarButtonItem barButtonItemEditObjectData;

        private BarButtonItem barButtonItemCalculationModeElling;

        private BarButtonItem barButtonItemCalculationModeTriangulation;

        private BarButtonItem barButtonItemOriginObjectColorPosition;

        private BarButtonItem barButtonItemOriginObjectColorOption;

        private PopupMenu popupMenuEditObjectData;

        private BarButtonItem barButtonItemDeleteGroup;

        [Category("Benutzerdefiniert")]
        public event EventHandler GroupDataReloaded
        {
            add
            {
                // Lock-free add: combine with the current delegate and store it only if no other
                // thread replaced the field meanwhile, otherwise retry with the newer value.
                EventHandler eventHandler = this._GroupDataReloaded;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this._GroupDataReloaded, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                // Same compare-and-swap retry loop as the add accessor, using Delegate.Remove.
                EventHandler eventHandler = this._GroupDataReloaded;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this._GroupDataReloaded, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        [Category("Benutzerdefiniert")]
        public event EventHandler ColumnFilterChanged
        {
            // Forwards subscriptions straight to the inner tree list, so handlers receive that
            // control as sender.
            add
            {
                this.xctrlTreeList_GROUPS.ColumnFilterChanged += value;
            }
            remove
            {
                this.xctrlTreeList_GROUPS.ColumnFilterChanged -= value;
            }
        }

        [Browsable(false)]
        [Category("Benutzerdefiniert")]
        public string FindFilterText
        {
            get
            {
                return this.xctrlTreeList_GROUPS.FindFilterText;
            }
            set
            {
                this.xctrlTreeList_GROUPS.FindFilterText = value;
            }
        }

        public static xctrlEasyGMTreeListGroup _Instance
        {
            get
            {
                return xctrlEasyGMTreeListGroup._instance;
            }
            set
            {
                xctrlEasyGMTreeListGroup._instance = value;
            }
        }

        public xctrlEasyGMTreeListGroup()
        {
            this.InitializeComponent();
            xctrlEasyGMTreeListGroup._Instance = this;
            this.SetIcons();
        }

        private void SetIcons()
        {
            this.barButtonItemAddObjects.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/modul_daten/listlight.png", true, 24, 24);
            this.barButtonItemRemoveObjects.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/modul_daten/listrem.png", true, 24, 24);
            this.barButtonItemRenameGroup.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/g_eratw_auth/11_rename.png", true, 24, 24);
            this.barButtonItemTerminateGroup.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/technical/basic/1010_flag_remove.png", true, 24, 24);
            this.barButtonItemEditGroups.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/filter/16+_Alle_markieren.png", true, 24, 24);
            this.barButtonItemDeleteGroup.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/g_dat/102_delete.png", true, 24, 24);
            this.barButtonItemPosFlag.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/2_punktfolge/80_punktfolge_pktnr_02.png", true, 24, 24);
            this.barButtonItemShowPosFlag.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/g_symbole/40_see_light.png", true, 24, 24);
            this.barButtonItemHidePosFlag.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/g_dat/103_prog.png", true, 24, 24);
            this.barButtonItemEditObjectData.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/g_geom_map/31_color_on.png", true, 24, 24);
            this.barButtonItemCalculationModeElling.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/modul_to/140_data_no_search.png", true, 24, 24);
            this.barButtonItemCalculationModeTriangulation.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/modul_to/140_data_no_search.png", true, 24, 24);
            this.barButtonItemOriginObjectColorPosition.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/g_symbole/13_key_more.png", true, 24, 24);
            this.barButtonItemOriginObjectColorOption.ImageOptions.Image = Management._Instance.GetImage("N8796image://icons/g_symbole/13_key_more.png", true, 24, 24);
        }

        public xctrlEasyGMTreeListGroup.UIToolTreeListUpdateGroupData GetOwnTreeListTool()
        {
            return this.OwnTreeListTool;
        }

        /// <summary>
        /// Rebuilds the tree from the current global group data; call it after any group membership
        /// or visibility change.
        /// </summary>
        public void ReloadGroupData()
        {
            if (this.OwnTreeListTool == null)
            {
                this.OwnTreeListTool = new xctrlEasyGMTreeListGroup.UIToolTreeListUpdateGroupData();
                this.OwnTreeListTool.SetTreeList(this.xctrlTreeList_GROUPS.GetMainTreeList());
                this.OwnTreeListTool.CallCreateTreeListColumns();
            }
            // Each child of the group list node is treated as a group, and each child of a group
            // as a member whose InternalObject is the real object node.
            CommonDataObjectNode groupListNode = gmModuleInterface._Instance.GetGlobalObjectGroupData().GroupListNode;
            using (List<CommonDataObjectNode>.Enumerator enumerator = groupListNode.SubObjectList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    gmObjectGroupBase objectGroup = (gmObjectGroupBase)enumerator.Current;
                    int visibleCount = 0;
                    using (List<CommonDataObjectNode>.Enumerator enumerator2 = objectGroup.SubObjectList.GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            CommonDataObjectNode commonDataObjectNode = enumerator2.Current;
                            CommonDataObjectNode realObjectNode = (CommonDataObjectNode)commonDataObjectNode.InternalObject;
                            // A group counts as visible when at least one member is visible. For
                            // example, three members with one visible give visibleCount 1, so the
                            // group is shown checked; zero visible members uncheck it.
                            if (realObjectNode.IsVisible)
                            {
                                visibleCount++;
                            }
                            // Member nodes mirror the real object's visibility, and AddTreeNode
                            // turns that flag into the check box state.
                            commonDataObjectNode.IsVisible = realObjectNode.IsVisible;
                        }
                    }
                    if (visibleCount > 0)
                    {
                        objectGroup.IsVisible = true;
                    }
                    else
                    {
                        objectGroup.IsVisible = false;
                    }
                }
            }
            // The tree is filled only after the visibility loop, so the check boxes show the
            // updated flags; sorting then orders the groups by name.
            this.OwnTreeListTool.SetRootNodeData(groupListNode, true);
            this.SortTreeList();
            // Copies the delegate into a local first, so a handler removed on another thread
            // between the null test and the call cannot cause a null call.
            EventHandler groupDataReloaded = this._GroupDataReloaded;
            if (groupDataReloaded != null)
            {
                groupDataReloaded(this, EventArgs.Empty);
            }
        }

        private void xctrlEasyGMTreeListGroup_Load(object sender, EventArgs e)
        {
            // Skips loading in the designer, where the module singletons used by ReloadGroupData
            // are not available.
            if (base.DesignMode)
            {
                return;
            }
            this.ReloadGroupData();
            // The handlers are attached after the first fill, so focus and check changes raised
            // while the tree is first built do not reach them.
            this.xctrlTreeList_GROUPS.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.treeListGroups_FocusedNodeChanged);
            this.xctrlTreeList_GROUPS.AfterCheckNode += new NodeEventHandler(this.treeListGroups_AfterCheckNode);
            this.xctrlTreeList_GROUPS.PopupMenuShowing += new PopupMenuShowingEventHandler(this.treeListGroups_PopupMenuShowing);
        }

        private void treeListGroups_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only node menus on nodes tagged with a named group open the group menu; member nodes
            // and empty space are ignored here.
            if (e.MenuType != TreeListMenuType.Node)
            {
                return;
            }
            TreeListHitInfo hitInfo = e.HitInfo;
            object obj = (hitInfo != null) ? hitInfo.Node?.Tag : null;
            gmObjectGroupNamed gmObjectGroupNamed = obj as gmObjectGroupNamed;
            if (gmObjectGroupNamed == null)
            {
                return;
            }
            // The ungrouped group cannot be renamed, released or have objects removed; those items
            // are enabled again for any other group.
            bool enabled = gmObjectGroupNamed.Name != Tableconstants.IDS_GROUP_NAME_UNGROUPED;
            this.barButtonItemRemoveObjects.Enabled = enabled;
            this.barButtonItemRenameGroup.Enabled = enabled;
            this.barButtonItemTerminateGroup.Enabled = enabled;
            // Stored before the menu opens, because the item handlers run later and only get the
            // clicked item.
            this._currentPopupMenuGroup = gmObjectGroupNamed;
            this.popupMenuGroup.ShowPopup(Control.MousePosition);
        }

        private void CallRenameGroup(object sender, ItemClickEventArgs e)
        {
            gmModuleUI._Instance.ChangeGroupName(this._currentPopupMenuGroup);
        }

        /// <summary>
        /// Releases every object of the group, then reloads the control so the tree shows the new
        /// membership.
        /// </summary>
        private void CallReleaseGroup(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            this._currentPopupMenuGroup.ReleaseAllObjects();
            gmModuleUI._Instance.CallReloadGroupControl();
        }

        private void CallEditGroup(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            xctrlEasyGMGroupAssignment.ShowForm(this._currentPopupMenuGroup);
        }

        private void CallShowPosFlag(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            this._currentPopupMenuGroup.ShowAllPosFlags();
            gmModuleUI._Instance.CallReloadGroupControl();
        }

        private void CallHidePosFlag(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            this._currentPopupMenuGroup.HideAllPosFlags();
            gmModuleUI._Instance.CallReloadGroupControl();
        }

        private void CallChangeAreaCalculationMode(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            // If the group's objects do not share one setting, the user is asked first; answering
            // No aborts and leaves every object unchanged, answering Yes applies the new mode to
            // all.
            if (!this._currentPopupMenuGroup.consistentAreaCalculationMode() && this.showMessageBoxUnConsistentOptionbase())
            {
                return;
            }
            // Both calculation mode items share this handler, which tells them apart by the
            // clicked item; any other item falls back to Triangulation.
            if (e.Item == this.barButtonItemCalculationModeElling)
            {
                this._currentPopupMenuGroup.ChangeAreaCalculationMode(gmObjectBase.AreaCalculationModeDef.Elling);
            }
            else if (e.Item == this.barButtonItemCalculationModeTriangulation)
            {
                this._currentPopupMenuGroup.ChangeAreaCalculationMode(gmObjectBase.AreaCalculationModeDef.Triangulation);
            }
            else
            {
                this._currentPopupMenuGroup.ChangeAreaCalculationMode(gmObjectBase.AreaCalculationModeDef.Triangulation);
            }
            gmModuleUI._Instance.CallReloadGroupControl();
        }

        private void CallChangeOriginObjectColor(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            // Same consistency prompt as for the calculation mode, here for the colour source of
            // the group's objects.
            if (!this._currentPopupMenuGroup.consistentColorSourceDef() && this.showMessageBoxUnConsistentOptionbase())
            {
                return;
            }
            // A click from any other item changes nothing, but the control is still reloaded.
            if (e.Item == this.barButtonItemOriginObjectColorPosition)
            {
                this._currentPopupMenuGroup.ChangeOriginObjectColor(gmObjectBase.ColorSourceDef.ByPosition);
            }
            else if (e.Item == this.barButtonItemOriginObjectColorOption)
            {
                this._currentPopupMenuGroup.ChangeOriginObjectColor(gmObjectBase.ColorSourceDef.ByUser);
            }
            gmModuleUI._Instance.CallReloadGroupControl();
        }

        /// <summary>
        /// Returns true only when the user answers No to the inconsistency warning, so a true
        /// result tells the caller to cancel.
        /// </summary>
        private bool showMessageBoxUnConsistentOptionbase()
        {
            bool result = false;
            string iDS_SIDE_WARNING_OBJECT_GROUP_NOT_CONSISTENT_FPPT = Tableconstants.IDS_SIDE_WARNING_OBJECT_GROUP_NOT_CONSISTENT_FPPT;
            if (DialogResult.No == garvotorMessageBox.ShowMessage(iDS_SIDE_WARNING_OBJECT_GROUP_NOT_CONSISTENT_FPPT, Tableconstants.IDS_CAPTION_WARNING, new DialogResult[]
            {
                DialogResult.Yes,
                DialogResult.No
            }, IconTypes.Frage, null))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Selection filter for the interactive context. Objects that are not gmObjectBase are
        /// always rejected. With FlagSelectInGroup true, an object named into the current group is
        /// accepted; with it false, only objects whose AdditionalGroupName differs are accepted.
        /// For example, in add mode an object already in group "A" is rejected while the user adds
        /// to "A".
        /// </summary>
        public bool CheckObjectSelection(object connectedObject)
        {
            bool result = false;
            if (connectedObject is gmObjectBase)
            {
                if (((gmObjectBase)connectedObject).AdditionalGroupName.CompareTo(this._currentPopupMenuGroup.GetName()) == 0)
                {
                    if (this.FlagSelectInGroup)
                    {
                        result = true;
                    }
                }
                else if (!this.FlagSelectInGroup)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Lets the user pick objects in the graphics one by one until the selection loop returns
        /// anything other than InputSelect, then closes the context.
        /// </summary>
        private void CallAddObjectToGroup(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            graphicInteractiveContext graphicInteractiveContext = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            graphicInteractiveContext.DisplayText(Tableconstants.IDS_MESSAGE_PLEASE_SELECT_OBJECTS_TO_ADD);
            graphicInteractiveContext.AddSelectionByType(typeof(gmObjectBase));
            graphicInteractiveContext.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(this.CheckObjectSelection));
            // Set before the first SelectObject, because CheckObjectSelection reads it while the
            // user picks.
            this.FlagSelectInGroup = false;
            while (graphicInteractiveContext.SelectObject() == InputKind.InputSelect)
            {
                gmObjectBase gmObjectBase = graphicInteractiveContext.SelectedObject as gmObjectBase;
                if (gmObjectBase != null)
                {
                    CommonDataObjectNode nodeByObject = gmModuleInterface._Instance.GetNodeByObject(gmObjectBase);
                    if (nodeByObject != null)
                    {
                        // The object is taken out of its old group before its group name changes
                        // and added back after, and the control reloads after each pick so the
                        // tree follows every step.
                        gmModuleInterface._Instance.GetGlobalObjectGroupData().RemoveObjectFromGroup(nodeByObject);
                        gmObjectBase.AdditionalGroupName = this._currentPopupMenuGroup.GetName();
                        gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(nodeByObject);
                        gmModuleUI._Instance.CallReloadGroupControl();
                    }
                    else
                    {
                        // An object with no node in the module data cannot be moved, so an
                        // internal error is shown and the loop waits for the next pick.
                        DialogResult dialogResult = garvotorMessageBox.ShowMessage(Tableconstants.IDS_MESSAGE_INTERNAL_ERROR, Tableconstants.IDS_CAPTION_ERROR, null);
                    }
                }
            }
            graphicInteractiveContext.CloseContext();
        }

        private void CallRemoveObjectFromGroup(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            graphicInteractiveContext graphicInteractiveContext = gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            graphicInteractiveContext.DisplayText(Tableconstants.IDS_MESSAGE_PLEASE_SELECT_OBJECTS_TO_REMOVE);
            graphicInteractiveContext.AddSelectionByType(typeof(gmObjectBase));
            graphicInteractiveContext.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(this.CheckObjectSelection));
            // Remove mode: the filter now accepts only objects that already belong to the current
            // group.
            this.FlagSelectInGroup = true;
            while (graphicInteractiveContext.SelectObject() == InputKind.InputSelect)
            {
                gmObjectBase gmObjectBase = graphicInteractiveContext.SelectedObject as gmObjectBase;
                if (gmObjectBase != null)
                {
                    CommonDataObjectNode nodeByObject = gmModuleInterface._Instance.GetNodeByObject(gmObjectBase);
                    if (nodeByObject != null)
                    {
                        gmModuleInterface._Instance.GetGlobalObjectGroupData().RemoveObjectFromGroup(nodeByObject);
                        // An empty group name moves the object out of the named group; it is then
                        // added back to the group data under that empty name.
                        gmObjectBase.AdditionalGroupName = string.Empty;
                        gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(nodeByObject);
                        gmModuleUI._Instance.CallReloadGroupControl();
                    }
                    else
                    {
                        DialogResult dialogResult = garvotorMessageBox.ShowMessage(Tableconstants.IDS_MESSAGE_INTERNAL_ERROR, Tableconstants.IDS_CAPTION_ERROR, null);
                    }
                }
            }
            graphicInteractiveContext.CloseContext();
        }

        private void treeListGroups_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            CommonDataObjectNode node = e.Node.Tag as CommonDataObjectNode;
            if (node == null)
            {
                return;
            }
            this.SelectNode(node);
        }

        /// <summary>
        /// Stores the node so SelectCurrentNode can repeat the selection later, for example from
        /// outside this control.
        /// </summary>
        private void SelectNode(CommonDataObjectNode node)
        {
            this._currentSelectedNode = node;
            this.SelectCurrentNode();
        }

        /// <summary>
        /// Mirrors the stored selection in the graphics. A group node highlights all its objects. A
        /// member node selects its real object through XctrlEasyGMObjektdaten: if that object is
        /// already focused there, that control reselects it; otherwise every tree node linked to
        /// the object fires a selection change.
        /// </summary>
        public void SelectCurrentNode()
        {
            if (this._currentSelectedNode == null)
            {
                gmModuleInterface._Instance.GC.ClearTemporaryGraphicAndRedrawAll();
                return;
            }
            gmObjectGroupNamed gmObjectGroupNamed = this._currentSelectedNode as gmObjectGroupNamed;
            if (gmObjectGroupNamed != null)
            {
                gmObjectGroupNamed.HighlightAllObjects();
                return;
            }
            CommonDataObjectNode commonDataObjectNode = this._currentSelectedNode.InternalObject as CommonDataObjectNode;
            if (commonDataObjectNode == null)
            {
                return;
            }
            // Compares by reference with the Tag of the other control's focused node, so a second
            // selection of the same object is not fired again.
            if (commonDataObjectNode == XctrlEasyGMObjektdaten._Instance.GetFocusedNode().Tag)
            {
                XctrlEasyGMObjektdaten._Instance.SelectCurrentNode();
                return;
            }
            using (List<object>.Enumerator enumerator = commonDataObjectNode.ConnectedTreeNodeList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TreeListNode nodeTo = (TreeListNode)enumerator.Current;
                    XctrlEasyGMObjektdaten._Instance.FireNodeSelectionChanged(nodeTo);
                }
            }
        }

        /// <summary>
        /// Handles a check change. A member node (one with an InternalObject) pushes its state to
        /// every tree node linked to its real object and then updates its group's check box. A
        /// group or root node pushes its state to its children recursively while graphic redrawing
        /// is paused.
        /// </summary>
        private void treeListGroups_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.Tag == null)
            {
                return;
            }
            if (e.Node.Tag is CommonDataObjectNode)
            {
                CommonDataObjectNode commonDataObjectNode = (CommonDataObjectNode)e.Node.Tag;
                if (commonDataObjectNode.InternalObject != null)
                {
                    using (List<object>.Enumerator enumerator = ((CommonDataObjectNode)commonDataObjectNode.InternalObject).ConnectedTreeNodeList.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            TreeListNode treeListNode = (TreeListNode)enumerator.Current;
                            // Each linked node is set and then reported to XctrlEasyGMObjektdaten,
                            // which keeps the other tree in step.
                            treeListNode.TreeList.SetNodeCheckState(treeListNode, e.Node.CheckState, false);
                            XctrlEasyGMObjektdaten._Instance.FireNodeCheckChanged(treeListNode);
                        }
                    }
                    TreeListNode parentNode = e.Node.ParentNode;
                    int checkedCount = 0;
                    // The loop stops at the first checked sibling, so checkedCount is only 0 or 1;
                    // the group is checked when any member is checked and unchecked when none is.
                    foreach (TreeListNode siblingNode in parentNode.Nodes)
                    {
                        if (siblingNode.Checked)
                        {
                            checkedCount++;
                            break;
                        }
                    }
                    if (checkedCount > 0)
                    {
                        parentNode.Checked = true;
                        return;
                    }
                    parentNode.Checked = false;
                    return;
                }
                else
                {
                    // Redrawing stays off for the whole recursive pass, so many child changes lead
                    // to one refresh instead of one per node.
                    UIToolTreeListUpdate.RedrawGraphicActive = false;
                    // Only the first, outermost call stores its node; nested calls for child
                    // groups keep it unchanged.
                    this._parentChangedCheckStateNode = this._parentChangedCheckStateNode ?? e.Node;
                    this.xctrlTreeList_GROUPS.GetMainTreeList().SetNodeCheckState(e.Node, e.Node.CheckState, true);
                    foreach (TreeListNode node in e.Node.Nodes)
                    {
                        this.xctrlTreeList_GROUPS.GetMainTreeList().SetNodeCheckState(node, e.Node.CheckState, false);
                        NodeEventArgs e2 = new NodeEventArgs(node);
                        // Each child is handled as if it had been checked itself, so member
                        // children update their linked nodes and group children recurse further.
                        this.treeListGroups_AfterCheckNode(sender, e2);
                    }
                    // Only the outermost call reaches this branch, so buffered nodes are refreshed
                    // and redrawing is restored once, after all descendants are done.
                    if (this._parentChangedCheckStateNode == e.Node)
                    {
                        gmModuleInterface._Instance.RefreshBufferedNodes();
                        this._parentChangedCheckStateNode = null;
                        UIToolTreeListUpdate.RedrawGraphicActive = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the check state of a node from another tree onto each member node here that links
        /// to it. Only the root, group and member levels are walked, and a member stops scanning
        /// its links at the first match.
        /// </summary>
        public void FireNodeCheckChanged(TreeListNode onnode)
        {
            foreach (TreeListNode rootNode in this.xctrlTreeList_GROUPS.GetMainTreeList().Nodes)
            {
                foreach (TreeListNode groupNode in rootNode.Nodes)
                {
                    foreach (TreeListNode treeListNode in groupNode.Nodes)
                    {
                        CommonDataObjectNode commonDataObjectNode = (CommonDataObjectNode)treeListNode.Tag;
                        if (commonDataObjectNode.InternalObject != null)
                        {
                            using (List<object>.Enumerator enumerator = ((CommonDataObjectNode)commonDataObjectNode.InternalObject).ConnectedTreeNodeList.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    if ((TreeListNode)enumerator.Current == onnode)
                                    {
                                        treeListNode.Checked = onnode.Checked;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts ascending on the first column, the name column made by CreateTreeListColumns;
        /// BeginSort and EndSort apply it as one operation.
        /// </summary>
        public void SortTreeList()
        {
            this.xctrlTreeList_GROUPS.GetMainTreeList().BeginSort();
            this.xctrlTreeList_GROUPS.GetMainTreeList().Columns[0].SortOrder = SortOrder.Ascending;
            this.xctrlTreeList_GROUPS.GetMainTreeList().EndSort();
        }

        /// <summary>
        /// Deletes the group's objects, refreshes the module data without the flag set, and then
        /// rebuilds this tree.
        /// </summary>
        private void barButtonItemDeleteGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this._currentPopupMenuGroup == null)
            {
                return;
            }
            this._currentPopupMenuGroup.DeleteAllObjects();
            gmModuleInterface._Instance.RefreshAll(false);
            gmModuleUI._Instance.CallReloadGroupControl();
        }

        /// <summary>
        /// Disposes the container, which owns the bar manager and the popup menus created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bar manager and three popup menus. The group menu nests the point number and
        /// edit-option menus as drop-down items, and every item is wired to its handler. Both
        /// calculation mode items share one handler, as do both colour items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.xctrlTreeList_GROUPS = new xctrlTreeList();
            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barButtonItemAddObjects = new BarButtonItem();
            this.barButtonItemRemoveObjects = new BarButtonItem();
            this.barButtonItemRenameGroup = new BarButtonItem();
            this.barButtonItemTerminateGroup = new BarButtonItem();
            this.barButtonItemEditGroups = new BarButtonItem();
            this.barButtonItemPosFlag = new BarButtonItem();
            this.popupMenuPosFlag = new PopupMenu(this.components);
            this.barButtonItemShowPosFlag = new BarButtonItem();
            this.barButtonItemHidePosFlag = new BarButtonItem();
            this.barButtonItemEditObjectData = new BarButtonItem();
            this.popupMenuEditObjectData = new PopupMenu(this.components);
            this.barButtonItemCalculationModeElling = new BarButtonItem();
            this.barButtonItemCalculationModeTriangulation = new BarButtonItem();
            this.barButtonItemOriginObjectColorPosition = new BarButtonItem();
            this.barButtonItemOriginObjectColorOption = new BarButtonItem();
            this.popupMenuGroup = new PopupMenu(this.components);
            this.barButtonItemDeleteGroup = new BarButtonItem();
            ((ISupportInitialize)this.barManager1).BeginInit();
            ((ISupportInitialize)this.popupMenuPosFlag).BeginInit();
            ((ISupportInitialize)this.popupMenuEditObjectData).BeginInit();
            ((ISupportInitialize)this.popupMenuGroup).BeginInit();
            base.SuspendLayout();
            this.xctrlTreeList_GROUPS.AllowNodeFocus = true;
            this.xctrlTreeList_GROUPS.Dock = DockStyle.Fill;
            this.xctrlTreeList_GROUPS.FindFilterText = "";
            this.xctrlTreeList_GROUPS.Location = new Point(0, 0);
            this.xctrlTreeList_GROUPS.Name = "xctrlTreeList_GROUPS";
            this.xctrlTreeList_GROUPS.ShowTopBar = false;
            this.xctrlTreeList_GROUPS.Size = new Size(313, 295);
            this.xctrlTreeList_GROUPS.TabIndex = 0;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[]
            {
                this.barButtonItemAddObjects,
                this.barButtonItemRemoveObjects,
                this.barButtonItemRenameGroup,
                this.barButtonItemTerminateGroup,
                this.barButtonItemEditGroups,
                this.barButtonItemPosFlag,
                this.barButtonItemShowPosFlag,
                this.barButtonItemHidePosFlag,
                this.barButtonItemEditObjectData,
                this.barButtonItemCalculationModeElling,
                this.barButtonItemCalculationModeTriangulation,
                this.barButtonItemOriginObjectColorPosition,
                this.barButtonItemOriginObjectColorOption,
                this.barButtonItemDeleteGroup
            });
            this.barManager1.MaxItemId = 16;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(313, 0);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 295);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(313, 0);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 295);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(313, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 295);
            this.barButtonItemAddObjects.Caption = "Zusatzobjekte hinzufügen";
            this.barButtonItemAddObjects.Id = 2;
            this.barButtonItemAddObjects.Name = "barButtonItemAddObjects";
            this.barButtonItemAddObjects.ItemClick += new ItemClickEventHandler(this.CallAddObjectToGroup);
            this.barButtonItemRemoveObjects.Caption = "Zusatzobjekte entfernen";
            this.barButtonItemRemoveObjects.Id = 3;
            this.barButtonItemRemoveObjects.Name = "barButtonItemRemoveObjects";
            this.barButtonItemRemoveObjects.ItemClick += new ItemClickEventHandler(this.CallRemoveObjectFromGroup);
            this.barButtonItemRenameGroup.Caption = "Gruppe umbenennen";
            this.barButtonItemRenameGroup.Id = 4;
            this.barButtonItemRenameGroup.Name = "barButtonItemRenameGroup";
            this.barButtonItemRenameGroup.ItemClick += new ItemClickEventHandler(this.CallRenameGroup);
            this.barButtonItemTerminateGroup.Caption = "Gruppe aufheben";
            this.barButtonItemTerminateGroup.Id = 5;
            this.barButtonItemTerminateGroup.Name = "barButtonItemTerminateGroup";
            this.barButtonItemTerminateGroup.ItemClick += new ItemClickEventHandler(this.CallReleaseGroup);
            this.barButtonItemEditGroups.Caption = "Gruppen bearbeiten";
            this.barButtonItemEditGroups.Id = 6;
            this.barButtonItemEditGroups.Name = "barButtonItemEditGroups";
            this.barButtonItemEditGroups.ItemClick += new ItemClickEventHandler(this.CallEditGroup);
            this.barButtonItemPosFlag.ActAsDropDown = true;
            this.barButtonItemPosFlag.ButtonStyle = BarButtonStyle.DropDown;
            this.barButtonItemPosFlag.Caption = "Punktnummern";
            this.barButtonItemPosFlag.DropDownControl = this.popupMenuPosFlag;
            this.barButtonItemPosFlag.Id = 7;
            this.barButtonItemPosFlag.Name = "barButtonItemPosFlag";
            this.popupMenuPosFlag.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.barButtonItemShowPosFlag),
                new LinkPersistInfo(this.barButtonItemHidePosFlag)
            });
            this.popupMenuPosFlag.Manager = this.barManager1;
            this.popupMenuPosFlag.Name = "popupMenuPosFlag";
            this.barButtonItemShowPosFlag.Caption = "Anzeigen";
            this.barButtonItemShowPosFlag.Id = 8;
            this.barButtonItemShowPosFlag.Name = "barButtonItemShowPosFlag";
            this.barButtonItemShowPosFlag.ItemClick += new ItemClickEventHandler(this.CallShowPosFlag);
            this.barButtonItemHidePosFlag.Caption = "Ausblenden";
            this.barButtonItemHidePosFlag.Id = 9;
            this.barButtonItemHidePosFlag.Name = "barButtonItemHidePosFlag";
            this.barButtonItemHidePosFlag.ItemClick += new ItemClickEventHandler(this.CallHidePosFlag);
            this.barButtonItemEditObjectData.ActAsDropDown = true;
            this.barButtonItemEditObjectData.ButtonStyle = BarButtonStyle.DropDown;
            this.barButtonItemEditObjectData.Caption = "Bearbeitungs-Optionen";
            this.barButtonItemEditObjectData.DropDownControl = this.popupMenuEditObjectData;
            this.barButtonItemEditObjectData.Id = 10;
            this.barButtonItemEditObjectData.Name = "barButtonItemEditObjectData";
            this.popupMenuEditObjectData.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.barButtonItemCalculationModeElling),
                new LinkPersistInfo(this.barButtonItemCalculationModeTriangulation),
                new LinkPersistInfo(this.barButtonItemOriginObjectColorPosition, true),
                new LinkPersistInfo(this.barButtonItemOriginObjectColorOption)
            });
            this.popupMenuEditObjectData.Manager = this.barManager1;
            this.popupMenuEditObjectData.Name = "popupMenuEditObjectData";
            this.barButtonItemCalculationModeElling.Caption = "Oberflächenschraffur Elling";
            this.barButtonItemCalculationModeElling.Id = 11;
            this.barButtonItemCalculationModeElling.Name = "barButtonItemCalculationModeElling";
            this.barButtonItemCalculationModeElling.ItemClick += new ItemClickEventHandler(this.CallChangeAreaCalculationMode);
            this.barButtonItemCalculationModeTriangulation.Caption = "Oberflächenschraffur Dreiecke";
            this.barButtonItemCalculationModeTriangulation.Id = 12;
            this.barButtonItemCalculationModeTriangulation.Name = "barButtonItemCalculationModeTriangulation";
            this.barButtonItemCalculationModeTriangulation.ItemClick += new ItemClickEventHandler(this.CallChangeAreaCalculationMode);
            this.barButtonItemOriginObjectColorPosition.Caption = "INSIDE-Objektfarbe ist abhängig von der Position";
            this.barButtonItemOriginObjectColorPosition.Id = 13;
            this.barButtonItemOriginObjectColorPosition.Name = "barButtonItemOriginObjectColorPosition";
            this.barButtonItemOriginObjectColorPosition.ItemClick += new ItemClickEventHandler(this.CallChangeOriginObjectColor);
            this.barButtonItemOriginObjectColorOption.Caption = "INSIDE-Objektfarbe ist abhängig von der Gruppenfarbe";
            this.barButtonItemOriginObjectColorOption.Id = 14;
            this.barButtonItemOriginObjectColorOption.Name = "barButtonItemOriginObjectColorOption";
            this.barButtonItemOriginObjectColorOption.ItemClick += new ItemClickEventHandler(this.CallChangeOriginObjectColor);
            this.popupMenuGroup.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.barButtonItemAddObjects),
                new LinkPersistInfo(this.barButtonItemRemoveObjects),
                new LinkPersistInfo(this.barButtonItemRenameGroup),
                new LinkPersistInfo(this.barButtonItemTerminateGroup),
                new LinkPersistInfo(this.barButtonItemDeleteGroup),
                new LinkPersistInfo(this.barButtonItemEditGroups, true),
                new LinkPersistInfo(this.barButtonItemPosFlag, true),
                new LinkPersistInfo(this.barButtonItemEditObjectData, true)
            });
            this.popupMenuGroup.Manager = this.barManager1;
            this.popupMenuGroup.Name = "popupMenuGroup";
            this.barButtonItemDeleteGroup.Caption = "Gruppe löschen";
            this.barButtonItemDeleteGroup.Id = 15;
            this.barButtonItemDeleteGroup.Name = "barButtonItemDeleteGroup";
            this.barButtonItemDeleteGroup.ItemClick += new ItemClickEventHandler(this.barButtonItemDeleteGroup_ItemClick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.xctrlTreeList_GROUPS);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.Name = "xctrlEasyGMTreeListGroup";
            base.Size = new Size(313, 295);
            base.Load += new EventHandler(this.xctrlEasyGMTreeListGroup_Load);
            ((ISupportInitialize)this.barManager1).EndInit();
            ((ISupportInitialize)this.popupMenuPosFlag).EndInit();
            ((ISupportInitialize)this.popupMenuEditObjectData).EndInit();
            ((ISupportInitialize)this.popupMenuGroup).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Adapts the shared tree update tool to this control: a single name column, and nodes
        /// whose check box shows the data node's visibility.
        /// </summary>
        public class UIToolTreeListUpdateGroupData : UIToolTreeListUpdate
        {
            public UIToolTreeListUpdateGroupData() : base()
            {
            }

            /// <summary>
            /// Removes all nodes and columns before adding the single column, so it must run before
            /// any node is added; ReloadGroupData calls it only when the tool is first created.
            /// </summary>
            public override void CreateTreeListColumns()
            {
                TreeListColumn treeListColumn = new TreeListColumn();
                treeListColumn.Caption = Tableconstants.IDS_NODE_NAME;
                treeListColumn.FieldName = Tableconstants.IDS_NODE_NAME;
                treeListColumn.Width = 100;
                treeListColumn.Name = Tableconstants.IDS_CTRL_EASYGM_GROUP_OBJECT;
                treeListColumn.Visible = true;
                treeListColumn.VisibleIndex = 1;
                this.OwnTreeList.Nodes.Clear();
                this.OwnTreeList.Columns.Clear();
                this.OwnTreeList.Columns.AddRange(new TreeListColumn[]
                {
                    treeListColumn
                });
            }

            /// <summary>
            /// Each node keeps its data node in Tag; the handlers of this control read that Tag to
            /// tell groups from members.
            /// </summary>
            public override TreeListNode AddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode)
            {
                TreeListNode treeListNode = this.OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
                treeListNode.Tag = dataAddNode;
                treeListNode.Checked = dataAddNode.IsVisible;
                return treeListNode;
            }
        }
    }
}
