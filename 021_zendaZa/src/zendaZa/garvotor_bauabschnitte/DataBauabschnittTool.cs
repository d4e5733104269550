/*
 * Builds and rebuilds the construction-section tree shown under a single shared root node.
 * RefreshNodeData walks the data model from main groups down through plains and part areas to
 * volumes, and RefreshSubNodeData recurses one level at a time. Each new node copies visibility
 * from the old node whose internal object matches, so a rebuild keeps what the user had shown or
 * hidden. The static listCleanUp flag is set by RefreshNodeData for one rebuild and read by
 * RefreshSubNodeData. SwitchTree chooses between that tree and a billing tree of periods and
 * parts.
 */
using System.Collections.Generic;
using System.Linq;
using zendaZa.garvotor_bauabschnitte;
using torvaRel;
using solvino;
using caldero;
using fennoNor;

using static torvaRel.CommonDataNodeBase;
using Newtonsoft.Json.Linq;

#nullable enable
namespace zendaZa.garvotor_bauabschnitte
{
    public static class DataBauabschnittTool
    {
        /// <summary>
        /// Every refresh in this class writes into this same root node, which is held by the
        /// BauabschnittData singleton.
        /// </summary>
        public static CommonDataObjectNode GetRootNode()
        {
            return BauabschnittData._Instance.GetRootNode();
        }

        /// <summary>
        /// Lives only for one RefreshNodeData call: it is set from startPhase at the start and
        /// reset to false at the end, so null removal happens only during a start-phase rebuild.
        /// </summary>
        private static bool listCleanUp = false;

        /// <summary>
        /// Sets the part area nodes on the second level below the root node that belong to the specified category as visible,
        /// and the other part area nodes as invisible. The root node is set visible.
        /// </summary>
        public static void UnCheckByCategory(ComponentTypeCategories category)
        {
            var rootNode = GetRootNode();
            // Only the root's grandchildren are visited; nodes deeper down and nodes whose object
            // is not a part area keep their visibility.
            foreach (var node in rootNode.SubObjectList.SelectMany(subNode => subNode.SubObjectList))
                if (node.InternalObject is Bauabschnitt_PartArea bPA)
                {
                    if (bPA.Category == category)
                        node.IsVisible = true;
                    else
                        node.IsVisible = false;
                }
            // The root is made visible whatever the category.
            rootNode.IsVisible = true;
        }

        public static void SwitchTree(bool isBilling)
        {
            // The billing tree is built only when SetBillingGroup returns true; on false the
            // current tree stays as it is.
            if (isBilling) //abschlag
            {
                var check = BauabschnittData._Instance.SetBillingGroup();
                if (!check)
                {
                    return;
                }
                RefreshNodeDataInvoice(BauabschnittModul._Instance.CurrentMainGroup!);
            }
            else
            {
                RefreshNodeData();
            }
        }

        /// <summary>
        /// Clears the root's children and rebuilds a two-level tree, with one node per billing
        /// period and one child per part. Visibility is not carried over from the old nodes.
        /// </summary>
        public static void RefreshNodeDataInvoice(Bauabschnitt_MainGroup billingGroup)
        {
            var lookUpList = new List<CommonDataObjectNode>();
            var root = GetRootNode();
            root.GetSubObjectList().Clear();
            root.InternalObject = new Bauabschnitt_NodeInternalObject();
            var billingPeriods = BillingPeriod.CreateStructure(billingGroup);
            foreach (var period in billingPeriods)
            {
                var mainNode = new CommonDataObjectNode
                {
                    InternalObject = period,
                    DisplayName = "Abrechnungsperiode: " + period.AzID,
                };
                foreach (var part in period.Parts)
                {
                    var partNode = new CommonDataObjectNode
                    {
                        InternalObject = part,
                        DisplayName = part.IText,
                    };



                    mainNode.AddSubNode(partNode);
                }
                root.AddSubNode(mainNode);
            }
        }

        public static void RefreshNodeData(bool startPhase = false)
        {
            // Sets the shared cleanup flag that the recursive calls below read.
            if (startPhase)
            {
                listCleanUp = true;
            }
            else
            {
                listCleanUp = false;
            }
            var lookUpList = new List<CommonDataObjectNode>();
            var root = GetRootNode();
            root.InternalObject = new Bauabschnitt_NodeInternalObject();
            // The old top-level nodes are kept before clearing, so visibility and the old subtrees
            // can be matched against the new nodes.
            if (root.GetSubObjectList().Count > 0)
                lookUpList.AddRange(root.GetSubObjectList());
            root.GetSubObjectList().Clear();

            if (listCleanUp)
            {
                // Removes null main groups from the model list itself before the loop below
                // iterates over it.
                restoreList(BauabschnittData._Instance.MainGroups);
            }

            foreach (var MainGroup in BauabschnittData._Instance.MainGroups)
            {
                var mainNode = new CommonDataObjectNode
                {
                    DisplayType = "Bauabschnitt",
                    DisplayName = MainGroup.GetDisplayName(),
                    InternalObject = MainGroup,
                };

                var nodeSubList = new List<CommonDataObjectNode>();
                // This is a linear search that stops at the first old node whose internal object
                // equals this group. Its visibility is copied, and its children become the old
                // list for the next level. If nothing matches, an empty list is passed and the
                // node keeps its default visibility.
                for (int i = 0; i < lookUpList.Count; i++)
                {
                    var lookUpNode = lookUpList[i];
                    if (lookUpNode.InternalObject == mainNode.InternalObject)
                    {
                        mainNode.IsVisible = lookUpNode.IsVisible;

                        nodeSubList = lookUpNode.GetSubObjectList();
                        break;
                    }
                }

                RefreshSubNodeData(mainNode, nodeSubList, startPhase);
                root.AddSubNode(mainNode);
            }
            listCleanUp = false;
        }

        /// <summary>
        /// RemoveAll removes every null entry in place, so the data model's own list shrinks and
        /// not a copy.
        /// </summary>
        static void restoreList<T>(List<T> list)
        {
            list.RemoveAll(o => o == null);
        }

        /// <summary>
        /// Dispatches on the node's object type. A main group gets plain children, a plain gets
        /// part-area children, and a part area gets volume leaves. Any other type leaves the node
        /// untouched. oldNodeList holds the children of the matching node from the previous tree
        /// and is searched for each new child.
        /// </summary>
        private static void RefreshSubNodeData(CommonDataObjectNode node, List<CommonDataObjectNode> oldNodeList, bool startPhase = false)
        {
            if (node.InternalObject is Bauabschnitt_MainGroup main)
            {
                node.GetSubObjectList().Clear();
                if (listCleanUp)
                {
                    restoreList(main.Plains);
                }
                foreach (var plain in main.Plains)
                {
                    var plainNode = new CommonDataObjectNode
                    {
                        DisplayType = "Ebene",
                        DisplayName = plain.GetDisplayName(),
                        InternalObject = plain,
                    };

                    var nodeSubList = new List<CommonDataObjectNode>();
                    for (int i = 0; i < oldNodeList.Count; i++)
                    {
                        var lookUpNode = oldNodeList[i];
                        if (lookUpNode.InternalObject == plainNode.InternalObject)
                        {
                            plainNode.IsVisible = lookUpNode.IsVisible;
                            nodeSubList = lookUpNode.GetSubObjectList();
                            break;
                        }
                    }

                    RefreshSubNodeData(plainNode, nodeSubList, startPhase);
                    node.AddSubNode(plainNode);
                }
            }
            else
            if (node.InternalObject is Bauabschnitt_Plain lvl1)
            {
                node.GetSubObjectList().Clear();
                if (listCleanUp)
                {
                    restoreList(lvl1.PartAreas);
                }
                foreach (var area in lvl1.PartAreas)
                {
                    var areaNode = new CommonDataObjectNode
                    {
                        DisplayType = "Bauabschnitt",
                        DisplayName = area.GetDisplayName(),
                        InternalObject = area,
                    };

                    var nodeSubList = new List<CommonDataObjectNode>();
                    for (int i = 0; i < oldNodeList.Count; i++)
                    {
                        var lookUpNode = oldNodeList[i];
                        if (lookUpNode.InternalObject == areaNode.InternalObject)
                        {
                            areaNode.IsVisible = lookUpNode.IsVisible;
                            nodeSubList = lookUpNode.GetSubObjectList();
                            break;
                        }
                    }

                    RefreshSubNodeData(areaNode, nodeSubList, startPhase);
                    node.AddSubNode(areaNode);
                }
            }
            else
            if (node.InternalObject is Bauabschnitt_PartArea lvlLast)
            {
                node.GetSubObjectList().Clear();

                // In the start phase, each non-null existing volume restores its runtime data
                // before it is listed.
                if (startPhase)
                {
                    if (lvlLast.CreatedVolumes.Count > 0)
                            lvlLast.CreatedVolumes.ForEach(x => x?.RestoreRuntimeData());
                }

                // A part area that has connected objects but no volumes gets volumes created
                // without error dialogs, so they can appear in the tree. Part areas that already
                // have volumes are not recomputed.
                if (lvlLast.ConnectedObjects.Count > 0 && lvlLast.CreatedVolumes.Count == 0)
                {
                    new ToolCutOutVolume() { ShowErrorMessage = false }.SetCreatedVolumesFor(lvlLast);
                }

                if (listCleanUp)
                {
                    // Null removal runs after volume creation, so it also covers volumes added by
                    // the step above.
                    restoreList(lvlLast.CreatedVolumes);
                }

                foreach (var volume in lvlLast.CreatedVolumes)
                {
                    // Volumes are leaves without a checkbox and are not recursed into.
                    var volumeNode = new CommonDataObjectNode
                    {
                        DisplayType = "Volumenkörper",
                        DisplayName = volume.ToString(),
                        NodeDataType = NodeDataTypeDef.Internal,
                        InternalObject = volume,
                        HasCheckBox = false
                    };

                    // Only visibility is carried over, because volume nodes have no children to
                    // reuse.
                    foreach (var oldNode in oldNodeList)
                    {
                        if (oldNode.InternalObject == volumeNode.InternalObject)
                        {
                            volumeNode.IsVisible = oldNode.IsVisible;
                            break;
                        }
                    }

                    node.AddSubNode(volumeNode);
                }
            }
        }

        /// <summary>
        /// Delegates the post-load work to the data singleton; the tree is not rebuilt here.
        /// </summary>
        internal static void RefreshAfterLoading()
        {
            var cleanUpmodified = BauabschnittData._Instance.RefreshAfterLoading();
        }
    }

    /// <summary>
    /// Serves as the internal object set on the root during each rebuild. It has no fields of its
    /// own to serialize.
    /// </summary>
    public class Bauabschnitt_NodeInternalObject : SerializationInterface
    {
        public Bauabschnitt_NodeInternalObject() { }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Declares serialization version 1. No data follows, so serialization carries only the
            // version.
            cb.HandleVersion(1);

            var cbVersion = cb.SerializationVersion;
        }
    }
}
