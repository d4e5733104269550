/*
 * Shows the objects of the current legend as a flat, checkable list and keeps it in step with
 * Fachkonzept._Instance. SetDataSource rebuilds the nodes from CurrentLegend.ObjectList while
 * keeping the scroll position, the expanded nodes and the focus on CurrentObject. Checking a node
 * writes its visibility, and dragging a node reorders the legend; both then call RefreshAll.
 * Clicks and drops pass the object to SelectObject only after FocusedNodeChanged has set
 * focusedNodeChanged, and never while isSettingDS marks a rebuild.
 */
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using talreVio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace belriTec
{
    public partial class xctrlLegendeObjektdaten : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the Tag objects of expanded nodes; they are matched by reference, so expansion is
        /// restored only for objects that are the same instances after the rebuild.
        /// </summary>
        List<object> expandedTreeNodes = new List<object>();
        /// <summary>
        /// True only inside SetDataSource's rebuild; while it is set, selectNode(TreeListNode) does
        /// not forward a selection.
        /// </summary>
        bool isSettingDS;
        /// <summary>
        /// Set by FocusedNodeChanged and cleared by selectNode(TreeListNode), so a click on the
        /// node that already has focus selects nothing.
        /// </summary>
        bool focusedNodeChanged;

        public xctrlLegendeObjektdaten()
        {
            InitializeComponent();
        }

        private void xctrlLegendeObjektdaten_Load(object sender, EventArgs e)
        {
            InitTreeListLayer();
        }

        /// <summary>
        /// Called from Load; it drops all nodes and columns and adds one column, whose caption is
        /// the literal string.
        /// </summary>
        public void InitTreeListLayer()
        {
            TreeListColumn tlc1 = new TreeListColumn();
            tlc1.Caption = "xctrlLegendeObjektdaten_Layer";
            tlc1.Visible = true;
            tlc1.VisibleIndex = 1;

            treeList.Nodes.Clear();
            treeList.Columns.Clear();
            treeList.Columns.AddRange(new TreeListColumn[] { tlc1 });
        }

        /// <summary>
        /// The order matters: scroll position and expanded nodes are saved before Clear, and they
        /// are restored only after the new nodes exist and focus is set.
        /// </summary>
        public void SetDataSource()
        {
            isSettingDS = true;
            int vVisibleIndex = treeList.TopVisibleNodeIndex;
            int vLeftCoord = treeList.LeftCoord;

            expandedTreeNodes.Clear();
            saveAllExpandedNodes();

            treeList.Nodes.Clear();


            TreeListNode parentNode = null;

            // With no current legend the list stays empty.
            if (Fachkonzept._Instance.CurrentData.CurrentLegend != null)
            {
                foreach (GARVOTOR_LegendObject vb in Fachkonzept._Instance.CurrentData.CurrentLegend.ObjectList)
                {
                    // parentNode stays null, so every object becomes a top-level node.
                    TreeListNode node = treeList.AppendNode(new object[] { vb.ToString() }, parentNode);
                    node.Tag = vb;
                    node.Checked = vb.IsVisible;
                }
            }

            selectNode();
            expandALLSavedNodes();

            treeList.TopVisibleNodeIndex = vVisibleIndex;
            treeList.LeftCoord = vLeftCoord;

            isSettingDS = false;

            // Runs after isSettingDS is cleared, so the first node's object goes to SelectObject,
            // but only if a focus change was recorded.
            if (Fachkonzept._Instance.CurrentData.CurrentObject == null)
            {
                if (treeList.Nodes.Count > 0)
                {
                    selectNode(treeList.Nodes[0]);
                }
            }
        }


        void saveAllExpandedNodes()
        {
            saveAllExpandedNodes(treeList.Nodes);
        }

        /// <summary>
        /// Walks the tree depth-first, so nested expanded nodes are also recorded.
        /// </summary>
        void saveAllExpandedNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                object ob = node.Tag;
                if (node.Expanded)
                    expandedTreeNodes.Add(ob);

                if (node.HasChildren)
                    saveAllExpandedNodes(node.Nodes);
            }
        }

        void expandALLSavedNodes()
        {
            expandALLSavedNodes(treeList.Nodes);
        }

        void expandALLSavedNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                object ob = node.Tag;
                // A node is expanded if its Tag appears anywhere in the saved list.
                foreach (object ob2 in expandedTreeNodes)
                    if (ob2 == ob)
                        node.Expanded = true;

                if (node.HasChildren)
                    expandALLSavedNodes(node.Nodes);
            }
        }

        public void selectNode()
        {
            selectNode(treeList.Nodes);
        }

        void selectNode(TreeListNodes nodes)
        {
            foreach (TreeListNode vTreeNode in nodes)
            {
                object vb = vTreeNode.Tag;
                // Reference comparison; if several nodes match, the last one visited keeps the
                // focus.
                if (Fachkonzept._Instance.CurrentData.CurrentObject == vb)
                {
                    treeList.SetFocusedNode(vTreeNode);
                    // Opens every ancestor so the focused node is visible.
                    expandAllParentNodes(treeList.FocusedNode.ParentNode);
                }
                if (vTreeNode.HasChildren)
                    selectNode(vTreeNode.Nodes);
            }
        }

        void expandAllParentNodes(TreeListNode parentNode)
        {
            if (parentNode != null)
            {
                parentNode.Expanded = true;
                expandAllParentNodes(parentNode.ParentNode);
            }
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            focusedNodeChanged = true;
        }

        /// <summary>
        /// Clearing first drops the previous object even when null is passed. The grid's layout
        /// item is set to Visibility Never.
        /// </summary>
        public void SetPropertyGrid(object selectedObject)
        {
            propertyGridControlObjekte.SelectedObject = null;

            if (selectedObject != null)
            {
                propertyGridControlObjekte.SelectedObject = selectedObject;
            }

            propertyGridControlObjekte.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            propertyGridControlObjekte.Refresh();

        }

        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            int lvl = e.Node.Level;
            var node = e.Node;
            var n2 = treeList.FocusedNode;
            // Gives every node the same background colour, whatever its level or focus.
            e.Appearance.BackColor = Color.FromArgb(101, 179, 58);
        }

        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            TreeListNode node = e.Node;
            ((GARVOTOR_LegendObject)node.Tag).IsVisible = node.Checked;
            Fachkonzept._Instance.RefreshAll();
        }

        private void treeList_DragOver(object sender, DragEventArgs e)
        {
            var tl = (sender as TreeList);

            TreeListNode dragNode = (e.Data.GetData(typeof(TreeListNode))) as TreeListNode;
            e.Effect = GetDragDropEffect(tl, dragNode);
            Point pt = tl.PointToClient(new Point(e.X, e.Y));
            TreeListNode node = tl.CalcHitInfo(pt).Node;

            if (node == null)
                return;

            if (e.Effect == DragDropEffects.None)
            {
                node.StateImageIndex = -1;
                return;
            }

            // Example: row Top 40 and Height 20 gives Bottom 60 and a threshold of 50; Y 55 sets
            // image 2 (lower half) and Y 45 sets image 1. Image -1 above means no drop.
            var r = treeList.ViewInfo.RowsInfo[node][tl.FocusedColumn].Bounds;
            if (pt.Y > r.Bottom - r.Height / 2)
                node.StateImageIndex = 2;
            else
                node.StateImageIndex = 1;

        }

        private void treeList_DragDrop(object sender, DragEventArgs e)
        {
            var tl = (sender as TreeList);
            Point pt = tl.PointToClient(new Point(e.X, e.Y));
            TreeListNode sourceNode, targetNode;
            sourceNode = (e.Data.GetData(typeof(TreeListNode))) as TreeListNode;
            targetNode = tl.CalcHitInfo(pt).Node;
            var r = treeList.ViewInfo.RowsInfo[targetNode][tl.FocusedColumn].Bounds;

            int sourceIndex = tl.GetNodeIndex(sourceNode);
            int targetIndex = tl.GetNodeIndex(targetNode);

            // Example: source 1 and target 4 gives 3. A drop on the upper half stays at 3, before
            // the target; the lower half gives 4, after it. With source 4 and target 1, the index
            // stays 1 or becomes 2.
            if (sourceIndex < targetIndex)
                targetIndex--;

            if (pt.Y > r.Bottom - r.Height / 2)
                targetIndex++;

            tl.SetNodeIndex(sourceNode, targetIndex);

            e.Effect = DragDropEffects.None;

            // The new index is passed to the legend so its order matches the list.
            if (sourceNode.Tag is GARVOTOR_LegendObject)
            {
                ((GARVOTOR_LegendObject)sourceNode.Tag).SetOrderIndex(Fachkonzept._Instance.CurrentData.CurrentLegend, targetIndex);
                Fachkonzept._Instance.RefreshAll();
            }

            selectNode(sourceNode);
        }

        private void treeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // Shows the marker that DragOver stored in StateImageIndex.
            e.ImageIndex = e.Node.StateImageIndex;
        }

        private DragDropEffects GetDragDropEffect(TreeList tl, TreeListNode dragNode)
        {
            // Reads the current mouse position rather than the event coordinates.
            Point pt = tl.PointToClient(Control.MousePosition);
            TreeListNode node = tl.CalcHitInfo(pt).Node;

            // Move is allowed only between two different nodes with the same parent; because all
            // nodes are top-level here, any two distinct nodes qualify.
            if (dragNode != null && node != null && dragNode != node)
                if (dragNode.ParentNode == node.ParentNode)
                    return DragDropEffects.Move;

            return DragDropEffects.None;
        }

        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Clicking empty space gives a null node, which selectNode ignores.
                TreeListNode node = treeList.CalcHitInfo(e.Location).Node;
                selectNode(node);
            }
        }

        void selectNode(TreeListNode node)
        {
            // Forwards only after a real focus change outside a rebuild; the flag is reset in
            // every case.
            if (focusedNodeChanged)
            {
                if (node != null && !isSettingDS)
                    Fachkonzept._Instance.SelectObject(node.Tag, false);
            }
            focusedNodeChanged = false;
        }

    }
}
