using System.Linq;
using torvaRel;
using caldero;

namespace caltaBex
{
    /// <summary>
    /// Serializable holder for the project tree; all persisted state is the single root node, so
    /// anything not reachable from it is not saved.
    /// </summary>
    public class MasterProjectNodeData : SerializationInterface
    {
        CommonDataObjectNode projectRootNode = new CommonDataObjectNode();

        public MasterProjectNodeData()
        {
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The version is written before the node so later formats can branch on it when
            // reading; changing the order breaks existing files.
            cb.HandleVersion(1);
            cb.AddObject(projectRootNode);
        } //serialization

        public void Clear()
        {
            projectRootNode.Clear();
        }

        public CommonDataObjectNode ProjectRootNode
        {
            get
            {
                return projectRootNode;
            }
            set
            {
                projectRootNode = value;
            }
        }

        /// <summary>
        /// Only direct children of the root are checked; external nodes deeper in the tree are not
        /// reloaded here. A node's reload may add nodes to the root (the symbol, dimension and point
        /// sources make their own nodes), so the children are taken as they are before.
        /// </summary>
        public void ReloadExternalNodes()
        {
            foreach (var item in projectRootNode.SubObjectList.ToList())
            {
                // Children that are null, have no inner object, or whose object does not implement
                // the external interface are skipped silently.
                if (item != null && item.InternalObject != null && item.InternalObject is garvotor_interface_commonnode_external)
                {
                    ((garvotor_interface_commonnode_external)item.InternalObject).LoadExternalNodes(item);
                }
            }
        }
    }

}
