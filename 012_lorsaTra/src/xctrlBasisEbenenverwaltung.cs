/*
 * Runs a layer-management control with two tabs: a tree of project data nodes whose check boxes
 * drive visibility, and two list boxes that split the graphic data source's drawing layers into
 * displayed and not displayed. One shared instance is reached through Instance. CheckTreelistTool
 * has to run before any tree work that uses _treeListTool, because it builds that helper and
 * attaches the focus and check handlers. Focus changes feed the property grid and the highlight,
 * and check changes go through AfterCheckNode to the helper. On the second tab,
 * ReloadLayerVisibility fills the module box and the lists, and the move and reset buttons rebuild
 * both lists and push them to the data source through ApplyChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

using fennoNor;
using fennoNor.fenreNo;
using veltaNia.garvotor_commonUI;
using ixderen;
using torvaRel;
using lorsaTra.Common;
using caltaBex;
using caldero;
using zendaZa;
using lorsaTra.Basis;
using lorlaZa;
using solsaBex;
using fenreNo;


namespace lorsaTra
{
    public partial class xctrlBasisEbenenverwaltung : XtraUserControl 
    {
        /// <summary>
        /// Tag of the tree node that last received focus. It is set in
        /// treeListLayer_FocusedNodeChanged and stays null until a focused node carries a
        /// CommonDataObjectNode. DeleteMeasureGroup removes this node, not the node the menu was
        /// opened on.
        /// </summary>
        public torvaRel.CommonDataObjectNode SelectedNode { get; private set; }
        /// <summary>
        /// Used both as the pixel size of the button icons (20 by 20) and as the item-height
        /// threshold in the two MeasureItem handlers.
        /// </summary>
        private const int DEFAULT_HEIGHT = 20;
        public bool IsOutsourced { get; set; }

        /// <summary>
        /// Created lazily on first access and then returned on every later call. The constructor is
        /// private, so this property is the only way to get the control.
        /// </summary>
        public static xctrlBasisEbenenverwaltung Instance
        {
        get
            {
              if (_instance == null)
              {
                  _instance  = new xctrlBasisEbenenverwaltung ();
              }
              return _instance ;
            }
        }

        private static xctrlBasisEbenenverwaltung _instance ;

        /// <summary>
        /// Tree helper for this control. It builds a single "Projektdaten" column and turns each
        /// data node into a tree node whose Tag is the data node and whose check state mirrors its
        /// visibility.
        /// </summary>
        public class UIToolTreeListUpdateLayerData : UIToolTreeListUpdate
        {
            public UIToolTreeListUpdateLayerData ()
                : base ()
            {
            }

            public override void CreateTreeListColumns()
            {
                TreeListColumn columnMain = new TreeListColumn();
                columnMain.Caption = "Projektdaten";
                columnMain.FieldName = "Projektdaten";
                columnMain.Width = 100;
                columnMain.Name = "xcol_sampleBase";
                columnMain.Visible = true;
                columnMain.VisibleIndex = 1;
                // Nodes are cleared before columns, so rebuilding the columns also empties the
                // tree.
                OwnTreeList.Nodes.Clear();
                OwnTreeList.Columns.Clear();
                OwnTreeList.Columns.AddRange(new TreeListColumn[] { columnMain });
            }

            /// <summary>
            /// The node is appended under mainNode with DisplayName as the only cell value. The Tag
            /// set here is what every handler in this control casts back to CommonDataObjectNode.
            /// </summary>
            public override TreeListNode AddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode)
            {
                TreeListNode newMainNode = OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
                newMainNode.Tag = dataAddNode;
                newMainNode.Checked = dataAddNode.IsVisible;
                return newMainNode;
            }
        }

        /// <summary>
        /// Stays null until CheckTreelistTool runs. SetFirstNodeCategoryVisibility and
        /// AfterCheckNode dereference it without a check.
        /// </summary>
        private UIToolTreeListUpdateLayerData _treeListTool;
        private solsaBex.isl_interface_property _currentPropertyGridObject;

        /// <summary>
        /// Layers not in the display set. Despite its name, listControl_SichtbareLayer shows this
        /// list. Its order must match that list box, because the move button indexes it with the
        /// box's selected indices.
        /// </summary>
        private readonly List<DrawingLayer> _sortedlistFree;
        /// <summary>
        /// Layers in the display set, shown in listControl_UnsichtbareLayer and indexed the same
        /// way. ApplyChanges turns on exactly these layers.
        /// </summary>
        private readonly List<DrawingLayer> _sortedlistSelected;

        private solsaBex.isl_interface_property _currentPropertyObject;

        /// <summary>
        /// Only sets up the fields. Tree columns and event handlers are added later by
        /// CheckTreelistTool, not here.
        /// </summary>
        private xctrlBasisEbenenverwaltung()
            : base()
        {
            InitializeComponent();
            this.IsOutsourced = false;
            SelectedNode = null;
            _currentPropertyGridObject = null;
            _sortedlistFree = new List<DrawingLayer>();
            _sortedlistSelected = new List<DrawingLayer>();
            _treeListTool = null;
        }

        public void RefreshPropertyGrid()
        {
            xctrlPropertyGrid.RefreshCurrentData();
        }

        public DevExpress.XtraTreeList.TreeList GetMainTreeList()
        {
            return xctrlTreeListLayer.GetMainTreeList();
        }

        public void closeOutsourced()
        {
            xctrlTreeListLayer.setOutsourceButtonCaption();
        }

        /// <summary>
        /// Any exception during this setup is swallowed, so the control still loads, possibly only
        /// partly configured.
        /// </summary>
        private void xctrlBasisEbenenverwaltung_Load(object sender, EventArgs e)
        {
            try
            {
                setIcons();
                Layerverwaltung.SelectedTabPageIndex = 0;
                xctrlTreeListLayer.CustomCellDrawEnabled = true;
                xctrlTreeListLayer.SetRootNodeInvisible();
                xctrlTreeListLayer.SortingMainNodeLayerEnabled = true;
                xctrlPropertyGrid.PerformModuleNotification = true;
                // Hides the layout item that holds the property grid, so the grid takes no space
                // even though the focus handler keeps filling it.
                layoutControlItem3.Visibility = LayoutVisibility.Never;
            }
            catch { }
        }

        /// <summary>
        /// Both images are asked for at DEFAULT_HEIGHT by DEFAULT_HEIGHT from the shared image
        /// manager and centred on the 22-pixel buttons.
        /// </summary>
        private void setIcons()
        {
            // Settings
            simpleButton_DISPLAYLAYER_MOVE.ImageOptions.Location = ImageLocation.MiddleCenter;
            simpleButton_DISPLAYLAYER_RESET.ImageOptions.Location = ImageLocation.MiddleCenter;
            // Images

            simpleButton_DISPLAYLAYER_MOVE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Offset", true, DEFAULT_HEIGHT, DEFAULT_HEIGHT);
            simpleButton_DISPLAYLAYER_RESET.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Reset", true, DEFAULT_HEIGHT, DEFAULT_HEIGHT);
        }

        /// <summary>
        /// Optimizing needs the layer to be visible. An unchecked node first asks the user, then is
        /// checked and propagated with a graphic refresh. Any answer other than Yes returns without
        /// opening the dialog.
        /// </summary>
        public void OptimizeVectors(TreeListNode treeNode, projectCadLayerEntry entry)
        {
            if (treeNode.Checked == false)
            {
                if (garvotorMessageBox.ShowMessage(
                    "Um die Ebenendaten zu optimieren muss die " +
                    "\nSichbarkeit eingeschaltet werden." +
                    "\nDie Sichbarkeit wird jetzt eingeschaltet!" +
                    "\nWollen Sie fortfahren?", null) != DialogResult.Yes)
                {
                    return;
                }
                treeNode.Checked = true;
                AfterCheckNode(treeNode, treeNode.Checked, true);
            }
            // Runs for nodes that were already checked as well as for those switched on just
            // above.
            xctrlBasisVektorenOptimieren.CallDialog(ImplementationContainer<fennoNor.garvotor_common.IFormRoot>.Instance.Implementation.Root, entry);
        }

        /// <summary>
        /// Removes the layer only after a Yes answer, then refreshes both the full node tree and
        /// the buffered nodes so the tree and the drawing drop the layer.
        /// </summary>
        public void DeleteLayer(projectCadLayerEntry layerEntry)
        {
            if (garvotorMessageBox.ShowMessage(
                 "Sollte die Ebene \"" + layerEntry.Name + "\" wirklich gelöscht werden?",
                 "Hinweis", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.Yes)
            {
                projectCadLayerTool._Instance.RemoveLayer(layerEntry);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            }
        }

        /// <summary>
        /// Lets the user pick a polygon interactively. The clip polyline and the active flag are
        /// set only when the pick succeeds.
        /// </summary>
        public void SetClippingPolygon(projectCadLayerEntry layerEntry)
        {
            graphicInteractiveContext context = baseModuleInterface.GI.CreateInteractiveContext();
            GeometrieManager.GeoObjectPolyline pLine = new GeometrieManager.GeoObjectPolyline();
            if (context.PickPolygon(pLine))
            {
                layerEntry.ClippingData.SetClippingPolyline(pLine);
                layerEntry.ClippingData.IsClippingActive = true;
            }
            // Closing the context, redrawing the layer buffer and refreshing buffered nodes happen
            // whether or not a polygon was picked.
            context.CloseContext();
            layerEntry.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Suggests "&lt;layer name&gt;.rtlayer" as the file name. The success message appears only
        /// when SaveToFile returns true, and a failed save shows nothing.
        /// </summary>
        public void ExportLayer(projectCadLayerEntry layerEntry)
        {
            using (SaveFileDialog theDialog = new SaveFileDialog())
            {
                theDialog.FileName = layerEntry.Name + ".rtlayer";
                theDialog.Filter = "Compressed file (*.rtlayer)|*.rtlayer;";
                theDialog.Title = "Ebeneninformation sichern";
                if (theDialog.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    if (SerializationContainer.SaveToFile(layerEntry, theDialog.FileName))
                    {
                        garvotorMessageBox.ShowMessage("Ebene wurde erfolgreich gesichert!", "Hinweis",
                                                  IconTypes.Success);
                    }
                }
            }
        }

        /// <summary>
        /// Loads a single .rtlayer file and adds it as a new layer, then refreshes the node data
        /// and the graphics and zooms to the full extent.
        /// </summary>
        public void ImportLayer()
        {
            using (OpenFileDialog theDialog = new OpenFileDialog())
            {
                theDialog.Title = "Ebeneninformation importieren";
                theDialog.Filter = "Compressed file (*.rtlayer)|*.rtlayer;";
                theDialog.Multiselect = false;
                if (theDialog.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // The "as" cast gives null when the file does not deserialize to a
                    // projectCadLayerEntry, and in that case nothing is added.
                    projectCadLayerEntry loadEntry = SerializationContainer.LoadFromFile(theDialog.FileName) as projectCadLayerEntry;
                    if (loadEntry != null)
                    {
                        CommonDataObjectNode addNode = projectCadLayerTool._Instance.AddLayer(loadEntry);
                        ixderen.LayerFunctions.baseModuleLayerTool._Instance.RefreshNodeData();
                        projectManagermentInterface.PerformGraphicRefresh();
                        graphicDataSource.StandardDataSourceModule.ZoomAll();
                    }
                }
            }
        }

        public void DeleteVolumeObjectConstruction(zendaZa.torvaRel.VolumeObjectConstructionContainer volumenleadingContainer)
        {
            if (MessageBox.Show("Sollte das Volumenmodell \"" + volumenleadingContainer.GetDisplayName() + "\" wirklich gelöscht werden?",
                                      "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool removed = projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.Remove3DKoerper(volumenleadingContainer);
                zendaZa.torvaRel.CommonData3DKoerperTool.UpdateProjectDataNodes();
                xctrl3DKoerperSpeicher._Instance.ReloadNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

        /// <summary>
        /// Removes the measure data from the project's measure source, then removes SelectedNode
        /// from the source's tree node before refreshing nodes and graphics.
        /// </summary>
        private void DeleteMeasureGroup(torvaRel.CommonDataMeasureSourceData measureSourceData)
        {
            if (garvotorMessageBox.ShowMessage(
                "Sollte die Messugruppe \"" + measureSourceData.GetGroupDisplayName() + "\" wirklich gelöscht werden?",
                "Hinweis", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.Yes)
            {
                CommonDataObjectNode node = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(CommonDataMeasureSource.ProjectLayerSourceName);
                ((torvaRel.CommonDataMeasureSource)node.InternalObject).Remove(measureSourceData);
                // SelectedNode is the node focused last, so this depends on the menu being opened
                // on the focused node.
                node.RemoveSubNode(SelectedNode);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

        private void DeleteSymbolLayer(CommonDataSymbolCadLayerEntry symbollayer)
        {
            if (garvotorMessageBox.ShowMessage(
                 "Sollte die Ebene \"" + symbollayer.Name + "\" wirklich gelöscht werden?",
                 "Hinweis", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.Yes)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.RemoveLayer(symbollayer);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            }
        }

        /// <summary>
        /// Checks or unchecks every direct child of the first root node and pushes each state
        /// through the tree helper with a graphic refresh. It needs at least one root node, or
        /// Nodes[0] throws.
        /// </summary>
        private void SetFirstNodeCategoryVisibility(bool visible)
        {
            foreach (TreeListNode node in this.xctrlTreeListLayer.GetMainTreeList().Nodes[0].Nodes)
            {
                node.Checked = visible;
                _treeListTool.SetVisibilityByCheckMode(node, node.Checked, true);
            }
        }

        /// <summary>
        /// Appends extra items to the menu only for nodes whose Tag is a CommonDataObjectNode.
        /// Clicks on empty space or on untagged nodes leave the menu as it is.
        /// </summary>
        private void xctrlTreeListLayer_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var hitInfo = e.HitInfo;
            if (hitInfo == null)
                return;
            CommonDataObjectNode dataObj = hitInfo.Node?.Tag as CommonDataObjectNode;
            if (dataObj == null)
                return;
            e.Menu.Items.AddRange(GenerateContextMenuItems(e.HitInfo.Node, dataObj.InternalObject));
        }

        /// <summary>
        /// Picks the items by the runtime type of the node's internal object, tested in this order:
        /// symbol layer, CAD layer, volume model, measure group. Any other object, null included,
        /// gets the "list all" and "hide all" pair.
        /// </summary>
        private IReadOnlyList<DXMenuItem> GenerateContextMenuItems(TreeListNode treeNode, object context)
        {
            if (context is torvaRel.CommonDataSymbolCadLayerEntry symbol)
            {
                return new[]{
                    new DXMenuItem("Löschen",delegate(object x, EventArgs y){DeleteSymbolLayer(symbol);}),
                };
            }
            else if (context is projectCadLayerEntry cadEntry)
            {
                // DWG layers get "optimize" as the first item. Every other layer source gets
                // "edit" (Ändern) in second place instead. Both sets end with export and import,
                // and BeginGroup puts a separator before export.
                if (cadEntry.LayerSource == projectCadLayerEntry.LayerSourceDef.DWG)
                {
                    return new[]{
                        new DXMenuItem("Ebene optimieren",delegate(object x, EventArgs y){OptimizeVectors(treeNode, cadEntry);}),
                        new DXMenuItem("Ebene löschen",delegate(object x, EventArgs y){DeleteLayer(cadEntry);}),
                        new DXMenuItem("Ebene zuschneiden",delegate(object x, EventArgs y){SetClippingPolygon(cadEntry);}),
                        new DXMenuItem("Ebeneninformation Exportieren",delegate(object x, EventArgs y){ExportLayer(cadEntry);}){BeginGroup = true},
                        new DXMenuItem("Ebeneninformation importieren",delegate(object x, EventArgs y){ImportLayer();}),
                    };
                }
                else
                {
                    return new[]{
                        new DXMenuItem("Ebene löschen",delegate(object x, EventArgs y){DeleteLayer(cadEntry);}),
                        new DXMenuItem("Ändern",delegate(object x, EventArgs y){EditLayerEntry(cadEntry);}),
                        new DXMenuItem("Ebene zuschneiden",delegate(object x, EventArgs y){SetClippingPolygon(cadEntry);}),
                        new DXMenuItem("Ebeneninformation Exportieren",delegate(object x, EventArgs y){ExportLayer(cadEntry);}){BeginGroup = true},
                        new DXMenuItem("Ebeneninformation importieren",delegate(object x, EventArgs y){ImportLayer();}),
                    };
                }
            }
            else if (context is zendaZa.torvaRel.VolumeObjectConstructionContainer volumen)
            {
                return new[]{ 
                    new DXMenuItem("Löschen",delegate(object x, EventArgs y){DeleteVolumeObjectConstruction(volumen);})
                };
            }
            else if (context is CommonDataMeasureSourceData measureInternalObject)
            {
                return new[] { 
                        new DXMenuItem("Messungsgruppe löschen",delegate(object x, EventArgs y){DeleteMeasureGroup(measureInternalObject);}) 
                    };
            }
            // Both items act on the children of the first root node, not on the clicked node.
            return new[] { 
                    new DXMenuItem("Alle auflisten",delegate(object x, EventArgs y){SetFirstNodeCategoryVisibility(true);})  ,
                    new DXMenuItem("Alle ausblenden",delegate(object x, EventArgs y){SetFirstNodeCategoryVisibility(false);})                
                };
        }

        /// <summary>
        /// Called only from CheckTreelistTool, inside its null check. Calling it again would attach
        /// each handler a second time.
        /// </summary>
        public void WireEvents()
        {
            xctrlTreeListLayer.FocusedNodeChanged += treeListLayer_FocusedNodeChanged; 
            xctrlTreeListLayer.AfterCheckNode += treeListLayer_AfterCheckNode;
        }

        public void EditLayerEntry(projectCadLayerEntry layerentry)
        {
            xctrlCadLayerEdit.CallDialog(layerentry);
        }

        /// <summary>
        /// The project root node becomes the tree's root data, and its check box is turned off
        /// after the tree is filled, so the root cannot be toggled.
        /// </summary>
        public void LoadProjectNodes()
        {
            this.CheckTreelistTool();
            CommonDataObjectNode LayerNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode;
            _treeListTool.SetRootNodeData(LayerNode, true);
            LayerNode.HasCheckBox = false;
        }

        public void CheckTreelistTool()
        {
            // The null check makes this run once. Later calls keep the existing helper, its
            // columns and its event wiring.
            if (_treeListTool == null)
            {
                this.xctrlTreeListLayer.RefreshVisibilitySettings (true);
                _treeListTool = new UIToolTreeListUpdateLayerData ();
                _treeListTool.SetTreeList(this.xctrlTreeListLayer.GetMainTreeList());
                _treeListTool.SetExtendedTreeList (this.xctrlTreeListLayer);
                _treeListTool.CallCreateTreeListColumns();
                this.WireEvents();
            }
        }

        public void AddNewNodeToBaseTree(CommonDataObjectNode parentNode, CommonDataObjectNode newNode)
        {
            this.CheckTreelistTool();
            TreeListNode xNode = _treeListTool.AddNewNodeToTreeList(parentNode, newNode);
        }

        /// <summary>
        /// Looks only at the direct children of the first root node for the one whose internal
        /// object is the given external project (compared with ==), then searches its subtree.
        /// Returns false when no child matches or the visibility object is not found beneath it.
        /// </summary>
        public bool SetVisibilityOnBaseDataNode(torvaRel.garvotor_interface_commonnode_external externalProject, torvaRel.garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            foreach (TreeListNode node in this.xctrlTreeListLayer.GetMainTreeList().Nodes[0].Nodes)
            {
                if (node.Tag is torvaRel.CommonDataObjectNode)
                {
                    torvaRel.CommonDataObjectNode commonNode = (torvaRel.CommonDataObjectNode)node.Tag;
                    if (commonNode.InternalObject is torvaRel.garvotor_interface_commonnode_external && commonNode.InternalObject == externalProject)
                    {
                        if (SetVisibilityOnBaseDataNode(node, visibilityObject))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Recursive search. When a node's internal object has exactly the visibility object's
        /// runtime type, only that node is compared and its children are not searched. Other nodes
        /// recurse into their children and stop at the first hit.
        /// </summary>
        public bool SetVisibilityOnBaseDataNode(TreeListNode node, torvaRel.garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            if (node.Tag is torvaRel.CommonDataObjectNode)
            {
                torvaRel.CommonDataObjectNode commonNode = (torvaRel.CommonDataObjectNode)node.Tag;
                if (commonNode.InternalObject.GetType() == visibilityObject.GetType())
                {
                    if(commonNode.InternalObject == visibilityObject)
                    {
                        // The external object's own visibility is copied both to the data node and
                        // to the tree check box, so the two agree.
                        bool visibleValue = visibilityObject.GetExternalNodeVisibility();
                        commonNode.IsVisible = visibleValue;
                        node.Checked = visibleValue;
                        return true;
                    }
                }
                else
                {
                    foreach (TreeListNode checkNode in node.Nodes)
                    {
                        if (SetVisibilityOnBaseDataNode(checkNode, visibilityObject))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private void treeListLayer_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Stays true unless the focused object can be shown in the property grid. Otherwise
            // the grid is cleared below, also after an exception.
            bool leerFlag = true;
            try
            {
                if (e.Node != null)
                {
                    if (e.Node.Tag != null)
                    {
                        if (e.Node.Tag is CommonDataObjectNode)
                        {
                            SelectedNode = ((CommonDataObjectNode)e.Node.Tag);
                            if (SelectedNode.InternalObject != null)
                            {
                                if (SelectedNode.InternalObject is isl_interface_property)
                                {
                                    _currentPropertyGridObject = ((isl_interface_property)SelectedNode.InternalObject);
                                    xctrlPropertyGrid.SetPropertyObject(_currentPropertyGridObject, false, true, SelectedNode);
                                    leerFlag = false;
                                }
                                // Several of these type tests can match the same object, so one
                                // focus change can fill the grid, activate the project and send a
                                // Selected event together.
                                if (SelectedNode.InternalObject is torvaRel.CommonDataExternalProject)
                                {
                                    ((torvaRel.CommonDataExternalProject)SelectedNode.InternalObject).ProjectNodeActivated();
                                }
                                if (SelectedNode.InternalObject is torvaRel.garvotor_interface_commonnode_event)
                                {
                                    torvaRel.CommonDataNodeEvent ev = new torvaRel.CommonDataNodeEvent();
                                    ev.EventNode = SelectedNode;
                                    ev.EventType = torvaRel.CommonDataNodeEvent.EventTypeDef.Selected;
                                    ((torvaRel.garvotor_interface_commonnode_event)SelectedNode.InternalObject).CallCommonNodeEvent(ev);
                                }
                                // Highlight and "last selected" are updated for every tagged node
                                // with an internal object, including those that do not fill the
                                // property grid.
                                CommonDisplayFunctions.HightlightObject(SelectedNode.InternalObject, false);
                                graphicInteractiveContext.SetLastSelectedObjectForInformation (SelectedNode.InternalObject);
                            }
                        }
                    }
                }
            }
            catch { }
            if(leerFlag)
            {
                xctrlPropertyGrid.ClearSelectedObject();
            }
        }

        public void SetCurrentNodeByObject(object obj)
        {
            xctrlTreeListLayer.SetFocusedNode(xctrlTreeListLayer.FindNodeByObject(obj));
        }

        public void SetPropertyObject(isl_interface_property propobj)
        {
            xctrlPropertyGrid.SetPropertyObject(propobj);
        }

        /// <summary>
        /// Only the second tab (index 1) reloads its lists. Switching back to index 0 does nothing
        /// here.
        /// </summary>
        private void Layerverwaltung_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            if (Layerverwaltung.SelectedTabPageIndex != 0)
            {
                if (Layerverwaltung.SelectedTabPageIndex == 1)
                {
                    ReloadLayerVisibility();
                }
            }
        }

        /// <summary>
        /// Fills the module box with "[ALLE]" at index 0 followed by the source's modules, selects
        /// it, and reloads the lists. A null or empty module list leaves the box and the lists
        /// untouched.
        /// </summary>
        public void ReloadLayerVisibility()
        {
            List<string> moduleList = baseModuleInterface.GI?.MainDataSource?.GetLayerModuleList();
            if (moduleList != null && moduleList.Count > 0)
            {
                cb_Modul.Properties.Items.Clear();
                cb_Modul.Properties.Items.Add("[ALLE]");
                cb_Modul.Properties.Items.AddRange(moduleList.ToArray());
                cb_Modul.SelectedIndex = 0;

                ReloadLayerVisibilityForModule();
            }
        }

        /// <summary>
        /// Splits every layer of the data source into displayed and free by checking whether the
        /// display list contains it. For example, layers L1, L2, L3 with L2 displayed give selected
        /// [L2] and free [L1, L3].
        /// </summary>
        public void ReloadLayerVisibilityForModule()
        {
            try
            {
                List<DrawingLayer> layerlist = baseModuleInterface.GI?.MainDataSource?.GetLayerList();
                List<DrawingLayer> displayLayers = baseModuleInterface.GI?.MainDataSource?.GetDisplayLayer();
                // The lists are cleared before the loop. If the layer or display list is null, the
                // loop throws, the exception is swallowed, and the list boxes keep their old
                // items.
                _sortedlistFree.Clear();
                _sortedlistSelected.Clear();
                foreach (DrawingLayer layer in layerlist)
                {
                    if (displayLayers.Contains(layer))
                    {
                        _sortedlistSelected.Add(layer);
                    }
                    else
                    {
                        _sortedlistFree.Add(layer);
                    }
                }
                SetDataToListboxes();
            }
            catch { }
        }

        /// <summary>
        /// Makes the data source's display set match _sortedlistSelected exactly. All display
        /// layers are switched off first, so layers moved back to the free list do not stay on.
        /// </summary>
        private void ApplyChanges()
        {
            if (baseModuleInterface.GI?.MainDataSource != null)
            {
                graphicDataSource dataSource = baseModuleInterface.GI.MainDataSource;
                dataSource.SetDisplayLayerOff();
                foreach (DrawingLayer layer in _sortedlistSelected)
                {
                    dataSource.SetDisplayLayerOnByLayer(layer);
                }
                dataSource.SetLayerVisibilityOnDisplayObject();
                dataSource.RedrawAll();
            }
        }

        /// <summary>
        /// Index 0 is the "[ALLE]" entry and -1 means no selection, and both give an empty string.
        /// Any later index gives the module name.
        /// </summary>
        private string GetSelectedModule()
        {
            string selectedmodule = "";
            if (cb_Modul.SelectedIndex > 0)
                selectedmodule = cb_Modul.Text;
            return selectedmodule;
        }

        /// <summary>
        /// Same rule as GetSelectedModule: index 0 or no selection gives an empty string, and any
        /// later index gives the category text.
        /// </summary>
        private string GetSelectedCategory()
        {
            string selectedKategory = "";
            if (cb_Layerkategorie.SelectedIndex > 0)
                selectedKategory = cb_Layerkategorie.Text;
            return selectedKategory;
        }

        /// <summary>
        /// Rebuilds both lists from the data source's current display layers, the same way
        /// ReloadLayerVisibilityForModule does but without its exception guard.
        /// </summary>
        private void LoadLayersByCategory()
        {
            string selectedmodule = GetSelectedModule();
            string selectedKategory = GetSelectedCategory();
            List<DrawingLayer> layerlist = baseModuleInterface.GI?.MainDataSource.GetLayerList();
            List<DrawingLayer> displayLayers = baseModuleInterface.GI?.MainDataSource.GetDisplayLayer();
            _sortedlistFree.Clear();
            _sortedlistSelected.Clear();
            foreach (DrawingLayer layer in layerlist)
            {
                if (displayLayers.Contains(layer))
                {
                    _sortedlistSelected.Add(layer);
                }
                else
                {
                    _sortedlistFree.Add(layer);
                }
            }
            SetDataToListboxes();
        }

        /// <summary>
        /// Sorts each list with DrawingLayer's default comparer and then fills its box in that
        /// order, so list index and box index refer to the same layer. The move button relies on
        /// this.
        /// </summary>
        private void SetDataToListboxes()
        {
            _sortedlistFree.Sort();
            listControl_SichtbareLayer.Items.Clear();
            listControl_SichtbareLayer.Items.AddRange(_sortedlistFree.ToArray());
            _sortedlistSelected.Sort();
            listControl_UnsichtbareLayer.Items.Clear();
            listControl_UnsichtbareLayer.Items.AddRange(_sortedlistSelected.ToArray());
        }

        /// <summary>
        /// Moves the selected free layers to the displayed list and the selected displayed layers
        /// to the free list, then redisplays and applies both lists. The selected indices stay
        /// valid during both loops because the boxes are refilled only afterwards.
        /// </summary>
        private void simpleButton_DISPLAYLAYER_MOVE_Click(object sender, EventArgs e)
        {
            if (listControl_SichtbareLayer.SelectedItems.Count > 0)
            {
                // Walking backwards means each RemoveAt shifts only entries past those already
                // handled, as long as the indices ascend. For example, free [A,B,C,D] with 1 and 3
                // selected: D is taken first, leaving [A,B,C], then B, leaving [A,C].
                for (int i = listControl_SichtbareLayer.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    _sortedlistSelected.Add(_sortedlistFree[listControl_SichtbareLayer.SelectedIndices[i]]);
                    _sortedlistFree.RemoveAt(listControl_SichtbareLayer.SelectedIndices[i]);
                }
            }
            // Layers added to _sortedlistSelected just above were appended at its end, so the
            // indices from this box still point at the original entries.
            if (listControl_UnsichtbareLayer.SelectedItems.Count > 0)
            {
                for (int i = listControl_UnsichtbareLayer.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    _sortedlistFree.Add(_sortedlistSelected[listControl_UnsichtbareLayer.SelectedIndices[i]]);
                    _sortedlistSelected.RemoveAt(listControl_UnsichtbareLayer.SelectedIndices[i]);
                }
            }
            SetDataToListboxes();
            ApplyChanges();
        }

        private void simpleButton_DISPLAYLAYER_RESET_Click(object sender, EventArgs e)
        {
            ResetLayerData();
        }

        /// <summary>
        /// Every tree node whose data node wraps the same internal object (compared with ==) gets
        /// its check box set to the changed node's visibility. Several nodes can match.
        /// </summary>
        public void PerformEventVisibilityChange(CommonDataObjectNode changenode)
        {
            foreach (TreeListNode treenode in this.xctrlTreeListLayer.GetMainTreeList().NodesIterator.All)
            {
                if (treenode.Tag != null)
                {
                    if (treenode.Tag is CommonDataObjectNode)
                    {
                        if (((CommonDataObjectNode)treenode.Tag).InternalObject == changenode.InternalObject)
                        {
                            // Only differing states are written, so unchanged nodes are not set
                            // again.
                            if (treenode.Checked != changenode.IsVisible)
                            {
                                treenode.Checked = changenode.IsVisible;
                            }
                        }
                    }
                }
            }
        }

        private void treeListLayer_AfterCheckNode(object sender, NodeEventArgs e)
        {
            AfterCheckNode(e.Node, e.Node.Checked, true);
        }

        /// <summary>
        /// refreshGraphic is passed straight to the helper. Both callers here pass true.
        /// </summary>
        private void AfterCheckNode(TreeListNode mainTreeNode, bool isMainNodeChecked, bool refreshGraphic)
        {
            _treeListTool.SetVisibilityByCheckMode(mainTreeNode, isMainNodeChecked, refreshGraphic);
        }

        public void CallLayerManagement()
        {
            Layerverwaltung.SelectedTabPageIndex = 1;
        }

        /// <summary>
        /// The display layers are switched off before the lists are rebuilt, so
        /// LoadLayersByCategory sees the display set after the reset. ApplyChanges then applies the
        /// rebuilt lists.
        /// </summary>
        public void ResetLayerData()
        {
            baseModuleInterface.GI?.MainDataSource.SetDisplayLayerOff();
            LoadLayersByCategory();
            ApplyChanges();
        }

        /// <summary>
        /// Items measured taller than DEFAULT_HEIGHT get 5 extra pixels, so 24 becomes 29, while 20
        /// or less keeps the measured height.
        /// </summary>
        private void listControl_SichtbareLayer_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (listControl_SichtbareLayer.ItemAutoHeight)
            {
                if (e.ItemHeight > DEFAULT_HEIGHT)
                    e.ItemHeight += 5;
            }
        }

        /// <summary>
        /// Same padding rule as the other list box: measured heights above 20 pixels grow by 5.
        /// </summary>
        private void listControl_UnsichtbareLayer_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (listControl_UnsichtbareLayer.ItemAutoHeight)
            {
                if (e.ItemHeight > DEFAULT_HEIGHT)
                    e.ItemHeight += 5;
            }
        }
    }
}
