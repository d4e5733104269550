using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace lorsaTra
{
    /// <summary>
    /// Helpers shared by the object trees of the main window.
    /// </summary>
    public static class CommonTreeListFunctions
    {
        /// <summary>
        /// The node that shows the object, as its tag, as its data record or as the internal object of
        /// the project's data node that it is tagged with; null when the tree does not show it.
        /// </summary>
        public static TreeListNode FindNodeByObject(TreeList treeList, object obj)
        {
            if (treeList == null || obj == null)
            {
                return null;
            }
            return treeList.NodesIterator.All.FirstOrDefault(node => Equals(node.Tag, obj) || Equals(treeList.GetDataRecordByNode(node), obj)
                || (node.Tag is torvaRel.CommonDataNodeBase dataNode && Equals(dataNode.GetInternalObject(), obj)));
        }
    }
}
