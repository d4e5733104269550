/*
 * Maintains group nodes under a root CommonDataObjectNode through one shared instance. It finds or
 * creates groups by node name, adds nodes to them without duplicates, and prunes groups that are
 * left empty. A node counts as a group when its InternalObject is a CommonGroupData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace torvaRel
{
    public class CommonGroupOrganizer
    {
        protected CommonGroupOrganizer()
        {
        }

        /// <summary>
        /// Lazy creates the single instance on first access, and its default mode makes that
        /// creation thread-safe.
        /// </summary>
        static readonly Lazy<CommonGroupOrganizer> _instance = new Lazy<CommonGroupOrganizer>(() =>
        {
            return new CommonGroupOrganizer();

        });
        static public CommonGroupOrganizer _Instance
        {
            get
            {
                return _instance.Value;
            }
        }

        /// <summary>
        /// The lookup is by node name, so a second request for the same name returns the node
        /// created by the first.
        /// </summary>
        public CommonDataObjectNode GetOrCreateGroupNode(CommonDataObjectNode currentRootNode, string gruppenName)
        {
            var node = currentRootNode.GetNodeByNodeName(gruppenName);
            if (node == null)
            {
                node = newGroupNode(gruppenName);
                currentRootNode.AddSubNode(node);
            }
            return node;
        }
        /// <summary>
        /// Returns false and adds nothing when the node is already a direct child of the group.
        /// </summary>
        public bool AddNodeToGroupNode(CommonDataObjectNode groupNode, CommonDataObjectNode node)
        {
            if (groupNode.SubObjectList.Contains(node))
            {
                return false;
            }
            groupNode.AddSubNode(node);
            return true;
        }
        /// <summary>
        /// Non-empty groups are cleaned first, so a group that holds only empty groups becomes
        /// empty and is removed in the same call: A containing only an empty B loses B, then A goes
        /// too. Removals are collected first because changing SubObjectList inside the foreach
        /// would throw. Non-group children stay, and the result is always true.
        /// </summary>
        public bool cleanupEmptyGroupNodes(CommonDataObjectNode rootNode)
        {
            List<CommonDataObjectNode> deletelist = new List<CommonDataObjectNode>();
            foreach (CommonDataObjectNode nextSubNode in rootNode.SubObjectList)
            {
                if (nextSubNode.InternalObject is CommonGroupData)
                {
                    if (nextSubNode.SubObjectList.Count != 0)
                    {
                        cleanupEmptyGroupNodes(nextSubNode);
                    }
                    if (nextSubNode.SubObjectList.Count == 0)
                    {
                        deletelist.Add(nextSubNode);
                    }
                }
            }
            for (int i = 0; i < deletelist.Count; i++)
            {
                var ret = rootNode.SubObjectList.Remove(deletelist[i]);
            }
            return true;
        }
        virtual protected CommonDataObjectNode newGroupNode(string bezeichnung)
        {
            CommonDataObjectNode node = new CommonDataObjectNode();
            node.Nodename = bezeichnung;
            node.DisplayName = bezeichnung;
            node.InternalObject = new CommonGroupData(bezeichnung);
            node.IconName = node.GetIconName();
            node.Typename = "CommonGroupData";
            return node;
        }
        /// <summary>
        /// Overridable hooks with no behaviour in the base class.
        /// </summary>
        virtual public void changeGroupName(CommonDataObjectNode currentRootNode, CommonDataObjectNode node, string gruppenName)
        {
        } 
        virtual public void SortDragNodeInGroupNode(CommonDataObjectNode dragNode, CommonDataObjectNode groupNode)
        {
        }
        virtual public void clearGroupNode(CommonDataObjectNode groupNode)
        {
        }
    }
}
