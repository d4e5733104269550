/*
 * A DevExpress user control that shows the group hierarchy of a volume-object storage as a tree
 * with checkboxes, and reports the set of enabled groups to listeners through
 * ItemRestrictionChanged. Initialize binds the tree to a copy of the storage's root list,
 * subscribes to grouping and storage events, restores each group's expansion state and raises a
 * first restriction event. Each storage event either recounts and redraws one node or calls
 * HardResetTree, which recounts every group, offers to move faulty items to the default root,
 * rebinds the data and reapplies expansion. DisableUpdates and EnableUpdates, or WrapDisable,
 * suspend this work during bulk changes and finish with a single hard reset. Context menus send a
 * group's items to the associated filter grid or switch Enabled across a whole subtree.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Menu;
using zalroRia;
using lorsaTra.Basis.Filter.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using fennoNor.Extensions.Generic;
using fenreNo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Localization;
using garvotor_Imagemanagement;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra.Basis.Filter.Virtual
{
    public partial class xctrlVirtualVolumeDirTree : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// A copy of GroupStorage.Roots, made in Initialize and bound as the tree's data source.
        /// GroupStorage_RootAdded appends new roots to it, and GetAllEnabledNodes walks it to
        /// collect the enabled groups.
        /// </summary>
        List<VolumeObjectItemGroupRoot> _dataSource;
        /// <summary>
        /// Set only by Initialize. Until then VolumeObjectStorage, GroupStorage, AssociatedGrid and
        /// every menu action that reaches the filter read this field while it is null.
        /// </summary>
        xctrlVirtualVolumeObjectFilter _associatedFilter;

        /// <summary>
        /// While true, treeList_NodeChanged drops check-state changes, so HandleNodeCheckChanged is
        /// not called and no restriction event is raised.
        /// </summary>
        bool _disableCheckStateHandler;
        public xctrlVirtualVolumeDirTree()
        {
            InitializeComponent();
            // Updates start enabled, so storage events and row filtering take effect from the
            // first Initialize onward.
            UpdatesDisabled = false;
        }

        /// <summary>
        /// Its second argument is the full list of enabled groups. Its first argument is the group
        /// that caused the change, or null after Initialize, subtree enable or disable, and the
        /// All, None and Invert buttons.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("GARVOTOR")]
        public event EventHandler<ItemRestrictionChangedEventArgs> ItemRestrictionChanged;



        /// <summary>
        /// Both properties go through _associatedFilter, so they can only be used after Initialize.
        /// </summary>
        protected IGeneralVolumeObjectStorage VolumeObjectStorage
        { get { return _associatedFilter.Storage; } }
        protected VolumeObjectDirectoryStorage GroupStorage
        { get { return VolumeObjectStorage.Groupings; } }

        /// <summary>
        /// Returns the filter passed to Initialize, or null before that call.
        /// </summary>
        public xctrlVirtualVolumeObjectFilter AssociatedGrid
        {
            get
            {
                return _associatedFilter;
            }
        }

        /// <summary>
        /// While true, every storage handler and HardResetTree return at once.
        /// treeList_CustomRowFilter also marks every row as handled without deciding whether it is
        /// visible.
        /// </summary>
        public bool UpdatesDisabled { get; protected set; }

        private void xctrlVolumeDirTree_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the Management image lookups run only at run time.
            if (DesignMode) return;
            SetIcons();

        }

        /// <summary>
        /// Fills imageCollection so that a group's IconIndex, read through ImageIndexFieldName, is
        /// the position of its GroupIconIndexHint value. Hints listed in imageMapping get their own
        /// image, and every other index gets the fallback image.
        /// </summary>
        protected virtual void SetIcons()
        {
            Dictionary<GroupIconIndexHint, Image> imageMapping = new Dictionary<GroupIconIndexHint, Image>
            {
                {GroupIconIndexHint.BuildingPart,Management._Instance.GetImage("miafoejnfilaednjlrjssssad_24",true) },
                {GroupIconIndexHint.Milieu,Management._Instance.GetImage("miafoejnfilaednjlgaagggaav_24",true) },
            };
            Image undefined = Management._Instance.GetImage("miafoejnfilaebdfhbpmngebe_24", true);
            // The size comes from the largest numeric enum value plus one, not from the member
            // count, so indexes stay aligned even if the enum has gaps. For example, values 0, 1
            // and 3 give enumSize 4, and index 2 receives the fallback image.
            int enumSize = Enum.GetValues(typeof(GroupIconIndexHint)).Cast<int>().Max() + 1;
            foreach (var image in Enumerable.Range(0, enumSize).Select(i => 
            {

                return imageMapping.TryGetValue((GroupIconIndexHint)i, out Image code) ? code : undefined;

            }))
            {
                imageCollection.AddImage(image);
            }
        }

        /// <summary>
        /// Must run before the control reacts to anything, because it sets _associatedFilter, on
        /// which every storage accessor depends.
        /// </summary>
        public void Initialize(xctrlVirtualVolumeObjectFilter filter)
        {
            _associatedFilter = filter;
            // The roots are copied into a new list, so RootAdded can append to the bound list
            // without changing GroupStorage.Roots.
            _dataSource = new List<VolumeObjectItemGroupRoot>(GroupStorage.Roots);
            // Counts are calculated before binding, so the Anzahl and Gesamt columns show values
            // on first display.
            GroupStorage.CalculateGroupCounts();
            treeList.DataSource = _dataSource;
            RegisterEvents();

            // Binding alone does not apply each group's stored Expanded flag to its node; this
            // call does.
            InitializeExpandedStates();

            // Sends the starting enabled set with a null group, so listeners can apply the
            // restriction before any user action.
            ItemRestrictionChanged?.Invoke(this, new ItemRestrictionChangedEventArgs(null, GetAllEnabledNodes(_dataSource)));
        }

        /// <summary>
        /// Unsubscribing is tied to Disposed, so storage events stop reaching this control once it
        /// is disposed.
        /// </summary>
        void RegisterEvents()
        {
            GroupStorage.NodeAdded += OnNodeAdded;
            GroupStorage.NodeMoved += OnNodeMoved;
            GroupStorage.NodeRemoved += OnNodeRemoved;
            GroupStorage.RootAdded += GroupStorage_RootAdded;
            GroupStorage.EventsReenabled += OnGeneralUpdate;

            VolumeObjectStorage.ContainerAdded += OnStorageContainerAdded;
            VolumeObjectStorage.ItemAdded += OnStorageItemAdded;
            VolumeObjectStorage.ItemRemoving += OnStorageItemRemoving;

            Disposed += (s, e) => { UnregisterEvents(); };
        }

        private void GroupStorage_RootAdded(object sender, RootAddedEventArgs e)
        {
            // The root is appended even while updates are disabled. In that case HardResetTree
            // returns early, and the new root appears at the next reset, such as the one in
            // EnableUpdates.
            _dataSource.Add(e.AddedRoot);
            HardResetTree();
        }

        void UnregisterEvents()
        {
            GroupStorage.NodeAdded -= OnNodeAdded;
            GroupStorage.NodeMoved -= OnNodeMoved;
            GroupStorage.NodeRemoved -= OnNodeRemoved;
            GroupStorage.EventsReenabled -= OnGeneralUpdate;

            VolumeObjectStorage.ContainerAdded -= OnStorageContainerAdded;
            VolumeObjectStorage.ItemAdded -= OnStorageItemAdded;
            VolumeObjectStorage.ItemRemoving -= OnStorageItemRemoving;
        }

        /// <summary>
        /// Pair with EnableUpdates. Handlers skip their work in between, and nothing is queued for
        /// later.
        /// </summary>
        public void DisableUpdates()
        {
            UpdatesDisabled = true;
        }

        public void EnableUpdates()
        {
            UpdatesDisabled = false;
            // A full reset catches up on every change skipped while updates were disabled.
            HardResetTree();

        }

        /// <summary>
        /// Runs the action with updates suspended. The finally block re-enables updates and resets
        /// the tree even if the action throws, and the exception still propagates.
        /// </summary>
        public void WrapDisable(Action action)
        {
            DisableUpdates();
            try
            {
                action?.Invoke();
            }
            catch { throw; }
            finally
            {
                EnableUpdates();
            }
        }

        /// <summary>
        /// Generic so it can accept whatever EventArgs type EventsReenabled uses. It does not check
        /// UpdatesDisabled itself, because HardResetTree does.
        /// </summary>
        private void OnGeneralUpdate<T>(object sender, T args) where T : EventArgs
        {
            HardResetTree();
        }

        private void OnStorageItemAdded(object sender, VolumeObjectStorageItemAddedEventArgs args)
        {
            if (UpdatesDisabled)
                return;
            VolumeObject3DStorageItem item = args.Item;
            // Only items without dependencies are counted in groups, so items that have
            // dependencies leave the tree unchanged.
            if (item.HasDependencies) return; // only relevant for base elements

            // An item with no group, or with a group Guid that GroupStorage does not know, is
            // moved to DefaultRoot, so every base item ends up counted somewhere.
            if (item.Group == null || !GroupStorage.ContainsGuid(item.Group.Guid))
            {
                item.Group = GroupStorage.DefaultRoot;
            }

            int countSub = item.Group.CalculateItemCounts(GroupStorage.GetInstanceCountMap());

            TreeListNode itemGroupNode = treeList.FindNodeByKeyID(item.Group.Guid);
            // FindNodeByKeyID returns null when no node has that Guid. Counts have still been
            // recalculated, but nothing is redrawn.
            if (itemGroupNode == null) return;
            treeList.RefreshNode(itemGroupNode);
        }

        private void OnStorageItemRemoving(object sender, VolumeObjectStorageItemRemovingEventArgs args)
        {
            if (UpdatesDisabled)
                return;

            VolumeObject3DStorageItem item = args.Item;
            if (item.Group == null) return;

            // The group is recounted and its node is looked up while item.Group still points to
            // it. The item is detached only when that node exists, so if the group has no node,
            // the item keeps its Group.
            int countSub = item.Group.CalculateItemCounts(GroupStorage.GetInstanceCountMap());
            TreeListNode itemGroupNode = treeList.FindNodeByKeyID(item.Group.Guid);
            if (itemGroupNode == null) return;
            item.Group = null;
            treeList.RefreshNode(itemGroupNode);
        }

        public void OnNodeAdded(object sender, NodeAddedEventArgs e)
        {
            if (UpdatesDisabled)
                return;

            TreeListNode parenttreenode = treeList.FindNodeByKeyID(e.ParentNode.Guid);
            if (parenttreenode == null) return;

            // The whole root above the parent is recounted, because the Gesamt totals of every
            // ancestor can change. RefreshDataSource is used instead of RefreshNode so the new
            // child row appears.
            e.ParentNode.GetRoot().CalculateItemCounts(GroupStorage.GetInstanceCountMap());
            treeList.RefreshDataSource();
        }

        public void OnNodeRemoved(object sender, NodeRemovedEventArgs e)
        {
            if (UpdatesDisabled)
                return;

            TreeListNode currenttreenode = treeList.FindNodeByKeyID(e.FormerParent.Guid);
            TreeListNode tn = treeList.FindNodeByKeyID(e.Node.Guid);

            if (currenttreenode == null) return;

            // Same as OnNodeAdded, except the former parent's root is recounted, because the node
            // is no longer below it.
            e.FormerParent.GetRoot().CalculateItemCounts(GroupStorage.GetInstanceCountMap());
            treeList.RefreshDataSource();
        }

        public void OnNodeMoved(object sender, NodeMovedEventArgs e)
        {
            if (UpdatesDisabled)
                return;

            // A move can change counts in two separate branches, so the whole tree is rebuilt.
            HardResetTree();
        }

        public void OnStorageContainerAdded(object sender, EventArgs e)
        {
            if (UpdatesDisabled)
                return;

            // The root's Guid is passed as the key to look up its node.
            TreeListNode containernode = treeList.FindNodeByKeyID(GroupStorage.ContainerRoot.Guid);
            // Only the container root is recounted and redrawn. If it has no node, its counts are
            // left as they were.
            if (containernode != null)
            {
                GroupStorage.ContainerRoot.CalculateItemCounts(GroupStorage.GetInstanceCountMap());
                treeList.RefreshNode(containernode);
            }
        }

        /// <summary>
        /// Rebuilds the whole view. It remembers the scroll row, handles faulty items, recounts
        /// every group, refreshes the bound data, reapplies expansion and restores the scroll row.
        /// It does nothing after disposal or while updates are disabled.
        /// </summary>
        public void HardResetTree()
        {
            if (IsDisposed || UpdatesDisabled) return;

            // Saved before the rebuild, so the same top row index is shown afterwards.
            int i = treeList.TopVisibleNodeIndex;

            List<VolumeObject3DStorageItem> faultItems = GroupStorage.GetFaults().ToList();
            if (faultItems.Count > 0)
            {
                // A Yes/No question asking whether repairable hierarchy errors should be fixed.
                // Only Yes moves every faulty item to DefaultRoot; No keeps them and the reset
                // continues. The question is asked again at every reset while faults remain.
                var mb = garvotorMessageBox.ShowMessage("Fehler in Hierarchiedaten vorhanden. Sollen reparable Fehler behoben werden? (Elemente ohne Einordungshinweise und ohne Eltern-/Kindinformation können alle in den Standardordner verschoben werden.)", "GARVOTOR", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage);

                if (mb == DialogResult.Yes)
                    faultItems.ForEach(f => f.Group = GroupStorage.DefaultRoot);
            }

            GroupStorage.CalculateGroupCounts();
            treeList.RefreshDataSource();
            InitializeExpandedStates();

            treeList.TopVisibleNodeIndex = i;
        }

        /// <summary>
        /// Snapshots every group's Expanded flag before touching any node, because expanding nodes
        /// fires treeList_AfterExpand, which writes Expanded = true back into the group. The tree
        /// is then fully expanded, and each node gets its saved flag back.
        /// </summary>
        void InitializeExpandedStates()
        {
            //hierarchische states aktualisieren
            Dictionary<Guid, bool> expandedStates = System.Linq.Enumerable.ToDictionary(DataSelectorExtensions.TraverseTreeStructure<VolumeObjectDirectoryStorage, IVolumeObjectItemGroup, IVolumeObjectItemGroup>(GroupStorage, (VolumeObjectDirectoryStorage storage) => System.Linq.Enumerable.Cast<IVolumeObjectItemGroup>(storage.Roots), ((IVolumeObjectItemGroup group) => group), ((IVolumeObjectItemGroup group) => group.Children), DataSelectorExtensions.TreeTraversion.PreOrder), (IVolumeObjectItemGroup g) => g.Guid, (IVolumeObjectItemGroup g) => g.Expanded);

            treeList.ExpandAll();
            // Nodes are keyed by the Guid in the KeyFieldName column. ToDictionary throws if two
            // nodes share a Guid.
            Dictionary<Guid, TreeListNode> nodeMapping = System.Linq.Enumerable.ToDictionary(treeList.NodesIterator.All, n => (Guid)n[treeList.KeyFieldName], n => n);

            foreach (IVolumeObjectItemGroup group in DataSelectorExtensions.TraverseTreeStructure<VolumeObjectDirectoryStorage, IVolumeObjectItemGroup, IVolumeObjectItemGroup>(GroupStorage, (VolumeObjectDirectoryStorage storage) => System.Linq.Enumerable.Cast<IVolumeObjectItemGroup>(storage.Roots), ((IVolumeObjectItemGroup g) => g), ((IVolumeObjectItemGroup g) => g.Children), DataSelectorExtensions.TreeTraversion.PreOrder))
            {

                // Groups with no node in the tree are skipped.
                if (nodeMapping.TryGetValue(group.Guid, out TreeListNode correspondingNode))
                {
                    correspondingNode.Expanded = expandedStates[group.Guid];

                }
            }
        }

        private void treeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {

            // A right-click outside a data cell, or on the row indicator, adds the expand and
            // collapse entries to the default menu. A right-click on a cell replaces the menu with
            // group entries.
            if (!e.HitInfo.InRowCell || e.HitInfo.InRowIndicator)
            {
                if (e.HitInfo.Node != null)
                    ShowHierarchyPopup(e);
                return;
            }

            IVolumeObjectItemGroup item = treeList.GetDataRecordByNode(e.HitInfo.Node) as IVolumeObjectItemGroup;

            if (item != null)
            {
                ShowGroupPopup(item, e);
            }

        }

        /// <summary>
        /// Used by the cell editor's menu, which gives no hit info. The hit is recomputed from the
        /// mouse position, and nothing is returned if no group row is under the cursor.
        /// </summary>
        IEnumerable<DXMenuItem> GeneratePopupMenuContent()
        {
            TreeListHitInfo e = treeList.CalcHitInfo(treeList.PointToClient(MousePosition));

            IVolumeObjectItemGroup item = e.Node == null ? null : treeList.GetRow(e.Node.Id) as IVolumeObjectItemGroup;

            return item == null ? Enumerable.Empty<DXMenuItem>() : GeneratePopupMenuContent(e, item);
        }

        /// <summary>
        /// This is an iterator, so the null checks run only when the result is first enumerated,
        /// not when the method is called.
        /// </summary>
        IEnumerable<DXMenuItem> GeneratePopupMenuContent(TreeListHitInfo hitInfo, IVolumeObjectItemGroup item)
        {
            if (hitInfo == null) throw new ArgumentNullException(nameof(hitInfo));
            if (item == null) throw new ArgumentNullException(nameof(item));

            Object columnValue = treeList.GetRowCellValue(hitInfo.Node, hitInfo.Column);

            List<VolumeObject3DStorageItem> activeItemsInFilter = _associatedFilter.GetCurrentlySelected()
                .Where(i => !i.HasDependencies)
                .ToList();

            Dictionary<Guid, List<VolumeObject3DStorageItem>> instanceMap = GroupStorage.GetInstanceMap();
            List<VolumeObject3DStorageItem> activeItemsInGroup;
            // Direct items count only when the group itself is enabled; a disabled group gives an
            // empty list.
            if (item.Enabled && instanceMap.TryGetValue(item.Guid, out List<VolumeObject3DStorageItem> localresult))
            {
                activeItemsInGroup = localresult;
            }
            else
            {
                activeItemsInGroup = new List<VolumeObject3DStorageItem>();
            }

            // Disabled groups are dropped after the full traversal, so their enabled descendants
            // still count. For example, enabled A with 2 items, disabled child B with 3 and
            // enabled grandchild C with 1 give 3 items.
            List<VolumeObject3DStorageItem> itemsInEntireHierarchy = item
                .TraverseTreeStructure(n => n, n => n.Children)
                .Where(n => n.Enabled)
                .SelectMany(n =>
                {
                    if (instanceMap.TryGetValue(n.Guid, out List<VolumeObject3DStorageItem> result))
                    {
                        return result;
                    }
                    else
                    {
                        return Enumerable.Empty<VolumeObject3DStorageItem>();
                    }
                })
                .ToList();

            DXMenuItem selectBoth = new DXMenuItem("Alle direkt in Filter übernehmen", (s, args) =>
            {
                HardResetTree();
            });
            // Names longer than 20 characters are cut to 18 characters plus an ellipsis; names of
            // 19 or 20 characters are kept whole.
            DXSubMenuItem gptext = new DXSubMenuItem($"{"Selektion enthaltener Objekte ("}{(item.Name.Length > 20 ? item.Name.Substring(0, 18) + "…" : item.Name)}{")"}")
            {
                Enabled = itemsInEntireHierarchy.Count > 0
            };
            gptext.Items.Add(new DXMenuItem($"{
                "In Filter übernehmen (enthaltene Objekte typ aktiv): "
            }{activeItemsInGroup.Count}", (s, args) => SelectInGrid(activeItemsInGroup)) { Enabled = activeItemsInGroup.Count > 0 });
            gptext.Items.Add(new DXMenuItem($"{
                "In Filter übernehmen (enthaltene Objekte unabhängig von Typ): "
            }{itemsInEntireHierarchy.Count}", (s, args) => SelectInGrid(itemsInEntireHierarchy)) { Enabled = itemsInEntireHierarchy.Count > 0 });

            yield return gptext;


            // Both entries are disabled when the group has no children. RecursiveSetEnable also
            // changes the group itself.
            DXMenuItem enableSubTree = new DXMenuItem("Alle Untergruppen als typ aktiv markieren", (s, e) => RecursiveSetEnable(item, true)) { Enabled = item.Children.Count > 0 };
            DXMenuItem disableSubTree = new DXMenuItem("Alle Untergruppen als typ inaktiv markieren", (s, e) => RecursiveSetEnable(item, false)) { Enabled = item.Children.Count > 0 };
            DXMenuItem[] dxMenuItems = new DXMenuItem[]
            {
                enableSubTree, disableSubTree,
            };
            DXSubMenuItem childOptionsSubMenu = new DXSubMenuItem("Anwendung auf alle in dieser Hierarchie") { Enabled = item.Children.Count > 0 };
            Array.ForEach(dxMenuItems, m =>
            {
                if (m != null)
                {
                    childOptionsSubMenu.Items.Add(m);
                }
            });


            yield return childOptionsSubMenu;

            yield return selectBoth;
        }

        void ShowGroupPopup(IVolumeObjectItemGroup item, PopupMenuShowingEventArgs e)
        {
            // The default tree menu is cleared, so only the group entries are shown.
            e.Menu.Items.Clear();
            foreach (var m in GeneratePopupMenuContent(e.HitInfo, item))
            {
                e.Menu.Items.Add(m);
            }
        }

        /// <summary>
        /// Adds the same-level expand and collapse entries after the built-in ones, taking their
        /// icons from the built-in Expand All and Collapse All entries. Each entry is added only
        /// when its built-in counterpart is present.
        /// </summary>
        void ShowHierarchyPopup(PopupMenuShowingEventArgs e)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));

            TreeListNode hitNode = e.HitInfo.Node;
            TreeListMenu popMenu = e.Menu;

            DXMenuItem default_menuitems = new DXMenuItem("E&xpand Hierarchy", new EventHandler((s, args) => ExpandHierarchySameLevel(hitNode)))
            {
                BeginGroup = true
            };
            DXMenuItem collapse_menuitems = new DXMenuItem("C&ollapse Hierarchy", new EventHandler((s, args) => CollapseHierarchySameLevel(hitNode)));
            DXMenuItem collapsemenuitem = popMenu.Items.FirstOrDefault(m => m != null && m.Tag.Equals(TreeListStringId.MenuCollapseAll));
            DXMenuItem expandmenuitem = popMenu.Items.FirstOrDefault(m => m != null && m.Tag.Equals(TreeListStringId.MenuExpandAll));

            if (expandmenuitem != null)
            {
                default_menuitems.ImageOptions.Assign(expandmenuitem.ImageOptions);
                popMenu.Items.Add(default_menuitems);
            }

            if (collapsemenuitem != null)
            {
                collapse_menuitems.ImageOptions.Assign(collapsemenuitem.ImageOptions);
                int idx = popMenu.Items.Add(collapse_menuitems);
            }

        }

        /// <summary>
        /// Sets the node and all of its descendants to the same value, then does one reset and
        /// raises one event with a null group.
        /// </summary>
        void RecursiveSetEnable(IVolumeObjectItemGroup node, bool enabled)
        {
            if (node == null) throw new ArgumentNullException("Nodenull");
            void Recurse(IVolumeObjectItemGroup n, bool e)
            {
                n.Enabled = e;
                foreach (IVolumeObjectItemGroup child in n.Children)
                {
                    Recurse(child, e);
                }
            }
            Recurse(node, enabled);
            HardResetTree();
            RaiseItemRestrictionChanged(null);
        }

        /// <summary>
        /// Works on the clicked node and its siblings. For a top-level node it works on every node
        /// without a parent.
        /// </summary>
        private void CollapseHierarchySameLevel(TreeListNode node)
        {
            if (node == null) throw new ArgumentNullException("Nodenull");
            TreeListNode[] nodes;
            if (node.ParentNode != null)
            {
                nodes = node.ParentNode.Nodes.ToArray();
            }
            else
            {
                nodes = treeList.FindNodes(n => n.ParentNode == null);
            }

            foreach (TreeListNode item in nodes)
            {
                item.Collapse(false);
            }
        }


        private void ExpandHierarchySameLevel(TreeListNode node)
        {
            if (node == null) throw new ArgumentNullException("Nodenull");
            TreeListNode[] nodes;
            if (node.ParentNode != null)
            {
                nodes = node.ParentNode.Nodes.ToArray();
            }
            else
            {
                nodes = treeList.FindNodes(n => n.ParentNode == null);
            }

            foreach (TreeListNode item in nodes)
            {
                item.Expand(false);
            }
        }

        /// <summary>
        /// The filter's active filter is turned off before the items are selected by Guid.
        /// </summary>
        void SelectInGrid(IList<VolumeObject3DStorageItem> items)
        {
            if (items == null) throw new ArgumentNullException(nameof(items));
            _associatedFilter.DisableActiveFilter();
            _associatedFilter.SelectElementsByGuid(items.Select(i => i.Guid), false, true);
        }

        private void treeList_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Only check-state changes are handled; other node changes are ignored.
            if (!_disableCheckStateHandler)
                if (e.ChangeType == NodeChangeTypeEnum.CheckedState)
                    HandleNodeCheckChanged(e.Node);
        }

        void HandleNodeCheckChanged(TreeListNode node)
        {
            // Rows whose record is not a group are ignored.
            IVolumeObjectItemGroup item = treeList.GetDataRecordByNode(node) as IVolumeObjectItemGroup;

            if (item == null)
                return;

            RaiseItemRestrictionChanged(item);
        }

        void RaiseItemRestrictionChanged(IVolumeObjectItemGroup group)
        {
            // The full enabled list is rebuilt each time instead of sending only the change.
            List<IVolumeObjectItemGroup> enabled = GetAllEnabledNodes(_dataSource).ToList();
            ItemRestrictionChanged?.Invoke(this, new ItemRestrictionChangedEventArgs(group, enabled));
        }

        /// <summary>
        /// A depth-first walk that yields each group before its children and prunes at disabled
        /// groups. For example, enabled A, disabled child B and enabled grandchild C give only A.
        /// </summary>
        IEnumerable<IVolumeObjectItemGroup> GetAllEnabledNodes(IEnumerable<IVolumeObjectItemGroup> elements)
        {
            foreach (IVolumeObjectItemGroup item in elements)
            {
                if (!item.Enabled) continue;
                yield return item;
                foreach (IVolumeObjectItemGroup sub in GetAllEnabledNodes(item.Children))
                {
                    yield return sub;
                }

            }
        }

        private void treeList_AfterExpand(object sender, NodeEventArgs e)
        {
            // Keeps the group's Expanded flag in step with the tree, so InitializeExpandedStates
            // can restore it after a rebuild.
            IVolumeObjectItemGroup item = treeList.GetDataRecordByNode(e.Node) as IVolumeObjectItemGroup;

            if (item != null)
                item.Expanded = true;
        }

        private void treeList_AfterCollapse(object sender, NodeEventArgs e)
        {
            IVolumeObjectItemGroup item = treeList.GetDataRecordByNode(e.Node) as IVolumeObjectItemGroup;
            if (item != null)
                item.Expanded = false;
        }

        /// <summary>
        /// Root groups are shown only when they are the default (uncategorized) root. Non-root
        /// groups fall through to the default filtering.
        /// </summary>
        private void treeList_CustomRowFilter(object sender, CustomRowFilterEventArgs e)
        {
            // While updates are disabled, every row is marked handled and the designation check
            // below is skipped.
            if (UpdatesDisabled)
            {
                e.Handled = true;
                return;
            }
            VolumeObjectItemGroupRoot item = treeList.GetDataRecordByNode(e.Node) as VolumeObjectItemGroupRoot;
            if (item != null)
            {
                e.Handled = true;
                e.Visible = item.Designation == VolumeObjectItemGroupRoot.RootDesignation.Default;
            }

        }

        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            IVolumeObjectItemGroup item = treeList.GetDataRecordByNode(e.Node) as IVolumeObjectItemGroup;
            if (item == null)
                return;

            // Setting Handled stops the default checkbox painting, so groups with no items show no
            // checkbox.
            if (item.ItemCount == 0)
                e.Handled = true;
        }

        private void simpleButtonSelectAll_Click(object sender, EventArgs e)
        {

            // Applies to every node from EnumerateAllNodes, then does one reset and raises one
            // event with a null group.
            foreach (IVolumeObjectItemGroup item in GroupStorage.EnumerateAllNodes())
                item.Enabled = true;
            HardResetTree();
            RaiseItemRestrictionChanged(null);
        }

        private void simpleButtonSelectNone_Click(object sender, EventArgs e)
        {
            foreach (IVolumeObjectItemGroup item in GroupStorage.EnumerateAllNodes())
                item.Enabled = false;
            HardResetTree();
            RaiseItemRestrictionChanged(null);
        }

        private void simpleButtonInvertSelection_Click(object sender, EventArgs e)
        {
            // Each flag is flipped on its own. For example, enabled A and disabled B become
            // disabled A and enabled B.
            foreach (IVolumeObjectItemGroup item in GroupStorage.EnumerateAllNodes())
                item.Enabled = !item.Enabled;
            HardResetTree();
            RaiseItemRestrictionChanged(null);
        }

        public void SaveLayoutToXml(string path)
        {
            // The designer sets StoreAppearance and RemoveOldColumns, so appearance is saved and
            // unknown columns are dropped when the layout is restored.
            treeList.SaveLayoutToXml(path);
        }

        public void RestoreLayoutFromXml(string path)
        {
            treeList.RestoreLayoutFromXml(path);
        }

        private void repositoryItemTextEditGenericText_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
        {
            // This menu handler works only with a TextEdit sender and throws for any other sender.
            if (!(sender is DevExpress.XtraEditors.TextEdit))
                throw new ArgumentException($"{sender}");

            e.RestoreMenu = true;
            foreach (var m in GeneratePopupMenuContent())
            {
                // The group entries are added after the editor's own menu items.
                int idx = e.Menu.Items.Add(m);
            }
        }

        internal enum DisbandingMode
        {
            None,
            AttachToParent,
            AttachToDefaultRoot
        }
    }
}
