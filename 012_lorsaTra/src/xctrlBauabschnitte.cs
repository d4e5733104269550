/*
 * Shows the Bauabschnitt data as a tree above a property grid and turns tree actions into calls on
 * BauabschnittModul and DataBauabschnittTool. Focusing a node runs SelectNode, which loads the
 * node's InternalObject into the grid, highlights it, passes it to the module, and picks the
 * context menu and drag mode by the object's type. The context-menu delete and update items act on
 * the last focused data node; a delete then rebuilds the node data and reloads the tree. Drag and
 * drop moves only Bauabschnitt_PartArea nodes: DragOver decides whether a drop is allowed and
 * marks the target, and DragDrop writes the change to the data and has BauabschnittUI reload
 * everything. The check box switches which tree DataBauabschnittTool supplies and reloads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lorsaTra.Common;
using zendaZa.garvotor_bauabschnitte;
using torvaRel;
using solsaBex;
using lorlaZa;
using lorsaTra.Basis;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using zendaZa.isl_bauabschnitte;

namespace lorsaTra
{
    public partial class xctrlBauabschnitte : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set in the constructor to the most recently created control and returned by _Instance;
        /// the delete and check-box handlers reload through it rather than through this.
        /// </summary>
        private static xctrlBauabschnitte _instance;
        private readonly ContextMenu contextMenuObjectEmpty = new ContextMenu();
        private List<TreeListNode> ObjectNodeList = new List<TreeListNode>();
        /// <summary>
        /// Reset to null on every selection and set only when the focused node's InternalObject
        /// implements isl_interface_property.
        /// </summary>
        private isl_interface_property CurrentPropertyObject;
        /// <summary>
        /// Data node behind the last focused tree node whose Tag is a CommonDataObjectNode; the
        /// context-menu handlers read it. Focusing a node without such a Tag leaves the previous
        /// value in place.
        /// </summary>
        private CommonDataObjectNode CurrentFocusedNode;
        private TreeListNode CurrentFocusedTreelistNode;
        /// <summary>
        /// Created on the first ReloadNodes call and reused after that; it fills the tree and
        /// applies node visibility.
        /// </summary>
        UIToolTreeListUpdateBauabschnittData OwnTreeListTool = null;
        /// <summary>
        /// One menu shared by MainGroup, Plain and PartArea nodes; SelectNode attaches or removes
        /// it on each focus change.
        /// </summary>
        private ContextMenu contextMenuObject;
        /// <summary>
        /// Drag state: the dragged node is recorded in BeforeDragNode and DragOver, and the node
        /// under the cursor is the marked target. Both are cleared after a drag, a drop or a
        /// DragDrop.
        /// </summary>
        private TreeListNode CurrentDraggingNode;
        private TreeListNode CurrentTargetNode;

        /// <summary>
        /// InitializeComponent must run first so that treeList exists before InitTreeListNodes
        /// clears it and adds its column.
        /// </summary>
        public xctrlBauabschnitte()
        {
            InitializeComponent();
            _instance = this;
            InitTreeListNodes();
            InitContextMeu();
        }

        public static xctrlBauabschnitte _Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Connects the ribbon's handler to the module's selection event, then fills the tree for
        /// the first time.
        /// </summary>
        private void xctrlBauabschnitte_Load(object sender, EventArgs e)
        {
            BauabschnittModul._Instance.SelectBauAbschnittElementEvent += xRibbonBasisBauabschnitt._Instance.BauAbschnitt_SelectBauAbschnittElementEvent;
            ReloadNodes();
        }

        /// <summary>
        /// Builds the two items, delete and update, with captions taken from CultureResource.
        /// </summary>
        private void InitContextMeu()
        {
            contextMenuObject = new ContextMenu();

            var miDeleteBuAbschnittVariante = new MenuItem(CultureResource.getText("basis_bauabschnitt_tree_context_contained_delete"));
            miDeleteBuAbschnittVariante.Click += callContextBauabschnittVarianteDelete;
            var contextMenuBuAbschnittVariante = contextMenuObject.MenuItems.Add(miDeleteBuAbschnittVariante);

            var miUpdateBuAbschnittVariante = new MenuItem(CultureResource.getText("basis_bauabschnitt_tree_context_contained_update"));
            miUpdateBuAbschnittVariante.Click += callContextBauabschnittVarianteUpdate;
            contextMenuObject.MenuItems.Add(miUpdateBuAbschnittVariante);
        }
        /// <summary>
        /// Only a Bauabschnitt_PartArea is updated, with Update(true); MainGroup and Plain nodes
        /// pass through the type checks without any action.
        /// </summary>
        private void callContextBauabschnittVarianteUpdate(object sender, EventArgs e)
        {
            if (CurrentFocusedNode != null)
            {
                if (CurrentFocusedNode.InternalObject != null)
                {
                    Bauabschnitt_MainGroup bauabschnittMainGroupNode = CurrentFocusedNode.InternalObject as Bauabschnitt_MainGroup;
                    if (bauabschnittMainGroupNode == null)
                    {
                        Bauabschnitt_Plain bauabschnittPlainNode = CurrentFocusedNode.InternalObject as Bauabschnitt_Plain;
                        if (bauabschnittPlainNode == null)
                        {
                            Bauabschnitt_PartArea bauabschnittPartNode = CurrentFocusedNode.InternalObject as Bauabschnitt_PartArea;
                            if (bauabschnittPartNode != null)
                            {
                                bauabschnittPartNode.Update(true);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The action depends on the type of the focused object. A MainGroup is removed directly, a
        /// Plain needs a MainGroup parent node, and a PartArea needs a Plain parent node. Nothing
        /// happens if the user answers No or if the parent is missing or of another type.
        /// </summary>
        private void callContextBauabschnittVarianteDelete(object sender, EventArgs e)
        {
            if (CurrentFocusedNode != null)
            {
                if (CurrentFocusedNode.InternalObject != null)
                {
                    Bauabschnitt_MainGroup bauabschnittMainGroupNode = CurrentFocusedNode.InternalObject as Bauabschnitt_MainGroup;
                    if (bauabschnittMainGroupNode != null)
                    {
                        if (MessageBox.Show(CultureResource.getText("basis_bauabschnitt_deletemsg_mainGroup_begin") + bauabschnittMainGroupNode.Name + CultureResource.getText("basis_bauabschnitt_deletemsg_mainGroup_end"), CultureResource.getText("basis_bauabschnitt_deletemsg_mainGroup_carption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // After a removal the node data is rebuilt first, so that the reload
                            // that follows shows the data without the removed element.
                            bool delflag = BauabschnittModul._Instance.RemoveVolumeDescriptionMainGroup(bauabschnittMainGroupNode);
                            DataBauabschnittTool.RefreshNodeData(false);
                            xctrlBauabschnitte._Instance.ReloadNodes();
                        }
                    }
                    else
                    {
                        Bauabschnitt_Plain bauabschnittPlainNode = CurrentFocusedNode.InternalObject as Bauabschnitt_Plain;
                        if (bauabschnittPlainNode != null)
                        {
                            if (MessageBox.Show(CultureResource.getText("basis_bauabschnitt_deletemsg_mainplain_begin") + bauabschnittPlainNode.Name + CultureResource.getText("basis_bauabschnitt_deletemsg_mainGroup_end"), CultureResource.getText("basis_bauabschnitt_deletemsg_mainGroup_carption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // The module removes a Plain from its container, so the MainGroup
                                // is taken from the tree parent of the focused node.
                                if (CurrentFocusedNode.ParentNode != null)
                                {
                                    Bauabschnitt_MainGroup bauabschnittMainGroupNode0 = CurrentFocusedNode.ParentNode.InternalObject as Bauabschnitt_MainGroup;
                                    if (bauabschnittMainGroupNode0 != null)
                                    {
                                        bool delflag = BauabschnittModul._Instance.RemoveVolumeDescriptionPlain(bauabschnittMainGroupNode0, bauabschnittPlainNode);
                                        DataBauabschnittTool.RefreshNodeData(false);
                                        xctrlBauabschnitte._Instance.ReloadNodes();
                                    }
                                }
                            }
                        }
                        else
                        {
                            Bauabschnitt_PartArea bauabschnittPartNode = CurrentFocusedNode.InternalObject as Bauabschnitt_PartArea;
                            if (bauabschnittPartNode != null)
                            {
                                if (MessageBox.Show(CultureResource.getText("basis_bauabschnitt_deletemsg_part_begin") + bauabschnittPartNode.IText + CultureResource.getText("basis_bauabschnitt_deletemsg_mainGroup_end"), CultureResource.getText("basis_bauabschnitt_deletemsg_mainGroup_carption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // As with a Plain, the removal needs the container, here the
                                    // Plain that owns the PartArea.
                                    if (CurrentFocusedNode.ParentNode != null)
                                    {
                                        Bauabschnitt_Plain bauabschnittParentNode = CurrentFocusedNode.ParentNode.InternalObject as Bauabschnitt_Plain;
                                        if (bauabschnittParentNode != null)
                                        {
                                            bool delflag = BauabschnittModul._Instance.RemoveVolumeDescriptionPartArea(bauabschnittParentNode, bauabschnittPartNode);
                                            DataBauabschnittTool.RefreshNodeData(false);
                                            xctrlBauabschnitte._Instance.ReloadNodes();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        private void callContextBauabschnittDelete(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Lets SetCurrentFocusedNodeByObject and outside callers reach the tree.
        /// </summary>
        public TreeList GetMainTreeList()
        {
            return treeList;
        }

        /// <summary>
        /// Definiert die Spalte der Treelist
        /// </summary>
        public void InitTreeListNodes()
        {
            // A single column; its caption and FieldName both come from the same CultureResource
            // text. Nodes and columns are cleared first, so a repeated call replaces the column
            // instead of adding a second one.
            TreeListColumn tlcBezeichnung = new TreeListColumn();
            tlcBezeichnung.Caption = CultureResource.getText("common_text_label");
            tlcBezeichnung.FieldName = CultureResource.getText("common_text_label");
            tlcBezeichnung.Width = 100;
            tlcBezeichnung.Name = "tlcBezeichnung";
            tlcBezeichnung.Visible = true;
            tlcBezeichnung.VisibleIndex = 1;

            treeList.Nodes.Clear();
            treeList.Columns.Clear();
            treeList.Columns.AddRange(new TreeListColumn[] { tlcBezeichnung });
        }
        /// <summary>
        /// Setting Checked raises checkEditTree_CheckedChanged, which switches the tree and reloads
        /// it. The method returns true only when it made that change, and false when the box was
        /// already checked.
        /// </summary>
        public bool ActivateTreeStyleBilling()
        {
            if (!checkEditTree.Checked)
            {
                checkEditTree.Checked = true;
                return true;
            }
            return false;//Alreade opened
        }
        /// <summary>
        /// Lädt alle Knoten neu
        /// </summary>
        public void ReloadNodes()
        {
            // On the first call only, the tool is bound to treeList and creates its columns.
            if (OwnTreeListTool == null)
            {
                OwnTreeListTool = new UIToolTreeListUpdateBauabschnittData();
                OwnTreeListTool.SetTreeList(treeList);
                OwnTreeListTool.CallCreateTreeListColumns();
            }
            // The root is fetched again on every call, so the reload reflects the current
            // SwitchTree state. Visibility is applied to the root before its data is handed to the
            // tree.
            CommonDataObjectNode rootNode = DataBauabschnittTool.GetRootNode();
            OwnTreeListTool.VisibilityChanged(rootNode);
            OwnTreeListTool.SetRootNodeData(rootNode, false);
        }

        /// <summary>
        /// Called for every focus change. It updates the grid, the highlight, the module's current
        /// object, the context menu and the drag mode for the given node. Any exception is
        /// swallowed, and the grid is cleared if no property object was shown.
        /// </summary>
        private void SelectNode(TreeListNode node)
        {
            // Becomes false only once the grid, highlight and information steps have all finished
            // without an exception.
            bool noOwnObjectFound = true;
            CurrentPropertyObject = null;
            // Dragging is switched off on every selection and switched on again only for a
            // PartArea, so the drag mode always matches the focused node.
            DeactivateNodeDragging();
            try
            {
                if (node != null)
                {
                    if (node.Tag != null)
                    {
                        if (node.Tag is CommonDataObjectNode)
                        {
                            CurrentFocusedTreelistNode = node;
                            CommonDataObjectNode commonNode = (CommonDataObjectNode)node.Tag;
                            CurrentFocusedNode = commonNode;

                            if (commonNode.InternalObject is isl_interface_property)
                            {
                                // If any of these steps throws, the exception is swallowed and
                                // noOwnObjectFound stays true, so the grid is cleared at the end.
                                try
                                {
                                    CurrentPropertyObject = (isl_interface_property)commonNode.InternalObject;
                                    propertyGridBauabschnitt.SetPropertyObject(CurrentPropertyObject, false, true, commonNode);
                                    CommonDisplayFunctions.HightlightObject(commonNode.InternalObject, false, null, true);
                                    graphicInteractiveContext.SetLastSelectedObjectForInformation(commonNode.InternalObject);
                                    noOwnObjectFound = false;
                                }
                                catch
                                {
                                }
                            }

                            // The module receives the focused object whatever its type, including
                            // objects that are not shown in the grid.
                            BauabschnittModul._Instance.SetCurrentObject(commonNode.InternalObject);
                            // MainGroup, Plain and PartArea nodes get the context menu, and any
                            // other type gets none. Only a PartArea also enables dragging.
                            if (commonNode.InternalObject is Bauabschnitt_MainGroup)
                            {
                                treeList.ContextMenu = contextMenuObject;
                            }
                            else
                            {
                                if (commonNode.InternalObject is Bauabschnitt_Plain)
                                {
                                    treeList.ContextMenu = contextMenuObject;
                                }
                                else
                                {
                                    if (commonNode.InternalObject is Bauabschnitt_PartArea)
                                    {
                                        treeList.ContextMenu = contextMenuObject;
                                        ActivateNodeDragging();
                                    }
                                    else
                                    {
                                        treeList.ContextMenu = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Covers a null node, a node without a CommonDataObjectNode Tag, an object without
            // isl_interface_property, and a failed grid load.
            if (noOwnObjectFound)
            {
                propertyGridBauabschnitt.ClearSelectedObject();
            }
        }
     
        /// <summary>
        /// Setting FocusedNode raises FocusedNodeChanged, so SelectNode runs for the found node. If
        /// no node holds the object, focus and expansion stay unchanged.
        /// </summary>
        internal void SetCurrentFocusedNodeByObject(object internalObject)
        {
            TreeListNode treeListNodeFocused = CommonTreeListFunctions.FindNodeByObject(GetMainTreeList(), internalObject);
            if (treeListNodeFocused != null)
            {
                GetMainTreeList().FocusedNode = treeListNodeFocused;
                treeListNodeFocused.Expanded = true;
            }
        }

        #region TreeListView
        #region NodeDragging
        /// <summary>
        /// Allows one node at a time to be dragged, using the standard drop mode.
        /// </summary>
        public void ActivateNodeDragging()
        {
            treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
        }

        /// <summary>
        /// Turns node dragging off while keeping the drop mode unchanged.
        /// </summary>
        public void DeactivateNodeDragging()
        {
            treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.None;
            treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
        }

        #endregion
        #endregion

        #region edit dataview methods
        /// <summary>
        /// Aktualisiert die Propertygrid des geselektierte Objektes zum aktualisieren
        /// </summary>
        public void RefreshPropertyGrid()
        {
            propertyGridBauabschnitt.RefreshCurrentData();
        }

        #endregion

        /// <summary>
        /// Runs the full selection logic again for the node that already has focus, for example
        /// after its data has changed.
        /// </summary>
        public void SelectCurrentNode()
        {
            SelectNode(treeList.FocusedNode);
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            SelectNode(e.Node);
        }

        /// <summary>
        /// Passes the node's new check state to the tool, which sets the visibility of the matching
        /// data.
        /// </summary>
        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            OwnTreeListTool.SetVisibilityByCheckMode(e.Node, e.Node.Checked, true);
        }


        #region Drag n drop Events

        /// <summary>
        /// The drop position arrives in screen coordinates and is converted to tree coordinates to
        /// find the target node. The drag state is cleared before the data change. The tree is then
        /// rebuilt from the data through BauabschnittUI instead of moving the node in place.
        /// </summary>
        private void treeList_DragDrop(object sender, DragEventArgs e)
        {
            TreeList dropTree = sender as TreeList;
            Point point = (sender as TreeList).PointToClient(new System.Drawing.Point(e.X, e.Y));
            TreeListNode dragNode;
            TreeListNode targetNode;
            dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            targetNode = dropTree.CalcHitInfo(point).Node;

            e.Effect = DragDropEffects.None;
            CurrentDraggingNode = null;
            CurrentTargetNode = null;

            apllyDragDropToData(dragNode, targetNode);
            BauabschnittUI._Instance.ReloadeDataAndNodes();
        }

        /// <summary>
        /// Only a dragged PartArea is acted on. Dropped on another PartArea it is re-sorted to that
        /// position with SortTeilflaecheAt; dropped on a Plain it is moved into it with
        /// MoveTeilflaecheTo. Any other target changes nothing.
        /// </summary>
        private void apllyDragDropToData(TreeListNode dragNode, TreeListNode targetNode)
        {
            Bauabschnitt_PartArea bauabschnittPartNode = ((CommonDataObjectNode)dragNode.Tag).InternalObject as Bauabschnitt_PartArea;
            if (bauabschnittPartNode != null)
            {
                CommonDataObjectNode commonNode = (CommonDataObjectNode)targetNode.Tag;
                Bauabschnitt_PartArea bauabschnittPartTarget = commonNode.InternalObject as Bauabschnitt_PartArea;
                if (bauabschnittPartTarget != null)
                {
                    BauabschnittModul._Instance.SortTeilflaecheAt(bauabschnittPartNode, bauabschnittPartTarget);
                }
                else
                {
                    Bauabschnitt_Plain bauabschnittPlainTarget = commonNode.InternalObject as Bauabschnitt_Plain;
                    if (bauabschnittPlainTarget != null)
                    {
                        BauabschnittModul._Instance.MoveTeilflaecheTo(bauabschnittPartNode, bauabschnittPlainTarget);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the node under the current mouse position. It first unmarks the previous target by
        /// clearing the field and redrawing that node, then marks the new target unless it is the
        /// dragged node itself.
        /// </summary>
        private DragDropEffects GetDragDropEffect(DevExpress.XtraTreeList.TreeList tl, TreeListNode dragNode)
        {
            TreeListNode destinationNode;
            Point pt = tl.PointToClient(Control.MousePosition);
            destinationNode = tl.CalcHitInfo(pt).Node;
            if (CurrentTargetNode != null)
            {
                TreeListNode tmpNode = CurrentTargetNode;
                CurrentTargetNode = null;
                treeList.RefreshNode(tmpNode);
            }
            if (destinationNode != dragNode)
            {
                CurrentTargetNode = destinationNode;
                treeList.RefreshNode(CurrentTargetNode);
            }
            if (dragNode != null && destinationNode != null)
            {
                if (((CommonDataObjectNode)dragNode.Tag).InternalObject is Bauabschnitt_PartArea)
                {
                    try
                    {
                        // Example: PartArea P sits under Plain A, which sits under MainGroup G. A
                        // target PartArea under A has the same parent, so the drop is a Move; a
                        // target Plain B under G has parent G, which is P's grandparent, so it is
                        // also a Move. A target under a different MainGroup gives None. If a
                        // parent is missing, the chain throws, the catch handles it, and the
                        // result is None.
                        if (dragNode.ParentNode == destinationNode.ParentNode || dragNode.ParentNode.ParentNode == destinationNode.ParentNode)
                        {
                            return DragDropEffects.Move;
                        }
                    }
                    catch (NullReferenceException)
                    {

                    }
                }
            }
            return DragDropEffects.None;
        }

        private void treeList_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void treeList_DragLeave(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// After a drag ends, whether or not it was dropped, the drag state is cleared.
        /// </summary>
        private void treeList_AfterDragNode(object sender, AfterDragNodeEventArgs e)
        {
            CurrentDraggingNode = null;
            CurrentTargetNode = null;
        }

        private void treeList_AfterDropNode(object sender, AfterDropNodeEventArgs e)
        {
            CurrentDraggingNode = null;
            CurrentTargetNode = null;
        }

        /// <summary>
        /// A new drag starts with no target marked.
        /// </summary>
        private void treeList_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            CurrentDraggingNode = e.Node;
            CurrentTargetNode = null;
        }

        /// <summary>
        /// Recomputes the allowed effect and the target mark on every mouse move during a drag.
        /// </summary>
        private void treeList_DragOver(object sender, DragEventArgs e)
        {
            TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            e.Effect = GetDragDropEffect(sender as TreeList, dragNode);
            CurrentDraggingNode = dragNode;
        }


        #endregion

        /// <summary>
        /// The caption changes with the state. SwitchTree then selects which tree
        /// DataBauabschnittTool provides, and ReloadNodes shows it.
        /// </summary>
        private void checkEditTree_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditTree.Checked)
            {
                checkEditTree.Text = CultureResource.getText("basisBauabschnitt_show_nicht_zuordenbar");
            }
            else
            {
                checkEditTree.Text = "Nicht Verortet";
            }
            DataBauabschnittTool.SwitchTree(checkEditTree.Checked);
            _instance.ReloadNodes();
        }
    }
}
