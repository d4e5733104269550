// Stand-in for DevExpress TreeList: nodes in columns, shown on a WinForms DataGridView whose first column draws the tree
// (indent, expand button, check box, images); raises the node, cell, check, focus, drag and menu events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : UserControl, ISupportInitialize
    {
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        internal readonly TreeGrid Grid;
        readonly TreeListNodes nodes;
        readonly Dictionary<int, TreeListNode> byId = new Dictionary<int, TreeListNode>();
        readonly List<TreeListNode> selection = new List<TreeListNode>();
        readonly HashSet<TreeListNode> childrenLoaded = new HashSet<TreeListNode>();
        List<TreeListNode> shown = new List<TreeListNode>();
        int nextId, updateCount, columnsUpdate, selectionUpdate;
        bool filling, initializing, dirty;
        TreeListNode focusedNode;
        TreeListColumn focusedColumn;
        object dataSource;

        public TreeList()
        {
            OptionsView = CreateOptionsView();
            OptionsBehavior = CreateOptionsBehavior();
            OptionsCustomization = CreateOptionsCustomization();
            nodes = new TreeListNodes(this);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListSelection(this);
            NodesIterator = new TreeListNodesIterator(this);
            RepositoryItems = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
            Grid = new TreeGrid(this) { Dock = DockStyle.Fill };
            Controls.Add(Grid);
            HookGrid();
        }

        protected virtual TreeListOptionsView CreateOptionsView() => new TreeListOptionsView();
        internal virtual TreeListNode CreateNodeInstance(int id, TreeListNodes owner) => new TreeListNode(id, owner);
        protected virtual TreeListOptionsBehavior CreateOptionsBehavior() => new TreeListOptionsBehavior();
        protected virtual TreeListOptionsCustomization CreateOptionsCustomization() => new TreeListOptionsCustomization();

        // ---- public surface: structure ---------------------------------------------------
        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes => nodes;
        public TreeListSelection Selection { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; }
        public TreeListOptionsView OptionsView { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsCustomization OptionsCustomization { get; }
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListOptionsClipboard OptionsClipboard { get; } = new TreeListOptionsClipboard();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListViewInfo ViewInfo => new TreeListViewInfo(this);

        public int TreeLevelWidth { get; set; } = 18;
        public int MinWidth { get; set; } = 20;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public int FixedLineWidth { get; set; } = 2;
        public int HorzScrollStep { get; set; } = 3;
        public bool BestFitVisibleOnly { get; set; }
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public object MenuManager { get; set; }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public TreeListViewStyle ViewStyle { get; set; }
        public LineStyle TreeLineStyle => OptionsView.TreeLineStyle;
        public TreeListState State => Grid.IsCurrentCellInEditMode ? TreeListState.Editing : TreeListState.Regular;
        public bool ActiveFilterEnabled { get; set; } = true;
        public string Caption { get; set; }

        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ChildListFieldName { get; set; }
        public string HierarchyFieldName { get; set; }
        public string CheckBoxFieldName { get; set; }
        public string ImageIndexFieldName { get; set; }
        public object RootValue { get; set; }
        public bool EnableDynamicLoading { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= OnSourceListChanged;
                dataSource = value;
                if (DataAccess.GetList(value) is IBindingList bl && !(value is IVirtualTreeListData)) bl.ListChanged += OnSourceListChanged;
                LoadFromDataSource();
            }
        }

        public string DataMember { get; set; }

        // ---- events ---------------------------------------------------------------------
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterFocusNode;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event NodeEventHandler AfterCheckNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event BeforeExpandEventHandler BeforeExpand;
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawNodeImagesEventHandler CustomDrawNodeImages;
        public event GetSelectImageEventHandler GetSelectImage;
        public event GetStateImageEventHandler GetStateImage;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEditForEditing;
        public event EventHandler SelectionChanged;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event AfterDragNodeEventHandler AfterDragNode;
        public event BeforeDropNodeEventHandler BeforeDropNode;
        public event AfterDropNodeEventHandler AfterDropNode;
        public event DragObjectDropEventHandler DragObjectDrop;
        public event EventHandler DragCancelNode;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
        public event NodeChangedEventHandler NodeChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event CalcNodeHeightEventHandler CalcNodeHeight;
        public event EventHandler ColumnFilterChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event CustomRowFilterEventHandler CustomRowFilter;
        public event FilterNodeEventHandler FilterNode;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler TopVisibleNodeIndexChanged;
        public event EventHandler LeftCoordChanged;

        // ---- init/update ----------------------------------------------------------------
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RefreshView(); }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshView(); }
        public void CancelUpdate() { if (updateCount > 0) updateCount--; }
        public void BeginUnboundLoad() => BeginUpdate();
        public void EndUnboundLoad() => EndUpdate();
        public void BeginSort() => BeginUpdate();
        public void EndSort() { ApplySort(); EndUpdate(); }
        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() => EndUpdate();
        public void BeginSelection() { selectionUpdate++; }
        public void EndSelection() { if (selectionUpdate > 0 && --selectionUpdate == 0) RaiseSelectionChanged(); }
        public void ForceInitialize() { if (dataSource != null && nodes.Count == 0) LoadFromDataSource(); RefreshView(); }
        public void LayoutChanged() => RefreshView();
        public void RefreshDataSource() { if (dataSource != null) LoadFromDataSource(); else RefreshView(); }
        public void RefreshNode(TreeListNode node) { if (node != null) UpdateRow(node); }
        public void PostEditor() { if (Grid.IsCurrentCellDirty) Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); }
        public void CloseEditor() { PostEditor(); Grid.EndEdit(); }
        public void ShowEditor() { Grid.BeginEdit(true); }
        public void ShowEditor(string fieldName) { var c = Columns.ColumnByFieldName(fieldName); if (c != null) FocusedColumn = c; ShowEditor(); }
        public void HideEditor() { Grid.CancelEdit(); Grid.EndEdit(); }
        public DevExpress.XtraEditors.BaseEdit ActiveEditor => (Grid.EditingControl as DevExpress.XtraGrid.RepositoryEditorHost)?.Editor;

        internal void BeginColumnsUpdate() => columnsUpdate++;
        internal void EndColumnsUpdate() { if (columnsUpdate > 0 && --columnsUpdate == 0) OnColumnsChanged(); }
        internal void OnColumnsChanged() { if (columnsUpdate == 0 && !filling) RefreshView(); }
        internal void OnNodesChanged() => RefreshView();

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); EnsureShown(); }

        // ---- nodes ----------------------------------------------------------------------
        internal void Register(TreeListNode node)
        {
            foreach (var n in node.Flatten())
            {
                if (n.Id < 0 || (byId.TryGetValue(n.Id, out var other) && other != n)) n.Id = nextId++;
                byId[n.Id] = n;
                if (n.initialValues != null) StoreInitialValues(n);
            }
        }

        void StoreInitialValues(TreeListNode n)
        {
            foreach (var c in Columns)
            {
                int i = c.AbsoluteIndex;
                if (i >= 0 && i < n.initialValues.Length && !n.values.ContainsKey(c)) n.values[c] = n.initialValues[i];
            }
        }

        TreeListNode CreateNode(object nodeData, TreeListNodes owner, object tag)
        {
            var n = CreateNodeInstance(nextId++, owner); n.Tag = tag;
            byId[n.Id] = n;
            if (nodeData is object[] arr) { n.initialValues = arr; StoreInitialValues(n); }
            else if (nodeData is DataRow dr) { foreach (var c in Columns) if (dr.Table.Columns.Contains(c.FieldName)) n.values[c] = DataAccess.Normalize(dr[c.FieldName]); }
            else if (nodeData != null) { n.initialValues = new[] { nodeData }; StoreInitialValues(n); }
            return n;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode) => AppendNode((object)nodeData, parentNode, null);
        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode, object tag) => AppendNode((object)nodeData, parentNode, tag);
        public TreeListNode AppendNode(object[] nodeData, int parentNodeId) => AppendNode((object)nodeData, FindNodeByID(parentNodeId), null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId), null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) => AppendNode(nodeData, FindNodeByID(parentNodeId), tag);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNodes owner = parentNode?.Nodes ?? nodes;
            var n = CreateNode(nodeData, owner, tag);
            owner.AddCore(n, owner.Count);
            if (parentNode != null && OptionsView.ShowCheckBoxes && OptionsBehavior.AllowRecursiveNodeChecking && parentNode.CheckState == CheckState.Checked) n.SetCheckStateCore(CheckState.Checked);
            RefreshView();
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(n, NodeChangeTypeEnum.Add));
            return n;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, int imageIndex, int selectImageIndex, int stateImageIndex)
            => AppendNode(nodeData, parentNode, imageIndex, selectImageIndex, stateImageIndex, null);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, int imageIndex, int selectImageIndex, int stateImageIndex, object tag)
        {
            var n = AppendNode(nodeData, parentNode, tag);
            n.ImageIndex = imageIndex; n.SelectImageIndex = selectImageIndex; n.StateImageIndex = stateImageIndex;
            return n;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
            => AppendNode(nodeData, FindNodeByID(parentNodeId), imageIndex, selectImageIndex, stateImageIndex, null);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, CheckState checkState, object tag)
        {
            var n = AppendNode(nodeData, parentNode, tag);
            n.SetCheckStateCore(checkState);
            return n;
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node?.Owner == null) return;
            bool focusLost = focusedNode != null && node.Flatten().Contains(focusedNode);
            foreach (var n in node.Flatten()) { byId.Remove(n.Id); selection.Remove(n); }
            node.Owner.RemoveCore(node);
            node.Owner = null;
            if (focusLost) focusedNode = null;
            RefreshView();
            if (focusLost) SetFocusedNodeCore(VisibleNodeList().FirstOrDefault(), null);
        }


        public void ClearNodes()
        {
            var old = focusedNode;
            nodes.ClearCore();
            byId.Clear();
            selection.Clear();
            childrenLoaded.Clear();
            focusedNode = null;
            RefreshView();
            if (old != null) FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, null));
        }

        public TreeListNode FindNodeByID(int nodeID) => byId.TryGetValue(nodeID, out var n) && n.Owner != null ? n : null;

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            foreach (var n in AllNodes())
            {
                object k = n.DataRecord != null ? DataAccess.GetValue(n.DataRecord, KeyFieldName) : n.GetValue(KeyFieldName);
                if (Equals(k, keyID) || (k != null && keyID != null && k.ToString() == keyID.ToString())) return n;
            }
            return null;
        }

        public TreeListNode FindNode(Predicate<TreeListNode> match) => AllNodes().FirstOrDefault(n => match(n));
        public TreeListNode[] FindNodes(Predicate<TreeListNode> match) => AllNodes().Where(n => match(n)).ToArray();

        internal IEnumerable<TreeListNode> AllNodes() => nodes.SelectMany(n => n.Flatten());
        public int AllNodesCount => AllNodes().Count();

        public int GetNodeIndex(TreeListNode node) => node?.Owner?.IndexOf(node) ?? -1;

        public void SetNodeIndex(TreeListNode node, int index)
        {
            if (node?.Owner == null) return;
            node.Owner.MoveCore(node, index);
            RefreshView();
        }

        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode) => MoveNode(sourceNode, destinationNode, false);

        /// <summary>
        /// The modifySource argument is ignored in this stub. When the moved node has a data record
        /// and ParentFieldName is set, the record's parent field is always rewritten, whereas in
        /// DevExpress that data source write depends on modifySource being true.
        /// </summary>
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode, bool modifySource)
        {
            if (sourceNode == null || sourceNode == destinationNode) return false;
            if (destinationNode != null && sourceNode.Flatten().Contains(destinationNode)) return false;
            sourceNode.Owner?.RemoveCore(sourceNode);
            var owner = destinationNode?.Nodes ?? nodes;
            owner.AddCore(sourceNode, owner.Count);
            if (sourceNode.DataRecord != null && !string.IsNullOrEmpty(ParentFieldName))
                DataAccess.SetValue(sourceNode.DataRecord, ParentFieldName, destinationNode?.DataRecord != null ? DataAccess.GetValue(destinationNode.DataRecord, KeyFieldName) : RootValue);
            RefreshView();
            return true;
        }

        public TreeListNode CopyNode(TreeListNode sourceNode, TreeListNode destinationNode, bool cloneChildren)
        {
            var copy = AppendNode(Columns.Select(c => sourceNode.GetValue(c)).ToArray(), destinationNode, sourceNode.Tag);
            if (cloneChildren) foreach (var c in sourceNode.Nodes) CopyNode(c, copy, true);
            return copy;
        }

        // ---- values -----------------------------------------------------------------------
        internal TreeListColumn ResolveColumn(object columnId)
        {
            switch (columnId)
            {
                case TreeListColumn c: return c;
                case int i: return i >= 0 && i < Columns.Count ? Columns[i] : null;
                case string s: return Columns.ColumnByFieldName(s) ?? Columns.ColumnByName(s);
            }
            return null;
        }

        internal Type GetColumnDataType(TreeListColumn c)
        {
            IList list = DataAccess.GetList(dataSource, DataMember);
            if (list != null && !(dataSource is IVirtualTreeListData)) return DataAccess.GetFieldType(list, c.FieldName);
            var n = AllNodes().FirstOrDefault(x => x.GetValue(c) != null);
            return n?.GetValue(c)?.GetType();
        }

        internal object GetNodeValue(TreeListNode node, object columnId)
        {
            TreeListColumn c = ResolveColumn(columnId);
            if (c == null)
            {
                if (columnId is string field && node.DataRecord != null) return DataAccess.GetValue(node.DataRecord, field);
                if (columnId is int i && node.initialValues != null && i >= 0 && i < node.initialValues.Length) return node.initialValues[i];
                return null;
            }
            if (c.IsUnbound && CustomUnboundColumnData != null)
            {
                node.values.TryGetValue(c, out object stored);
                var e = new TreeListCustomColumnDataEventArgs(c, node, stored, true);
                CustomUnboundColumnData(this, e);
                return e.Value;
            }
            if (node.DataRecord != null && !c.IsUnbound)
            {
                if (node.DataRecord is IVirtualTreeListData v)
                {
                    var info = new VirtualTreeGetCellValueInfo(v, c);
                    v.VirtualTreeGetCellValue(info);
                    return info.CellData;
                }
                return DataAccess.GetValue(node.DataRecord, c.FieldName);
            }
            if (node.values.TryGetValue(c, out object val)) return val;
            int idx = c.AbsoluteIndex;
            if (node.initialValues != null && idx >= 0 && idx < node.initialValues.Length) return node.initialValues[idx];
            return null;
        }

        internal void SetNodeValue(TreeListNode node, object columnId, object value, bool byUser)
        {
            TreeListColumn c = ResolveColumn(columnId);
            if (c == null)
            {
                if (columnId is string field && node.DataRecord != null) DataAccess.SetValue(node.DataRecord, field, value);
                else if (columnId is int i) { if (node.initialValues == null || node.initialValues.Length <= i) Array.Resize(ref node.initialValues, i + 1); node.initialValues[i] = value; }
                return;
            }
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(c, node, value, byUser));
            if (c.IsUnbound)
            {
                node.values[c] = value;
                CustomUnboundColumnData?.Invoke(this, new TreeListCustomColumnDataEventArgs(c, node, value, false));
            }
            else if (node.DataRecord is IVirtualTreeListData v)
                v.VirtualTreeSetCellValue(new VirtualTreeSetCellValueInfo(v, c, GetNodeValue(node, c), value));
            else if (node.DataRecord != null)
            {
                Type t = DataAccess.GetFieldType(DataAccess.GetList(dataSource, DataMember), c.FieldName);
                DataAccess.SetValue(node.DataRecord, c.FieldName, t != null ? DataAccess.Convert(value, t) : value);
            }
            else node.values[c] = value;
            UpdateRow(node);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(c, node, value, byUser));
        }

        internal string GetNodeDisplayText(TreeListNode node, object columnId)
        {
            TreeListColumn c = ResolveColumn(columnId);
            object v = GetNodeValue(node, columnId);
            string text = c != null ? DataAccess.Format(v, c.Format?.FormatString) : Convert.ToString(v);
            if (c != null && CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(node, c, v, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        public object GetRowCellValue(TreeListNode node, TreeListColumn column) => node?.GetValue(column);
        public object GetRowCellValue(TreeListNode node, string fieldName) => node?.GetValue(fieldName);
        public string GetRowCellDisplayText(TreeListNode node, TreeListColumn column) => node?.GetDisplayText(column);
        public void SetRowCellValue(TreeListNode node, TreeListColumn column, object value) { if (node != null) SetNodeValue(node, column, value, false); }
        public void SetRowCellValue(TreeListNode node, string fieldName, object value) { if (node != null) SetNodeValue(node, fieldName, value, false); }
        public object GetFocusedRowCellValue(TreeListColumn column) => focusedNode?.GetValue(column);
        public object GetFocusedRowCellValue(string fieldName) => focusedNode?.GetValue(fieldName);
        public object GetDataRecordByNode(TreeListNode node) => node?.DataRecord;
        public object GetRow(int nodeID) => FindNodeByID(nodeID)?.DataRecord;
        public object GetFocusedRow() => focusedNode?.DataRecord;

        readonly Dictionary<(TreeListNode, TreeListColumn), string> errors = new Dictionary<(TreeListNode, TreeListColumn), string>();
        public void SetColumnError(TreeListColumn column, string errorText) { if (focusedNode != null) { errors[(focusedNode, column)] = errorText; UpdateRow(focusedNode); } }
        public void ClearColumnErrors() { errors.Clear(); RefreshView(); }
        internal string GetError(TreeListNode n, TreeListColumn c) => errors.TryGetValue((n, c), out var s) ? s : null;

        // ---- check boxes ------------------------------------------------------------------
        internal void OnNodeCheckChanged(TreeListNode node)
        {
            if (OptionsBehavior.AllowRecursiveNodeChecking) PropagateCheck(node);
            UpdateRow(node);
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.CheckedState));
        }

        void PropagateCheck(TreeListNode node)
        {
            if (node.CheckState != CheckState.Indeterminate)
                foreach (var d in node.Flatten().Skip(1)) d.SetCheckStateCore(node.CheckState);
            for (var p = node.ParentNode; p != null; p = p.ParentNode)
            {
                var states = p.Nodes.Select(x => x.CheckState).Distinct().ToList();
                p.SetCheckStateCore(states.Count == 1 ? states[0] : CheckState.Indeterminate);
            }
            RefreshView();
        }

        public void SetNodeCheckState(TreeListNode node, CheckState state) => SetNodeCheckState(node, state, false);

        public void SetNodeCheckState(TreeListNode node, CheckState state, bool setChildren)
        {
            if (node == null) return;
            node.SetCheckStateCore(state);
            if (setChildren) foreach (var d in node.Flatten().Skip(1)) d.SetCheckStateCore(state);
            if (OptionsBehavior.AllowRecursiveNodeChecking) PropagateCheck(node);
            RefreshView();
        }

        /// <summary>What the user does when clicking a node's check box: Before/AfterCheckNode around the change.</summary>
        internal void ToggleCheckByUser(TreeListNode node)
        {
            CheckState prev = node.CheckState;
            CheckState next = prev == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            var e = new CheckNodeEventArgs(node, prev, next);
            BeforeCheckNode?.Invoke(this, e);
            if (!e.CanCheck) return;
            node.SetCheckStateCore(e.State);
            if (OptionsBehavior.AllowRecursiveNodeChecking) PropagateCheck(node);
            UpdateRow(node);
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.CheckedState));
        }

        public List<TreeListNode> GetAllCheckedNodes() => AllNodes().Where(n => n.CheckState == CheckState.Checked).ToList();
        public void CheckAll() { foreach (var n in AllNodes()) n.SetCheckStateCore(CheckState.Checked); RefreshView(); }
        public void UncheckAll() { foreach (var n in AllNodes()) n.SetCheckStateCore(CheckState.Unchecked); RefreshView(); }

        // ---- expand / collapse --------------------------------------------------------------
        internal void ExpandNode(TreeListNode node)
        {
            var be = new BeforeExpandEventArgs(node);
            BeforeExpand?.Invoke(this, be);
            if (!be.CanExpand) return;
            LoadChildren(node);
            node.SetExpandedCore(true);
            RefreshView();
            AfterExpand?.Invoke(this, new NodeEventArgs(node));
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.Expanded));
        }

        internal void CollapseNode(TreeListNode node)
        {
            var bc = new BeforeCollapseEventArgs(node);
            BeforeCollapse?.Invoke(this, bc);
            if (!bc.CanCollapse) return;
            node.SetExpandedCore(false);
            if (focusedNode != null && focusedNode != node && node.Flatten().Contains(focusedNode)) SetFocusedNodeCore(node, null);
            RefreshView();
            AfterCollapse?.Invoke(this, new NodeEventArgs(node));
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.Collapsed));
        }

        public void ExpandAll() { BeginUpdate(); foreach (var n in AllNodes().ToList()) { LoadChildren(n); if (n.Nodes.Count > 0) n.SetExpandedCore(true); } EndUpdate(); }
        public void CollapseAll() { BeginUpdate(); foreach (var n in AllNodes()) n.SetExpandedCore(false); EndUpdate(); }
        public void ExpandToLevel(int level) { BeginUpdate(); foreach (var n in AllNodes().ToList()) if (n.Level <= level) { LoadChildren(n); n.SetExpandedCore(n.Nodes.Count > 0); } EndUpdate(); }

        public int MakeNodeVisible(TreeListNode node)
        {
            if (node == null) return -1;
            BeginUpdate();
            for (var p = node.ParentNode; p != null; p = p.ParentNode) p.SetExpandedCore(true);
            EndUpdate();
            int i = Shown.IndexOf(node);
            if (i >= 0 && i < Grid.Rows.Count && !Grid.Rows[i].Displayed) { try { Grid.FirstDisplayedScrollingRowIndex = i; } catch (InvalidOperationException) { } }
            return i;
        }

        // ---- focus / selection ----------------------------------------------------------------
        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set => SetFocusedNodeCore(value, null);
        }

        public int SetFocusedNode(TreeListNode node) { SetFocusedNodeCore(node, null); return Shown.IndexOf(node); }

        internal void SetFocusedNodeCore(TreeListNode node, bool? fromGrid)
        {
            if (node != null && node.TreeList != this) return;
            if (node == focusedNode) { if (node != null) SelectRowOfNode(node); return; }
            var bf = new BeforeFocusNodeEventArgs(focusedNode, node);
            BeforeFocusNode?.Invoke(this, bf);
            if (!bf.CanFocus) { SelectRowOfNode(focusedNode); return; }
            var old = focusedNode;
            focusedNode = node;
            if (node != null)
            {
                if (fromGrid != true) MakeNodeVisible(node);
                if (!OptionsSelection.MultiSelect || fromGrid != true) { selection.Clear(); selection.Add(node); }
                SelectRowOfNode(node);
            }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            if (node != null) AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            RaiseSelectionChanged();
        }

        void SelectRowOfNode(TreeListNode node)
        {
            int i = node == null ? -1 : Shown.IndexOf(node);
            if (i < 0 || i >= Grid.Rows.Count) return;
            bool old = filling;
            filling = true;
            try
            {
                var cell = Grid.Rows[i].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (Grid.CurrentCell == null || Grid.CurrentCell.RowIndex != i) { if (cell != null) Grid.CurrentCell = cell; }
                if (!OptionsSelection.MultiSelect) { Grid.ClearSelection(); Grid.Rows[i].Selected = true; }
            }
            catch (InvalidOperationException) { }
            finally { filling = old; }
        }

        public TreeListColumn FocusedColumn
        {
            get => focusedColumn ?? Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
            set
            {
                focusedColumn = value;
                int i = focusedNode == null ? -1 : Shown.IndexOf(focusedNode);
                if (value != null && i >= 0)
                    foreach (DataGridViewColumn dc in Grid.Columns)
                        if (dc.Tag == value) { bool old = filling; filling = true; try { Grid.CurrentCell = Grid.Rows[i].Cells[dc.Index]; } catch (InvalidOperationException) { } finally { filling = old; } }
            }
        }

        public void SelectNode(TreeListNode node)
        {
            if (node == null) return;
            if (!OptionsSelection.MultiSelect) { FocusedNode = node; return; }
            if (!selection.Contains(node)) selection.Add(node);
            SyncGridSelection();
            RaiseSelectionChanged();
        }

        public void SelectNodes(IEnumerable<TreeListNode> nodesToSelect)
        {
            BeginSelection();
            foreach (var n in nodesToSelect) SelectNode(n);
            EndSelection();
        }

        public void SelectNodes(TreeListNode startNode, TreeListNode endNode)
        {
            int a = Shown.IndexOf(startNode), b = Shown.IndexOf(endNode);
            if (a < 0 || b < 0) return;
            SelectNodes(Shown.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1).ToList());
        }

        public void UnselectNode(TreeListNode node)
        {
            if (selection.Remove(node)) { SyncGridSelection(); RaiseSelectionChanged(); }
        }

        public void UnselectAll() => ClearSelection();
        public void ClearSelection() { selection.Clear(); SyncGridSelection(); RaiseSelectionChanged(); }
        public void SelectAll() { selection.Clear(); selection.AddRange(Shown); SyncGridSelection(); RaiseSelectionChanged(); }

        internal List<TreeListNode> SelectionList => selection;

        void SyncGridSelection()
        {
            bool old = filling;
            filling = true;
            try { for (int i = 0; i < Shown.Count && i < Grid.Rows.Count; i++) Grid.Rows[i].Selected = selection.Contains(Shown[i]); }
            finally { filling = old; }
        }

        void RaiseSelectionChanged() { if (selectionUpdate == 0) SelectionChanged?.Invoke(this, EventArgs.Empty); }

        public int TopVisibleNodeIndex
        {
            get => Grid.Rows.Count > 0 ? Math.Max(0, Grid.FirstDisplayedScrollingRowIndex) : 0;
            set { if (value >= 0 && value < Grid.Rows.Count) { try { Grid.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { } TopVisibleNodeIndexChanged?.Invoke(this, EventArgs.Empty); } }
        }

        public int LeftCoord
        {
            get => Grid.HorizontalScrollingOffset;
            set { try { Grid.HorizontalScrollingOffset = Math.Max(0, value); } catch (ArgumentException) { } LeftCoordChanged?.Invoke(this, EventArgs.Empty); }
        }

        public TreeListNode GetNodeByVisibleIndex(int visibleIndex) => visibleIndex >= 0 && visibleIndex < Shown.Count ? Shown[visibleIndex] : null;
        public List<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        internal TreeListNode NextVisible(TreeListNode n) { int i = Shown.IndexOf(n); return i >= 0 && i + 1 < Shown.Count ? Shown[i + 1] : null; }
        internal TreeListNode PrevVisible(TreeListNode n) { int i = Shown.IndexOf(n); return i > 0 ? Shown[i - 1] : null; }

        public void MoveNext() { var n = NextVisible(focusedNode); if (n != null) FocusedNode = n; }
        public void MovePrev() { var n = PrevVisible(focusedNode); if (n != null) FocusedNode = n; }
        public void MoveFirst() { if (Shown.Count > 0) FocusedNode = Shown[0]; }
        public void MoveLast() { if (Shown.Count > 0) FocusedNode = Shown[Shown.Count - 1]; }

        // ---- hit test --------------------------------------------------------------------------
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var info = new TreeListHitInfo { MousePoint = pt, HitInfoType = HitInfoType.None };
            Point gp = Grid.PointToClient(PointToScreen(pt));
            var ht = Grid.HitTest(gp.X, gp.Y);
            if (ht.ColumnIndex >= 0 && ht.ColumnIndex < Grid.Columns.Count) info.Column = Grid.Columns[ht.ColumnIndex].Tag as TreeListColumn;
            if (ht.RowIndex >= 0 && ht.RowIndex < Shown.Count) info.Node = Shown[ht.RowIndex];
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitInfoType = HitInfoType.Cell;
                    if (info.Node != null && ht.ColumnIndex == 0)
                    {
                        var r = Grid.GetCellDisplayRectangle(0, ht.RowIndex, false);
                        var lay = Grid.Layout(info.Node, r);
                        if (lay.Button.Contains(gp)) info.HitInfoType = HitInfoType.Button;
                        else if (lay.Check.Contains(gp)) info.HitInfoType = HitInfoType.NodeCheckBox;
                        else if (lay.StateImage.Contains(gp)) info.HitInfoType = HitInfoType.StateImage;
                        else if (lay.SelectImage.Contains(gp)) info.HitInfoType = HitInfoType.SelectImage;
                    }
                    break;
                case DataGridViewHitTestType.RowHeader: info.HitInfoType = HitInfoType.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitInfoType = HitInfoType.Column; break;
                case DataGridViewHitTestType.None: info.HitInfoType = HitInfoType.Empty; break;
            }
            return info;
        }

        public TreeListHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        // ---- filtering ------------------------------------------------------------------------
        string findFilterText = string.Empty;
        readonly Dictionary<TreeListColumn, string> autoFilter = new Dictionary<TreeListColumn, string>();

        public string FindFilterText
        {
            get => findFilterText;
            set { findFilterText = value ?? string.Empty; RefreshView(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
        }

        public void ApplyFindFilter(string text) => FindFilterText = text;

        /// <summary>
        /// The condition argument is ignored in this stub: every auto-filter value becomes a
        /// case-insensitive substring match on the column's display text (see Matches). In
        /// DevExpress, the AutoFilterCondition passed here selects how the value is compared, for
        /// example equality, a Like pattern or a starts-with test.
        /// </summary>
        public void SetAutoFilterValue(TreeListColumn column, object value, AutoFilterCondition condition)
        {
            if (column == null) return;
            if (value == null || string.Empty.Equals(value)) autoFilter.Remove(column); else autoFilter[column] = Convert.ToString(value);
            RefreshView();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ClearColumnsFilter() { autoFilter.Clear(); RefreshView(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }

        bool Matches(TreeListNode n)
        {
            if (findFilterText.Length > 0 && !Columns.Where(c => c.Visible).Any(c => n.GetDisplayText(c).IndexOf(findFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0)) return false;
            foreach (var kv in autoFilter) if (n.GetDisplayText(kv.Key).IndexOf(kv.Value, StringComparison.CurrentCultureIgnoreCase) < 0) return false;
            return true;
        }

        bool filterActive => findFilterText.Length > 0 || autoFilter.Count > 0;

        /// <summary>The nodes a user sees, in display order (expanded ancestors, visible, passing the filters).</summary>
        internal IEnumerable<TreeListNode> VisibleNodeList()
        {
            var result = new List<TreeListNode>();
            var keep = new HashSet<TreeListNode>();
            if (ActiveFilterEnabled && filterActive)
                foreach (var n in AllNodes()) if (Matches(n)) for (var p = n; p != null; p = p.ParentNode) keep.Add(p);
            void Walk(TreeListNodes list)
            {
                foreach (var n in list)
                {
                    bool filtered = false;
                    if (FilterNode != null) { var fe = new FilterNodeEventArgs(n); FilterNode(this, fe); filtered = fe.Handled; }
                    if (CustomRowFilter != null)
                    {
                        var ce = new CustomRowFilterEventArgs(n);
                        CustomRowFilter(this, ce);
                        if (ce.Handled && !ce.Visible) continue;
                    }
                    // Extended (ParentBranch) mode shows a node that the filter hides as the parent of shown nodes.
                    bool parentOnly = filtered && !n.Visible && (OptionsFilter.FilterMode == FilterMode.Extended || OptionsFilter.FilterMode == FilterMode.ParentBranch);
                    if (!n.Visible && !parentOnly) continue;
                    if (ActiveFilterEnabled && filterActive && !keep.Contains(n)) continue;
                    int at = result.Count;
                    result.Add(n);
                    bool open = n.Expanded || (ActiveFilterEnabled && filterActive && OptionsFilter.ExpandNodesOnFiltering);
                    if (open) Walk(n.Nodes);
                    if (parentOnly && result.Count == at + 1) result.RemoveAt(at);
                }
            }
            Walk(nodes);
            return result;
        }

        // ---- sorting ------------------------------------------------------------------------
        void ApplySort()
        {
            var col = Columns.Where(c => c.SortOrder != System.Windows.Forms.SortOrder.None).OrderBy(c => Math.Max(0, c.SortIndex)).FirstOrDefault();
            if (col == null) return;
            int Cmp(TreeListNode a, TreeListNode b)
            {
                object va = a.GetValue(col), vb = b.GetValue(col);
                int r;
                if (CompareNodeValues != null)
                {
                    var e = new CompareNodeValuesEventArgs(a, b, va, vb, col, col.SortOrder);
                    e.Result = DataAccess.Compare(va, vb);
                    CompareNodeValues(this, e);
                    r = e.Result;
                }
                else r = DataAccess.Compare(va, vb);
                return col.SortOrder == System.Windows.Forms.SortOrder.Descending ? -r : r;
            }
            void SortList(TreeListNodes l) { l.SortCore(Cmp); foreach (var n in l) if (n.Nodes.Count > 0) SortList(n.Nodes); }
            SortList(nodes);
        }

        // ---- data source ----------------------------------------------------------------------
        void OnSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (updateCount > 0 || filling) return;
            if (e.ListChangedType == ListChangedType.ItemChanged) { RefreshView(); return; }
            LoadFromDataSource();
        }

        void LoadFromDataSource()
        {
            var focusedRecord = focusedNode?.DataRecord;
            var expandedRecords = new HashSet<object>(AllNodes().Where(n => n.Expanded && n.DataRecord != null).Select(n => n.DataRecord));
            nodes.ClearCore();
            byId.Clear();
            selection.Clear();
            childrenLoaded.Clear();
            focusedNode = null;
            nextId = 0;
            if (dataSource != null)
            {
                if (dataSource is IVirtualTreeListData root)
                {
                    AddVirtualChildren(root, nodes);
                }
                else
                {
                    IList list = DataAccess.GetList(dataSource, DataMember);
                    if (Columns.Count == 0 && list != null) PopulateColumns(list);
                    if (list != null && list.Count > 0 && list[0] is IVirtualTreeListData)
                        foreach (object o in list) AddRecordNode(o, nodes);
                    else if (list != null && !string.IsNullOrEmpty(ChildListFieldName) && (DataAccess.Find(DataAccess.GetProperties(list), ChildListFieldName) != null
                        || list.Count > 0 && list[0] != null && TypeDescriptor.GetProperties(list[0]).Find(ChildListFieldName, false) != null))
                        foreach (object o in list) AddHierarchical(o, nodes);
                    else if (list != null && HasKeyParent(list))
                        BuildKeyParent(list);
                    else if (list != null)
                        foreach (object o in list) AddRecordNode(o, nodes);
                }
                foreach (var n in AllNodes()) if (n.DataRecord != null && expandedRecords.Contains(n.DataRecord)) n.SetExpandedCore(true);
            }
            RefreshView();
            var refocus = focusedRecord != null ? AllNodes().FirstOrDefault(n => Equals(n.DataRecord, focusedRecord)) : null;
            SetFocusedNodeCore(refocus ?? Shown.FirstOrDefault(), null);
        }

        bool HasKeyParent(IList list)
        {
            var props = DataAccess.GetProperties(list);
            return !string.IsNullOrEmpty(KeyFieldName) && !string.IsNullOrEmpty(ParentFieldName) && DataAccess.Find(props, KeyFieldName) != null && DataAccess.Find(props, ParentFieldName) != null;
        }

        void BuildKeyParent(IList list)
        {
            var byKey = new Dictionary<object, TreeListNode>();
            var pending = new List<(TreeListNode node, object parent)>();
            foreach (object o in list)
            {
                var n = CreateRecordNode(o, nodes);
                object key = DataAccess.GetValue(o, KeyFieldName);
                if (key != null && !byKey.ContainsKey(key)) byKey[key] = n;
                pending.Add((n, DataAccess.GetValue(o, ParentFieldName)));
            }
            foreach (var (n, parent) in pending)
            {
                TreeListNodes owner = parent != null && !Equals(parent, RootValue) && byKey.TryGetValue(parent, out var p) && p != n ? p.Nodes : nodes;
                owner.AddCore(n, owner.Count);
            }
        }

        TreeListNode CreateRecordNode(object record, TreeListNodes owner)
        {
            var n = CreateNodeInstance(nextId++, owner); n.DataRecord = record;
            byId[n.Id] = n;
            if (!string.IsNullOrEmpty(CheckBoxFieldName) && DataAccess.GetValue(record, CheckBoxFieldName) is bool b) n.SetCheckStateCore(b ? CheckState.Checked : CheckState.Unchecked);
            if (!string.IsNullOrEmpty(ImageIndexFieldName) && DataAccess.GetValue(record, ImageIndexFieldName) is int img) n.ImageIndex = n.SelectImageIndex = img;
            return n;
        }

        TreeListNode AddRecordNode(object record, TreeListNodes owner)
        {
            var n = CreateRecordNode(record, owner);
            owner.AddCore(n, owner.Count);
            return n;
        }

        void AddHierarchical(object record, TreeListNodes owner)
        {
            var n = AddRecordNode(record, owner);
            if (DataAccess.GetValue(record, ChildListFieldName) is IEnumerable children && !(children is string))
                foreach (object c in children) AddHierarchical(c, n.Nodes);
        }

        void AddVirtualChildren(IVirtualTreeListData parent, TreeListNodes owner)
        {
            var info = new VirtualTreeGetChildNodesInfo(parent);
            parent.VirtualTreeGetChildNodes(info);
            if (info.Children == null) return;
            foreach (object c in info.Children) AddRecordNode(c, owner);
        }

        /// <summary>Loads the children of a node of a virtual (IVirtualTreeListData) source when first needed.</summary>
        internal void LoadChildren(TreeListNode node)
        {
            if (!(node.DataRecord is IVirtualTreeListData v) || childrenLoaded.Contains(node)) return;
            childrenLoaded.Add(node);
            AddVirtualChildren(v, node.Nodes);
        }

        void PopulateColumns(IList list)
        {
            BeginColumnsUpdate();
            int i = 0;
            foreach (PropertyDescriptor pd in DataAccess.GetProperties(list))
            {
                if (pd.Name == KeyFieldName || pd.Name == ParentFieldName || pd.Name == ChildListFieldName) continue;
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(string)) continue;
                var c = new TreeListColumn { FieldName = pd.Name, Caption = pd.DisplayName, Name = "col" + pd.Name };
                Columns.Add(c);
                if (pd.IsBrowsable) c.VisibleIndex = i++;
            }
            EndColumnsUpdate();
        }

        public void PopulateColumns() { var list = DataAccess.GetList(dataSource, DataMember); if (list != null) { Columns.Clear(); PopulateColumns(list); } }

        // ---- best fit ----------------------------------------------------------------------------
        internal int MeasureText(string text)
        {
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
                return (int)Math.Ceiling(g.MeasureString(text ?? string.Empty, Font).Width);
        }

        internal void BestFitColumn(TreeListColumn c)
        {
            var op = new TreeListOperationColumnBestWidth(this, c);
            NodesIterator.DoOperation(op);
            c.Width = Math.Max(c.MinWidth, op.BestWidth);
        }

        public void BestFitColumns() { BeginColumnsUpdate(); foreach (var c in Columns.Where(c => c.Visible && !c.OptionsColumn.FixedWidth)) BestFitColumn(c); EndColumnsUpdate(); }
        public void BestFitColumns(bool applyAutoWidth) => BestFitColumns();

        // ---- layout persistence -------------------------------------------------------------------
        public void SaveLayoutToXml(string xmlFile)
        {
            // This stub writes only each column's Name, FieldName, Visible, VisibleIndex and Width
            // into a plain TreeListLayout element. DevExpress layout files use their own format
            // and also store other view and column settings, such as sorting, so layouts saved
            // here and by the library are not interchangeable.
            var doc = new XElement("TreeListLayout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? string.Empty), new XAttribute("FieldName", c.FieldName),
                new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width))));
            doc.Save(xmlFile);
        }


        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!File.Exists(xmlFile)) return;
            XElement doc;
            try { doc = XElement.Load(xmlFile); } catch (System.Xml.XmlException) { return; }
            BeginColumnsUpdate();
            foreach (var e in doc.Elements("Column"))
            {
                string name = (string)e.Attribute("Name"), field = (string)e.Attribute("FieldName");
                var c = Columns.FirstOrDefault(x => !string.IsNullOrEmpty(name) && x.Name == name) ?? Columns.ColumnByFieldName(field);
                if (c == null) continue;
                c.Width = (int?)e.Attribute("Width") ?? c.Width;
                int vi = (int?)e.Attribute("VisibleIndex") ?? -1;
                if ((bool?)e.Attribute("Visible") == true) c.VisibleIndex = vi; else c.Visible = false;
            }
            EndColumnsUpdate();
        }

        // ---- drawing helpers used by TreeGrid -------------------------------------------------------
        internal Image GetImage(object list, int index)
        {
            if (index < 0 || list == null) return null;
            if (list is ImageList il) return index < il.Images.Count ? il.Images[index] : null;
            if (list is DevExpress.Utils.ImageCollection ic) return index < ic.Images.Count ? ic.Images[index] : null;
            if (list is DevExpress.Utils.SvgImageCollection sc) return index < sc.Count ? sc.GetImage(index) : null;
            return null;
        }

        internal int SelectImageFor(TreeListNode n)
        {
            int idx = n.Focused && n.SelectImageIndex >= 0 ? n.SelectImageIndex : n.ImageIndex;
            if (GetSelectImage != null) { var e = new GetSelectImageEventArgs(n, idx, n.Focused); GetSelectImage(this, e); idx = e.NodeImageIndex; }
            return idx;
        }

        internal int StateImageFor(TreeListNode n)
        {
            int idx = n.StateImageIndex;
            if (GetStateImage != null) { var e = new GetStateImageEventArgs(n, idx); GetStateImage(this, e); idx = e.NodeImageIndex; }
            return idx;
        }

        internal bool RaiseCustomDrawCheckBox(TreeListNode n, Graphics g, Rectangle r, Action def)
        {
            if (CustomDrawNodeCheckBox == null) return false;
            var e = new CustomDrawNodeCheckBoxEventArgs(n, g, r, new AppearanceObject(), def);
            CustomDrawNodeCheckBox(this, e);
            return e.Handled;
        }

        internal bool RaiseCustomDrawImages(TreeListNode n, Graphics g, Rectangle r, Action def)
        {
            if (CustomDrawNodeImages == null) return false;
            var e = new CustomDrawNodeImagesEventArgs(n, g, r, new AppearanceObject(), def);
            CustomDrawNodeImages(this, e);
            return e.Handled;
        }

        internal CustomDrawNodeCellEventArgs RaiseCustomDrawCell(TreeListNode n, TreeListColumn c, Graphics g, Rectangle r, AppearanceObject app, string text, Action def)
        {
            if (CustomDrawNodeCell == null) return null;
            var e = new CustomDrawNodeCellEventArgs(n, c, g, r, app, text, def);
            CustomDrawNodeCell(this, e);
            return e;
        }

        internal AppearanceObject CellAppearance(TreeListNode n, TreeListColumn c, int row)
        {
            var a = new AppearanceObject();
            void Merge(AppearanceObject s) { if (s == null) return; if (!s.BackColor.IsEmpty) a.BackColor = s.BackColor; if (!s.BackColor2.IsEmpty) a.BackColor2 = s.BackColor2; if (!s.ForeColor.IsEmpty) a.ForeColor = s.ForeColor; if (s.Options.UseFont && s.Font != null) a.Font = s.Font; }
            Merge(Appearance.Row);
            if (OptionsView.EnableAppearanceEvenRow && row % 2 == 0) Merge(Appearance.EvenRow);
            if (OptionsView.EnableAppearanceOddRow && row % 2 == 1) Merge(Appearance.OddRow);
            if (c != null) Merge(c.AppearanceCell);
            if (NodeCellStyle != null && c != null) NodeCellStyle(this, new GetCustomNodeCellStyleEventArgs(c, n, a));
            return a;
        }

        internal int NodeHeight(TreeListNode n, int defaultHeight)
        {
            if (CalcNodeHeight == null) return defaultHeight;
            var e = new CalcNodeHeightEventArgs(n, defaultHeight);
            CalcNodeHeight(this, e);
            return e.NodeHeight;
        }

        // ---- showing rows ------------------------------------------------------------------------
        bool refreshPending;

        /// <summary>Marks the rows out of date; they are refilled once, on the next message loop turn or when first needed.</summary>
        void RefreshView()
        {
            dirty = true;
            if (updateCount > 0 || initializing || columnsUpdate > 0 || refreshPending || !IsHandleCreated) return;
            refreshPending = true;
            BeginInvoke((Action)(() => { refreshPending = false; EnsureShown(); }));
        }

        void EnsureShown()
        {
            if (!dirty || updateCount > 0 || initializing || columnsUpdate > 0 || filling) return;
            dirty = false;
            Grid.Fill(VisibleNodeList().ToList());
        }

        internal void SetShown(List<TreeListNode> list) => shown = list;
        internal List<TreeListNode> Shown { get { EnsureShown(); return shown; } }
        /// <summary>The nodes of the rows the grid shows right now (no refill).</summary>
        internal List<TreeListNode> ShownRaw => shown;
        internal bool Filling { get => filling; set => filling = value; }

        void UpdateRow(TreeListNode node)
        {
            int i = Shown.IndexOf(node);
            if (i < 0 || i >= Grid.Rows.Count || updateCount > 0) return;
            Grid.FillRow(i, node);
            Grid.InvalidateRow(i);
        }

        void HookGrid()
        {
            Grid.MouseDown += (s, e) => OnMouseDown(Translate(e));
            Grid.MouseUp += (s, e) => OnMouseUp(Translate(e));
            Grid.MouseMove += (s, e) => OnMouseMove(Translate(e));
            Grid.MouseClick += (s, e) => OnMouseClick(Translate(e));
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
            Grid.MouseEnter += (s, e) => OnMouseEnter(e);
            Grid.MouseLeave += (s, e) => OnMouseLeave(e);
            Grid.MouseWheel += (s, e) => OnMouseWheel(Translate(e));
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.DragEnter += (s, e) => OnDragEnter(e);
            Grid.DragOver += (s, e) => OnDragOver(e);
            Grid.DragDrop += (s, e) => OnDragDrop(e);
            Grid.DragLeave += (s, e) => OnDragLeave(e);
            Grid.GiveFeedback += (s, e) => OnGiveFeedback(e);
            Grid.QueryContinueDrag += (s, e) => OnQueryContinueDrag(e);
            Grid.Enter += (s, e) => OnEnter(e);
            Grid.Leave += (s, e) => OnLeave(e);
            Grid.GotFocus += (s, e) => OnGotFocus(e);
            Grid.LostFocus += (s, e) => OnLostFocus(e);
        }

        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; Grid.AllowDrop = value; } }

        MouseEventArgs Translate(MouseEventArgs e)
        {
            Point p = PointToClient(Grid.PointToScreen(e.Location));
            return new DevExpress.Utils.DXMouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        internal void RaiseShowingEditor(CancelEventArgs e) => ShowingEditor?.Invoke(this, e);
        internal void RaiseShownEditor() => ShownEditor?.Invoke(this, EventArgs.Empty);
        internal bool UsesRepositoryCell(TreeListColumn c, bool isBool) => (c.ColumnEdit != null && !(c.ColumnEdit is RepositoryItemCheckEdit)) || ((CustomNodeCellEdit != null || CustomNodeCellEditForEditing != null) && !isBool);

        internal RepositoryItem EditorFor(TreeListNode n, TreeListColumn c, bool forEditing)
        {
            if (c == null) return null;
            RepositoryItem item = c.ColumnEdit;
            if (CustomNodeCellEdit != null) { var e = new GetCustomNodeCellEditEventArgs(c, n, item); CustomNodeCellEdit(this, e); item = e.RepositoryItem; }
            if (forEditing && CustomNodeCellEditForEditing != null) { var e = new GetCustomNodeCellEditEventArgs(c, n, item); CustomNodeCellEditForEditing(this, e); item = e.RepositoryItem; }
            return item;
        }

        internal void ShowMenu(Point controlPoint)
        {
            var hit = CalcHitInfo(controlPoint);
            var type = hit.HitInfoType == HitInfoType.Column ? Menu.TreeListMenuType.Column : hit.Node != null ? Menu.TreeListMenuType.Node : Menu.TreeListMenuType.User;
            if (type == Menu.TreeListMenuType.Column && !OptionsMenu.EnableColumnMenu) return;
            if (type == Menu.TreeListMenuType.Node && !OptionsMenu.EnableNodeMenu) return;
            var menu = new Menu.TreeListMenu(this);
            var e = new PopupMenuShowingEventArgs(menu, controlPoint, type, hit);
            PopupMenuShowing?.Invoke(this, e);
            if (e.Allow && menu.Items.Count > 0) menu.ShowPopup(this, controlPoint);
        }

        // ---- node dragging (DragNodesMode) --------------------------------------------------------
        internal void StartNodeDrag(TreeListNode node)
        {
            if (OptionsDragAndDrop.DragNodesMode == DragNodesMode.None || node == null) return;
            var be = new BeforeDragNodeEventArgs(node);
            BeforeDragNode?.Invoke(this, be);
            if (!be.CanDrag) return;
            Grid.AllowDrop = true;
            var result = Grid.DoDragDrop(new DataObject(typeof(TreeListNode).FullName, node), DragDropEffects.Move | DragDropEffects.Copy);
            if (result == DragDropEffects.None) DragCancelNode?.Invoke(this, EventArgs.Empty);
        }

        internal void OnNodeDragOver(DragEventArgs e)
        {
            var node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (node == null || node.TreeList != this) return;
            Point pt = PointToClient(new Point(e.X, e.Y));
            var target = CalcHitInfo(pt).Node;
            var ce = new CalcNodeDragImageIndexEventArgs(target, 0, pt, e);
            CalcNodeDragImageIndex?.Invoke(this, ce);
            e.Effect = ce.ImageIndex < 0 || target == node ? DragDropEffects.None : DragDropEffects.Move;
        }

        internal void OnNodeDragDrop(DragEventArgs e)
        {
            var node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (node == null || node.TreeList != this) { DragObjectDrop?.Invoke(this, new DragObjectDropEventArgs(e.Data, CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node)); return; }
            var target = CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node;
            var bd = new BeforeDropNodeEventArgs(node, target, (e.KeyState & 8) != 0);
            BeforeDropNode?.Invoke(this, bd);
            if (bd.Cancel) return;
            var oldParent = node.ParentNode;
            int oldIndex = GetNodeIndex(node);
            if (MoveNode(node, target))
            {
                AfterDropNode?.Invoke(this, new AfterDropNodeEventArgs(node, target));
                AfterDragNode?.Invoke(this, new AfterDragNodeEventArgs(node, oldParent, oldIndex));
            }
        }

        internal void OnGridCellEdited(TreeListNode node, TreeListColumn column, object value) => SetNodeValue(node, column, value, true);
        internal bool IsEditable(TreeListNode n, TreeListColumn c) => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && c != null && !c.ReadOnly;
    }

    /// <summary>The selected nodes of a tree list.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly TreeList treeList;
        internal TreeListMultiSelection(TreeList treeList) { this.treeList = treeList; }
        public int Count => treeList.SelectionList.Count;
        public TreeListNode this[int index] => treeList.SelectionList[index];
        public void Add(TreeListNode node) => treeList.SelectNode(node);
        public void Add(IEnumerable<TreeListNode> nodes) => treeList.SelectNodes(nodes);
        public void Remove(TreeListNode node) => treeList.UnselectNode(node);
        public void Clear() => treeList.ClearSelection();
        public void UnselectAll() => treeList.ClearSelection();
        public void SelectAll() => treeList.SelectAll();
        public void Set(TreeListNode node) { treeList.ClearSelection(); treeList.SelectNode(node); }
        public bool Contains(TreeListNode node) => treeList.SelectionList.Contains(node);
        public IEnumerator<TreeListNode> GetEnumerator() => treeList.SelectionList.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TreeListSelection : TreeListMultiSelection
    {
        internal TreeListSelection(TreeList treeList) : base(treeList) { }
    }
}
