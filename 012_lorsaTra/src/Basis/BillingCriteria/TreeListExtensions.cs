/*
 * Extension methods that map DevExpress tree list nodes to their bound
 * BillingCriteriaTempContainer records and keep check marks in step. Only containers flagged
 * IsSelectableObject are checked or returned. Both recursive walks remove matched objects from the
 * caller's selectedObjects list. Checking a node pushes its check state down to all its
 * descendants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using solsaBex;
using ixderen.AssignmentFunctions;

namespace lorsaTra.Basis.BillingCriteria
{
    internal static class TreeListExtensions
    {
        /// <summary>
        /// Visits children before their parent, checks or unchecks each match per check, and
        /// removes it from selectedObjects. Once the list is found empty at a node, it returns
        /// false and every enclosing level stops too.
        /// </summary>
        internal static bool SetNodesOfSelectedObjectsChecked(this TreeListNodes nodes, List<IBillingCriteriaContainer> selectedObjects, bool check)
        {
            foreach (TreeListNode node in nodes)
            {
                if (selectedObjects.Count == 0)
                    return false;
                if (!SetNodesOfSelectedObjectsChecked(node.Nodes, selectedObjects, check))
                    return false;
                var isChecked = selectedObjects.Any(o => o.Equals(node.GetInternalObject()));
                if (isChecked)
                {
                    node.SetChecked(isChecked && check);
                    selectedObjects.Remove(node.GetInternalObject());
                }
            }
            return true;
        }

        /// <summary>
        /// Collects matching containers with each parent ahead of its descendants. A node's object
        /// is removed only after its subtree is searched, so an equal object lower down still
        /// matches; once the list is empty, the remaining siblings are skipped.
        /// </summary>
        internal static List<BillingCriteriaTempContainer> GetParentContainer(this TreeListNodes nodes, List<IBillingCriteriaContainer> selectedObjects)
        {
            var parentContainers = new List<BillingCriteriaTempContainer>();
            foreach (TreeListNode node in nodes)
            {
                if (selectedObjects.Count == 0)
                    continue;
                if (selectedObjects.Any(o => o.Equals(node.GetInternalObject())))
                {
                    parentContainers.Add(node.GetInternalContainer());
                }
                parentContainers.AddRange(node.Nodes.GetParentContainer(selectedObjects));
                var removed = selectedObjects.Remove(node.GetInternalObject());
            }
            return parentContainers;
        }


        /// <summary>
        /// Gives null when the data record is not a BillingCriteriaTempContainer, and
        /// GetInternalObject passes that null on.
        /// </summary>
        internal static BillingCriteriaTempContainer GetInternalContainer(this TreeListNode node) => node.TreeList.GetDataRecordByNode(node) as BillingCriteriaTempContainer;
        internal static IBillingCriteriaContainer GetInternalObject(this TreeListNode node) => node.GetInternalContainer()?.InternalObject;

        internal static List<BillingCriteriaTempContainer> GetSelectedObjects(this TreeList treeList) => treeList.GetAllCheckedNodes().GetModuleObjects();
        /// <summary>
        /// Uses only the root-level nodes collection, not their descendants.
        /// </summary>
        internal static List<BillingCriteriaTempContainer> GetVisibleObjects(this TreeList treeList) => treeList.Nodes.ToList().GetModuleObjects();
        /// <summary>
        /// OfType drops null containers before non-selectable ones are filtered out.
        /// </summary>
        internal static List<BillingCriteriaTempContainer> GetModuleObjects(this List<TreeListNode> nodes) => nodes.Select(n => n.GetInternalContainer()).OfType<BillingCriteriaTempContainer>().Where(o => o.IsSelectableObject).ToList();

        /// <summary>
        /// Nodes without a selectable container are left untouched; otherwise Check cascades the
        /// new state to the subtree.
        /// </summary>
        internal static void SetChecked(this TreeListNode node, bool isChecked)
        {
            if (node == null)
                return;
            var container = node.GetInternalContainer();
            if (container == null || !container.IsSelectableObject)
                return;
            node.Checked = isChecked;
            node.Check();
        }
        /// <summary>
        /// Cascades always; only when checkSelectedNodes is true and this node is selected do the
        /// other selectable selected nodes take its Checked value.
        /// </summary>
        internal static void Check(this TreeListNode parentNode, bool checkSelectedNodes = false)
        {
            if (parentNode == null)
                return;
            parentNode.CheckChildNodes();

            var treeList = parentNode.TreeList;
            if (treeList == null)
                return;
            if (!checkSelectedNodes)
                return;
            if (!treeList.Selection.Contains(parentNode))
                return;

            foreach (var al in treeList.Selection.Where(so => (so.GetInternalContainer()?.IsSelectableObject).GetValueOrDefault()))
            {

                al.Checked = parentNode.Checked;
                al.CheckChildNodes();
            }
        }

        private static void CheckChildNodes(this TreeListNode parentNode)
        {
            foreach (TreeListNode node in parentNode.Nodes)
            {
                // Copying CheckState rather than Checked carries the parent's exact state to every
                // level.
                node.CheckState = parentNode.CheckState;
                node.CheckChildNodes();
            }
        }
    }
}
