using DevExpress.XtraTreeList;

namespace lorsaTra
{
    /// <summary>
    /// View state (expanded and focused nodes) of a tree list, bound to the tree list it keeps.
    /// </summary>
    public class TreeListViewState
    {
        private readonly TreeList treeList;

        public TreeListViewState(TreeList treeList)
        {
            this.treeList = treeList;
        }
    }
}
