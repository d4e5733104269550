// Stand-in for DevExpress (WinForms controls library): look-up editors whose drop-down is a grid view (GridLookUpEdit, SearchLookUpEdit) or a tree list (TreeListLookUpEdit).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Look-up whose drop-down shows the data source in PopupView (a grid view).</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        GridView popupView;
        public GridView PopupView { get => popupView ?? (popupView = new GridView()); set => popupView = value; }
        public GridView View => PopupView;
        public void PopulateViewColumns() { HostGrid(); PopupView.PopulateColumns(); }
        GridControl host;
        /// <summary>The grid control that shows PopupView (made once).</summary>
        internal GridControl HostGrid()
        {
            if (host == null || host.IsDisposed) { host = new GridControl(); host.MainView = PopupView; }
            host.DataSource = DataSource;
            return host;
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemGridLookUpEdit g) popupView = g.popupView;
        }
        protected override BaseEdit CreateEditorCore() => new GridLookUpEdit();
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEdit
    {
        protected override BaseEdit CreateEditorCore() => new SearchLookUpEdit();
    }

    /// <summary>Look-up whose drop-down is a tree list bound to the data source.</summary>
    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        TreeList treeList;
        public RepositoryItemTreeListLookUpEdit() { PropertiesChanged += (s, e) => SyncTree(); }
        public bool AutoComplete { get; set; }
        public TreeList TreeList { get => treeList ?? (treeList = new TreeList()); set { treeList = value; SyncTree(); } }
        object boundSource;
        void SyncTree()
        {
            if (treeList != null && !ReferenceEquals(boundSource, DataSource)) { boundSource = DataSource; treeList.DataSource = DataSource; }
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTreeListLookUpEdit t) { treeList = t.treeList; boundSource = null; SyncTree(); }
        }
        protected override BaseEdit CreateEditorCore() => new TreeListLookUpEdit();
    }
}

namespace DevExpress.XtraEditors
{
    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
        protected override Control CreatePopupControl()
        {
            var grid = Properties.HostGrid();
            grid.Size = new Size(Math.Max(Width, 320), 240);
            var view = Properties.PopupView;
            var row = Properties.GetDataSourceRowByKeyValue(EditValue);
            if (row != null) { for (int h = 0; h < view.RowCount; h++) if (ReferenceEquals(view.GetRow(h), row) || Equals(view.GetRow(h), row)) { view.FocusedRowHandle = h; break; } }
            MouseEventHandler up = null;
            up = (s, e) =>
            {
                var r = view.GetFocusedRow();
                if (r != null) EditValue = Properties.KeyOf(r);
                ClosePopup();
            };
            // Here a grid row is taken only on a double-click. DevExpress's GridLookUpEdit takes
            // the clicked row on a single click and then closes the drop-down.
            grid.MouseDoubleClick -= PickHandler; PickHandler = up; grid.MouseDoubleClick += PickHandler;
            return grid;
        }
        MouseEventHandler PickHandler;
    }

    public class GridLookUpEdit : GridLookUpEditBase
    {
        public GridLookUpEdit() { }
    }

    /// <summary>
    /// This class adds nothing to the grid look-up, so its drop-down has no search box.
    /// DevExpress's SearchLookUpEdit shows a find panel above the grid in its popup.
    /// </summary>
    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
    }

    /// <summary>Look-up editor whose drop-down is Properties.TreeList; picking a node sets the node's ValueMember as edit value.</summary>
    public class TreeListLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTreeListLookUpEdit();
        public new RepositoryItemTreeListLookUpEdit Properties => (RepositoryItemTreeListLookUpEdit)base.Properties;
        MouseEventHandler pick;
        protected override Control CreatePopupControl()
        {
            var tree = Properties.TreeList;
            tree.Size = new Size(Math.Max(Width, 280), 260);
            if (pick != null) tree.MouseDoubleClick -= pick;
            pick = (s, e) =>
            {
                var rec = tree.GetDataRecordByNode(tree.FocusedNode);
                if (rec != null) EditValue = Properties.KeyOf(rec);
                ClosePopup();
            };
            tree.MouseDoubleClick += pick;
            return tree;
        }
    }
}
