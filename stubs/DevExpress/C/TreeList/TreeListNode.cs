// Stand-in for DevExpress tree list nodes: values per column, children, check state, expansion and images of one node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();
        internal object[] initialValues;
        internal object DataRecord;
        bool expanded, visible = true, hasChildrenFlag;
        CheckState checkState;
        TreeListNodes nodes;

        public TreeListNode() { Id = -1; }
        protected internal TreeListNode(int id, TreeListNodes owner) { Id = id; Owner = owner; }

        public int Id { get; internal set; }
        public TreeList TreeList => Owner?.TreeList;
        internal TreeListNodes Owner { get; set; }
        public TreeListNode ParentNode => Owner?.ParentNode;
        public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
        public TreeListNodes Nodes => nodes ?? (nodes = new TreeListNodes(TreeList, this));
        internal bool HasNodeCollection => nodes != null && nodes.Count > 0;
        public object Tag { get; set; }
        public int Level { get { int l = 0; var p = ParentNode; while (p != null) { l++; p = p.ParentNode; } return l; } }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;

        public bool HasChildren
        {
            get { TreeList?.LoadChildren(this); return (nodes != null && nodes.Count > 0) || hasChildrenFlag; }
            set { hasChildrenFlag = value; TreeList?.OnNodesChanged(); }
        }

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                var tl = TreeList;
                if (tl == null) { expanded = value; return; }
                if (value) tl.ExpandNode(this); else tl.CollapseNode(this);
            }
        }

        internal void SetExpandedCore(bool value) => expanded = value;

        public bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; TreeList?.OnNodesChanged(); }
        }

        public CheckState CheckState
        {
            get => checkState;
            set { if (checkState == value) return; checkState = value; TreeList?.OnNodeCheckChanged(this); }
        }

        internal void SetCheckStateCore(CheckState value) => checkState = value;

        public bool Checked
        {
            get => checkState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public bool Focused => TreeList != null && TreeList.FocusedNode == this;
        public bool Selected
        {
            get => TreeList != null && TreeList.Selection.Contains(this);
            set { var tl = TreeList; if (tl == null) return; if (value) tl.SelectNode(this); else tl.UnselectNode(this); }
        }
        public bool IsSelected => Selected;

        public TreeListNode NextNode
        {
            get { var list = Owner; if (list == null) return null; int i = list.IndexOf(this); return i >= 0 && i + 1 < list.Count ? list[i + 1] : null; }
        }

        public TreeListNode PrevNode
        {
            get { var list = Owner; if (list == null) return null; int i = list.IndexOf(this); return i > 0 ? list[i - 1] : null; }
        }

        public TreeListNode FirstNode => Nodes.FirstNode;
        public TreeListNode LastNode => Nodes.LastNode;

        public object this[object columnId]
        {
            get => GetValue(columnId);
            set => SetValue(columnId, value);
        }

        public object GetValue(object columnId)
        {
            var tl = TreeList;
            if (tl == null)
            {
                if (columnId is int i && initialValues != null && i >= 0 && i < initialValues.Length) return initialValues[i];
                return null;
            }
            return tl.GetNodeValue(this, columnId);
        }

        public void SetValue(object columnId, object value)
        {
            var tl = TreeList;
            if (tl == null)
            {
                if (columnId is int i) { if (initialValues == null || initialValues.Length <= i) Array.Resize(ref initialValues, i + 1); initialValues[i] = value; }
                return;
            }
            tl.SetNodeValue(this, columnId, value, false);
        }

        public string GetDisplayText(object columnId) => TreeList?.GetNodeDisplayText(this, columnId) ?? Convert.ToString(GetValue(columnId));

        public void Expand() => Expanded = true;
        public void Collapse() => Expanded = false;
        public void Expand(bool recursive) { if (recursive) ExpandAll(); else Expand(); }
        public void Collapse(bool recursive) { if (recursive) CollapseAll(); else Collapse(); }
        public void ExpandAll() { TreeList?.BeginUpdate(); foreach (var n in Flatten()) n.Expanded = true; TreeList?.EndUpdate(); }
        public void CollapseAll() { TreeList?.BeginUpdate(); foreach (var n in Flatten()) n.Expanded = false; TreeList?.EndUpdate(); }
        public void CheckAll() { foreach (var n in Flatten()) n.CheckState = CheckState.Checked; }
        public void UncheckAll() { foreach (var n in Flatten()) n.CheckState = CheckState.Unchecked; }
        public void Remove() { Owner?.Remove(this); }

        internal IEnumerable<TreeListNode> Flatten()
        {
            yield return this;
            if (nodes == null) yield break;
            foreach (var c in nodes.ToList())
                foreach (var d in c.Flatten()) yield return d;
        }

        public override string ToString() => Convert.ToString(GetValue(0)) ?? base.ToString();
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> items = new List<TreeListNode>();

        public TreeListNodes(TreeList treeList) : this(treeList, null) { }
        internal TreeListNodes(TreeList treeList, TreeListNode parent) { TreeListCore = treeList; ParentNode = parent; }

        TreeList TreeListCore { get; set; }
        public TreeList TreeList => TreeListCore ?? ParentNode?.TreeList;
        public TreeListNode ParentNode { get; }
        public int Count => items.Count;
        public TreeListNode this[int index] => items[index];
        public TreeListNode FirstNode => items.Count > 0 ? items[0] : null;
        /// <summary>The node of the automatic filter row; this tree list shows no such row.</summary>
        public TreeListNode AutoFilterNode => null;
        public TreeListNode LastNode => items.Count > 0 ? items[items.Count - 1] : null;
        public int IndexOf(TreeListNode node) => items.IndexOf(node);
        public bool Contains(TreeListNode node) => items.Contains(node);

        public TreeListNode Add(object nodeData)
        {
            var tl = TreeList;
            if (tl != null) return tl.AppendNode(nodeData, ParentNode);
            var n = new TreeListNode { initialValues = nodeData as object[] ?? new[] { nodeData } };
            AddCore(n, items.Count);
            return n;
        }

        public TreeListNode Add(params object[] nodeData) => Add((object)nodeData);

        public void Add(TreeListNode node)
        {
            if (node == null) return;
            node.Owner?.RemoveCore(node);
            AddCore(node, items.Count);
            TreeList?.Register(node);
            TreeList?.OnNodesChanged();
        }

        internal void AddCore(TreeListNode node, int index)
        {
            node.Owner = this;
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), node);
        }

        internal void RemoveCore(TreeListNode node) { items.Remove(node); }

        internal void MoveCore(TreeListNode node, int index)
        {
            items.Remove(node);
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), node);
        }

        public void Remove(TreeListNode node)
        {
            if (node == null || !items.Contains(node)) return;
            var tl = TreeList;
            if (tl != null) tl.DeleteNode(node);
            else items.Remove(node);
        }

        public void RemoveAt(int index) => Remove(items[index]);

        public void Clear()
        {
            var tl = TreeList;
            if (tl != null && ParentNode == null) { tl.ClearNodes(); return; }
            foreach (var n in items.ToList()) Remove(n);
        }

        internal void ClearCore() => items.Clear();
        internal void SortCore(Comparison<TreeListNode> cmp) { var sorted = items.OrderBy(n => n, Comparer<TreeListNode>.Create(cmp)).ToList(); items.Clear(); items.AddRange(sorted); }

        public IEnumerator<TreeListNode> GetEnumerator() => items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>An operation the nodes iterator runs on each node.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) => true;
        public virtual bool CanContinueIteration(TreeListNode node) => true;
        public virtual void FinalizeOperation() { }
    }

    /// <summary>Measures the widest cell text of a column over the nodes it visits.</summary>
    public class TreeListOperationColumnBestWidth : TreeListOperation
    {
        readonly TreeList treeList;
        readonly TreeListColumn column;
        public TreeListOperationColumnBestWidth(TreeList treeList, TreeListColumn column) { this.treeList = treeList; this.column = column; BestWidth = column?.GetHeaderBestWidth() ?? 0; }
        public int BestWidth { get; private set; }
        public override void Execute(TreeListNode node)
        {
            int indent = column != null && column.VisibleIndex == 0 ? (node.Level + 1) * treeList.TreeLevelWidth + (treeList.OptionsView.ShowCheckBoxes ? 18 : 0) : 0;
            BestWidth = Math.Max(BestWidth, treeList.MeasureText(node.GetDisplayText(column)) + indent + 12);
        }
    }

    /// <summary>Walks the nodes of a tree list.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList treeList;
        internal TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }

        public IEnumerable<TreeListNode> All => treeList.Nodes.SelectMany(n => n.Flatten()).ToList();
        public IEnumerable<TreeListNode> Visible => treeList.VisibleNodeList().ToList();

        public void Do(Action<TreeListNode> action) { foreach (var n in All) action(n); }
        public void Do(Action<TreeListNode> action, TreeListNodes nodes) { foreach (var n in nodes.SelectMany(x => x.Flatten()).ToList()) action(n); }

        public void DoOperation(TreeListOperation operation) => DoOperation(operation, treeList.Nodes);

        public void DoOperation(TreeListOperation operation, TreeListNodes nodes)
        {
            void Visit(TreeListNode n)
            {
                // In this stub, a false result from CanContinueIteration only skips this node and
                // its children, and the walk goes on with the next sibling. In DevExpress, a false
                // result stops the whole traversal.
                if (!operation.CanContinueIteration(n)) return;
                operation.Execute(n);
                if (operation.NeedsVisitChildren(n)) foreach (var c in n.Nodes) Visit(c);
            }
            foreach (var n in nodes) Visit(n);
            operation.FinalizeOperation();
        }

    }
}
