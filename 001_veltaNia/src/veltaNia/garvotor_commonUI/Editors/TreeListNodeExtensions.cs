using DevExpress.XtraTreeList.Nodes;

namespace veltaNia.garvotor_commonUI.Editors;

public static class TreeListNodeExtensions
{
    /// <summary>
    /// The data record bound to the node, as T.
    /// </summary>
    public static T GetValue<T>(this TreeListNode node) => (T)node.TreeList.GetDataRecordByNode(node);
}
