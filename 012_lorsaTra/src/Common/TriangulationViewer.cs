/*
 * Shows a tree of named groups and triangulations beside a 3D view, and draws the ones whose
 * Visible flag is set. Each row is backed by a group node or a leaf holding one triangulation; all
 * are stored in _map by integer ID and hang under a hidden super root, while only the top-level
 * ones (_semiRoots) are the tree list's data source and the list reaches the rest through
 * Children. Callers build the structure with GetNewRoot, AddChildNode and AddLeaf, then call
 * RefreshDataSource or RedrawTriangulation to rebind the list, restore each row's expanded and
 * shown state from its backing node, and redraw every visible leaf into the local graphic module.
 * Subclasses hook in through the empty virtual methods for checking, styling, selection, unbound
 * columns and cell editors. Extra editor buttons are stored by tag with the action their click
 * runs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using lorsaTra.Common.TriangulationEditor;
using solvino;
using lorlaZa;
using fennoNor.Extensions.Generic;
using zalroRia;
using alveRo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Common
{
    public partial class TriangulationViewer<TTriangulation> : XtraUserControl where TTriangulation : class, garvotor_interface_drawable
    {
        /// <summary>
        /// ID of the hidden super root; it is never handed out by GetNewId, which starts one above
        /// it.
        /// </summary>
        public const int ROOT_ID = 0;

        #region Backing node structure

        /// <summary>
        /// Backing record for one tree row. Visible is the row's checkbox field and DisplayName its
        /// hierarchy column; ID and ParentID link it to _map and are fixed at construction.
        /// </summary>
        protected abstract class Viewer3DBaseTreeNode
        {
            public Viewer3DBaseTreeNode(string displayName, int id, bool visible, int parentId, bool expanded, bool treeListVisible)
            {
                DisplayName = displayName;
                ID = id;
                ParentID = parentId;
                Visible = visible;
                Expanded = expanded;
                TreeListVisible = treeListVisible;
            }

            public bool Visible { get; set; }

            [Browsable(false)]
            public int ID { get; }

            [Browsable(false)]
            public int ParentID { get; }

            [ReadOnly(true), DisplayName("Name")]
            public string DisplayName { get; }

            /// <summary>
            /// The base returns a fresh empty list on every call, so a node that does not override
            /// this always counts as childless.
            /// </summary>
            public virtual IReadOnlyList<Viewer3DBaseTreeNode> Children
            {
                get { return new List<Viewer3DBaseTreeNode>(); }
            }

            [Browsable(false)]
            public bool Expanded { get; set; }

            [Browsable(false)]
            public bool TreeListVisible { get; set; }

            /// <summary>
            /// Folds visibility up from the leaves: a node with children becomes visible only if
            /// all its children end up visible. Count with a predicate visits every child, so every
            /// descendant is updated, not just those before the first hidden one. Example: a group
            /// with two leaves, one visible, gives a count of 1 against 2 and turns the group off.
            /// A childless node, leaf or empty group, keeps and returns its own flag.
            /// </summary>
            public virtual bool SetVisibilityByDescendnants()
            {
                var children = Children;
                if (children.Count == 0)
                    return Visible;

                this.Visible = children.Count(c => c.SetVisibilityByDescendnants()) == children.Count;
                return Visible;
            }

            /// <summary>
            /// Recurses through Children; only leaves yield anything, so a subtree of empty groups
            /// gives an empty sequence.
            /// </summary>
            public virtual IEnumerable<TTriangulation> GetDescendingTriangulations()
            {
                var children = Children;
                return children.SelectMany(c => c.GetDescendingTriangulations());
            }
        }

        /// <summary>
        /// Group row whose children are held in a private list and exposed only as a read-only
        /// view.
        /// </summary>
        protected class Viewer3DTreeNode : Viewer3DBaseTreeNode
        {
            private readonly List<Viewer3DBaseTreeNode> _children;

            public Viewer3DTreeNode(string displayName, int id, bool visible, int parentId = 0, bool expanded = true, bool treeListVisible = true)
                : base(displayName, id, visible, parentId, expanded, treeListVisible)
            {
                _children = new List<Viewer3DBaseTreeNode>();
            }

            public override IReadOnlyList<Viewer3DBaseTreeNode> Children => _children.AsReadOnly();

            public void AddChild(Viewer3DBaseTreeNode child)
            {
                if (child == null) throw new ArgumentNullException(nameof(child));
                _children.Add(child);
            }

            /// <summary>
            /// Removes every child with this ID and reports whether any were found; grandchildren
            /// are not touched here.
            /// </summary>
            public bool RemoveChild(int childId)
            {
                return _children.RemoveAll(c => c.ID == childId) > 0;
            }

            public IEnumerable<int> GetChildrenAsIds()
            {
                return _children.Select(c => c.ID);
            }

            /// <summary>
            /// Succeeds only when exactly one direct child has this exact name; no match or
            /// duplicate names give -1 and false.
            /// </summary>
            public bool TryGetChildByName(string name, out int childId)
            {
                if (name == null) throw new ArgumentNullException(nameof(name));
                var ss = _children.Where(c => c.DisplayName == name).ToList();
                if (ss.Count != 1)
                {
                    childId = -1;
                    return false;
                }

                childId = ss[0].ID;

                return true;
            }
        }

        /// <summary>
        /// Row holding one triangulation; the constructor rejects null, so Triangulation is never
        /// null.
        /// </summary>
        protected class Viewer3DTreeLeaf : Viewer3DBaseTreeNode
        {
            public Viewer3DTreeLeaf(TTriangulation triangulation, string displayName, int id, bool visible, int parentId = 0, bool expanded = true, bool treeListVisible = true) :
                base(displayName, id, visible, parentId, expanded, treeListVisible)
            {
                Triangulation = triangulation ?? throw new ArgumentNullException(nameof(triangulation));
            }

            public TTriangulation Triangulation { get; }

            public override IEnumerable<TTriangulation> GetDescendingTriangulations()
            {
                yield return Triangulation;
            }
        }

        #endregion

        /// <summary>
        /// Graphic module bound to the 3D control's data view; drawing goes through its GL and is
        /// shown by RedrawAll.
        /// </summary>
        protected readonly graphicDataSourceModule _localGI;
        /// <summary>
        /// Top-level backing nodes (ParentID equals ROOT_ID); this list is the tree list's data
        /// source.
        /// </summary>
        private readonly List<Viewer3DBaseTreeNode> _semiRoots;
        /// <summary>
        /// Hidden parent of all top-level nodes; it is in _map under ROOT_ID but never shown as a
        /// row.
        /// </summary>
        private readonly Viewer3DTreeNode _superRoot;
        /// <summary>
        /// Every backing node by ID, the super root included; lookups by ID, removal and the
        /// visible-leaf queries all go through it.
        /// </summary>
        private readonly Dictionary<int, Viewer3DBaseTreeNode> _map;
        /// <summary>
        /// Extra editor buttons keyed by tag, each with the action its click runs.
        /// </summary>
        private readonly Dictionary<object, (EditorButton button, Action click)> _additionalButtons;
        /// <summary>
        /// Next ID to hand out; grows by one per node and is never reused after removal.
        /// </summary>
        private int _idCounter;
        /// <summary>
        /// Set while RefreshDataSource rebuilds the list so the expand and collapse handlers don't
        /// write the rebuild's transient state back into the backing nodes.
        /// </summary>
        private bool _isRefreshing;

        #region Methods

        /// <summary>
        /// In design mode the constructor returns right after InitializeComponent, so every field
        /// below stays null there.
        /// </summary>
        public TriangulationViewer()
        {
            InitializeComponent();

            if (DesignMode)
                return;

            // The data source is bound to the 3D control's data view before the standard module is
            // added, so drawing through _localGI shows in that control.
            var localDataSource = new graphicDataSource { IsLocalDataSource = true };
            localDataSource.AddDataView(graphicControl3D.GetDataView(), false, false);
            _localGI = localDataSource.AddStandardModule();

            _semiRoots = new List<Viewer3DBaseTreeNode>();
            _superRoot = CreateNode("Root", ROOT_ID, true);
            // Seeds the map with the super root under key 0, the value of ROOT_ID, so ParentID
            // lookups for top-level nodes resolve to it.
            _map = new Dictionary<int, Viewer3DBaseTreeNode>
            {
                [0] = _superRoot
            };
            _idCounter = 1 + ROOT_ID;

            _isRefreshing = false;
            treeList.DataSource = _semiRoots;

            _additionalButtons = new Dictionary<object, (EditorButton, Action)>();
            GetControl3D().AllowDrawTopMost = true;
        }

        #region Nodes Creation

        /// <summary>
        /// Post-increment: the first call returns 1, the next 2, and so on.
        /// </summary>
        protected int GetNewId()
        {
            return _idCounter++;
        }

        /// <summary>
        /// Leaves are always created expanded; subclasses may override to return a derived leaf.
        /// </summary>
        protected virtual Viewer3DTreeLeaf CreateLeaf(TTriangulation triangulation, string displayName, int id, bool visible, int parentId = ROOT_ID, bool treeListVisible = true)
        {
            return new Viewer3DTreeLeaf(triangulation, displayName, id, visible, parentId, true, treeListVisible);
        }

        protected virtual Viewer3DTreeNode CreateNode(string displayName, int id, bool visible, int parentId = ROOT_ID, bool expanded = true, bool treeListVisible = true)
        {
            return new Viewer3DTreeNode(displayName, id, visible, parentId, expanded, treeListVisible);
        }

        /// <summary>
        /// Only nodes whose parent is the super root join the data-source list; Dictionary.Add
        /// throws on an ID already in the map.
        /// </summary>
        private void AddEntry(Viewer3DBaseTreeNode item)
        {
            if (item.ParentID == ROOT_ID)
                _semiRoots.Add(item);
            _map.Add(item.ID, item);
        }

        /// <summary>
        /// Creates an empty top-level group and returns its ID; it starts unchecked unless visible
        /// is passed.
        /// </summary>
        public int GetNewRoot(string name, bool visible = false)
        {
            var node = CreateNode(name, GetNewId(), visible);
            AddEntry(node);
            _superRoot.AddChild(node);
            return node.ID;
        }

        /// <summary>
        /// Adds a triangulation directly under the super root, so it shows as a top-level row.
        /// </summary>
        public int AddAsRootLeaf(TTriangulation triangulation, string name, bool visible = false, bool treeListVisible = true)
        {
            var leaf = CreateLeaf(triangulation, name, GetNewId(), visible, treeListVisible: treeListVisible);
            AddEntry(leaf);
            _superRoot.AddChild(leaf);
            return leaf.ID;
        }

        /// <summary>
        /// Resolves an ID to a group that can take children: ROOT_ID gives the super root, and a
        /// leaf or unknown ID gives false.
        /// </summary>
        private bool TryGetNodeById(int id, out Viewer3DTreeNode parent)
        {
            if (id == ROOT_ID)
            {
                parent = _superRoot;
                return true;
            }

            if (_map.TryGetValue(id, out var item)
                && item is Viewer3DTreeNode viewer3DTreeNode)
            {
                parent = viewer3DTreeNode;
                return true;
            }

            parent = null;
            return false;
        }

        /// <summary>
        /// The parent is marked shown in the tree list before it is checked; an ID missing from the
        /// map fails there with its own ArgumentException, and a leaf ID fails with the not-found
        /// message after being marked.
        /// </summary>
        public int AddChildNode(int parentId, string childName, bool visible = false, bool expanded = true, bool treeListVisible = true)
        {
            SetNodeVisibility(parentId, true);
            if (!TryGetNodeById(parentId, out var parent))
                throw new ArgumentException($"Parent node with ID = {parentId} not found");

            var node = CreateNode(childName, GetNewId(), visible, parentId, expanded, treeListVisible);
            AddEntry(node);
            parent.AddChild(node);

            return node.ID;
        }

        /// <summary>
        /// Parent ID 0 makes a top-level leaf; a leaf or unknown parent throws ArgumentException.
        /// </summary>
        public int AddLeaf(int parentId, TTriangulation triangulation, string name, bool visible = false, bool treeListVisible = true)
        {
            if (!TryGetNodeById(parentId, out var parent))
                throw new ArgumentException($"Parent node with ID = {parentId} not found");

            var leaf = CreateLeaf(triangulation, name, GetNewId(), visible, parentId, treeListVisible);
            AddEntry(leaf);
            parent.AddChild(leaf);

            return leaf.ID;
        }

        #endregion Nodes Creation

        /// <summary>
        /// Removes a node and its subtree; an unknown ID does nothing and ROOT_ID throws.
        /// </summary>
        public virtual void RemoveNode(int nodeId)
        {
            if (nodeId == ROOT_ID)
                throw new InvalidOperationException();

            if (!_map.TryGetValue(nodeId, out var node))
                return;

            // Children are copied to a list first because each recursive call removes entries from
            // the collection being walked; the recursion also redraws once per removed descendant.
            if (node.Children.Count > 0)
                node.Children.ToList().ForEach(c => RemoveNode(c.ID));

            var removed = _semiRoots.RemoveAll(r => r.ID == nodeId);
            // For a top-level node the parent found here is the super root, so it leaves both
            // _semiRoots and the super root's children.
            if (_map.TryGetValue(node.ParentID, out var parent) && parent is Viewer3DTreeNode parentNode)
            {
                var daFuq = parentNode.RemoveChild(nodeId);
            }
            _map.Remove(nodeId);

            RedrawTriangulation();
        }

        #region GetTriangulations

        /// <summary>
        /// Maps a tree list row back to its backing record; false for group rows.
        /// </summary>
        protected bool TryGetTriangulationByNode(TreeListNode node, out TTriangulation triangulation)
        {
            triangulation = null;
            if (treeList.GetDataRecordByNode(node) is Viewer3DTreeLeaf leaf) triangulation = leaf.Triangulation;
            return triangulation != null;
        }

        protected bool TryGetTriangulationById(int id, out TTriangulation triangulation)
        {
            if (_map.TryGetValue(id, out var node) && node is Viewer3DTreeLeaf leaf)
            {
                triangulation = leaf.Triangulation;
                return true;
            }

            triangulation = null;
            return false;
        }

        /// <summary>
        /// A leaf yields a one-item list; a group yields the triangulations of its descendant
        /// leaves in pre-order, and empty groups among them are skipped by the leaf-type filter. A
        /// group with no leaves still returns true with an empty list; only an unknown ID gives
        /// false and null.
        /// </summary>
        protected bool TryGetChildTriangulations(int id, out IReadOnlyList<TTriangulation> triangulations)
        {
            triangulations = null;
            if (!_map.TryGetValue(id, out var node))
                return false;

            if (node is Viewer3DTreeLeaf leaf)
            {
                triangulations = new List<TTriangulation> { leaf.Triangulation };
                return true;
            }

            triangulations = node.Children
                .TraverseTreeStructure(
                    n => n,
                    n => n,
                    n => n.Children,
                    DataSelectorExtensions.TreeTraversion.PreOrder)
                .Where(c => c.Children.Count == 0) // leaves
                .OfType<Viewer3DTreeLeaf>()
                .Select(l => l.Triangulation)
                .ToList()
                .AsReadOnly();

            return true;
        }

        /// <summary>
        /// Unlike TryGetChildTriangulations, an unknown ID simply gives an empty sequence.
        /// </summary>
        protected IEnumerable<TTriangulation> GetDescendingTringulationFromNodeId(int nodeId)
        {
            if (!_map.TryGetValue(nodeId, out var node))
                return Enumerable.Empty<TTriangulation>();

            return node.GetDescendingTriangulations();
        }

        /// <summary>
        /// The triangulations of the selected rows; group rows have none and are skipped.
        /// </summary>
        protected IEnumerable<TTriangulation> GetCurrentlySelected()
        {
            foreach (TreeListNode node in treeList.Selection)
            {
                if (TryGetTriangulationByNode(node, out var triangulation))
                    yield return triangulation;
            }
        }

        /// <summary>
        /// Includes group IDs and, when its flag is set, the super root's ID 0.
        /// </summary>
        protected IEnumerable<int> GetCurrentlyCheckedIds()
        { 
            return _map.Values
                .Where(v => v.Visible)
                .Select(v => v.ID);
        }

        /// <summary>
        /// Checks each leaf's own flag only; a hidden parent group does not hide a leaf that is
        /// itself visible.
        /// </summary>
        public IEnumerable<TTriangulation> GetVisibleTriangulation()
        {
            return _map.Values.OfType<Viewer3DTreeLeaf>()
                .Where(l => l.Visible)
                .Select(l => l.Triangulation);
        }

        public IEnumerable<TTriangulation> GetAllTriangulations()
        {
            return _map.Values.OfType<Viewer3DTreeLeaf>()
                .Select(l => l.Triangulation);
        }

        #endregion GetTriangulations

        protected void ForceInitializeTree()
        {
            treeList.ForceInitialize();
        }

        /// <summary>
        /// Sets whether the row is shown in the tree list, not whether the triangulation is drawn;
        /// it takes effect at the next RefreshDataSource.
        /// </summary>
        protected void SetNodeVisibility(int nodeId, bool visible)
        {
            if (!_map.TryGetValue(nodeId, out var node))
                throw new ArgumentException($"Given node id {nodeId} is not present in the node structure!");

            node.TreeListVisible = visible;
        }

        /// <summary>
        /// Clears the module, rebinds the tree, then draws each leaf whose Visible flag is set and
        /// redraws once at the end.
        /// </summary>
        public virtual void RedrawTriangulation()
        {
            _localGI.GL.Clear();
            RefreshDataSource();
            foreach (var t in GetVisibleTriangulation())
                t.drawObject(_localGI.GL);

            _localGI.RedrawAll();
        }

        /// <summary>
        /// Rebinding resets the rows, so the backing Expanded and TreeListVisible flags are
        /// reapplied and the old scroll position is restored; -1 means there was no top row to
        /// restore.
        /// </summary>
        public void RefreshDataSource()
        {
            _isRefreshing = true;
            treeList.BeginUpdate();
            var oldTopIndex = treeList.TopVisibleNodeIndex;
            treeList.RefreshDataSource();
            treeList.ForceInitialize(); // Must use, otherwise not all nodes appear
            ApplyBackingNodeState(_superRoot);
            if (oldTopIndex != -1)
                treeList.TopVisibleNodeIndex = oldTopIndex;
            treeList.EndUpdate();
            _isRefreshing = false;
        }

        // https://supportcenter.devexpress.com/Ticket/Details/T723398/xtratreelist-cannot-access-a-disposed-object-when-setting-the-checkbox-value
        // https://supportcenter.devexpress.com/Ticket/Details/T362868/xtratreelist-control-focus-indicatorobject-wrongly-after-checkbox
        // https://supportcenter.devexpress.com/Ticket/Details/T366748/xtratreelist-xtrascheduler-move-the-mouse-to-fire-a-treelist-node-causes-an-error-to-be
        private void ApplyBackingNodeState(Viewer3DBaseTreeNode seed)
        {
            // Keys the tree list rows by their "id" cell, which must equal the backing ID;
            // ToDictionary throws on duplicate keys, and the lookup below throws
            // KeyNotFoundException for a backing node without a row.
            var map = treeList.NodesIterator.All.ToDictionary(n => (int)n["id"]);
            // Pre-order applies a parent's Expanded and Visible before its children's.
            var backingNodes = seed.TraverseTreeStructure(n => n, n => n.Children, DataSelectorExtensions.TreeTraversion.PreOrder);

            treeList.BeginUpdate();
            foreach (var backingNode in backingNodes)
            {
                // The super root has no row of its own, so it is skipped.
                if (backingNode == _superRoot) continue;
                var treeListNode = map[backingNode.ID];
                treeListNode.Expanded = backingNode.Expanded;
                treeListNode.Visible = backingNode.TreeListVisible;
            }
            treeList.EndUpdate();
        }

        /// <summary>
        /// A tag already in use returns false and adds nothing; the click action runs from
        /// repositoryItemButtonEdit_ButtonClick.
        /// </summary>
        public bool AddEditorButton(EditorButton button, object tag, Action click)
        {
            if (_additionalButtons.ContainsKey(tag)) return false;

            _additionalButtons[tag] = (button, click);
            repositoryItemButtonEdit.Buttons.Add(button);
            return true;
        }

        /// <summary>
        /// Adds a small glyph button that opens the focused leaf's mesh in a maximized measuring
        /// editor. Unlike AddEditorButton, a tag already in use throws from Dictionary.Add, before
        /// the button reaches the editor.
        /// </summary>
        public void CreateMeasureButton(object tag, Func<TTriangulation, (TriangulationContainer, IReadOnlyList<string>)> meshSelector)
        {
            var tempButton = new EditorButton
            {
                Tag = tag,
                Kind = ButtonPredefines.Glyph
            };
            tempButton.ImageOptions.SvgImage = svgImageCollection["More"];
            tempButton.ImageOptions.SvgImageSize = new System.Drawing.Size(10, 10);

            Action tempAction = () =>
            {
                // The action works on the focused row, which must be a leaf; clicks on group rows
                // do nothing.
                if (treeList.GetDataRecordByNode(treeList.FocusedNode) is not Viewer3DTreeLeaf leaf)
                    return;

                var (triangulations, names) = meshSelector(leaf.Triangulation);
                // A null container from the selector means no measure mesh for this triangulation,
                // so a notice is shown instead of the editor.
                if (triangulations == null)
                {
                    var res = garvotorMessageBox.ShowMessage("Funktion ist nicht definiert!", "Hinweis", this);
                    return;
                }

                var control = new TriangulationEditor.TriangulationEditor()
                .AddEditable(
                    triangulations,
                    leaf.DisplayName,
                    System.Drawing.Color.OrangeRed,
                    1,
                    -1,
                    viewerProperties: names)
                .WithMeasureMode();

                // Opens modally over this control; the using block disposes the form once the
                // dialog closes.
                using (var form = new garvotorForm("", true, true, control)
                {
                    TopMost = false,
                    FormBorderStyle = FormBorderStyle.Sizable,
                    WindowState = FormWindowState.Maximized
                })
                {
                    var res = form.ShowDialog(this);
                }
            };

            _additionalButtons.Add(tag, (tempButton, tempAction));

            var index = repositoryItemButtonEdit.Buttons.Add(tempButton);
        }

        #endregion

        #region Events

        /// <summary>
        /// On first show, group checkboxes are derived from their leaves before binding, then the
        /// visible leaves are drawn. Unlike RedrawTriangulation this does not clear the module
        /// first.
        /// </summary>
        private void xCtrlTriangulationViewer_Load(object sender, EventArgs e)
        {
            _superRoot.SetVisibilityByDescendnants();
            RefreshDataSource();
            treeList.BestFitColumns();

            if (!GetVisibleTriangulation().Any())
                return;
            foreach (var t in GetVisibleTriangulation())
                t.drawObject(_localGI.GL);
            _localGI.RedrawAll();
        }

        protected void SetTriangulationChecked(Func<TTriangulation, bool, bool> checkedSelector)
        {
            if (checkedSelector == null) throw new ArgumentNullException(nameof(checkedSelector));

            // Traversal is pre-order, so a parent's Checked is computed from its children's
            // current states before those children are updated by the selector below. Leaves
            // receive their new state from checkedSelector, which is given the current state.
            foreach (var node in treeList.Nodes
                .TraverseTreeStructure(n => n.AsEnumerable(), n => n, n => n.Nodes, DataSelectorExtensions.TreeTraversion.PreOrder))
            {
                // Parents take the AND of their children; childless rows that are not leaves keep
                // their state.
                if (node.Nodes.Count > 0)
                    node.Checked = node.Nodes.All(n => n.Checked);
                else if (treeList.GetDataRecordByNode(node) is Viewer3DTreeLeaf leaf
                    && leaf.Triangulation is TTriangulation triangulation)
                        node.Checked = checkedSelector(leaf.Triangulation, node.Checked);
            }
        }

        protected virtual void UncheckAll()
        {
            treeList.UncheckAll();
        }

        /// <summary>
        /// Lets subclasses act before the checks are cleared, then redraws.
        /// </summary>
        private void simpleButtonClearSelection_Click(object sender, EventArgs e)
        {
            BeforeClearTreeChecked();
            UncheckAll();
            RedrawTriangulation();
        }

        /// <summary>
        /// Writes Visible straight into the backing nodes, reports each leaf to
        /// TriangulationVisibilityChanged, skips unknown IDs and ROOT_ID, and redraws once after
        /// all items.
        /// </summary>
        protected void CheckItems(IEnumerable<int> itemIds, bool @checked)
        {
            if (itemIds == null) throw new ArgumentNullException(nameof(itemIds));

            foreach (var id in itemIds.Except(ROOT_ID))
            {
                if (_map.TryGetValue(id, out var leaf))
                {
                    leaf.Visible = @checked;
                    if (leaf is Viewer3DTreeLeaf leafs)
                        TriangulationVisibilityChanged(leafs.Triangulation, @checked);
                }
            }
            RedrawTriangulation();
        }

        /// <summary>
        /// Shows a hidden leaf or hides a shown one.
        /// </summary>
        public void ToggleLeafVisible(int id)
        {
            // Example: an ID whose node is visible is passed to CheckItems with false; an unknown
            // ID does nothing.
            if (_map.TryGetValue(id, out var leaf))
                CheckItems(new[] { id }, !leaf.Visible);
        }

        protected virtual void TriangulationVisibilityChanged(TTriangulation triangulation, bool visible)
        {
        }

        protected virtual void BeforeClearTreeChecked()
        {
        }

        /// <summary>
        /// Default response to a checkbox change is a full redraw; overrides that skip calling this
        /// also skip the redraw.
        /// </summary>
        protected virtual void AfterNodeChecked()
        {
            RedrawTriangulation();
        }

        protected virtual void BeforeNodeChecked()
        {
        }

        protected virtual void NodeCellStyle(Viewer3DBaseTreeNode node, DevExpress.Utils.AppearanceObject appearance)
        {
        }

        protected virtual void TriangulationSelected(TTriangulation t)
        {
        }

        protected virtual void TriangulationTreeListPopUpMenuShowing(PopupMenuShowingEventArgs e)
        {
        }

        /// <summary>
        /// Only checked-state changes on leaf rows are reported; group rows and other changes are
        /// ignored.
        /// </summary>
        private void treeList_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (e.ChangeType != NodeChangeTypeEnum.CheckedState)
                return;
            if (!TryGetTriangulationByNode(e.Node, out var triangulation)) return;
            TriangulationVisibilityChanged(triangulation, e.Node.Checked);
        }

        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            AfterNodeChecked();
        }

        private void treeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            BeforeNodeChecked();
        }

        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (treeList.GetDataRecordByNode(e.Node) is not Viewer3DBaseTreeNode backingNode)
                return;
            NodeCellStyle(backingNode, e.Appearance);
        }

        /// <summary>
        /// Reports only when the selection holds exactly one leaf row; with no selected leaf
        /// nothing is called.
        /// </summary>
        private void treeList_SelectionChanged(object sender, EventArgs e)
        {
            if (GetCurrentlySelected().SingleOrDefault() is var tri && tri != null)
                TriangulationSelected(tri);
        }

        private void treeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TriangulationTreeListPopUpMenuShowing(e);
        }

        /// <summary>
        /// Records the collapse on the backing node so the next refresh keeps the row collapsed.
        /// </summary>
        private void treeList_AfterCollapse(object sender, NodeEventArgs e)
        {
            if (_isRefreshing)
                return;
            if (treeList.GetDataRecordByNode(e.Node) is Viewer3DBaseTreeNode backingNode)
                backingNode.Expanded = false;
        }

        /// <summary>
        /// Mirror of treeList_AfterCollapse for expansion.
        /// </summary>
        private void treeList_AfterExpand(object sender, NodeEventArgs e)
        {
            if (_isRefreshing)
                return;
            if (treeList.GetDataRecordByNode(e.Node) is Viewer3DBaseTreeNode backingNode)
                backingNode.Expanded = true;
        }

        protected void AddColumn(TreeListColumn col)
        {
            if (col == null)
                throw new ArgumentNullException(nameof(col));
            treeList.Columns.Add(col);
        }

        /// <summary>
        /// The column is found by field name; a null editFunc does nothing.
        /// </summary>
        protected void EditColumn(string fieldName, Action<TreeListColumn> editFunc)
        {
            editFunc?.Invoke(treeList.Columns[fieldName]);
        }

        protected virtual void CustomUnboundColumnData(TreeListCustomColumnDataEventArgs e)
        {
        }

        private void treeList_CustomUnboundColumnData(object sender, TreeListCustomColumnDataEventArgs e)
        {
            CustomUnboundColumnData(e);
        }

        protected alveRo.Control3D GetControl3D()
        {
            return graphicControl3D.localDataView.Viewer.ViewerControl;
        }

        /// <summary>
        /// Gives the row the button editor only when it is a leaf whose triangulation the 3D
        /// control holds as a mesh; other rows keep the default editor.
        /// </summary>
        protected virtual void CustomNodeCellEdit(GetCustomNodeCellEditEventArgs e)
        {
            if (!TryGetTriangulationByNode(e.Node, out var triangulation) || !GetControl3D().HasMesh(triangulation))
                return;
            e.RepositoryItem = repositoryItemButtonEdit;
        }

        private void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            CustomNodeCellEdit(e);
        }

        /// <summary>
        /// A click on a cell of an unfocused row focuses that row and cell and opens the editor at
        /// once, so its buttons react to the first click; a focused row is left to the tree list's
        /// own handling.
        /// </summary>
        private void treeList_MouseDown(object sender, MouseEventArgs e)
        {
            // CTRL doesnt work because node checked would trigger node.Focused, activating node change focus
            if (ModifierKeys.HasFlag(Keys.Control))
                return;

            var info = treeList.CalcHitInfo(e.Location);
            if (!info.InRowCell)
                return;
            if (info.Node.Focused)
                return;

            treeList.FocusedNode = info.Node;
            treeList.FocusedColumn = info.Column;

            treeList.ShowEditor();
        }

        public void EnableCullBack()
        {
            GetControl3D().CullBack = true;
        }

        /// <summary>
        /// Collapse events fire outside a refresh here, so the backing nodes are marked collapsed
        /// and stay so after later refreshes.
        /// </summary>
        public void CollapseNodes() => treeList.CollapseAll();

        /// <summary>
        /// The ellipsis button zooms the 3D view to the focused leaf; any other button is looked up
        /// by its Tag and runs its stored action, and an unknown tag is ignored.
        /// </summary>
        private void repositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                if (!TryGetTriangulationByNode(treeList.FocusedNode, out var triangulation))
                    return;

                var isZoomExtents = GetControl3D().TryZoomExtents(triangulation);
                return;
            }

            if (!_additionalButtons.TryGetValue(e.Button.Tag, out var valueTuple))
                return;

            valueTuple.click();
        }

        #endregion
    }
}
