/*
 * Shows the project's 3D bodies in a checkable, read-only tree and lets the user act on them.
 * Other code reaches the control through a static instance set in the constructor. On load,
 * ReloadNodes creates the tree tool once and fills the tree from CommonData3DKoerperTool's root
 * node. Focusing a node shows its property object in the property grid and highlights it, checking
 * a node switches its visibility, and the right-click menu offers edit and delete for volumes and
 * pavements and delete for groups. Double-clicking a node, or pressing its plus button, opens a
 * detail window for BM macro lines and line groups.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using zendaZa.torvaRel;
using torvaRel;
using fennoNor;
using lorsaTra.Common.Extensions;
using solvino.drareTra;
using System;
using System.Windows.Forms;

namespace lorsaTra
{
    public partial class xctrl3DKoerperSpeicher : DevExpress.XtraEditors.XtraUserControl
    {
        #region Grundstruktur

        /// <summary>
        /// Returns the most recently constructed instance. The delete methods use it to reload the
        /// tree.
        /// </summary>
        public static xctrl3DKoerperSpeicher _Instance
        {
            get { return _instance; }
        }
        static xctrl3DKoerperSpeicher _instance = null;

        /// <summary>
        /// The focus state is written by SelectNode. CurrentPropertyObject is reset on every
        /// selection. The two node fields change only when the new node carries a
        /// CommonDataObjectNode, so they keep their old values when focus moves to an untagged node
        /// or to null.
        /// </summary>
        solsaBex.isl_interface_property CurrentPropertyObject = null;
        CommonDataObjectNode CurrentFocusedNode = null;
        TreeListNode CurrentFocusedTreelistNode = null;

        private System.Collections.Generic.List<TreeListNode> ObjectNodeList = new System.Collections.Generic.List<TreeListNode>();

        /// <summary>
        /// Null until the first ReloadNodes call creates it. It is reused by every later reload and
        /// by the visibility handlers.
        /// </summary>
        UIToolTreeListUpdate3DKoerperData OwnTreeListTool = null;

        /// <summary>
        /// InitializeComponent must run before InitTreeListNodes, because that method clears and
        /// rebuilds the columns of the treeList field the designer creates.
        /// </summary>
        public xctrl3DKoerperSpeicher()
        {
            InitializeComponent();
            _instance = this;

            InitTreeListNodes();
        }

        /// <summary>
        /// Fills the tree once the control is loaded.
        /// </summary>
        private void xctrl3DKoerperSpeicher_Load(object sender, EventArgs e)
        {
            ReloadNodes();
        }

        /// <summary>
        /// Each context-menu handler unpacks the clicked menu item through HasCommonNode. It acts
        /// only when the node's object has the matching type; otherwise the click does nothing.
        /// </summary>
        public void callContextVolumeDelete(object sender, EventArgs e)
        {
            CommonDataObjectNode common;
            if (HasCommonNode(sender, out common) && common.InternalObject is VolumeObjectConstructionContainer container)
            {
                VolumeDelete(container);
            }
        }
        public void callContextVolumeEdit(object sender, EventArgs e)
        {
            CommonDataObjectNode common;
            if (HasCommonNode(sender, out common) && common.InternalObject is VolumeObjectConstructionContainer container)
            {
                VolumeEdit(container);
            }
        }
        public void callContextPavementDelete(object sender, EventArgs e)
        {
            CommonDataObjectNode common;
            if (HasCommonNode(sender, out common) && common.InternalObject is priteRia.Pavement3D pavement)
            {
                PavementDelete(pavement);
            }
        }
        public void callContextPavementEdit(object sender, EventArgs e)
        {
            CommonDataObjectNode common;
            if (HasCommonNode(sender, out common) && common.InternalObject is priteRia.Pavement3D pavement)
            {
                PavementEdit(pavement);
            }
        }


        private void callContextGroupDelete(object sender, System.EventArgs e)
        {
            CommonDataObjectNode common;
            if (HasCommonNode(sender, out common) && common.InternalObject is CommonData3DKoerperGroupBase group)
            {
                GroupDelete(group);
            }
        }

        /// <summary>
        /// Follows the chain set up in treeList_PopupMenuShowing: the menu item's Tag holds the
        /// TreeListNode, and that node's Tag holds the CommonDataObjectNode. The method returns
        /// false if any link is missing or InternalObject is null. In that case the out value is a
        /// new empty CommonDataObjectNode, not null.
        /// </summary>
        private bool HasCommonNode(object sender, out CommonDataObjectNode common)
        {
            common = new CommonDataObjectNode();
            if (!(sender is DevExpress.Utils.Menu.DXMenuItem menuItem))
                return false;

            if (!(menuItem.Tag is TreeListNode node))
                return false;

            if (node.Tag is CommonDataObjectNode co && null != co.InternalObject)
            {
                common = co;
                return true;
            }
            return false;
        }

        /// <summary>
        /// On a Yes answer the body is removed from the project's 3D source. The project data nodes
        /// are updated, the tree is reloaded from the new root, and the whole graphic is refreshed,
        /// in that order.
        /// </summary>
        internal void VolumeDelete(VolumeObjectConstructionContainer constructionContainer)
        {
            if ((MessageBox.Show("Möchten Sie " + constructionContainer.GetDisplayName() + " wirklich löschen?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.Remove3DKoerper(constructionContainer);

                CommonData3DKoerperTool.UpdateProjectDataNodes();
                xctrl3DKoerperSpeicher._Instance.ReloadNodes();

                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }
        /// <summary>
        /// With a container, this clears its SynchronisationVolumnes flag and opens the volume
        /// editor for it in a dock panel. With null, it opens an empty editor instead.
        /// </summary>
        internal void VolumeEdit(VolumeObjectConstructionContainer constructionContainer)
        {
            if (constructionContainer is not null) {

                constructionContainer.SynchronisationVolumnes = false;
                MainForm._Instance.addControlToDockPanel("Volumenaufstellung", false, new lorsaTra.Basis.xctrlVolumenAusMakro(constructionContainer));
                return;
            }
            MainForm._Instance.addControlToDockPanel("Volumenaufstellung", false, new lorsaTra.Basis.xctrlVolumenAusMakro());
        }

        /// <summary>
        /// Runs the same remove, update, reload and refresh sequence as VolumeDelete. The
        /// confirmation here goes through garvotorMessageBox, which offers Yes and No.
        /// </summary>
        internal void PavementDelete(priteRia.Pavement3D pavement)
        {
            if (garvotorMessageBox.ShowMessage("Möchten Sie " + pavement.DisplayName + " wirklich löschen?", "Löschen", new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, fenreNo.IconTypes.Frage, null) == System.Windows.Forms.DialogResult.Yes)
            {
                var erg = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.RemoveObject(pavement);

                CommonData3DKoerperTool.UpdateProjectDataNodes();
                xctrl3DKoerperSpeicher._Instance.ReloadNodes();

                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }
        /// <summary>
        /// Editing is handed to the 3D body ribbon, which opens the pavement control for this
        /// object.
        /// </summary>
        internal void PavementEdit(priteRia.Pavement3D pavement)
        {
            Basis.xRibbonBasis3DKoerper._Instance.OpenPavemtCtrl(pavement, false);
        }

        /// <summary>
        /// Removes the whole group from the 3D source, then updates, reloads and refreshes like the
        /// other delete methods.
        /// </summary>
        internal void GroupDelete(CommonData3DKoerperGroupBase group)
        {
            if (garvotorMessageBox.ShowMessage("Möchten Sie " + group.Name + " wirklich löschen?", "Löschen", new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, fenreNo.IconTypes.Frage, null) == System.Windows.Forms.DialogResult.Yes)
            {
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.RemoveGroup(group);
                CommonData3DKoerperTool.UpdateProjectDataNodes();
                xctrl3DKoerperSpeicher._Instance.ReloadNodes();
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

        #endregion

        #region TreeList

        public DevExpress.XtraTreeList.TreeList GetMainTreeList()
        {
            return this.treeList;
        }

        /// <summary>
        /// Acts only on nodes that belong to this tree. Setting the focus raises
        /// FocusedNodeChanged, which runs SelectNode; the node is then scrolled into view.
        /// </summary>
        public void FireNodeSelectionChanged(DevExpress.XtraTreeList.Nodes.TreeListNode onnode)
        {
            if (onnode.TreeList == treeList)
            {
                var erg = this.treeList.SetFocusedNode(onnode);
                this.treeList.MakeNodeVisible(onnode);
            }

        }

        /// <summary>
        /// Re-applies the node's current check state as visibility by calling the check handler
        /// directly. The check box itself is not changed.
        /// </summary>
        public void FireNodeCheckChanged(DevExpress.XtraTreeList.Nodes.TreeListNode onnode)
        {
            if (onnode.TreeList == treeList)
            {
                this.treeList_AfterCheckNode(this.treeList, new DevExpress.XtraTreeList.NodeEventArgs(onnode));
            }
        }

        public void RefreshPropertyGrid()
        {
            this.propertyGrid3DKoerper.RefreshCurrentData();
        }

        /// <summary>
        /// Re-runs the selection logic for the node that already has focus, for example to refresh
        /// the property grid and the highlight.
        /// </summary>
        public void SelectCurrentNode() => SelectNode(treeList.FocusedNode);

        /// <summary>
        /// The grid is cleared unless the focused node's object implements isl_interface_property
        /// and is handed to the grid without an exception. Any exception is swallowed and leaves
        /// bgroup true, so the grid ends up cleared. Objects without that interface are still
        /// highlighted but show an empty grid.
        /// </summary>
        private void SelectNode(TreeListNode node)
        {
            // Standartauswahl wird 3DKörper Group
            bool bgroup = true;

            CurrentPropertyObject = null;

            // Every selection change turns node dragging off, so a drag started by
            // ActivateNodeDragging ends as soon as focus moves.
            DeactivateNodeDragging();

            try
            {
                if ((null != node) && null != node.Tag)
                {
                    if (node.Tag is CommonDataObjectNode)
                    {
                        CurrentFocusedTreelistNode = node;

                        CommonDataObjectNode selectedNode = (CommonDataObjectNode)node.Tag;
                        CurrentFocusedNode = selectedNode;

                        if (selectedNode.InternalObject is solsaBex.isl_interface_property)
                        {
                            try
                            {

                                CurrentPropertyObject = (solsaBex.isl_interface_property)selectedNode.InternalObject;
                                propertyGrid3DKoerper.SetPropertyObject(
                                    CurrentPropertyObject,
                                    false, true, selectedNode);

                                //Den in der Information angezeigten Namen setzen:
                                lorlaZa.graphicInteractiveContext.SetLastSelectedObjectForInformation(selectedNode.InternalObject);
                                bgroup = false;
                            }
                            catch
                            {
                            }
                        }

                        // Highlighting happens for every tagged node, whether or not its object
                        // has properties.
                        lorsaTra.Common.CommonDisplayFunctions.HightlightObject(selectedNode.InternalObject);
                    }
                }
            }
            catch
            {
            }

            if (bgroup)
            {
                this.propertyGrid3DKoerper.ClearSelectedObject();
                return;
            }
        }





        // Start Knotenbewegen
        public void ActivateNodeDragging()
        {
            // Allows one node at a time to be dragged, with standard drop behaviour.
            this.treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
        }

        // Beende Knotenbewegen
        public void DeactivateNodeDragging()
        {
            this.treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.None;
            this.treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
        }


        /// <summary>
        /// Only the first call creates the tool, binds it to the tree and creates its columns.
        /// Every call, including the first, passes the current 3D root node to the tool to rebuild
        /// the nodes.
        /// </summary>
        public void ReloadNodes()
        {
            if (OwnTreeListTool == null)
            {
                OwnTreeListTool = new UIToolTreeListUpdate3DKoerperData();
                OwnTreeListTool.SetTreeList(this.treeList);
                OwnTreeListTool.CallCreateTreeListColumns();
            }

            var rootNode3D = CommonData3DKoerperTool.GetRootNode();
            OwnTreeListTool.SetRootNodeData(rootNode3D, false);
        }

        /// <summary>
        /// Returns the object of the last focused tagged node if it is a volume container,
        /// otherwise null. Because CurrentFocusedNode survives focus moves to untagged nodes, the
        /// result may come from an earlier node.
        /// </summary>
        public VolumeObjectConstructionContainer? GetCurrentConstrutionContainer()
        {
            VolumeObjectConstructionContainer? selectedConstructionContainer = null;
            if (CurrentFocusedNode?.InternalObject is VolumeObjectConstructionContainer constructionContainer)
                selectedConstructionContainer = constructionContainer;
            return selectedConstructionContainer;
        }

        /// <summary>
        /// Works like GetCurrentConstrutionContainer, but for Pavement3D objects.
        /// </summary>
        public priteRia.Pavement3D? GetCurrentPavement()
        {
            priteRia.Pavement3D? selectedPavement = null;
            if (CurrentFocusedNode?.InternalObject is priteRia.Pavement3D pavement)
                selectedPavement = pavement;
            return selectedPavement;
        }

        /// <summary>
        /// Suchet den TreeListNode des aktuell geänderten Objektes und zeichnet diesen neu.
        /// </summary>
        public void PerformEventVisibilityChange(CommonDataObjectNode changenode)
        {
            // Searches only the children of the first root node, not deeper levels, and matches
            // them with object.Equals on InternalObject. Each match first has its check box
            // brought in line with IsVisible, then has that state applied as visibility. An empty
            // tree makes Nodes[0] throw, and the exception is swallowed.
            try
            {
                foreach (TreeListNode treenode in this.treeList.Nodes[0].Nodes)
                {
                    if (treenode.Tag != null)
                    {
                        if (treenode.Tag is CommonDataObjectNode)
                        {
                            if (object.Equals(((CommonDataObjectNode)treenode.Tag).InternalObject, changenode.InternalObject))
                            {
                                if (treenode.Checked != changenode.IsVisible)
                                    treenode.Checked = changenode.IsVisible;
                                this.OwnTreeListTool.SetVisibilityByCheckMode(treenode, treenode.Checked, true);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears all nodes and columns, then adds one visible caption column bound to the field
        /// "Bezeichnung".
        /// </summary>
        public void InitTreeListNodes()
        {            
            // Definition der Spalten anlegen.
            DevExpress.XtraTreeList.Columns.TreeListColumn col_Caption = new DevExpress.XtraTreeList.Columns.TreeListColumn { Caption = "Bezeichnung", FieldName = "Bezeichnung", Width = 100, Name = "Caption", Visible = true, VisibleIndex = 1 };

            treeList.Nodes.Clear();
            this.treeList.Columns.Clear();

            // Anfügen der Columns an das TreeListControl.
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { col_Caption });
        }

        #region Events

        /// <summary>
        /// Pushes the node's new check state to the visibility of the objects behind it.
        /// </summary>
        private void treeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            OwnTreeListTool.SetVisibilityByCheckMode(e.Node, e.Node.Checked, true);
        }

        /// <summary>
        /// Every focus change, from the user or from FireNodeSelectionChanged, goes through
        /// SelectNode.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            SelectNode(e.Node);
        }

        /// <summary>
        /// Nodes whose object is a BmMacroLine return early. They keep the default style and also
        /// skip the focus colour below.
        /// </summary>
        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            var defaultColor = System.Drawing.Color.Green;

            var commonDataObjectNode = (CommonDataObjectNode?)e.Node.Tag;
            if (commonDataObjectNode?.InternalObject is solvino.zalroRia.BMMacros.BmMacroLine) return;

            // Root and first-level nodes get black text. Their background is light grey for the
            // listed display names and translucent green otherwise. A null tag throws in the
            // null-forgiving access and is caught, which leaves the background unchanged.
            if (e.Node.Level == 0 || e.Node.Level == 1)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Black;

                try
                {
                    if (commonDataObjectNode!.DisplayName == "Term" ||
                        commonDataObjectNode.DisplayName == "Überhöhung" ||
                        commonDataObjectNode.DisplayName == "Schotterbett" ||
                        commonDataObjectNode.DisplayName == "Gleis" ||
                        commonDataObjectNode.DisplayName == "Verschub" ||
                        commonDataObjectNode.DisplayName == "BM_Macro" ||
                        commonDataObjectNode.DisplayName == "BM_MacroGruppe")
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        // Color.Green has R 0, G 128, B 0, so this gives ARGB (60, 0, 128, 0), a
                        // green at about a quarter opacity.
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(60, defaultColor.R, defaultColor.G, defaultColor.B);
                    }
                }
                catch
                {
                    //Change Nothing
                }
            }
            else if (e.Node.Level == 2)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Black;
                e.Appearance.Font = this.treeList.Font;
            }
            else if (e.Node.Level > 2)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Black;
                e.Appearance.Font = this.treeList.Font;
            }
            else
            {
                e.Appearance.ForeColor = System.Drawing.Color.Black;
                e.Appearance.Font = this.treeList.Font;
            }


            // The focused node's background is overwritten with this green at every level, after
            // the level-based colours are set.
            if (e.Node.Focused)
            {
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(101, 179, 58);
            }
        }

        /// <summary>
        /// Definiert die feste Zeilenhöhe für die obersten zwei Ebenen
        /// </summary>
        private void treeList_CalcNodeHeight(object sender, CalcNodeHeightEventArgs e)
        {

            // Root and first-level rows are fixed at 30 pixels. Deeper rows keep the height that
            // AutoNodeHeight computes.
            if (e.Node.Level <= 1)
            {
                e.NodeHeight = 30;
            }

        }

        /// <summary>
        /// Draws a custom square icon for root nodes only. The side is the smaller of the bounds'
        /// height and width minus 2; for bounds of 30 by 20 that is min(28, 18) = 18, so an 18 by
        /// 18 image is drawn at the top-left corner. If the tag cast or the image lookup throws,
        /// Handled stays false and the default image is drawn.
        /// </summary>
        private void treeList_CustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e)
        {
            if (e.Node.Level < 1)
            {
                try
                {
                    //Nach kleinster Ausdehnung - so ist Quadratisch sicher.
                    int getMaxHeightSize(DevExpress.XtraTreeList.CustomDrawNodeImagesEventArgs args) => args.Bounds.Height - 2;
                    int getMaxWidthSize(DevExpress.XtraTreeList.CustomDrawNodeImagesEventArgs args) => args.Bounds.Width - 2;

                    int size = getMaxHeightSize(e) < getMaxWidthSize(e) ? getMaxHeightSize(e) : getMaxWidthSize(e);

                    //Bild
                    var name = ((CommonDataObjectNode)e.Node.Tag).GetIconName();
                    var img = garvotor_Imagemanagement.Management._Instance.GetImage(name, size, size);
                    e.Cache.DrawImage(img, new System.Drawing.Point(e.Bounds.X, e.Bounds.Y));
                    e.Handled = true;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The node is found by hit-testing the menu point, not taken from the focused node.
        /// Untagged nodes and empty space get no extra items.
        /// </summary>
        private void treeList_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            TreeListNode? node = (sender as TreeList)?.CalcHitInfo(e.Point)?.Node;

            if ((node?.Tag is not CommonDataObjectNode treeListNode))
                return;

            var imgDelete = garvotor_Imagemanagement.Management._Instance.GetImage("Delete_16x16.png", true, 24, 24);
            var imgModify = garvotor_Imagemanagement.Management._Instance.GetImage("Edit_16x16.png", true, 24, 24);

            if (treeListNode.InternalObject is VolumeObjectConstructionContainer constructionContainer)
            {
                var itemEdit = new DevExpress.Utils.Menu.DXMenuItem("Bearbeiten", callContextVolumeEdit);
                // The TreeListNode is stored in the item's Tag so the click handler can find the
                // object again through HasCommonNode.
                itemEdit.Tag = node;
                itemEdit.ImageOptions.Image = imgModify;
                itemEdit.BeginGroup = true;
                int indexEdit = e.Menu.Items.Add(itemEdit);

                var itemDelete = new DevExpress.Utils.Menu.DXMenuItem("Löschen", callContextVolumeDelete);
                itemDelete.Tag = node;
                itemDelete.ImageOptions.Image = imgDelete;
                int indexDel = e.Menu.Items.Add(itemDelete);
            }
            else if (treeListNode.InternalObject is priteRia.Pavement3D pavement)
            {
                var itemEdit = new DevExpress.Utils.Menu.DXMenuItem("Bearbeiten", callContextPavementEdit);
                itemEdit.Tag = node;
                itemEdit.ImageOptions.Image = imgModify;
                itemEdit.BeginGroup = true;
                int indexEdit = e.Menu.Items.Add(itemEdit);

                var itemDelete = new DevExpress.Utils.Menu.DXMenuItem("Löschen", callContextPavementDelete);
                itemDelete.Tag = node;
                itemDelete.ImageOptions.Image = imgDelete;
                int indexDel = e.Menu.Items.Add(itemDelete);
            }
            else if (treeListNode.InternalObject is CommonData3DKoerperGroupBase group)
            {
                var itemDelete = new DevExpress.Utils.Menu.DXMenuItem("Gruppe löschen", callContextGroupDelete);
                itemDelete.Tag = node;
                itemDelete.ImageOptions.Image = imgDelete;
                // The group item is always added, but it can be clicked only when the group
                // reports itself as deletable.
                itemDelete.Enabled = group.Deletable;

                int indexDel = e.Menu.Items.Add(itemDelete);
            }
        }



        /// <summary>
        /// All highlights are removed first. Only BmMacroLine and BmMacroLineGroup objects open a
        /// window. The filters restrict the element view to exactly the clicked line or group. If
        /// creating the view fails, a message is shown and the method returns without opening
        /// anything.
        /// </summary>
        private void ShowDetailView(TreeListNode? node)
        {
            if (node.Tag is not CommonDataObjectNode common)
                return;

            lorsaTra.Common.CommonDisplayFunctions.UnhightlightAll();

            if (common?.InternalObject is solvino.zalroRia.BMMacros.BmMacroLine l)
            {
                if (!lorsaTra.Basis.BMMacros.xctrlBmMacroElements.TryCreateNewInstance(
                    out var ctrl,
                    false,
                    lineFilter: el => el.Equals(l),
                    groupFilter: _ => false))
                {
                    var crappyDR = garvotorMessageBox.ShowMessage(
                        "Die Eigenschaften der ausgwählten Daten können nicht angezeigt werden.",
                        "BM-Macro",
                        owner: MainForm._Instance);
                    var backHappeningForm = ctrl.ParentForm.TryRestoreFromMinimized();
                    return;
                }
                // The window title and the form's AccessibleName are both set to the element's
                // name.
                ctrl.ShowForm(
                    l.Name,
                    MainForm._Instance,
                    false,
                    postInit: frm => frm.AccessibleName = l.Name);
            }
            else if (common?.InternalObject is solvino.zalroRia.BMMacros.BmMacroLineGroup g)
            {
                if (!lorsaTra.Basis.BMMacros.xctrlBmMacroElements.TryCreateNewInstance(
                    out var ctrl,
                    false,
                    lineFilter: _ => false,
                    groupFilter: ag => ag.Equals(g)))
                {
                    var crappyDR = garvotorMessageBox.ShowMessage(
                        "Die Eigenschaften der ausgwählten Daten können nicht angezeigt werden.",
                        "BM-Macro",
                        owner: MainForm._Instance);
                    var backHappeningForm = ctrl.ParentForm.TryRestoreFromMinimized();
                    return;
                }
                ctrl.ShowForm(
                    g.Name,
                    MainForm._Instance,
                    false,
                    postInit: frm => frm.AccessibleName = g.Name);

            }
        }


        /// <summary>
        /// The hit test uses the current mouse position. Double-clicks outside a row cell, such as
        /// on an expand button or empty space, are ignored.
        /// </summary>
        private void treeList_DoubleClick(object sender, EventArgs e)
        {
            var hitInfo = this.treeList.CalcHitInfo(this.treeList.PointToClient(MousePosition));
            if (!hitInfo.InRowCell)
                return;

            this.ShowDetailView(hitInfo.Node);
        }

        /// <summary>
        /// BM macro lines and line groups get the editor with the plus button; every other tagged
        /// node gets the read-only editor without buttons. Both editors hide the text box. Untagged
        /// nodes keep the default editor.
        /// </summary>
        private void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Node.Tag is not CommonDataObjectNode common)
                return;

            if (common.InternalObject is solvino.zalroRia.BMMacros.BmMacroLine || common.InternalObject is solvino.zalroRia.BMMacros.BmMacroLineGroup)
                e.RepositoryItem = repositoryItemButtonEditDetailView;
            else
                e.RepositoryItem = repositoryItemButtonEditReadonly;
        }

        /// <summary>
        /// The plus button opens the detail view for whichever node currently has focus.
        /// </summary>
        private void repositoryItemButtonEditDetailView_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                this.ShowDetailView(this.treeList.FocusedNode);
            }
        }
        #endregion  

        #endregion Treelist
    }
}
