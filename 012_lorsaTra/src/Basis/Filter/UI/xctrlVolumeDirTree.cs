/*
 * Shows the group hierarchy of a volume-object storage in a DevExpress TreeList and keeps the tree
 * in step with that storage and with an associated filter grid. Initialize must run before
 * anything else that touches storage, because GroupStorage and VolumeObjectStorage are read
 * through the filter passed there. Initialize binds the roots, subscribes to storage and QTO-rule
 * events and restores expand states. Storage events and user actions (context menus, drag and
 * drop, check boxes, the selection buttons) either refresh single nodes or fall back to
 * HardResetTree, which recounts groups and rebuilds the view. While UpdatesDisabled is set,
 * handlers and the row filter skip their work, and EnableUpdates ends the pause with one full
 * reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using zendaZa;
using solvino;
using garvotor_Imagemanagement;
using gardeZo.Interactive;
using caltaBex;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using fenreNo;
using Control = System.Windows.Forms.Control;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using Localizer = DevExpress.XtraEditors.Controls.Localizer;
using Menu = System.Windows.Forms.Menu;
using PopupMenuShowingEventArgs = DevExpress.XtraTreeList.PopupMenuShowingEventArgs;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// User control hosting the group tree, three selection buttons and the layout around them; it
    /// reports check-state, membership and name changes to its owner through events.
    /// </summary>
    public class xctrlVolumeDirTree : XtraUserControl
    {
        /// <summary>
        /// Separate list filled from GroupStorage.Roots in Initialize and bound as the TreeList
        /// data source; it is assigned nowhere else, and GetAllEnabledNodes walks it to collect the
        /// enabled groups.
        /// </summary>
        private List<VolumeObjectItemGroupRoot> _dataSource;
        /// <summary>
        /// Set only by Initialize; until then every storage property reads through null and throws.
        /// </summary>
        private xctrlVolumeObjectFilter _associatedFilter;
        /// <summary>
        /// Set in treeList_BeforeDragNode when a movable group starts dragging, and cleared on
        /// every exit path of treeList_BeforeDropNode.
        /// </summary>
        private TreeListNode _currentlyDraggingNode;
        /// <summary>
        /// Group behind the node being dragged; treeList_DragOver passes it to CheckAcceptChild to
        /// decide whether the hovered group may take it.
        /// </summary>
        private IVolumeObjectItemGroup _currentlyDraggingGroup;
        /// <summary>
        /// While true, treeList_NodeChanged ignores every node change, including check-box changes,
        /// so no ItemRestrictionChanged is raised from them.
        /// </summary>
        private bool _disableCheckStateHandler;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDeepItemCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnitemCount;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager;
        private DevExpress.Utils.Behaviors.Common.DisabledCellEvents disabledCellEvents1;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTreeList;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectNone;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectNone;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInvertSelection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxQto;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditGenericText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnQto;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// Builds the designer controls first, because the reset set below reads the field name of
        /// the QTO column created there.
        /// </summary>
        public xctrlVolumeDirTree()
        {
            InitializeComponent();

            // Only the QTO column starts out resettable, so the context menu's reset-cell entry
            // can be enabled only on that column unless callers add more field names.
            ResetableColumnFieldNames = new HashSet<string>
            {
                treeListColumnQto.FieldName
            };

            // Handlers start active; a pause begins only through DisableUpdates or WrapDisable.
            UpdatesDisabled = false;
        }

        /// <summary>
        /// Carries the group whose check changed, or null after bulk changes, together with every
        /// enabled group in the whole hierarchy.
        /// </summary>
        [Browsable(true)]
        [Category("GARVOTOR")]
        public event EventHandler<ItemRestrictionChangedEventArgs> ItemRestrictionChanged;
        /// <summary>
        /// Raised after menu actions that move items between groups or restructure, convert or
        /// delete groups.
        /// </summary>
        [Browsable(true)]
        [Category("GARVOTOR")]
        public event EventHandler<EventArgs> GroupItemsChanged;
        /// <summary>
        /// Raised when a Name cell is edited, with the new text and the edited group.
        /// </summary>
        public event EventHandler<GroupNameChangedEventArgs> GroupNameChanged;

        /// <summary>
        /// Goes through the associated filter, so it throws before Initialize has set it.
        /// </summary>
        protected VolumeObjectStorage VolumeObjectStorage => _associatedFilter.Storage;

        protected VolumeObjectDirectoryStorage GroupStorage => VolumeObjectStorage.Groupings;

        /// <summary>
        /// Field names whose cells the reset-cell menu entry may set back to null; the setter is
        /// private, but callers can still add names to the set.
        /// </summary>
        public HashSet<string> ResetableColumnFieldNames { get; private set; }

        public xctrlVolumeObjectFilter AssociatedGrid => _associatedFilter;

        /// <summary>
        /// Pause flag checked by the storage handlers, HardResetTree and the row filter.
        /// </summary>
        public bool UpdatesDisabled { get; protected set; }

        /// <summary>
        /// Skipped in the designer, because SetIcons loads images from the runtime image manager.
        /// </summary>
        private void xctrlVolumeDirTree_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            SetIcons();
        }

        /// <summary>
        /// Appends one image for each index from 0 through the largest GroupIconIndexHint value, so
        /// the image order follows the numeric enum values. The Opened and Closed entries get their
        /// folder images, and any other index gets the undefined placeholder. For example, if the
        /// largest value is 2, indices 0, 1 and 2 are appended, and the index mapped to neither
        /// folder image receives the placeholder.
        /// </summary>
        protected virtual void SetIcons()
        {
            Dictionary<GroupIconIndexHint, Image> imageMapping = new Dictionary<GroupIconIndexHint, Image>
            {
                {GroupIconIndexHint.Opened, Management._Instance.GetImage("folder_regular_open.png", true, 24, 24)},
                {GroupIconIndexHint.Closed, Management._Instance.GetImage("folder_regular_closed.png", true, 24, 24)}
            };
            Image undefined = Management._Instance.GetImage("pl_dbelement_group_undefined.png", true, 24, 24);

            // Adding 1 turns the largest value into a count, so Enumerable.Range includes that
            // value itself.
            int indexMax = Enum.GetValues(typeof(GroupIconIndexHint)).Cast<int>().Max() + 1;
            foreach (var image in Enumerable.Range(0, indexMax).Select(i =>
            {
                if (!imageMapping.TryGetValue((GroupIconIndexHint)i, out var img))
                    return undefined;
                return img;
            }))
                imageCollection.AddImage(image);
        }

        /// <summary>
        /// Order matters here: the filter is stored first because GroupStorage reads through it;
        /// counts are calculated before binding so the Items and Total columns start correct;
        /// expand states are restored only after binding, since they need existing nodes. The
        /// closing ItemRestrictionChanged hands listeners the initial enabled set with no
        /// particular group.
        /// </summary>
        public void Initialize(xctrlVolumeObjectFilter filter)
        {
            _associatedFilter = filter;
            _dataSource = new List<VolumeObjectItemGroupRoot>(GroupStorage.Roots);
            GroupStorage.CalculateGroupCounts();
            treeList.DataSource = _dataSource;

            // Seeds the QTO editor with the rules that exist now; later additions and removals
            // reach it through OnQtoAdded and OnQtoRemoving.
            repositoryItemComboBoxQto.Items.AddRange(ComponentQtoRules._Instance.RuleList);

            RegisterEvents();
            InitializeExpandedStates();

            //init restrictions
            ItemRestrictionChanged?.Invoke(this, new ItemRestrictionChangedEventArgs(null, GetAllEnabledNodes(_dataSource)));
        }

        /// <summary>
        /// Subscribes to the group storage, the item storage and the QTO rule singleton. The
        /// Disposed lambda removes the same handlers, so these objects stop calling into this
        /// control once it is disposed.
        /// </summary>
        private void RegisterEvents()
        {
            GroupStorage.NodeAdded += OnNodeAdded;
            GroupStorage.NodeMoved += OnNodeMoved;
            GroupStorage.NodeRemoved += OnNodeRemoved;
            // A reenabling of storage events is answered with a full rebuild, since changes made
            // while they were off are not reported one by one.
            GroupStorage.EventsReenabled += OnGeneralUpdate;

            VolumeObjectStorage.ContainerAdded += OnStorageContainerAdded;
            VolumeObjectStorage.ItemAdded += OnStorageItemAdded;
            VolumeObjectStorage.ItemRemoving += OnStorageItemRemoving;

            ComponentQtoRules._Instance.RuleAdded += OnQtoAdded;
            ComponentQtoRules._Instance.RuleRemoving += OnQtoRemoving;

            Disposed += (s, e) => UnregisterEvents();
        }

        /// <summary>
        /// Mirrors RegisterEvents handler for handler; it reads storage through the filter, so it
        /// relies on Initialize having run before disposal.
        /// </summary>
        private void UnregisterEvents()
        {
            GroupStorage.NodeAdded -= OnNodeAdded;
            GroupStorage.NodeMoved -= OnNodeMoved;
            GroupStorage.NodeRemoved -= OnNodeRemoved;
            GroupStorage.EventsReenabled -= OnGeneralUpdate;

            VolumeObjectStorage.ContainerAdded -= OnStorageContainerAdded;
            VolumeObjectStorage.ItemAdded -= OnStorageItemAdded;
            VolumeObjectStorage.ItemRemoving -= OnStorageItemRemoving;
            ComponentQtoRules._Instance.RuleAdded -= OnQtoAdded;
            ComponentQtoRules._Instance.RuleRemoving -= OnQtoRemoving;
        }

        /// <summary>
        /// Only sets the flag; nothing is redrawn until EnableUpdates.
        /// </summary>
        public void DisableUpdates()
        {
            UpdatesDisabled = true;
        }

        /// <summary>
        /// Clears the flag and rebuilds, so all storage changes made during the pause appear at
        /// once. The flag is a plain bool, not a counter, so a nested WrapDisable ends the outer
        /// pause when the inner one finishes.
        /// </summary>
        public void EnableUpdates()
        {
            UpdatesDisabled = false;
            HardResetTree();
        }

        /// <summary>
        /// Runs an action with updates paused; the finally block re-enables and resets the tree
        /// even when the action throws, and the exception still reaches the caller.
        /// </summary>
        public void WrapDisable(Action action)
        {
            DisableUpdates();
            try
            {
                action?.Invoke();
            }
            catch
            {
                throw;
            }
            finally
            {
                EnableUpdates();
            }
        }

        /// <summary>
        /// Generic over the argument type, so one handler fits any EventArgs-based storage event
        /// that just needs a full rebuild.
        /// </summary>
        private void OnGeneralUpdate<T>(object sender, T args) where T : EventArgs
        {
            HardResetTree();
        }

        /// <summary>
        /// Finds the node by the group's Guid, which is the tree's key field, and refreshes it;
        /// with recursive set, the local helper also refreshes every descendant depth-first. It
        /// throws on a null group or when the group has no node.
        /// </summary>
        private void UpdateNodeForGroup(IVolumeObjectItemGroup group, bool recursive = false)
        {
            if (group == null)
                throw new ArgumentNullException(nameof(group));

            TreeListNode node = treeList.FindNodeByKeyID(group.Guid);
            if (node == null)
                throw new ArgumentException($@"No tree node could be found corresponding to group {group}.");

            treeList.RefreshNode(node);

            if (!recursive || !node.HasChildren)
                return;

            foreach (TreeListNode childNode in node.Nodes.Cast<TreeListNode>())
                RefreshNode(childNode);

            return;
            //local helper for recursion
            void RefreshNode(TreeListNode n)
            {
                treeList.RefreshNode(n);
                foreach (TreeListNode childNode in n.Nodes.Cast<TreeListNode>())
                    RefreshNode(childNode);
            }
        }

        /// <summary>
        /// Items with dependencies are skipped entirely. Others whose group is null or unknown to
        /// GroupStorage are placed in DefaultRoot first, then that group's counts are recalculated
        /// from the storage-wide instance-count map and its node is redrawn. When the group has no
        /// node, the counts are still updated but nothing is redrawn.
        /// </summary>
        private void OnStorageItemAdded(object sender, VolumeObjectStorageItemAddedEventArgs args)
        {
            if (UpdatesDisabled)
                return;

            var item = args.Item;
            if (item.HasDependencies)
                return;
            //assign group if the initial assignment was invalid (because it was added externally instead of within the addition process)
            if ((item.Group == null || !GroupStorage.ContainsGuid(item.Group.Guid)))
                item.Group = GroupStorage.DefaultRoot;

            // The counts are stored on the group itself, and the refreshed node reads them from
            // there.
            var count = item.Group.CalculateItemCounts(GroupStorage.GetInstanceCountMap());
            TreeListNode node = treeList.FindNodeByKeyID(item.Group.Guid);
            if (node == null)
                return;
            treeList.RefreshNode(node);
        }

        /// <summary>
        /// Runs before the item leaves storage. The group's counts are recalculated, and if its
        /// node exists the item is detached from the group and the node redrawn. Without a node the
        /// item keeps its group.
        /// </summary>
        private void OnStorageItemRemoving(object sender, VolumeObjectStorageItemRemovingEventArgs args)
        {
            if (UpdatesDisabled)
                return;

            var item = args.Item;
            if (item.Group == null)
                return;
            var count = item.Group.CalculateItemCounts(GroupStorage.GetInstanceCountMap());
            TreeListNode node = treeList.FindNodeByKeyID(item.Group.Guid);
            if (node == null)
                return;

            item.Group = null;
            treeList.RefreshNode(node);
        }

        /// <summary>
        /// Recounts from the root of the added node's tree and rebinds the whole data source, so
        /// the new child node gets created.
        /// </summary>
        public void OnNodeAdded(object sender, NodeAddedEventArgs e)
        {
            if (UpdatesDisabled)
                return;

            ((VolumeObjectItemGroupBase)e.Node.GetRoot()).CalculateItemCounts(GroupStorage.GetInstanceCountMap());
            treeList.RefreshDataSource();
        }

        /// <summary>
        /// Uses FormerParent because the removed node has no parent any more. If the former parent
        /// has no tree node nothing happens; otherwise that parent's root subtree is recounted and
        /// the data source rebound.
        /// </summary>
        public void OnNodeRemoved(object sender, NodeRemovedEventArgs e)
        {
            if (UpdatesDisabled)
                return;

            TreeListNode node = treeList.FindNodeByKeyID(e.FormerParent.Guid);
            TreeListNode rem = treeList.FindNodeByKeyID(e.Node.Guid);
            if (node == null)
                return;
            ((VolumeObjectItemGroupBase)e.FormerParent.GetRoot()).CalculateItemCounts(GroupStorage.GetInstanceCountMap());
            treeList.RefreshDataSource();
        }

        /// <summary>
        /// A move changes parent links, so the whole tree is rebuilt instead of refreshing single
        /// nodes.
        /// </summary>
        public void OnNodeMoved(object sender, NodeMovedEventArgs e)
        {
            if (UpdatesDisabled)
                return;

            HardResetTree();
        }

        /// <summary>
        /// Only the container root is recounted and redrawn, and only when it has a node.
        /// </summary>
        public void OnStorageContainerAdded(object sender, EventArgs e)
        {
            if (UpdatesDisabled)
                return;

            TreeListNode containerRootNode = treeList.FindNodeByKeyID(GroupStorage.ContainerRoot.Guid);
            if (containerRootNode != null)
            {
                int count = GroupStorage.ContainerRoot.CalculateItemCounts(GroupStorage.GetInstanceCountMap());
                treeList.RefreshNode(containerRootNode);
            }
        }

        /// <summary>
        /// Keeps the QTO drop-down in step with the rule singleton; the editor is set to sort its
        /// items.
        /// </summary>
        private void OnQtoAdded(ComponentQtoRule rule)
        {
            int index = repositoryItemComboBoxQto.Items.Add(rule);
        }

        private void OnQtoRemoving(ComponentQtoRule rule)
        {
            repositoryItemComboBoxQto.Items.Remove(rule);
        }

        /// <summary>
        /// Does nothing while disposed or paused. It saves the scroll position, offers to move
        /// faulted entries to DefaultRoot, recounts, rebinds, restores expand states and scrolls
        /// back. The recount must come before RefreshDataSource so the rebuilt nodes show current
        /// counts. InitializeExpandedStates must follow it because rebinding recreates the nodes.
        /// </summary>
        public void HardResetTree()
        {
            if (this.IsDisposed || UpdatesDisabled)
                return;

            var vis = treeList.TopVisibleNodeIndex;

            //fault handling
            var faults = GroupStorage.GetFaults().ToList();
            if (faults.Count > 0 &&
                DialogResult.Yes == garvotorMessageBox.ShowMessage(Localization._Instance.GroupFaultDetection, "Question",
                    new[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage))
            {
                // Runs only when faults exist and the user answers Yes; every fault gets
                // DefaultRoot as its group before counting.
                faults.ForEach(f => f.Group = GroupStorage.DefaultRoot);
            }

            GroupStorage.CalculateGroupCounts();
            treeList.RefreshDataSource();
            InitializeExpandedStates();
            treeList.TopVisibleNodeIndex = vis;
        }

        /// <summary>
        /// Reapplies the Expanded values stored on the groups to the tree nodes, matching each
        /// group to its node by Guid. Groups without a tree node are skipped. Setting Expanded on a
        /// node fires AfterExpand or AfterCollapse, which writes the same value back to the group.
        /// </summary>
        private void InitializeExpandedStates()
        {
            // Pre-order yields parents before children. The expand states are read from
            // the groups before ExpandAll overwrites them through AfterExpand.
            var groups = GroupStorage.TraverseTreeStructure(storage => storage.Roots.Cast<IVolumeObjectItemGroup>(),
                DataSelectorExtensions.Identity<IVolumeObjectItemGroup>, group => group.Children,
                DataSelectorExtensions.TreeTraversion.PreOrder);

            //determine the expanded states from the groups first
            var groupExpandStateMap = groups.ToDictionary(g => g.Guid, g => g.Expanded);

            //expand all tree list nodes to create all tree list nodes
            treeList.ExpandAll();
            // Keys come from the Guid key field; ToDictionary throws if two nodes share a Guid.
            var treeNodeMap = treeList.NodesIterator.All.ToDictionary(n => (Guid)n[treeList.KeyFieldName], n => n);

            //map the states from the groups to the tree list nodes
            foreach (var group in groups)
                if (treeNodeMap.TryGetValue(group.Guid, out TreeListNode value))
                    value.Expanded = groupExpandStateMap[group.Guid];
        }

        #region event handling

        /// <summary>
        /// Clicks outside data cells, or on the row indicator, get the same-level expand and
        /// collapse entries, but only when a node was hit. Clicks in a cell of a group row replace
        /// the default menu with the group menu. Other cell clicks leave the menu unchanged.
        /// </summary>
        private void treeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (!e.HitInfo.InRowCell || e.HitInfo.InRowIndicator) //popups for the hierarchy column and rows will be handled differently
            {
                if (e.HitInfo.Node != null)
                    ShowHierarchyPopup(e);
                return;
            }
            var item = treeList.GetDataRecordByNode(e.HitInfo.Node) as IVolumeObjectItemGroup;
            if (item != null)
                ShowGroupPopup(item, e);
        }

        /// <summary>
        /// Entry point for menus opened from cell editors, where no hit info is passed in: it
        /// hit-tests the current mouse position. It yields nothing when no group lies under the
        /// cursor.
        /// </summary>
        private IEnumerable<DXMenuItem> GeneratePopupMenuContent()
        {
            var hitInfo = treeList.CalcHitInfo(treeList.PointToClient(Control.MousePosition));
            var item = hitInfo.Node == null ? null : treeList.GetRow(hitInfo.Node.Id) as IVolumeObjectItemGroup;
            if (item == null)
                yield break;

            foreach (var menuItem in GeneratePopupMenuContent(hitInfo, item))
                yield return menuItem;
        }

        /// <summary>
        /// Builds the group context menu. Being an iterator, it runs its argument checks and
        /// gathers the selection and item lists only when enumeration starts, which is when a
        /// caller fills a menu. Items are yielded in this order: create child, move selection,
        /// reset cell, edit submenu, grid-selection submenu, child options, reset tree.
        /// </summary>
        private IEnumerable<DXMenuItem> GeneratePopupMenuContent(TreeListHitInfo hitInfo, IVolumeObjectItemGroup item)
        {
            if (hitInfo == null)
                throw new ArgumentNullException(nameof(hitInfo));
            if (item == null)
                throw new ArgumentNullException(nameof(item));

            var containerGroup = item as IVolumeObjectItemGroupByContainer;
            var record = treeList.GetRowCellValue(hitInfo.Node, hitInfo.Column);

            // Selection snapshot without dependent items; the move entry later uses this snapshot,
            // not the grid state at click time.
            var startSelection = _associatedFilter.GetCurrentlySelected().Where(i => !i.HasDependencies).ToList();

            var instanceMap = GroupStorage.GetInstanceMap();
            // Direct items count only when the group is enabled; a disabled group yields an empty
            // list and a disabled select entry.
            var activeItemsInGroup = item.Enabled && instanceMap.TryGetValue(item.Guid, out var items) ? items : new List<VolumeObject3DStorageItem>();
            // Collects items from every enabled group that TraverseTreeStructure yields from this
            // group through Children; disabled groups contribute nothing, but their enabled
            // descendants still do.
            var itemsInEntireHierarchy = item.TraverseTreeStructure(n => n, n => n.Children)
                .Where(n => n.Enabled).SelectMany(n => instanceMap.TryGetValue(n.Guid, out var dbIs) ? dbIs : Enumerable.Empty<VolumeObject3DStorageItem>()).ToList();

            #region SubLevel 1 create new directory group

            // Disabled for groups that forbid children and for the container root.
            yield return new DXMenuItem(Localization._Instance.GroupCreateChild, (s, args) => AddChildGroup(item))
            {
                Enabled = item.AllowAddChildren && !(item is VolumeObjectItemGroupContainerRoot)
            };
            #endregion

            #region SubLevel 2 initialize elements

            // Enabled only when the snapshot holds items and the group accepts items; listeners
            // hear GroupItemsChanged after the move.
            yield return new DXMenuItem("Tunnel elements to " + item.Name,
                (s, args) =>
                {
                    MoveVolumesToDir(item, startSelection);
                    GroupItemsChanged?.Invoke(this, EventArgs.Empty);
                })
            {
                Enabled = startSelection.Count > 0 && item.AllowAddItems
            };
            // Built here but yielded last, so it ends the menu.
            DXMenuItem resetTree = new DXMenuItem(Localization._Instance.GroupsResetAutoColumn, (s, args) => HardResetTree());
            // Enabled only if CheckCellDisabled allows the cell, the column is writable and its
            // field is in ResetableColumnFieldNames.
            DXMenuItem resetCell = new DXMenuItem(Localization._Instance.GroupResetCell,
                (s, args) => ResetRowCellValue(item, hitInfo.Column, hitInfo.Node))
            {
                Enabled = !CheckCellDisabled(containerGroup, hitInfo.Column.FieldName) && !hitInfo.Column.ReadOnly && ResetableColumnFieldNames.Contains(hitInfo.Column.FieldName)
            };
            yield return resetCell;
            #endregion

            #region SubLevel 3 directory handling

            // Every directory entry is off for fixed groups; converting to a manual group is
            // additionally limited to groups that are not containers.
            DXMenuItem[] dirEditComponents =
            {
                new DXMenuItem(Localization._Instance.GroupDeleteHierarchically, (s, args) => DisbandDirectory(item, false))
                {
                    Enabled = !item.IsFix
                },
                new DXMenuItem(Localization._Instance.GroupDeleteHierarchicallyRecursive, (s, args) => DisbandDirectory(item, true))
                {
                    Enabled = !item.IsFix
                },
                new DXMenuItem(Localization._Instance.GroupDeleteHierarchicallyComplete, (s, args) => DeleteDirectory(item))
                {
                    Enabled = !item.IsFix
                },
                new DXMenuItem(Localization._Instance.GroupConvertToManualGroup, (s, args) => ConvertToContainer(item))
                {
                    Enabled = containerGroup == null && !item.IsFix
                }
            };

            // The submenu is disabled when none of its entries is enabled.
            DXSubMenuItem dirEditGroup = new DXSubMenuItem(Localization._Instance.GroupDirectoryOptions)
            {
                Enabled = dirEditComponents.Any(b => b.Enabled)
            };
            Array.ForEach(dirEditComponents, b => dirEditGroup.Items.Add(b));
            #endregion

            #region SubLevel 3 Container handling

            // Both container entries require a removable container. Removal runs inside
            // WrapDisable, so the storage events it causes produce one rebuild at the end instead
            // of many partial ones.
            DXMenuItem[] containerEditComponents =
            {
                new DXMenuItem(Localization._Instance.GroupDeleteHierarchically, new EventHandler((s, args) => WrapDisable(() => RemoveContainerDirectory(containerGroup)))) {Enabled = containerGroup != null && containerGroup.Container.RemovalAllowed},
                new DXMenuItem(Localization._Instance.GroupConvertToAutomaticGroup, new EventHandler((s, args) => ConvertToGroup(containerGroup))) {Enabled = containerGroup != null && containerGroup.Container.RemovalAllowed}
            };

            DXSubMenuItem containerEditGroup = new DXSubMenuItem(Localization._Instance.GroupGroupEditOptions)
            {
                Enabled = containerEditComponents.Any(b => b.Enabled)
            };
            Array.ForEach(containerEditComponents, b => containerEditGroup.Items.Add(b));
            #endregion

            //sort in an editor for containers, if the group is a container
            var currentEditCommands = containerGroup != null ? containerEditGroup : (DXMenuItem)dirEditGroup;

            #region SubLevel 4 selection in grid

            // Names longer than 20 characters are cut to 18 plus an ellipsis; a 25-character name
            // becomes 21 characters.
            var submenu = new DXSubMenuItem(item.Name.Length > 20 ? $"{item.Name.Substring(0, 18)}..." : item.Name)
            {
                Enabled = itemsInEntireHierarchy.Count > 0
            };

            submenu.Items.Add(new DXMenuItem($"Select active directory elements ({activeItemsInGroup.Count}) in grid",
                (s, args) => SelectInGrid(activeItemsInGroup))
            { Enabled = activeItemsInGroup.Count > 0 });
            submenu.Items.Add(new DXMenuItem($"Select all directory elements within subtree ({itemsInEntireHierarchy.Count}) in grid",
                (s, args) => SelectInGrid(itemsInEntireHierarchy))
            { Enabled = itemsInEntireHierarchy.Count > 0 });

            #endregion

            #region SubLevel 2 more group handling

            // All child entries need at least one child group, as does their submenu.
            DXMenuItem[] childComponents =
            {
                new DXMenuItem(Localization._Instance.GroupEnableHierarchically, new EventHandler((s,e) =>  RecursiveSetEnable(item, true))) {Enabled = item.Children.Count > 0 },
                new DXMenuItem(Localization._Instance.GroupDisableHierarchically, new EventHandler((s,e) => RecursiveSetEnable(item, false))) {Enabled = item.Children.Count > 0 },
                new DXMenuItem(Localization._Instance.GroupRemoveEmptyChildren, new EventHandler((s, e) => RemoveEmptyChildren(item))) {Enabled = item.Children.Count > 0 }
            };

            DXSubMenuItem childOptionsSubMenu = new DXSubMenuItem(Localization._Instance.GroupChildOptions)
            {
                Enabled = item.Children.Count > 0
            };
            Array.ForEach(childComponents, m => childOptionsSubMenu.Items.Add(m));
            #endregion

            yield return currentEditCommands;
            yield return submenu;
            yield return childOptionsSubMenu;

            yield return resetTree;
        }

        /// <summary>
        /// Drops the tree's default entries before adding the group menu.
        /// </summary>
        private void ShowGroupPopup(IVolumeObjectItemGroup item, PopupMenuShowingEventArgs e)
        {
            e.Menu.Items.Clear();

            foreach (var dxMenuItem in GeneratePopupMenuContent(e.HitInfo, item))
                e.Menu.Items.Add(dxMenuItem);
        }

        /// <summary>
        /// Adds custom expand and collapse entries only when the built-in same-level entries are in
        /// the menu, copying their icons; the built-in entries stay. The custom handlers work on
        /// the hit node's siblings through ExpandHierarchySameLevel and CollapseHierarchySameLevel.
        /// </summary>
        private void ShowHierarchyPopup(PopupMenuShowingEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException(nameof(e));

            var hitNode = e.HitInfo.Node;
            var menu = e.Menu;

            DXMenuItem cXMenuItemExpand = new DXMenuItem("Expand Hierarchy", (s, args) => ExpandHierarchySameLevel(hitNode))
            {
                BeginGroup = true
            };
            DXMenuItem cXMenuItemCollapse = new DXMenuItem("Collapse Hierarchy", (s, args) => CollapseHierarchySameLevel(hitNode));

            var collapse = menu.Items.FirstOrDefault(m => m?.Tag.Equals(TreeListStringId.MenuCollapseHierarchySameLevel) == true);
            var expand = menu.Items.FirstOrDefault(m => m?.Tag.Equals(TreeListStringId.MenuExpandHierarchySameLevel) == true);

            //adopt icons from original menu entries
            if (expand != null)
            {
                cXMenuItemExpand.ImageOptions.Assign(expand.ImageOptions);
                menu.Items.Add(cXMenuItemExpand);
            }

            if (collapse != null)
            {
                cXMenuItemCollapse.ImageOptions.Assign(collapse.ImageOptions);
                menu.Items.Add(cXMenuItemCollapse);
            }
        }

        /// <summary>
        /// A right click on the QTO editor opens the group menu at the cursor, since the editor
        /// would otherwise capture the click.
        /// </summary>
        private void RepositoryItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            DXPopupMenu popupMenu = new DXPopupMenu();

            foreach (var dxMenuItem in GeneratePopupMenuContent())
                popupMenu.Items.Add(dxMenuItem);
            popupMenu.ShowPopup(treeList, treeList.PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Copies only the expand and enabled flags, so a replacement group looks and filters like
        /// the one it replaces.
        /// </summary>
        private void TransferOptions(IVolumeObjectItemGroup source, IVolumeObjectItemGroup target)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (target == null)
                throw new ArgumentNullException(nameof(target));

            target.Expanded = source.Expanded;
            target.Enabled = source.Enabled;
        }

        /// <summary>
        /// Storage performs the conversion and returns the new container group; the old group's
        /// flags are copied and its ancestors expanded so the result is visible.
        /// </summary>
        private void ConvertToContainer(IVolumeObjectItemGroup group)
        {
            if (group == null)
                throw new ArgumentNullException(nameof(group));
            if (group is IVolumeObjectItemGroupByContainer)
                throw new ArgumentException(group.ToString());

            var newGroup = VolumeObjectStorage.ConvertToContainer(group);

            TransferOptions(group, newGroup);
            ExpandToTargetGroup(newGroup);

            //array may have be changed
            GroupItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Creates a plain group named after the container, places it under the first ancestor (in
        /// GetAncestors order) that takes children and accepts it, or under DefaultRoot, and then
        /// lets storage disband the container into it. The tree is rebuilt once at the end.
        /// </summary>
        private void ConvertToGroup(IVolumeObjectItemGroupByContainer containerGroup)
        {
            if (containerGroup == null)
                throw new ArgumentNullException(nameof(containerGroup));
            if (!containerGroup.Container.RemovalAllowed)
                throw new InvalidOperationException(containerGroup.ToString());

            var container = containerGroup.Container;
            var items = containerGroup.Container.FetchItems().ToList();

            var newGroup = GroupStorage.GetNewNode(GroupStorage.DefaultRoot, container.Name);
            // The new group already exists under DefaultRoot at this point, so the move below is
            // skipped when DefaultRoot is also the chosen target.
            var target = containerGroup.GetAncestors().FirstOrDefault(a => a.AllowAddChildren && a.CheckAcceptChild(newGroup) ) ??
                         GroupStorage.DefaultRoot;

            if (target != newGroup.Parent)
                GroupStorage.Move(newGroup, target);
            if (target != containerGroup.Parent)
                ExpandToTargetGroup(target);

            TransferOptions(containerGroup, newGroup);

            GroupStorage.DisbandContainerGroup(containerGroup, newGroup);

            HardResetTree();

            //array may have be changed
            GroupItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writing null through the tree lands in the data layer; for the QTO column this reaches
        /// treeList_CustomUnboundColumnData, which clears the container's QtoRule. Disabled or
        /// read-only cells throw instead.
        /// </summary>
        private void ResetRowCellValue(object record, TreeListColumn col, TreeListNode node)
        {
            if (col == null)
                throw new ArgumentNullException(nameof(col));
            if (node == null)
                throw new ArgumentNullException(nameof(node));

            if (CheckCellDisabled(record, col.FieldName) || col.ReadOnly)
                throw new InvalidOperationException($"Field {col.FieldName} of node {node.Id} is read-only.");

            treeList.SetRowCellValue(node, col, null);
        }

        /// <summary>
        /// Asks for a name and creates the child even if the later move is declined; a cancelled
        /// name dialog stops everything. It then offers to move the selected rows whose groups
        /// allow removal. For example, with 3 selected and 1 movable, the singular message with
        /// "(others are excluded)" is shown.
        /// </summary>
        private void AddChildGroup(IVolumeObjectItemGroup group)
        {
            string name;
            if (!TryGetNewGroupNameViaPopup(out name))
                return;
            VolumeObjectItemGroup child = GroupStorage.GetNewNode(group, name);
            // Expands only the parent node, without expanding its descendants, so the new child is
            // visible.
            treeList.FindNodeByKeyID(child.Parent.Guid)?.Expand(false);

            var startSelection = _associatedFilter.GetCurrentlySelected();
            var selection = startSelection.Where(v => v.Group.AllowRemoveItems).ToList();

            if (selection.Count == 0)
                return;

            string message = selection.Count == 1
                ? $"Do you want to move the element corresponding to the selected table row{(startSelection.Count - selection.Count > 0 ? " (others are excluded)" : string.Empty)} to the group {name}?"
                : $"Do you want to move all {startSelection.Count} selected elements corresponding to the tables rows{(startSelection.Count - selection.Count > 0 ? " (some are excluded)" : string.Empty)} to the group {name}?";

            if (DialogResult.Yes != garvotorMessageBox.ShowMessage(message))
                return;

            MoveVolumesToDir(child, selection);

            GroupItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the flag on the group and every descendant through the local helper, rebuilds the
        /// tree, and then reports the new enabled set with no single group attached.
        /// </summary>
        private void RecursiveSetEnable(IVolumeObjectItemGroup node, bool enabled)
        {

            if (node == null)
                throw new ArgumentNullException(nameof(node));

            var data = new
            {
                enabled
            };

            SetNodeState(node, data.enabled);

            HardResetTree();

            //#2467
            RaiseItemRestrictionChanged(null);

            return;
            //local helper for recursion
            void SetNodeState(IVolumeObjectItemGroup n, bool e)
            {
                n.Enabled = e;
                foreach (var child in n.Children)
                    SetNodeState(child, data.enabled);
            }
        }

        /// <summary>
        /// Relabels the Yes and No buttons: Yes attaches to the parent, No to DefaultRoot, and
        /// Abort or any other answer returns None, which cancels the disbanding.
        /// </summary>
        private static DisbandingMode GetUserInputDisbandingMode()
        {
            var res = garvotorMessageBox.ShowMessage(Localization._Instance.GroupConvertingToParent,
                Localization._Instance.GroupConvert,
                new[] { DialogResult.Yes, DialogResult.No, DialogResult.Abort }, IconTypes.Frage,
                new DynamicLocalizer(Localizer.Active)
                {
                    [StringId.XtraMessageBoxYesButtonText] = Localization._Instance.GroupConvertingToParentOption,
                    [StringId.XtraMessageBoxNoButtonText] = Localization._Instance.GroupConvertingToParentOption2
                });

            switch (res)
            {
                case DialogResult.Yes:
                    return DisbandingMode.AttachToParent;
                case DialogResult.No:
                    return DisbandingMode.AttachToDefaultRoot;
                default:
                    return DisbandingMode.None;
            }
        }

        /// <summary>
        /// Rejects null, DefaultRoot and container groups. When the parent is missing or does not
        /// accept items, the group is removed without a target, DefaultRoot is recounted and its
        /// node refreshed, and no GroupItemsChanged follows. A direct child of DefaultRoot skips
        /// the dialog.
        /// </summary>
        private void DisbandDirectory(IVolumeObjectItemGroup group, bool recursive)
        {
            if (group == null)
                throw new ArgumentNullException(nameof(group));
            if (GroupStorage.DefaultRoot.Equals(group))
                throw new ArgumentException(nameof(group));
            if (group is IVolumeObjectItemGroupByContainer)
                throw new ArgumentException(nameof(group));

            DisbandingMode mode;
            int count;
            bool parentValid = group.Parent != null && group.Parent.AllowAddItems;

            //if the parent is null an error must have occurred. We remove everything
            if (!parentValid)
            {
                // The sequence is lazy, so Resolve forces it to run.
                GroupStorage.RemoveAsEnumerable(group, false, null).Resolve();
                var resultDict = GroupStorage.GetInstanceCountMap();
                GroupStorage.DefaultRoot.CalculateItemCounts(resultDict);
                UpdateNodeForGroup(GroupStorage.DefaultRoot);
                return;
            }

            mode = group.Parent.Equals(GroupStorage.DefaultRoot)
                ? DisbandingMode.AttachToDefaultRoot
                : GetUserInputDisbandingMode();

            // Count() both runs the lazy removal and counts what it yields; anything yielded means
            // some groups were not deleted, which throws.
            switch (mode)
            {
                case DisbandingMode.AttachToParent:
                    count = GroupStorage.RemoveAsEnumerable(group, recursive, group.Parent).Count();
                    break;
                case DisbandingMode.AttachToDefaultRoot:
                    count = GroupStorage.RemoveAsEnumerable(group, recursive, null).Count();
                    break;
                default:
                    return;
            }

            if (count > 0)
                throw new InvalidOperationException($@"Some groups could not be deleted - {group}");
            GroupItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Calls RemoveEmpty on each direct child of the given group, then notifies listeners and
        /// rebuilds.
        /// </summary>
        private void RemoveEmptyChildren(IVolumeObjectItemGroup root)
        {
            foreach (var item in root.Children)
                GroupStorage.RemoveEmpty(item);

            GroupItemsChanged?.Invoke(this, EventArgs.Empty);
            HardResetTree();
        }

        /// <summary>
        /// Rejects root and container groups. Content goes to the first ancestor that allows
        /// children, or to a null target if none does. Delete returns groups it could not remove;
        /// containers among them may be turned into automatic groups after confirmation, and any
        /// remaining entries are reported by name of the first one.
        /// </summary>
        private void DeleteDirectory(IVolumeObjectItemGroup group)
        {
            if (group == null)
                throw new ArgumentNullException(nameof(group));
            if (GroupStorage.IsRootNode(group))
                throw new ArgumentException($@"Default group {group} cannot be deleted.");
            if (group is IVolumeObjectItemGroupByContainer)
                throw new ArgumentException($@"Container group  {group} cannot be deleted.");

            var target = group.GetAncestors().FirstOrDefault(a => a.AllowAddChildren);
            var containerGroups = GroupStorage.Delete(group, true, target).ToList();

            //some items couldn't be deleted -> find out why
            if (containerGroups.Count > 0)
            {
                var containers = containerGroups.ExtractByType<IVolumeObjectItemGroupByContainer>().ToList();

                if (containers.Count > 0)
                {
                    if (DialogResult.Yes == garvotorMessageBox.ShowMessage(
                        $"You are about to convert {containers.Count} group{(containers.Count != 1 ? "s" : "")} to automatic groups which cannot contain elements from GIS event registration. Proceed?",
                        Localization._Instance.GroupConvert, new[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage))
                    {
                        // Each container group is deleted through storage when the user agrees.
                        containers.ForEach(GroupStorage.DeleteContainerGroup);
                    }
                    else
                        containerGroups.AddRange(containers);
                }

                if (containerGroups.Count > 0)
                    garvotorMessageBox.ShowMessage(
                        $"{containerGroups.Count} groups could not be deleted because they are not selected for deletion and can still have elements. \nTheir Parents were cleared and they were marked as \"New Item\".\n\nFirst group is {containerGroups[0].Name}",
                        "Info");
            }

            HardResetTree();
            GroupItemsChanged?.Invoke(this, EventArgs.Empty);
            ((ModuleBase)ixderen.baseModuleInterface._Instance).GC.RedrawAll();
        }

        /// <summary>
        /// With the Yes answer relabelled to convert and at least one item, the container is
        /// disbanded into DefaultRoot; otherwise it is deleted. The non-short-circuit &amp;
        /// evaluates both sides, so with zero items the container is deleted whatever the answer.
        /// The menu calls this inside WrapDisable.
        /// </summary>
        private void RemoveContainerDirectory(IVolumeObjectItemGroupByContainer containerGroup)
        {
            var container = containerGroup.Container;
            var items = containerGroup.Container.FetchItems().ToList();

            var result =
                garvotorMessageBox.ShowMessage(
                    $"Removing system-controlled group \"{container.Name}\" would orphan {items.Count} elements. Transfer them?",
                    Localization._Instance.GroupConvert, new[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage,
                    new DynamicLocalizer(Localizer.Active)
                    {
                        [StringId.XtraMessageBoxYesButtonText] = "Convert to manual group",
                        [StringId.XtraMessageBoxNoButtonText] = "Just Delete"
                    });
            bool convert = result == DialogResult.Yes;
            if (items.Count > 0 & convert)
            {
                GroupStorage.DisbandContainerGroup(containerGroup, GroupStorage.DefaultRoot);
                // Items moved into a disabled DefaultRoot change what is restricted, so listeners
                // get the full enabled set again.
                if (!GroupStorage.DefaultRoot.Enabled)
                    ItemRestrictionChanged?.Invoke(this, new ItemRestrictionChangedEventArgs(null, GetAllEnabledNodes(_dataSource)));
            }
            else
            {
                GroupStorage.DeleteContainerGroup(containerGroup);
            }

            GroupItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Moves items into a group that accepts them. Items already in the target are dropped;
        /// items in DefaultRoot pass; items in groups that forbid removal are dropped silently; the
        /// rest need confirmation. For example, 1 item in the target, 1 in DefaultRoot and 2 in
        /// removable group G leave 3 items and ask about 2 elements in one group; Ignore keeps only
        /// the DefaultRoot item.
        /// </summary>
        private void MoveVolumesToDir(IVolumeObjectItemGroup targetGroup, List<VolumeObject3DStorageItem> items)
        {
            if (targetGroup == null)
                throw new ArgumentNullException(nameof(targetGroup));
            if (!targetGroup.AllowAddItems)
                throw new InvalidOperationException($"Group {targetGroup} does not allow insertion of items.");

            TreeListNode hitNode = treeList.FindNodeByKeyID(targetGroup.Guid);
            if (hitNode == null)
                throw new InvalidOperationException($"No TreeListNode has been found corresponding to the group {targetGroup}.");

            //clean selection of illegal / unnecessary items
            HashSet<IVolumeObjectItemGroup> conflictingGroups = new HashSet<IVolumeObjectItemGroup>();
            int countUnswapable = 0;
            int countUnnecessary = 0;
            List<VolumeObject3DStorageItem> filteredItems = new List<VolumeObject3DStorageItem>();
            foreach (var item in items)
            {
                if (item.Group.Equals(targetGroup))
                    continue;
                if (!item.Group.Equals(GroupStorage.DefaultRoot))
                {
                    if (!item.Group.AllowRemoveItems)
                    {
                        countUnswapable++;
                        continue;
                    }
                    countUnnecessary++;
                    conflictingGroups.Add(item.Group);
                }
                filteredItems.Add(item);
            }

            #region messageboxrequests

            if (conflictingGroups.Count > 0)
            {
                string message = countUnnecessary == 1
                    ? "There is one selected element which was already initialized in a different group. Do you want to transfer the initialization of the element to the new group?"
                    : conflictingGroups.Count == 1
                        ? $"There are {countUnnecessary} selected elements which were already initialized in a different group. Do you want to transfer the initialization of the elements to the new group?"
                        : $"There are {countUnnecessary} selected elements which were already initialized in {conflictingGroups.Count} different groups. Do you want to transfer the initialization of the elements to the new group?";

                var result = garvotorMessageBox.ShowMessage(message, Localization._Instance.GroupConvert,
                    new[] { DialogResult.Yes, DialogResult.Ignore, DialogResult.Abort }, IconTypes.Frage,
                    new DynamicLocalizer(Localizer.Active)
                    {
                        [StringId.XtraMessageBoxIgnoreButtonText] = "Ignore"
                    });
                // Abort cancels the whole move; any answer other than Abort or Ignore keeps every
                // filtered item.
                switch (result)
                {
                    case DialogResult.Abort:
                        return;
                    case DialogResult.Ignore:
                        filteredItems.RemoveAll(i => !i.Group.Equals(GroupStorage.DefaultRoot));
                        break;
                }
            }
            #endregion

            // Containers need their own storage call; other groups use the plain replacement move.
            IVolumeObjectItemGroupByContainer theTargetGroup = targetGroup as IVolumeObjectItemGroupByContainer;
            if (theTargetGroup != null)
            {
                GroupStorage.MoveItemsToReplacementContainerGroup(filteredItems, theTargetGroup);
            }
            else
            {
                GroupStorage.MoveItemsToReplacementGroup(filteredItems, targetGroup);
            }

            //#2467
            //find out whether any group has been causing the enabled state to change
            if (!targetGroup.Enabled)
                ItemRestrictionChanged?.Invoke(this, new ItemRestrictionChangedEventArgs(null, GetAllEnabledNodes(_dataSource)));

            // Recounts every root from one instance-count map, then redraws each root that has a
            // node together with its whole subtree, and finally expands the target one level.
            var instanceMap = GroupStorage.GetInstanceCountMap();
            var roots = GroupStorage.Roots;
            foreach (var g in GroupStorage.Roots)
                g.CalculateItemCounts(instanceMap);

            foreach (var node in roots.Select(g => treeList.FindNodeByKeyID(g.Guid)).Where(g => g != null))
            {
                RefreshAll(node);
            }

            hitNode.Expand(false);

            return;
            //local helper function
            void RefreshAll(TreeListNode n)
            {
                n.TreeList.RefreshNode(n);
                foreach (TreeListNode c in n.Nodes.OfType<TreeListNode>())
                    RefreshAll(c);
            }
        }

        /// <summary>
        /// Reports false when no name is given, which stops AddChildGroup before a group is
        /// created.
        /// </summary>
        private bool TryGetNewGroupNameViaPopup(out string name)
        {
            return ReusablePopup.TryGetResult("New Node Group Name", "Directory Name", out name,
                DevExpress.XtraEditors.Mask.MaskType.None);
        }

        /// <summary>
        /// Collapses the node and its siblings one level: top-level nodes when the node has no
        /// parent, otherwise the parent's children.
        /// </summary>
        private void CollapseHierarchySameLevel(TreeListNode node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));

            var siblings = node.ParentNode == null ? treeList.FindNodes(n => n.ParentNode == null) : node.ParentNode.Nodes.Cast<TreeListNode>().ToArray();
            foreach (TreeListNode n in siblings)
                n.Collapse(false);
        }

        /// <summary>
        /// Expands the same sibling set as CollapseHierarchySameLevel, one level only.
        /// </summary>
        private void ExpandHierarchySameLevel(TreeListNode node)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));

            var siblings = node.ParentNode == null ? treeList.FindNodes(n => n.ParentNode == null) : node.ParentNode.Nodes.Cast<TreeListNode>().ToArray();
            foreach (var item in siblings)
                item.Expand(false);
        }

        /// <summary>
        /// Turns off the grid's active filter before selecting by Guid, so rows the filter hides
        /// can still be selected.
        /// </summary>
        private void SelectInGrid(IList<VolumeObject3DStorageItem> items)
        {
            if (items == null)
                throw new ArgumentNullException(nameof(items));


            _associatedFilter.DisableActiveFilter();
            _associatedFilter.SelectElementsByGuid(items.Select(i => i.Guid), false, true);
        }

        /// <summary>
        /// Only check-box changes pass on. Because CheckBoxFieldName is Enabled, the group's
        /// Enabled value has already changed when this runs.
        /// </summary>
        private void treeList_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (_disableCheckStateHandler) return;
            if (e.ChangeType == NodeChangeTypeEnum.CheckedState)
                HandleNodeCheckChanged(e.Node);
        }

        private void HandleNodeCheckChanged(TreeListNode node)
        {
            IVolumeObjectItemGroup group = treeList.GetDataRecordByNode(node) as IVolumeObjectItemGroup;
            if (group == null)
                return;

            RaiseItemRestrictionChanged(group);
        }

        /// <summary>
        /// Rebuilds the enabled list eagerly, so listeners get a fixed snapshot rather than a lazy
        /// walk.
        /// </summary>
        private void RaiseItemRestrictionChanged(IVolumeObjectItemGroup group)
        {
            var enabledNodes = GetAllEnabledNodes(_dataSource).ToList();

            ItemRestrictionChanged?.Invoke(this, new ItemRestrictionChangedEventArgs(group, enabledNodes));
        }

        /// <summary>
        /// Gets all enabled nodes within the given elements and their descendants.
        /// </summary>
        /// <param name="elements"></param>
        /// <returns></returns>
        private IEnumerable<IVolumeObjectItemGroup> GetAllEnabledNodes(IEnumerable<IVolumeObjectItemGroup> elements)
        {
            foreach (var group in elements)
            {
                if (group.Enabled)
                    yield return group;
                foreach (var g in GetAllEnabledNodes(group.Children))
                    yield return g;
            }
        }

        /// <summary>
        /// Records the expand state on the group so InitializeExpandedStates can restore it after
        /// the next rebuild.
        /// </summary>
        private void treeList_AfterExpand(object sender, NodeEventArgs e)
        {
            var dbele = treeList.GetDataRecordByNode(e.Node) as IVolumeObjectItemGroup;
            if (dbele != null)
                dbele.Expanded = true;
        }

        private void treeList_AfterCollapse(object sender, NodeEventArgs e)
        {
            var dbele = treeList.GetDataRecordByNode(e.Node) as IVolumeObjectItemGroup;
            if (dbele != null)
                dbele.Expanded = false;
        }

        /// <summary>
        /// Checks the source group, destination, movability, child permission and acceptance, and
        /// on any failure shows an error and cancels. On success storage moves the group inside
        /// WrapDisable, and the drop is still cancelled, so the control does not rearrange nodes
        /// itself; the rebuild after the pause draws the new layout.
        /// </summary>
        private void treeList_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
        {
            var src = treeList.GetDataRecordByNode(e.SourceNode) as IVolumeObjectItemGroup;
            if (src == null)
            {
                garvotorMessageBox.ShowMessage(
                    $"Node \"{treeList.GetDataRecordByNode(e.SourceNode)}\" does not represent a valid group.", "Error");
                e.Cancel = true;
                _currentlyDraggingNode = null;
                _currentlyDraggingGroup = null;
                return;
            }

            if (e.DestinationNode == null)
            {
                garvotorMessageBox.ShowMessage(
                    $"More actions for {src} are not allowed.", "Error");
                e.Cancel = true;
                _currentlyDraggingNode = null;
                _currentlyDraggingGroup = null;
                return;
            }

            var dest = treeList.GetDataRecordByNode(e.DestinationNode) as IVolumeObjectItemGroup;
            if (dest == null)
            {
                garvotorMessageBox.ShowMessage(
                    $"Node \"{treeList.GetDataRecordByNode(e.DestinationNode)}\" does not represent a valid group.",
                    "Error");
                e.Cancel = true;
                _currentlyDraggingNode = null;
                _currentlyDraggingGroup = null;
                return;
            }

            if (!src.AllowMove)
            {
                var res = garvotorMessageBox.ShowMessage($"Group {src} cannot be moved.", "Error");
                e.Cancel = true;
                _currentlyDraggingNode = null;
                _currentlyDraggingGroup = null;
                return;
            }
            if (!dest.AllowAddChildren)
            {
                var res = garvotorMessageBox.ShowMessage($"Group {dest} cannot accept any children.", "Error");
                e.Cancel = true;
                _currentlyDraggingNode = null;
                _currentlyDraggingGroup = null;
                return;
            }

            if (!dest.CheckAcceptChild(src))
            {
                var res = garvotorMessageBox.ShowMessage($"Group {dest} cannot accept child {src}.", "Error");
                e.Cancel = true;
                _currentlyDraggingNode = null;
                _currentlyDraggingGroup = null;
                return;
            }

            WrapDisable(() => GroupStorage.Move(src, dest));
            

            e.Cancel = true;
            _currentlyDraggingNode = null;
            _currentlyDraggingGroup = null;
        }

        /// <summary>
        /// Nodes without a group keep default dragging; immovable groups are blocked; otherwise the
        /// node and group are kept for DragOver and the drop.
        /// </summary>
        private void treeList_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            IVolumeObjectItemGroup dbele = treeList.GetDataRecordByNode(e.Node) as IVolumeObjectItemGroup;
            if (dbele == null)
                return;

            if (!dbele.AllowMove)
            {
                e.CanDrag = false;
                return;
            }

            _currentlyDraggingNode = e.Node;
            _currentlyDraggingGroup = dbele;
        }

        /// <summary>
        /// Shows the no-drop effect over groups that cannot take the dragged group; other positions
        /// keep the effect already set.
        /// </summary>
        private void treeList_DragOver(object sender, DragEventArgs e)
        {
            var hitInfo = treeList.CalcHitInfo(treeList.PointToClient(Control.MousePosition));
            var dbele = treeList.GetDataRecordByNode(hitInfo.Node) as IVolumeObjectItemGroup;

            if (dbele == null)
                return;

            if (!dbele.AllowAddChildren || !dbele.CheckAcceptChild(_currentlyDraggingGroup))
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Runs the action on all children before their parent, so descendants are handled first.
        /// </summary>
        private void RecursiveTreeNodeActionPostOrder(TreeListNode tln, Action<TreeListNode> action)
        {
            if (tln == null)
                throw new ArgumentNullException(nameof(tln));
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            foreach (var childNode in tln.Nodes.Cast<TreeListNode>())
                RecursiveTreeNodeActionPostOrder(childNode, action);
            action(tln);
        }

        /// <summary>
        /// Walks GetAncestors in reverse and expands each ancestor's node one level; it stops at
        /// the first ancestor without a node and never expands the group itself.
        /// </summary>
        private void ExpandToTargetGroup(IVolumeObjectItemGroup group)
        {
            if (group == null)
                throw new ArgumentNullException(nameof(group));

            foreach(var anc in group.GetAncestors().Reverse())
            {
                var gNode = treeList.FindNodeByKeyID(anc.Guid);
                if (gNode == null)
                    return;
                gNode.Expand(false);
            }
        }

        /// <summary>
        /// Name cells are disabled for root groups, and QTO cells are disabled for every group that
        /// is not a container; a root container therefore keeps an editable QTO but a locked name.
        /// </summary>
        private bool CheckCellDisabled(object record, string fieldName)
        {
            var vog = record as VolumeObjectItemGroupRoot;
            var container = record as IVolumeObjectItemGroupByContainer;

            //root groups cannot be renamed.
            if (vog != null)
            {
                if (fieldName == treeListColumnName.FieldName)
                    return true;
            }

            if (container == null && fieldName == treeListColumnQto.FieldName)
                return true;
            return false;
        }

        /// <summary>
        /// While paused, rows are marked handled without changing visibility. Roots that may
        /// auto-hide are visible only with deep items or children; every other row keeps the
        /// default filter.
        /// </summary>
        private void treeList_CustomRowFilter(object sender, CustomRowFilterEventArgs e)
        {
            if (UpdatesDisabled)
            {
                e.Handled = true;
                return;
            }

            var co = treeList.GetDataRecordByNode(e.Node) as VolumeObjectItemGroupRoot;
            if (co != null)
            {
                if (co.AllowAutoHideWhenEmpty)
                {
                    bool cond = (co.DeepItemCount > 0 || co.Children.Count > 0);
                    e.Handled = true;
                    e.Visible = cond;
                }
            }
        }

        /// <summary>
        /// Uses |= so a cell disabled elsewhere stays disabled.
        /// </summary>
        private void disabledCellEvents1_ProcessingCell(object sender, ProcessCellEventArgs e)
        {
            object record = treeList.GetRow(e.RecordId);
            e.Disabled |= CheckCellDisabled(record, e.FieldName);
        }

        /// <summary>
        /// The test uses ItemCount, not DeepItemCount, so a group whose items sit only in child
        /// groups draws no check box either.
        /// </summary>
        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            //hide the check box of groups without items.
            var dbele = treeList.GetDataRecordByNode(e.Node) as IVolumeObjectItemGroup;
            if (dbele == null)
                return;

            if (dbele.ItemCount == 0)
                e.Handled = true;
        }

        /// <summary>
        /// Only Name edits are reported; the value is cast to string before the group is passed on.
        /// </summary>
        private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            IVolumeObjectItemGroup dbele = treeList.GetDataRecordByNode(e.Node) as IVolumeObjectItemGroup;
            if (dbele == null)
                return;

            if (e.Column.FieldName == treeListColumnName.FieldName)
                GroupNameChanged?.Invoke(this, new GroupNameChangedEventArgs((string)e.Value, dbele));
        }

        #endregion

        /// <summary>
        /// Repaints without rebinding, then restores the scroll position that Refresh may have
        /// changed.
        /// </summary>
        private void RefreshKeepTopNode()
        {
            int topIndex = treeList.TopVisibleNodeIndex;
            treeList.Refresh();
            treeList.TopVisibleNodeIndex = topIndex;
        }

        /// <summary>
        /// Enables every group from EnumerateAllNodes, repaints and reports the full set with no
        /// single group.
        /// </summary>
        private void simpleButtonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (var groupNode in GroupStorage.EnumerateAllNodes())
                groupNode.Enabled = true;

            RefreshKeepTopNode();

            RaiseItemRestrictionChanged(null);
        }

        /// <summary>
        /// Same as select all, but disables every group.
        /// </summary>
        private void simpleButtonSelectNone_Click(object sender, EventArgs e)
        {
            foreach (var groupNode in GroupStorage.EnumerateAllNodes())
                groupNode.Enabled = false;

            RefreshKeepTopNode();

            RaiseItemRestrictionChanged(null);
        }

        /// <summary>
        /// Flips each group on its own, so a mixed tree stays mixed with all states swapped.
        /// </summary>
        private void simpleButtonInvertSelection_Click(object sender, EventArgs e)
        {
            foreach (var groupNode in GroupStorage.EnumerateAllNodes())
                groupNode.Enabled = !groupNode.Enabled;

            RefreshKeepTopNode();

            RaiseItemRestrictionChanged(null);
        }

        /// <summary>
        /// Saves the tree layout; the designer setting StoreAppearance puts appearance into the
        /// file as well.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            treeList.SaveLayoutToXml(path);
        }

        /// <summary>
        /// With RemoveOldColumns set, columns in the file that the tree no longer has are removed
        /// on restore.
        /// </summary>
        public void RestoreLayoutFromXml(string path)
        {
            treeList.RestoreLayoutFromXml(path);
        }

        /// <summary>
        /// The QTO column is unbound, so its value comes from here: reads return the container's
        /// rule, and writes store a rule or clear it on null; other values are ignored. Rows that
        /// are not container groups get no value.
        /// </summary>
        private void treeList_CustomUnboundColumnData(object sender, TreeListCustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName != treeListColumnQto.FieldName)
                return;

            var group = treeList.GetRow(e.NodeID) as IVolumeObjectItemGroupByContainer;

            if (group == null)
                return;

            if (e.IsGetData)
            {
                e.Value = group.Container.QtoRule;
            }
            else if (e.IsSetData)
            {
                var setVal = e.Value as ComponentQtoRule;
                if (setVal != null)
                    group.Container.QtoRule = setVal;
                else if (e.Value == null)
                    group.Container.QtoRule = null;
            }
        }

        /// <summary>
        /// Keeps the editor's own entries and appends the group menu; any sender other than a
        /// TextEdit throws.
        /// </summary>
        private void repositoryItemTextEditGenericText_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
        {
            if (!(sender is TextEdit))
                throw new ArgumentException(sender.ToString());

            e.RestoreMenu = true;
            foreach (var menuItem in GeneratePopupMenuContent())
                e.Menu.Items.Add(menuItem);
        }

        /// <summary>
        /// Disposing raises Disposed, which runs UnregisterEvents from RegisterEvents.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The bindings that the rest of the class relies on are Guid as key,
        /// ParentGuid as parent, Children as child list, Enabled as check box and ImageIndex as
        /// image.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.AppearanceObject disabledCellAppearance = new DevExpress.Utils.AppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlVolumeDirTree));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEditGenericText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.treeListColumnitemCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDeepItemCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnQto = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemComboBoxQto = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.disabledCellEvents1 = new DevExpress.Utils.Behaviors.Common.DisabledCellEvents(this.components);
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonInvertSelection = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectNone = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTreeList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectNone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditGenericText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxQto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // behaviorManager
            // 
            disabledCellAppearance.BackColor = System.Drawing.Color.LightGray;
            disabledCellAppearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            disabledCellAppearance.Options.UseBackColor = true;
            this.behaviorManager.SetBehaviors(this.treeList, new DevExpress.Utils.Behaviors.Behavior[] {
                DevExpress.Utils.Behaviors.Common.DisabledCellBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDisabledCellSource), "", disabledCellAppearance, this.disabledCellEvents1)});
            // 
            // treeList
            // 
            this.treeList.CheckBoxFieldName = "Enabled";
            this.treeList.ChildListFieldName = "Children";
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.treeListColumnName,
                this.treeListColumnitemCount,
                this.treeListColumnDeepItemCount,
                this.treeListColumnQto});
            this.treeList.ImageIndexFieldName = "ImageIndex";
            this.treeList.KeyFieldName = "Guid";
            this.treeList.Location = new System.Drawing.Point(10, 62);
            this.treeList.Name = "treeList";
            this.treeList.OptionsCustomization.AllowColumnMoving = false;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsCustomization.AllowSort = false;
            this.treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeList.OptionsDragAndDrop.InsertNodesInSelectionOrder = false;
            this.treeList.OptionsFilter.AllowColumnMRUFilterList = false;
            this.treeList.OptionsFilter.AllowFilterEditor = false;
            this.treeList.OptionsFilter.AllowMRUFilterList = false;
            this.treeList.OptionsLayout.RemoveOldColumns = true;
            this.treeList.OptionsLayout.StoreAppearance = true;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsView.BestFitMaxNodeCount = 50;
            this.treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.ParentFieldName = "ParentGuid";
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemComboBoxQto,
                this.repositoryItemTextEditGenericText});
            this.treeList.SelectImageList = this.imageCollection;
            this.treeList.Size = new System.Drawing.Size(263, 401);
            this.treeList.TabIndex = 0;
            this.treeList.CustomUnboundColumnData += new DevExpress.XtraTreeList.CustomColumnDataEventHandler(this.treeList_CustomUnboundColumnData);
            this.treeList.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeList_BeforeDragNode);
            this.treeList.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterExpand);
            this.treeList.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCollapse);
            this.treeList.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList_NodeChanged);
            this.treeList.BeforeDropNode += new DevExpress.XtraTreeList.BeforeDropNodeEventHandler(this.treeList_BeforeDropNode);
            this.treeList.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeList_CustomDrawNodeCheckBox);
            this.treeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.treeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanged);
            this.treeList.CustomRowFilter += new DevExpress.XtraTreeList.CustomRowFilterEventHandler(this.treeList_CustomRowFilter);
            this.treeList.DragOver += new System.Windows.Forms.DragEventHandler(this.treeList_DragOver);
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Name";
            this.treeListColumnName.ColumnEdit = this.repositoryItemTextEditGenericText;
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnName.Width = 158;
            // 
            // repositoryItemTextEditGenericText
            // 
            this.repositoryItemTextEditGenericText.AutoHeight = false;
            this.repositoryItemTextEditGenericText.Name = "repositoryItemTextEditGenericText";
            this.repositoryItemTextEditGenericText.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.repositoryItemTextEditGenericText_BeforeShowMenu);
            // 
            // treeListColumnitemCount
            // 
            this.treeListColumnitemCount.Caption = "Items";
            this.treeListColumnitemCount.ColumnEdit = this.repositoryItemTextEditGenericText;
            this.treeListColumnitemCount.FieldName = "ItemCount";
            this.treeListColumnitemCount.Name = "treeListColumnitemCount";
            this.treeListColumnitemCount.OptionsColumn.AllowEdit = false;
            this.treeListColumnitemCount.OptionsColumn.ReadOnly = true;
            this.treeListColumnitemCount.Visible = true;
            this.treeListColumnitemCount.VisibleIndex = 1;
            this.treeListColumnitemCount.Width = 51;
            // 
            // treeListColumnDeepItemCount
            // 
            this.treeListColumnDeepItemCount.Caption = "Total";
            this.treeListColumnDeepItemCount.ColumnEdit = this.repositoryItemTextEditGenericText;
            this.treeListColumnDeepItemCount.FieldName = "DeepItemCount";
            this.treeListColumnDeepItemCount.Name = "treeListColumnDeepItemCount";
            this.treeListColumnDeepItemCount.OptionsColumn.AllowEdit = false;
            this.treeListColumnDeepItemCount.OptionsColumn.ReadOnly = true;
            this.treeListColumnDeepItemCount.Visible = true;
            this.treeListColumnDeepItemCount.VisibleIndex = 2;
            this.treeListColumnDeepItemCount.Width = 49;
            // 
            // treeListColumnQto
            // 
            this.treeListColumnQto.Caption = "QTO";
            this.treeListColumnQto.ColumnEdit = this.repositoryItemComboBoxQto;
            this.treeListColumnQto.FieldName = "QtoType";
            this.treeListColumnQto.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.treeListColumnQto.Name = "treeListColumnQto";
            this.treeListColumnQto.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
            this.treeListColumnQto.Visible = true;
            this.treeListColumnQto.VisibleIndex = 3;
            // 
            // repositoryItemComboBoxQto
            // 
            this.repositoryItemComboBoxQto.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemComboBoxQto.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBoxQto.AutoHeight = false;
            this.repositoryItemComboBoxQto.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxQto.Name = "repositoryItemComboBoxQto";
            this.repositoryItemComboBoxQto.NullText = "(none)";
            this.repositoryItemComboBoxQto.Sorted = true;
            this.repositoryItemComboBoxQto.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxQto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RepositoryItem_MouseDown);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // disabledCellEvents1
            // 
            this.disabledCellEvents1.ProcessingCell += new System.EventHandler<DevExpress.Utils.Behaviors.Common.ProcessCellEventArgs>(this.disabledCellEvents1_ProcessingCell);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.simpleButtonInvertSelection);
            this.layoutControl.Controls.Add(this.simpleButtonSelectNone);
            this.layoutControl.Controls.Add(this.treeList);
            this.layoutControl.Controls.Add(this.simpleButtonSelectAll);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(798, 440, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(283, 473);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl";
            // 
            // simpleButtonInvertSelection
            // 
            this.simpleButtonInvertSelection.Location = new System.Drawing.Point(12, 38);
            this.simpleButtonInvertSelection.Name = "simpleButtonInvertSelection";
            this.simpleButtonInvertSelection.Size = new System.Drawing.Size(259, 22);
            this.simpleButtonInvertSelection.StyleController = this.layoutControl;
            this.simpleButtonInvertSelection.TabIndex = 6;
            this.simpleButtonInvertSelection.Text = "Invert selection";
            this.simpleButtonInvertSelection.Click += new System.EventHandler(this.simpleButtonInvertSelection_Click);
            // 
            // simpleButtonSelectNone
            // 
            this.simpleButtonSelectNone.Location = new System.Drawing.Point(143, 12);
            this.simpleButtonSelectNone.Name = "simpleButtonSelectNone";
            this.simpleButtonSelectNone.Size = new System.Drawing.Size(128, 22);
            this.simpleButtonSelectNone.StyleController = this.layoutControl;
            this.simpleButtonSelectNone.TabIndex = 5;
            this.simpleButtonSelectNone.Text = "Select none";
            this.simpleButtonSelectNone.Click += new System.EventHandler(this.simpleButtonSelectNone_Click);
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(12, 12);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(127, 22);
            this.simpleButtonSelectAll.StyleController = this.layoutControl;
            this.simpleButtonSelectAll.TabIndex = 4;
            this.simpleButtonSelectAll.Text = "Select all";
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonSelectAll_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItemTreeList,
                this.layoutControlItemSelectAll,
                this.layoutControlItemSelectNone,
                this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(283, 473);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemTreeList
            // 
            this.layoutControlItemTreeList.Control = this.treeList;
            this.layoutControlItemTreeList.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemTreeList.Name = "layoutControlItemTreeList";
            this.layoutControlItemTreeList.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemTreeList.Size = new System.Drawing.Size(263, 401);
            this.layoutControlItemTreeList.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTreeList.TextVisible = false;
            // 
            // layoutControlItemSelectAll
            // 
            this.layoutControlItemSelectAll.Control = this.simpleButtonSelectAll;
            this.layoutControlItemSelectAll.CustomizationFormText = "layoutControlItemSelectAll";
            this.layoutControlItemSelectAll.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSelectAll.Name = "layoutControlItemSelectAll";
            this.layoutControlItemSelectAll.Size = new System.Drawing.Size(131, 26);
            this.layoutControlItemSelectAll.Text = "layoutControlItem1";
            this.layoutControlItemSelectAll.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectAll.TextVisible = false;
            // 
            // layoutControlItemSelectNone
            // 
            this.layoutControlItemSelectNone.Control = this.simpleButtonSelectNone;
            this.layoutControlItemSelectNone.Location = new System.Drawing.Point(131, 0);
            this.layoutControlItemSelectNone.Name = "layoutControlItemSelectNone";
            this.layoutControlItemSelectNone.Size = new System.Drawing.Size(132, 26);
            this.layoutControlItemSelectNone.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectNone.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonInvertSelection;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(263, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(283, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 473);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(283, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(283, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 473);
            // 
            // xctrlVolumeDirTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlVolumeDirTree";
            this.Size = new System.Drawing.Size(283, 473);
            this.Load += new System.EventHandler(this.xctrlVolumeDirTree_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditGenericText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxQto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Result of the disbanding dialog; None cancels DisbandDirectory without changes.
        /// </summary>
        internal enum DisbandingMode
        {
            None,
            AttachToParent,
            AttachToDefaultRoot
        }
    }
}
