/*
 * Runs the axis tree panel as a single user control. It builds a tree of axis groups, axes and
 * per-axis category nodes from AchsManager.Data and shows the focused item in a property grid.
 * refreshTreeView rebuilds every node from the shared data lists with the FocusedNodeChanged
 * handler detached, then focuses the node whose Tag equals treeListCompareObject, or the root when
 * nothing matches. callsetRibbons reads the focused node's Tag and its ancestors to set the
 * selected object, axis and group, copies the axis into AchsManager.Data and Graphics, switches
 * the ribbon state and calls notifySubModules. Grid edits are checked and the old ID and name
 * saved in CellValueChanging, then applied in CellValueChanged. Double-click, check boxes, drag
 * and drop and the context menu open editors, toggle visibility or move axes between groups.
 */
using AchsManager;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using easyLC;
using GeometrieManager;
using lorsaTra.easyAM;
using galdeLix;
using garvotor_Imagemanagement;
using caltaBex;
using TallaZo;
using telneDor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using static AchsManager.Data;
using lorsaTra.Properties;

namespace lorsaTra
{
    /// <summary>
    /// Sealed and built only through the private constructor, so every caller that goes through
    /// _Instance works on the same tree, grid and selection fields.
    /// </summary>
    public sealed class xctrlEasyAMAchsen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created once in the constructor over treeListAxes, after InitializeComponent has created
        /// that tree.
        /// </summary>
        private TreeListViewState treeListViewState;

        /// <summary>
        /// Object to focus after a rebuild or a search. Both addAxisNodesToGroup and
        /// checkFocusedItemRecursive compare it with Equals against node Tags. When it is null no
        /// node matches, and refreshTreeView falls back to the root node.
        /// </summary>
        private object treeListCompareObject;
        /// <summary>
        /// One-shot request to open the gradient editor: the next rebuild that meets a gradient
        /// equal to treeListCompareObject shows the dialog and sets this back to false.
        /// </summary>
        private bool executeGradientOnInstantiation = false;
        /// <summary>
        /// Written by refreshTreeView only when a matching node was found, so after a rebuild
        /// without a match it keeps its earlier value.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode focusedTreeListNode;
        /// <summary>
        /// Axis that owns the focused node, set by callsetRibbons. It is null after the root or a
        /// group node gets focus.
        /// </summary>
        private AchsManager.Data.AxisObject selectedAxisObject;
        /// <summary>
        /// Group that holds the selected axis, or null when the axis hangs directly under the root
        /// node.
        /// </summary>
        private AchsManager.Data.AxisGroup selectedAxisGroupObject;
        /// <summary>
        /// Tag of the last focused node. This is a string for the root and category nodes, or one
        /// of the AchsManager data objects. Both grid event handlers check its runtime type before
        /// they act.
        /// </summary>
        private object selectedObject;



        /// <summary>
        /// Captions and Tags of the root node and of the category nodes under each axis.
        /// callsetRibbons recognises a category node by comparing its string Tag with these values,
        /// and each node is built with the same constant for caption and Tag.
        /// </summary>
        public const string ACHSEN = "Achsen";
        public const string PROFILKÖRPER = "Profilkörper";
        public const string GRADIENTE = "Gradiente";
        public const string STATIONSGRUPPEN = "Stationsgruppen";
        public const string SPURBREITEN = "Spurbreiten";
        public const string QUERNEIGUNGSWECHSEL = "Querneigungswechsel";


        /// <summary>
        /// Backing field for the lazily created single instance.
        /// </summary>
        private static xctrlEasyAMAchsen _instance;

        public object SelectedObject
        {
            get
            {
                return this.selectedObject;
            }
            set
            {
                this.selectedObject = value;
            }

        }

        /// <summary>
        /// CellValueChanged, the gradient dialogs and the cross-profile double-click read this
        /// property through _Instance rather than this. Because only _Instance calls the
        /// constructor, both refer to the same control.
        /// </summary>
        public AchsManager.Data.AxisObject SelectedAxisObject
        {
            get
            {
                return this.selectedAxisObject;
            }
            set
            {
                this.selectedAxisObject = value;
            }
        }

        /// <summary>
        /// Callers set this before refreshTreeView so that the rebuild opens the editor for the
        /// gradient they pass as the compare object.
        /// </summary>
        public bool ExecuteGradientOnInstantiation
        {
            get { return executeGradientOnInstantiation; }
            set { executeGradientOnInstantiation = value; }
        }

        /// <summary>
        /// Set by refreshTreeView to the node it matched and focused.
        /// </summary>
        public DevExpress.XtraTreeList.Nodes.TreeListNode FocusedTreeListNode
        {
            get { return focusedTreeListNode; }
            set { focusedTreeListNode = value; }
        }

        /// <summary>
        /// Set by callsetRibbons from the ancestor chain of the focused node. Its null or non-null
        /// state picks the axisGroups or noAxisGroups ribbon state.
        /// </summary>
        public AchsManager.Data.AxisGroup SelectedAxisGroupObject
        {
            get
            {
                return this.selectedAxisGroupObject;
            }
            set
            {
                this.selectedAxisGroupObject = value;
            }
        }


        // Methods
        private readonly static Dictionary<string, string> IconMappings = new Dictionary<string, string>
        {
            { ACHSEN, "node_Achse" },
            { lorsaTra.xctrlEasyAMAchsen.PROFILKÖRPER, "node_Gradiente" },
            { AchsManager.amModuleInterface.NodeExternalAmObjectTag, "node_Attribut" }
        };

        /// <summary>
        /// Private constructor, called by _Instance. The order matters: setImages and the grid
        /// set-up need the controls made by InitializeComponent, and the view state needs
        /// treeListAxes.
        /// </summary>
        private xctrlEasyAMAchsen()
        {
            new LocalAMUI().EstablishConnection();

            this.InitializeComponent();

            // Assigns glyphs to bar items that exist only after InitializeComponent.
            this.setImages();

            // The colour pick editor is registered first and then set as the default editor for
            // Color properties, so rows of that type that the grid generates use a colour picker.
            DevExpress.XtraEditors.ColorPickEditRepositoryItemRegistrator.Register();
            DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit itemColorPicker = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            propertyGridControl.DefaultEditors.Add(typeof(System.Drawing.Color), itemColorPicker);
            propertyGridControl.AutoGenerateRows = true;

            // Wraps the tree that InitializeComponent has just created.
            this.treeListViewState = new TreeListViewState(this.treeListAxes);
        }

        /// <summary>
        /// Builds the control on first read and returns that same control afterwards. The first
        /// access therefore runs the whole constructor, including EstablishConnection and
        /// InitializeComponent.
        /// </summary>
        public static xctrlEasyAMAchsen _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlEasyAMAchsen();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Loads the two toolbar glyphs as 24 by 24 images from the image management singleton. It
        /// is called from the constructor after the bar items exist.
        /// </summary>
        public void setImages()
        {
            barButtonItemSelectAxisInGraphics.Glyph = Management._Instance.GetImage("105_Achsenauswahl_24.svg", true, 24, 24);
            barButtonItemSelectAxisInTree.Glyph = Management._Instance.GetImage("512_Stationierungsband_24.svg", true, 24, 24);

        }



        /// <summary>
        /// Resets the tree to a single "Name" column and removes every node along with its Tag, so
        /// the caller must repopulate it from data. CellValueChanged later writes captions through
        /// SetValue("Name", ...), which depends on this field name.
        /// </summary>
        private void setTreeList()
        {
            TreeListColumn columnAxisIDName = new TreeListColumn();
            columnAxisIDName.Caption = "Name";
            columnAxisIDName.FieldName = "Name";
            columnAxisIDName.MinWidth = 55;
            columnAxisIDName.OptionsColumn.FixedWidth = false; // Allow resizing
            columnAxisIDName.Name = "columnAxisIDName";
            columnAxisIDName.Visible = true;
            columnAxisIDName.VisibleIndex = 0;
            columnAxisIDName.OptionsColumn.FixedWidth = false; // Allow resizing
            columnAxisIDName.Width = 55;

            // Clear existing columns and nodes
            this.treeListAxes.Nodes.Clear();
            this.treeListAxes.Columns.Clear();
            this.treeListAxes.OptionsView.AutoWidth = true;
            this.treeListAxes.BestFitVisibleOnly = true;
            this.treeListAxes.BestFitColumns();

            // Add columns to the TreeList
            this.treeListAxes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { columnAxisIDName });
            this.treeListAxes.Visible = true;


        }

        /// <summary>
        /// When refreshTreeFirst is true, the rebuild runs while treeListCompareObject still holds
        /// the previous value. The new compareObject is applied only afterwards, by the recursive
        /// search. With false, as the graphic selection loop uses it, the nodes stay and only the
        /// focus moves. Setting FocusedNode there raises FocusedNodeChanged, because the rebuild
        /// has reattached the handler, so callsetRibbons runs for the found node.
        /// </summary>
        public void refreshTreeView(object compareObject, bool refreshTreeFirst = true)
        {
            if (refreshTreeFirst)
            {
                refreshTreeView();
            }
            this.treeListCompareObject = compareObject;

            // Searches depth-first from the first top-level node, which after a rebuild is the
            // root node. At least one top-level node must exist for Nodes[0] to be read.
            bool test = this.checkFocusedItemRecursive(this.treeListAxes.Nodes[0]);
        }

        /// <summary>
        /// Pre-order search: the node itself is tested before its children, and the walk stops at
        /// the first node whose Tag equals the compare object, which then gets focus. Example: for
        /// an axis A in group G the path is root, then G, then A, which matches. A null compare
        /// object never matches, so the whole tree is walked and false is returned.
        /// </summary>
        public bool checkFocusedItemRecursive(DevExpress.XtraTreeList.Nodes.TreeListNode currentNode)
        {
            if (this.treeListCompareObject != null)
            {
                if (this.treeListCompareObject.Equals(currentNode.Tag))
                {
                    this.treeListAxes.FocusedNode = currentNode;
                    return true;
                }
            }
            if (currentNode.Nodes.Count > 0)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode currentChildNode in currentNode.Nodes)
                {
                    if (this.checkFocusedItemRecursive(currentChildNode))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the whole tree from AchsManager.Data. The node shape it produces is root, then
        /// groups, then axes, then categories, then items. callsetRibbons walks ParentNode chains
        /// on exactly that shape.
        /// </summary>
        public void refreshTreeView()
        {            
            // Detached so that appending nodes and setting focus during the rebuild do not run
            // callsetRibbons on a half-built tree. It is reattached as the last step.
            this.treeListAxes.FocusedNodeChanged -= treeListAxes_FocusedNodeChanged;

            // selectedNode is passed by value, so only focusNode, passed by ref, carries a match
            // back from addAxisNodesToGroup.
            DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = null;
            DevExpress.XtraTreeList.Nodes.TreeListNode focusNode = null;
            this.setTreeList();
            
            // The root Tag is the ACHSEN string, which callsetRibbons maps to the root ribbon
            // state.
            DevExpress.XtraTreeList.Nodes.TreeListNode rootNode = treeListAxes.AppendNode(new object[] { ACHSEN }, null);
            rootNode.Tag = ACHSEN;

            // Sorts the shared axis list in place with CompareByAxisID. Axes therefore appear in
            // that order inside every group, and the list stays sorted for its other users too.
            AchsManager.Data._Instance.listOfAxes.Sort(AchsManager.Data.AxisObject.CompareByAxisID);

            // Each group becomes a child of the root, with its check box taken from IsVisible,
            // followed by the axes whose AxisGroupGUID equals the group's GUID.
            foreach (AxisGroup axisGroup in AchsManager.Data._Instance.listOfAxisGroups)
            {
                    DevExpress.XtraTreeList.Nodes.TreeListNode axisNode = treeListAxes.AppendNode(new object[] { axisGroup.GroupName }, rootNode);
                    axisNode.Tag = axisGroup;
                    axisNode.Checked = axisGroup.IsVisible;
                    this.addAxisNodesToGroup(selectedNode, ref focusNode, axisNode, axisGroup.AxisGroupGUID);
            }

            // Axes with Guid.Empty as group are appended directly under the root, after all group
            // nodes. Example: groups G1 and G2 with an ungrouped axis 7 give the order root, G1,
            // G2, 7.
            addAxisNodesToGroup(selectedNode, ref focusNode, rootNode, Guid.Empty);
            rootNode.Expanded = true;

            // Forces the tree to finish initialising its nodes before a node is focused.
            this.treeListAxes.ForceInitialize();

            // focusNode holds the last match found during the walk. Without a match the root gets
            // focus, and FocusedTreeListNode keeps its old value.
            if (focusNode != null)
            {
                this.FocusedTreeListNode = focusNode;

                int t = this.treeListAxes.SetFocusedNode(focusNode);
            }
            else
            {
                int t = this.treeListAxes.SetFocusedNode(rootNode);
            }
            // Asks the current master project to refresh its complete node set once the axis tree
            // is rebuilt.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            // Reattaching restores the single subscription removed at the start, so focus changes
            // made by the user drive callsetRibbons again.
            this.treeListAxes.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListAxes_FocusedNodeChanged);
        }
        /// <summary>
        /// Appends one node for every axis whose AxisGroupGUID equals axisGroupGUID. Under it go up
        /// to five category nodes, one per non-empty list, each holding one leaf per item. A leaf's
        /// grandparent is therefore the axis node, and its great-grandparent is a group or the
        /// root. Axes whose group GUID is neither Guid.Empty nor the GUID of a listed group get no
        /// node.
        /// </summary>
        private void addAxisNodesToGroup(DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode, ref DevExpress.XtraTreeList.Nodes.TreeListNode focusNode, DevExpress.XtraTreeList.Nodes.TreeListNode rootNode, Guid axisGroupGUID)
        {
            foreach (AxisObject axisObject in AchsManager.Data._Instance.listOfAxes)
            {
                if (axisObject.AxisGroupGUID == axisGroupGUID)
                {
                    // The caption is the ID and the name joined by a space, for example AxisID
                    // "12" and AxisName "Main" give "12 Main". CellValueChanged rewrites captions
                    // in the same format.
                    DevExpress.XtraTreeList.Nodes.TreeListNode axisNode = treeListAxes.AppendNode(new object[] { axisObject.AxisID + " " + axisObject.AxisName}, rootNode);
                    axisNode.Tag = axisObject;
                    axisNode.Checked = axisObject.IsVisible;

                    // Every match overwrites focusNode, so the last matching node visited wins.
                    if (this.treeListCompareObject != null)
                    {
                        if (this.treeListCompareObject.Equals(axisObject))
                        {
                            focusNode = axisNode;
                        }
                    }

                    #region Regelquerschnitte
                    // A category node is created only when its list has entries. An axis without
                    // cross profiles therefore has no PROFILKÖRPER child.
                    if (axisObject.axisRQs.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode regelquerschnittNode = this.treeListAxes.AppendNode(new object[] { lorsaTra.xctrlEasyAMAchsen.PROFILKÖRPER }, axisNode);
                        regelquerschnittNode.Tag = lorsaTra.xctrlEasyAMAchsen.PROFILKÖRPER;
                        foreach (AchsManager.Data.AxisRQ currentAxisRQ in axisObject.axisRQs)
                        {
                            selectedNode = this.treeListAxes.AppendNode(new object[] { currentAxisRQ.RqName, "" }, regelquerschnittNode);
                            selectedNode.Tag = currentAxisRQ;

                            if (this.treeListCompareObject != null)
                            {
                                if (this.treeListCompareObject.Equals(currentAxisRQ))
                                {
                                    focusNode = selectedNode;
                                }
                            }
                        }
                    }
                    #endregion

                    #region Gradiente

                    if (axisObject.axisGradients.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode gradientNode = this.treeListAxes.AppendNode(new object[] { lorsaTra.xctrlEasyAMAchsen.GRADIENTE }, axisNode);
                        gradientNode.Tag = lorsaTra.xctrlEasyAMAchsen.GRADIENTE;
                        
                            foreach (AchsManager.Data.AxisGradient currentAxisGradient in axisObject.axisGradients)
                            {
                                selectedNode = this.treeListAxes.AppendNode(new object[] { currentAxisGradient.GradientName, "" }, gradientNode);
                                selectedNode.Tag = currentAxisGradient;
                                // A matching gradient leaf becomes the focus target. When
                                // ExecuteGradientOnInstantiation is also set, its modal editor
                                // opens in the middle of the rebuild, while the tree is only
                                // partly filled and the focus handler is detached.
                                if (this.treeListCompareObject != null && this.treeListCompareObject.Equals(currentAxisGradient))
                                {
                                    focusNode = selectedNode;
                                    if (this.ExecuteGradientOnInstantiation)
                                    {
                                        // The axis ID and name shown in the dialog come from
                                        // SelectedAxisObject, so that property must already be set
                                        // before the rebuild starts.
                                        xfrmGradientenManager formGradientenManager = new xfrmGradientenManager((AchsManager.Data.AxisGradient)focusNode.Tag, xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID, xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisName);
                                        DialogResult dialogResult = formGradientenManager.ShowDialog();
                                        // The edited gradient replaces the node's Tag, and
                                        // updateGradiantObject copies its point list into the
                                        // gradient with the same name on the selected axis.
                                        focusNode.Tag = formGradientenManager.Gradient;
                                        this.updateGradiantObject(formGradientenManager.Gradient);
                                        // Resetting the flag makes later rebuilds with the same
                                        // compare object only focus the gradient instead of
                                        // reopening the dialog.
                                        this.ExecuteGradientOnInstantiation = false;
                                    }
                                }
                            }
                    }
                    #endregion

                    #region Stationsgruppe

                    // Station group leaves use StationGroupName.ToString() as their caption and
                    // keep the group object as their Tag.
                    if (axisObject.axisStationGroups.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode stationGroupNode = this.treeListAxes.AppendNode(new object[] { lorsaTra.xctrlEasyAMAchsen.STATIONSGRUPPEN }, axisNode);
                        stationGroupNode.Tag = lorsaTra.xctrlEasyAMAchsen.STATIONSGRUPPEN;
                        
                            foreach (AchsManager.Data.AxisStationGroup currentAxisStationGroup in axisObject.axisStationGroups)
                            {
                                selectedNode = this.treeListAxes.AppendNode(new object[] { currentAxisStationGroup.StationGroupName.ToString() }, stationGroupNode);
                                selectedNode.Tag = currentAxisStationGroup;
                                if (this.treeListCompareObject != null)
                                {
                                    if (this.treeListCompareObject.Equals(currentAxisStationGroup))
                                    {
                                        focusNode = selectedNode;
                                    }
                                }
                            }
                    }
                    #endregion

                    #region Spurbreitenbänder

                    // Track width leaves follow the same pattern, with TrackWidthName as their
                    // caption.
                    if (axisObject.axisTrackWidths.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode trackNode = this.treeListAxes.AppendNode(new object[] { lorsaTra.xctrlEasyAMAchsen.SPURBREITEN }, axisNode);
                        trackNode.Tag = lorsaTra.xctrlEasyAMAchsen.SPURBREITEN;

                        foreach (AchsManager.Data.AxisTrackWidth currentAxisTrackWidth in axisObject.axisTrackWidths)
                        {
                            selectedNode = this.treeListAxes.AppendNode(new object[] { currentAxisTrackWidth.TrackWidthName.ToString() }, trackNode);
                            selectedNode.Tag = currentAxisTrackWidth;
                            if (this.treeListCompareObject != null && this.treeListCompareObject.Equals(currentAxisTrackWidth))
                            {
                                focusNode = selectedNode;
                            }
                        }
                    }
                    #endregion

                    #region Querneigungswechsel
                    // Cross slope change leaves use slopeName as their caption. The category Tag
                    // QUERNEIGUNGSWECHSEL selects the trackSlope ribbon state.
                    if (axisObject.axisTrackSlopes.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode slopeNode = this.treeListAxes.AppendNode(new object[] { lorsaTra.xctrlEasyAMAchsen.QUERNEIGUNGSWECHSEL }, axisNode);
                        slopeNode.Tag = lorsaTra.xctrlEasyAMAchsen.QUERNEIGUNGSWECHSEL;

                        foreach (AchsManager.Data.AxisTrackSlope currentAxisTrackSlope in axisObject.axisTrackSlopes)
                        {
                            selectedNode = this.treeListAxes.AppendNode(new object[] { currentAxisTrackSlope.slopeName }, slopeNode);
                            selectedNode.Tag = currentAxisTrackSlope;
                            if (this.treeListCompareObject != null && this.treeListCompareObject.Equals(currentAxisTrackSlope))
                            {
                                focusNode = selectedNode;
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Looks for the node whose Tag is visibilityObject, starting from each top-level node in
        /// turn, and stops at the first subtree that reports a hit.
        /// </summary>
        public bool SetVisibilityOnExternalDataNode(torvaRel.garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode currentNode in this.treeListAxes.Nodes)
            {
                if (this.SetVisibilityOnExternalDataNode(currentNode, visibilityObject))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// If the node's Tag has the same runtime type as visibilityObject, only reference identity
        /// is tested, and the node's children are not searched even when the reference differs.
        /// Otherwise the children are searched recursively. Every visited node must have a non-null
        /// Tag.
        /// </summary>
        public bool SetVisibilityOnExternalDataNode(DevExpress.XtraTreeList.Nodes.TreeListNode node, torvaRel.garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            if (node.Tag.GetType() == visibilityObject.GetType())
            {
                // Compares object references, not Equals.
                if (node.Tag == (object)visibilityObject)
                {

                    // The check box is copied from the object's own visibility.
                    node.Checked = visibilityObject.GetExternalNodeVisibility();
                    return true;
                }
            }
            else
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode currentNode in node.Nodes)
                {
                    if (this.SetVisibilityOnExternalDataNode(currentNode, visibilityObject))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Reruns callsetRibbons for the node that already has focus, so the ribbon, grid and
        /// selection fields can be synced without a focus change.
        /// </summary>
        public void initializeFocusedTreeListNodeObject()
        {
            callsetRibbons(this.treeListAxes.FocusedNode);
        }

        /// <summary>
        /// States passed to xRibbonEasyAM_Achsen.setRibbonItems. callsetRibbons sends one state for
        /// the node kind, then a second call with axisGroups or noAxisGroups.
        /// </summary>
        public enum garvotorButtonState { root = 0, axis = 1, am3d = 2, stationGroups = 3, gradient = 4, trackWidth = 5, axisGroups = 6, noAxisGroups = 7, trackSlope = 8 }
        /// <summary>
        /// Turns the focused node into selection state. It dispatches on the runtime type of the
        /// Tag and finds the owning axis and group through ParentNode steps that match the shape
        /// built by addAxisNodesToGroup. It then mirrors the axis into AchsManager.Data and
        /// Graphics, fills the property grid, sets the ribbon and notifies the sub-controls.
        /// </summary>
        public void callsetRibbons(DevExpress.XtraTreeList.Nodes.TreeListNode currentNode)
        {


            // With no node, only the ribbon goes to the root state. The selection fields and the
            // grid keep their values.
            if (currentNode == null)
            {
                    xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.root, 0);
                    return;
            }
            // The grid is cleared first. Only the axis and leaf branches set it again, so root,
            // category and group nodes show an empty grid.
            this.propertyGridControl.SelectedObject = null;
                // Saves the previous axis ID, so the end of the method can tell whether the axis
                // changed.
                string axisID2 = "";
                if (this.selectedAxisObject != null)
                {
                    axisID2 = this.selectedAxisObject.AxisID;
                }
                this.selectedObject = currentNode.Tag;
                // String Tags mark the root or a category node. A null Tag falls into the else
                // branch below and gives the root state.
                if (this.selectedObject == null || this.selectedObject.GetType() == typeof(string))
                {
                    if (this.selectedObject != null && this.selectedObject.GetType() == typeof(string))
                    {
                        // The root clears the axis selection in this control and in Graphics and
                        // removes the highlight.
                        if (this.selectedObject.ToString() == ACHSEN)
                        {
                            xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.root, 0);
                        selectedAxisObject = null;
                        AchsManager.Graphics._Instance.currentSelectedAxisObject = null;
                        AchsManager.Graphics._Instance.ClearHighlighting();
                    }
                        // A category node's parent is its axis node, so the parent Tag is cast to
                        // AxisObject. The group selection is not touched in this branch.
                        if (this.selectedObject.ToString() == PROFILKÖRPER)
                        {
                        selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.Tag;
                            xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.am3d, 0);
                        }
                        if (this.selectedObject.ToString() == lorsaTra.xctrlEasyAMAchsen.STATIONSGRUPPEN)
                        {
                            selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.Tag;
                            xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.stationGroups, 0);
                        }
                        if (this.selectedObject.ToString() == lorsaTra.xctrlEasyAMAchsen.GRADIENTE)
                        {
                            selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.Tag;
                            xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.gradient, 0);
                        }

                        if (this.selectedObject.ToString() == lorsaTra.xctrlEasyAMAchsen.SPURBREITEN)
                        {
                            selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.Tag;
                            xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.trackWidth, 0);
                        }

                        if (this.selectedObject.ToString() == lorsaTra.xctrlEasyAMAchsen.QUERNEIGUNGSWECHSEL)
                        {
                            selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.Tag;
                            xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.trackSlope, 0);
                        }
                    }
                    else
                    {
                        // Reached only for a node with a null Tag.
                        xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.root, 0);
                    }
                }


                else if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisGroup))
                {
                    // A group node selects the group, drops the axis selection and highlight, and
                    // leaves the ribbon to the group-state call below.
                    this.SelectedAxisGroupObject = (AchsManager.Data.AxisGroup)currentNode.Tag;
                    selectedAxisObject = null;
                    AchsManager.Graphics._Instance.currentSelectedAxisObject = null;
                    AchsManager.Graphics._Instance.ClearHighlighting();
                }


                else if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisObject))
                {

                    // An axis node's parent is either a group node or the root, whose Tag is a
                    // string.
                    if (currentNode.ParentNode.Tag is AchsManager.Data.AxisGroup)
                    {
                        SelectedAxisGroupObject = (AxisGroup)currentNode.ParentNode.Tag;
                    }
                    else
                    {
                        SelectedAxisGroupObject = null;
                    }

                    this.selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.Tag;

                    // Recalculates the arc data of each gradient on the axis before the axis is
                    // shown and handed to the sub-controls.
                    foreach (AxisGradient currentGradient in this.selectedAxisObject.axisGradients)
                    {
                        currentGradient.calcGradientArc();
                    }

                    // Publishes the axis as the data-wide selection and clears the cross-profile
                    // choice, because no profile node has focus.
                    AchsManager.Data._Instance.selectedAxisObject = selectedAxisObject;
                    selectedAxisObject.selectedAxisRQGuid = Guid.Empty;

                    this.propertyGridControl.SelectedObject = (AchsManager.Data.AxisObject)currentNode.Tag;

                    xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.axis, 0);

                    // Graphics gets the axis before notifySubModules runs, and the highlight is
                    // drawn after it.
                    AchsManager.Graphics._Instance.currentSelectedAxisObject = (selectedObject as AxisObject);

                    notifySubModules((AchsManager.Data.AxisObject)currentNode.Tag);
                AchsManager.Graphics._Instance.HighlightCurrentAxis();
            }
                else if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisRQ))
                {
                    // For leaves, the first parent is the category node, the second the axis and
                    // the third a group or the root. Example: root, G, axis, PROFILKÖRPER,
                    // profile, so three ParentNode steps from the profile reach G.
                    if (currentNode.ParentNode.ParentNode.ParentNode.Tag is AchsManager.Data.AxisGroup)
                    {
                        SelectedAxisGroupObject = (AxisGroup)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    }
                    else
                    {
                        SelectedAxisGroupObject = null;
                    }

                    this.selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag;

                    AchsManager.Data._Instance.selectedAxisObject = this.selectedAxisObject;
                // Records which cross profile is chosen, by its RQID, on the owning axis.
                this.selectedAxisObject.selectedAxisRQGuid = ((AxisRQ)currentNode.Tag).RQID;
                    this.propertyGridControl.SelectedObject = (AchsManager.Data.AxisRQ)currentNode.Tag;

                    AchsManager.Graphics._Instance.currentSelectedAxisObject = null;
                    // Leaf nodes pass 100 as the second argument where axis and category nodes
                    // pass 0. The track-slope branch passes the axis's slope count instead.
                    xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.am3d, 100);
                    notifySubModules((AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag);
                }
                else if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisGradient))
                {
                    if (currentNode.ParentNode.ParentNode.ParentNode.Tag is AchsManager.Data.AxisGroup)
                    {
                        SelectedAxisGroupObject = (AxisGroup)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    }
                    else
                    {
                        SelectedAxisGroupObject = null;
                    }

                    // Unlike the other leaf branches, this one leaves selectedAxisRQGuid
                    // unchanged.
                    this.selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag;

                    AchsManager.Data._Instance.selectedAxisObject = this.selectedAxisObject;

                    AchsManager.Graphics._Instance.currentSelectedAxisObject = null;

                    this.propertyGridControl.SelectedObject = (AchsManager.Data.AxisGradient)currentNode.Tag;
                    xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.gradient, 100);
                    notifySubModules((AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag);
                }
                else if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisStationGroup))
                {
                    if (currentNode.ParentNode.ParentNode.ParentNode.Tag is AchsManager.Data.AxisGroup)
                    {
                        SelectedAxisGroupObject = (AxisGroup)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    }
                    else
                    {
                        SelectedAxisGroupObject = null;
                    }

                    // Station group leaves reset the cross-profile choice and clear the axis in
                    // Graphics.
                    this.selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag;

                    AchsManager.Data._Instance.selectedAxisObject = this.selectedAxisObject;
                    this.selectedAxisObject.selectedAxisRQGuid = Guid.Empty;

                    this.propertyGridControl.SelectedObject = (AchsManager.Data.AxisStationGroup)currentNode.Tag;

                    AchsManager.Graphics._Instance.currentSelectedAxisObject = null;
                    xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.stationGroups, 100);
                    notifySubModules((AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag);
                }
                else if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisTrackWidth))
                {
                    if (currentNode.ParentNode.ParentNode.ParentNode.Tag is AchsManager.Data.AxisGroup)
                    {
                        SelectedAxisGroupObject = (AxisGroup)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    }
                    else
                    {
                        SelectedAxisGroupObject = null;
                    }

                    // Track width leaves follow the same steps as station group leaves, with the
                    // trackWidth ribbon state.
                    this.selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag;

                    AchsManager.Data._Instance.selectedAxisObject = this.selectedAxisObject;
                    this.selectedAxisObject.selectedAxisRQGuid = Guid.Empty;
                    this.propertyGridControl.SelectedObject = (AchsManager.Data.AxisTrackWidth)currentNode.Tag;
                    AchsManager.Graphics._Instance.currentSelectedAxisObject = null;
                    xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.trackWidth, 100);
                    notifySubModules((AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag);
                }
                else if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisTrackSlope))
                {
                    if (currentNode.ParentNode.ParentNode.ParentNode.Tag is AchsManager.Data.AxisGroup)
                    {
                        SelectedAxisGroupObject = (AxisGroup)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    }
                    else
                    {
                        SelectedAxisGroupObject = null;
                    }

                    this.selectedAxisObject = (AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag;

                    AchsManager.Data._Instance.selectedAxisObject = this.selectedAxisObject;
                    this.selectedAxisObject.selectedAxisRQGuid = Guid.Empty;
                    this.propertyGridControl.SelectedObject = (AchsManager.Data.AxisTrackSlope)currentNode.Tag;
                    AchsManager.Graphics._Instance.currentSelectedAxisObject = null;
                    // The ribbon call receives the number of cross slope changes on the owning
                    // axis.
                    xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.trackSlope, this.selectedAxisObject.axisTrackSlopes.Count);
                    notifySubModules((AchsManager.Data.AxisObject)currentNode.ParentNode.ParentNode.Tag);
                }


                // Runs for every non-null node, after the node-specific ribbon state has been set.
                if(SelectedAxisGroupObject != null)
                {
                xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.axisGroups, 0);
                }
                else
                {
                xRibbonEasyAM_Achsen._Instance.setRibbonItems(garvotorButtonState.noAxisGroups, 0);

            }

                // Clears the dock panel only when an axis is selected and its ID differs from the
                // one saved at the start. Example: moving focus from axis "12" to a leaf of axis
                // "15" clears it, while moving between nodes of axis "12" does not.
                if (this.selectedAxisObject != null && axisID2 != this.selectedAxisObject.AxisID)
                {
                    MainForm._Instance.clearControlsDockPanel(false);
                }
        }

        /// <summary>
        /// Tells each dependent singleton control to reload its work objects. callsetRibbons calls
        /// this after it has set AchsManager.Data._Instance.selectedAxisObject. The station
        /// grouping control is also put back into mode 0.
        /// </summary>
        public void notifySubModules(AchsManager.Data.AxisObject axisObject)
        {
            lorsaTra.xctrlEasyAMCreateAchsParallele._Instance.setWorkObjects();
            lorsaTra.xctrlEasyAMAbsteckpunkte._Instance.setWorkObjects();
            lorsaTra.xctrlEasyAMStationsGruppierung._Instance.setWorkObjects();
            lorsaTra.xctrlEasyAMStationsGruppierung._Instance.ControlModus = 0;

            lorsaTra.xctrlEasyAMRegelquerschnitte._Instance.setWorkObjects();

            lorsaTra.xctrlEasyAMKurvenband._Instance.setWorkObjects();
            lorsaTra.xctrlAMSpurbreiten._Instance.setWorkObjects();
        }


        /// <summary>
        /// Exceptions from callsetRibbons are caught and dropped here, so a focus change never
        /// shows an error.
        /// </summary>
        private void treeListAxes_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                callsetRibbons(e.Node);
            }
            catch { }
        }


        /// <summary>
        /// Acts only while an axis is selected in the grid. It reads oldAxisID and oldAxisName,
        /// which CellValueChanging saved just before the edit.
        /// </summary>
        private void propertyGridControl_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisObject))
            {
                // An ID change rebuilds AidName from the new ID, ACHSIDTRENNER and the old name.
                // It then moves each cross-profile file from the old ID's folder to the new one.
                // Example: old ID "3" and new ID "5" move the file for profile RqName from the
                // path containing "3" to the same path containing "5".
                if (e.Row.Name == "rowAxisID")
                {
                    xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID = e.Value.ToString();
                    xctrlEasyAMAchsen._Instance.SelectedAxisObject.AidName = e.Value?.ToString() + AxisObject.ACHSIDTRENNER + oldAxisName;

                    foreach (var item in xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisRQs)
                    {
                        if (System.IO.File.Exists(WelvaNix.Projekt._Instance._Projektpfad +
                            GARVOTOR_enums.c_projectFolder.axisData +
                            oldAxisID +
                            GARVOTOR_enums.c_projectFolder.CrossProfiles +
                            item.RqName
                            + GARVOTOR_enums.c_projectFolder.RQEXTENSION))
                        {
                            // File.Move throws if the target folder is missing or the target file
                            // already exists. Such an exception leaves the ID already changed in
                            // memory.
                            System.IO.File.Move(
                                WelvaNix.Projekt._Instance._Projektpfad +
                                GARVOTOR_enums.c_projectFolder.axisData +
                                oldAxisID +
                                GARVOTOR_enums.c_projectFolder.CrossProfiles +
                                item.RqName 
                                + GARVOTOR_enums.c_projectFolder.RQEXTENSION,
                                WelvaNix.Projekt._Instance._Projektpfad +
                                GARVOTOR_enums.c_projectFolder.axisData +
                                xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID + GARVOTOR_enums.c_projectFolder.CrossProfiles + item.RqName 
                                + GARVOTOR_enums.c_projectFolder.RQEXTENSION);
                            System.IO.File.Delete(WelvaNix.Projekt._Instance._Projektpfad +
                                GARVOTOR_enums.c_projectFolder.axisData +
                                oldAxisID +
                                GARVOTOR_enums.c_projectFolder.CrossProfiles + item.RqName 
                                + GARVOTOR_enums.c_projectFolder.RQEXTENSION);
                        }
                    }
                    
                    // Rewrites the focused node's caption in the same "ID Name" format that the
                    // rebuild uses.
                    this.treeListAxes.FocusedNode.SetValue("Name", e.Value.ToString() + " " + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisName);
                    return;
                }
                // Name edits only unhighlight and redraw the module graphic here, then return.
                if (e.Row.Name == "rowAxisName")
                {
                    ((ModuleBase)amModuleInterface._Instance).GC.UnhightlightAllWithoutRedraw();
                    ((ModuleBase)amModuleInterface._Instance).RefreshModuleGraphic();
                    return;
                }
                // The station spacing rows only need a redraw.
                if (e.Row.Name == "rowMaxDistanceBetweenStations" || e.Row.Name == "rowMaxDistanceBetweenStationsCalc")
                {
                    ((ModuleBase)amModuleInterface._Instance).RefreshModuleGraphic();
                    return;
                }

                string messageBoxHeader;

                DialogResult result;
                // Changing the default station spacing regenerates all stations, so the user must
                // confirm with Yes or No first. Nothing is recalculated on No.
                if (e.Row.Name == "rowDefaultAxisDistance")
                {                        
                    messageBoxHeader = "Durch das Ändern des Wert werden alle Stationen der Achse überschrieben." +
                        Environment.NewLine +
                        "Änderungen die nicht gespeichert worden sind, gehen dabei eventuell verloren." +
                        Environment.NewLine +
                        "Fortsetzen?";
                    result = MessageBox.Show(messageBoxHeader, "Frage", MessageBoxButtons.YesNo);

                    if (result == (DialogResult.Yes))
                    {
                        // double.Parse uses the current culture, so on a German system "12,5"
                        // becomes 12.5. Clearing each station's TextDistancePoint lets
                        // calculateData rebuild it.
                        _Instance.SelectedAxisObject.DefaultAxisDistance = double.Parse(((object)e.Value).ToString());
                        foreach (var ee in _Instance.SelectedAxisObject.AxisStations)
                        {
                            ee.TextDistancePoint = null;
                        }
                        _Instance.SelectedAxisObject.calculateData();
                        ((ModuleBase)amModuleInterface._Instance).RefreshModuleGraphic();
                    }
                }
                else if (e.Row.Name == "rowDefaultCalcAxisDistance")
                {
                    messageBoxHeader = "Durch das Ändern des Wert werden alle berechneten Stationen der Achse überschrieben." +
                        Environment.NewLine +
                        "Änderungen die nicht gespeichert worden sind, gehen dabei eventuell verloren." +
                        Environment.NewLine +
                        "Fortsetzen?";
                    result = MessageBox.Show(messageBoxHeader,
                    "Frage", MessageBoxButtons.YesNo);
                    if (result == (DialogResult.Yes))
                    {
                        // The same flow as above, but for the calculated stations and their
                        // DefaultCalcAxisDistance.
                        _Instance.SelectedAxisObject.DefaultCalcAxisDistance = double.Parse(((object)e.Value).ToString());
                        
                        foreach (AxisCalculationStation ee in _Instance.SelectedAxisObject.CalcStations)
                        {
                            ee.TextDistancePoint = null;
                        }

                        _Instance.SelectedAxisObject.calculateData();
                        ((ModuleBase)amModuleInterface._Instance).RefreshModuleGraphic();
                    }
                }
                else if (e.Row.Name == "rowAxisName")
                {
                    _Instance.SelectedAxisObject.AidName = _Instance.SelectedAxisObject.AxisID + AxisObject.ACHSIDTRENNER +
                        ((object)e.Value).ToString();
                    _Instance.SelectedAxisObject.AxisName = ((object)e.Value).ToString();
                    treeListAxes.FocusedNode.SetValue("Name", _Instance.SelectedAxisObject.AxisID + " " + ((object)e.Value).ToString());
                }
            }
        }

        /// <summary>
        /// Picks a node's select image. Tags that supply their own icon name come first. String
        /// Tags listed in IconMappings come next. All other nodes keep their default image.
        /// </summary>
        private void treeListAxes_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            torvaRel.CommonDataObjectNode nodeObj = e.Node.Tag as torvaRel.CommonDataObjectNode;

            if(nodeObj != null)
            {
                var asd = nodeObj.InternalObject;
            }

            // A null icon name is looked up as an empty string.
            solsaBex.garvotor_interface_node_iconname iconnameObj = e.Node.Tag as solsaBex.garvotor_interface_node_iconname;
            if (iconnameObj != null)
            {
                string iconName = iconnameObj.GetNodeIconName();
                e.NodeImageIndex = solsaBex.InterfaceToolTreeListUpdate._Instance.GetImageIndex(iconName ?? "");
                return;
            }

            // The mapped key gets "_16.png" appended, so the root Tag "Achsen" is looked up as
            // "node_Achse_16.png".
            if (e.Node.Tag is string && IconMappings.TryGetValue((string)e.Node.Tag, out string iconKey))
            {
                e.NodeImageIndex = solsaBex.InterfaceToolTreeListUpdate._Instance.GetImageIndex(iconKey + "_16.png");
            }


        }

        /// <summary>
        /// Finds the node under the mouse and opens the editor that matches its Tag type. Each
        /// branch returns after the editor is handled.
        /// </summary>
        private void treeListAxes_DoubleClick(object sender, EventArgs e)
        {
            // Returns at once when the tree has no nodes.
            if (this.treeListAxes.Nodes.Count == 0) { return; }

            DevExpress.XtraTreeList.TreeList tlist = sender as DevExpress.XtraTreeList.TreeList;
            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = tlist.CalcHitInfo(tlist.PointToClient(Control.MousePosition));

            if (hitInfo.Node != null)
            {
                // The clicked node must have a non-null Tag.
                if (hitInfo.Node.Tag.GetType() == typeof(AchsManager.Data.AxisRQ))
                {
                    // The cross-profile editor requires a valid easyAM3D module licence; without
                    // one, an error message is shown and nothing opens.
                    if(!easyLC.LicenceManager.Instance.ValidateAndEnsureModuleLicense(easyLC.ModuleRegistry.easyAM3D).Success)
                    {
                        DialogResult res = garvotorMessageBox.ShowMessage("You currently don't have a valid license for the 'easyAM3D' module, please open 'GARVOTOR Setup' or contact Mensi support!", "License Missing", fenreNo.IconTypes.Error, null);
                        return;
                    }
                    string trackWidthDGMFileIniString="";
                    string loadRQFileTest = "";
                    // Prepares the dynamic cross profile for the selected axis: it initialises the
                    // profile, loads the profile file, then the terrain horizons and the special
                    // horizons. The results are not checked before the editor opens.
                    bool testRQ = dynamicCrossProfile._Instance.iniRQ(_Instance.SelectedAxisObject, out trackWidthDGMFileIniString);
                    bool testIniDynCrossProfile = dynamicCrossProfile._Instance.loadDynamicCrossProfileFromFile(WelvaNix.Projekt._Instance._Projektpfad + GARVOTOR_enums.c_projectFolder.axisData + _Instance.SelectedAxisObject.AxisID + GARVOTOR_enums.c_projectFolder.CrossProfiles + ((AxisRQ)hitInfo.Node.Tag).RqName + GARVOTOR_enums.c_projectFolder.RQEXTENSION, out loadRQFileTest);

                    bool testS = dynamicCrossProfile._Instance.iniDGM_Horizons(out trackWidthDGMFileIniString);

                    dynamicCrossProfile._Instance.iniSpecialHorizons();

                    // The profile path is the project path, axisData, the axis ID, CrossProfiles,
                    // RqName and RQEXTENSION. It relies on SelectedAxisObject being the profile's
                    // axis, which callsetRibbons sets when the node gains focus. An existing file
                    // is opened, and a missing one is created as a new project at the same path.
                    if (File.Exists(WelvaNix.Projekt._Instance._Projektpfad + 
                        GARVOTOR_enums.c_projectFolder.axisData + 
                        _Instance.SelectedAxisObject.AxisID + 
                        GARVOTOR_enums.c_projectFolder.CrossProfiles + 
                        ((AxisRQ)hitInfo.Node.Tag).RqName + 
                        GARVOTOR_enums.c_projectFolder.RQEXTENSION))
                    {
                        
                            quaveNia.easyRQInterface.GetCallbackIF().OpenProject(WelvaNix.Projekt._Instance._Projektpfad +
                            GARVOTOR_enums.c_projectFolder.axisData + 
                            _Instance.SelectedAxisObject.AxisID +
                            GARVOTOR_enums.c_projectFolder.CrossProfiles +
                            ((AxisRQ)hitInfo.Node.Tag).RqName + 
                            GARVOTOR_enums.c_projectFolder.RQEXTENSION, 
                            AchsManager.Data._Instance.selectedAxisObject);



                        return;
                    }
                    else
                    {
                        quaveNia.easyRQInterface.GetCallbackIF().createNewProject(WelvaNix.Projekt._Instance._Projektpfad +
                            GARVOTOR_enums.c_projectFolder.axisData +
                            _Instance.SelectedAxisObject.AxisID +
                            GARVOTOR_enums.c_projectFolder.CrossProfiles +
                            ((AxisRQ)hitInfo.Node.Tag).RqName +
                            GARVOTOR_enums.c_projectFolder.RQEXTENSION,
                            AchsManager.Data._Instance.selectedAxisObject);
                        return;
                    }
                }
                else if (hitInfo.Node.Tag.GetType() == typeof(AchsManager.Data.AxisGradient))
                {
                    // The gradient editor is modal. Its result replaces the node's Tag, and its
                    // points are copied into the same-named gradient of the selected axis.
                    xfrmGradientenManager formGradientenManager = new xfrmGradientenManager((AchsManager.Data.AxisGradient)hitInfo.Node.Tag, _Instance.SelectedAxisObject.AxisID, _Instance.SelectedAxisObject.AxisName);
                    DialogResult dialogResult = formGradientenManager.ShowDialog();
                    hitInfo.Node.Tag = formGradientenManager.Gradient;
                    this.updateGradiantObject(formGradientenManager.Gradient);
                    return;
                }
                else if (hitInfo.Node.Tag.GetType() == typeof(AchsManager.Data.AxisStationGroup))
                {
                    // Docks a new station grouping control, not the singleton, in mode 2 and 333
                    // pixels wide.
                    xctrlEasyAMStationsGruppierung _xctrlEasyAMStationsGruppierung = new xctrlEasyAMStationsGruppierung();
                    _xctrlEasyAMStationsGruppierung.Width = 333;
                    _xctrlEasyAMStationsGruppierung.ControlModus = 2;
                    _xctrlEasyAMStationsGruppierung.enableControls();
                    MainForm._Instance.addControlToDockPanel("Stationsgruppen", false, _xctrlEasyAMStationsGruppierung);
                    return;
                }
                else if (hitInfo.Node.Tag.GetType() == typeof(AchsManager.Data.AxisTrackWidth))
                {
                    // Opens the track width dialog in mode 2. The clicked item is not passed to
                    // it.
                    LocalAmModuleUI.LocalInstance.openTrackWidthDialog(2);
                    return;
                }
                else if (hitInfo.Node.Tag.GetType() == typeof(AchsManager.Data.AxisTrackSlope))
                {
                    // Opens the cross slope dialog for the clicked slope object.
                    LocalAmModuleUI.LocalInstance.openTrackSlopeDialog((AchsManager.Data.AxisTrackSlope)hitInfo.Node.Tag);
                    return;
                }


            }
        }

        /// <summary>
        /// Nodes with a non-null Tag that is neither an axis nor a group get a tree line drawn in
        /// place of the check box, and the event is marked handled. In the built tree that means
        /// the root, the category nodes and the leaves. Axis and group nodes, and nodes with a null
        /// Tag, keep the default check box.
        /// </summary>
        private void treeList_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (!e.Node.Tag.GetType().Equals(typeof(AchsManager.Data.AxisObject)))
                {
                    if (!e.Node.Tag.GetType().Equals(typeof(AchsManager.Data.AxisGroup)))
                    {
                    Rectangle nodeIndent = this.treeListAxes.ViewInfo.RowsInfo[e.Node].IndentBounds;
                    // The horizontal line crosses the full box at mid-height. The vertical stub
                    // starts half an indent in and runs down to the bottom edge, and it is drawn
                    // only for expanded nodes. Example: bounds (40, 100, 16, 18) with an indent
                    // width of 20 give xRect (40, 109, 16, 1) and yRect (50, 109, 1, 10).
                    int lineLeft = e.Bounds.Left + nodeIndent.Width / 2;
                    int lineTop = e.Bounds.Top + e.Bounds.Height / 2;
                        int lineLeftHeight = e.Bounds.Height / 2 + 1;
                        Rectangle xRect = new Rectangle(e.Bounds.Left, lineTop, e.Bounds.Width, 1);
                        Rectangle yRect = new Rectangle(lineLeft, lineTop, 1, lineLeftHeight);
                        Brush lineBrush = this.treeListAxes.ViewInfo.RC.TreeLineBrush;
                    // Builds a brush from the line style when the view info provides none.
                    if (lineBrush == null) lineBrush = ForceCreateLineBrush(e.Appearance, this.treeListAxes.TreeLineStyle);
                    e.Graphics.FillRectangle(lineBrush, xRect);
                        if (e.Node.Expanded)
                        {
                            e.Graphics.FillRectangle(lineBrush, yRect);
                        }

                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a brush for a tree-line style: None gives a solid brush of Color.Empty, Solid
        /// gives a solid brush of the appearance's BackColor, and any other style becomes a hatch
        /// brush. The HatchStyle cast maps by the numeric value of the LineStyle.
        /// </summary>
        public static Brush ForceCreateLineBrush(DevExpress.Utils.AppearanceObject foreAppearance, DevExpress.XtraTreeList.LineStyle lineStyle)
        {
            if (lineStyle == DevExpress.XtraTreeList.LineStyle.None)
                return new SolidBrush(Color.Empty);

            if (lineStyle == DevExpress.XtraTreeList.LineStyle.Solid)
                return new SolidBrush(foreAppearance.BackColor);

            return new HatchBrush((HatchStyle)lineStyle, foreAppearance.BackColor, Color.Empty);
        }


        /// <summary>
        /// Finds the first gradient on the selected axis whose name equals the given one, and
        /// points its PointList at the edited list; the list reference is assigned directly. When
        /// no name matches, nothing changes.
        /// </summary>
        public void updateGradiantObject(AchsManager.Data.AxisGradient gradiant)
        {
            foreach (AchsManager.Data.AxisGradient currentGradient in _Instance.SelectedAxisObject.axisGradients)
            {
                if (currentGradient.GradientName == gradiant.GradientName)
                {
                    currentGradient.PointList = gradiant.PointList;
                    return;
                }
            }
        }

        /// <summary>
        /// Set in CellValueChanging on every edit of an axis, and read by CellValueChanged for the
        /// new AidName and the file move.
        /// </summary>
        string oldAxisID = "";
        string oldAxisName = "";

        /// <summary>
        /// Runs while a grid cell is being edited. For an axis, it saves the current ID and name
        /// before any check, then rejects an empty, duplicate, non-numeric or smaller-than-one ID.
        /// </summary>
        private void propertyGridControl_CellValueChanging(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            if (this.selectedObject.GetType() == typeof(AchsManager.Data.AxisObject))
            {
                oldAxisID = _Instance.SelectedAxisObject.AxisID;
                oldAxisName = _Instance.SelectedAxisObject.AxisName;

                if (e.Row.Name == "rowAxisID")
                {
                    // An empty ID returns early without a message or a restore.
                    if (e.Value.ToString() == "") { return; }
                    // Checks the new ID against the existing axes through AchsManager.Data. On a
                    // clash the editor closes and the saved ID and name are written back.
                    if (!AchsManager.Data._Instance.checkForValidAxisID(e.Value.ToString()))
                    {
                        this.propertyGridControl.HideEditor();
                        DialogResult res = MessageBox.Show("Es existiert bereits ein Achse mit dieser ID, bitte geben Sie eine andere ein?");
                        ((AchsManager.Data.AxisObject)selectedObject).AxisID = oldAxisID;
                        ((AchsManager.Data.AxisObject)selectedObject).AxisName = oldAxisName;
                        return;
                    }
                    // Non-numeric IDs and IDs below 1 are rejected and the old
                    // values restored.
                    if (!int.TryParse(e.Value.ToString(), out int newAxisID) || newAxisID < 1)
                    {
                        // Examples: "0" and "-3" parse but are below 1, "A7" fails to parse, and
                        // "7" passes.
                        this.propertyGridControl.HideEditor();
                        MessageBox.Show("keine 0 erlaubt");
                        ((AchsManager.Data.AxisObject)selectedObject).AxisID = oldAxisID;
                        ((AchsManager.Data.AxisObject)selectedObject).AxisName = oldAxisName;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// A user check change updates the linked object's visibility and redraws at once.
        /// </summary>
        private void treeListAxes_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            checkNode(e.Node);
        }

        /// <summary>
        /// Acts only on Tags that implement the external visibility interface. It pushes the check
        /// state to that object and, when the project root implements the external node interface,
        /// passes the change on to the project manager UI. Bulk callers set refreshGraphic to false
        /// and redraw once at the end.
        /// </summary>
        private void checkNode(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool refreshGraphic = true)
        {
            if (node.Tag != null)
            {
                if (node.Tag is torvaRel.garvotor_interface_commonnode_external_visibility)
                {
                    torvaRel.garvotor_interface_commonnode_external_visibility visibilityObject = (torvaRel.garvotor_interface_commonnode_external_visibility)node.Tag;
                    visibilityObject.SetExternalNodeVisibility(node.Checked);

                    if(amModuleInterface._Instance.ProjectRootNode.InternalObject is torvaRel.garvotor_interface_commonnode_external)
                    {
                        torvaRel.garvotor_interface_commonnode_external rootNode = 
                            (torvaRel.garvotor_interface_commonnode_external)amModuleInterface._Instance.ProjectRootNode.InternalObject;
                        projectManagermentUI._Instance.SetVisibilityOnBaseDataNode((torvaRel.garvotor_interface_commonnode_external)rootNode, visibilityObject);
                    }
                   
                    if (refreshGraphic)
                    {
                        ((ModuleBase)amModuleInterface._Instance).RefreshModuleGraphic();
                    }
                }
            }
        }

        /// <summary>
        /// The tree is rebuilt whatever the dialog returns.
        /// </summary>
        private void barButtonItemAddGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            xFormAddAxisGroup formAddAxisGroup = new xFormAddAxisGroup("");
            DialogResult result = formAddAxisGroup.ShowDialog();
            this.refreshTreeView();
        }

        private void barButtonItemDeleteGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        #region drag & drop
        /// <summary>
        /// Only an axis dropped onto a group node is handled. The axis's AxisGroupGUID becomes the
        /// group's GUID, the graphic is redrawn and the tree rebuilt, and the rebuild places the
        /// axis under the group in sorted order. The drop effect is then set to None.
        /// </summary>
        private void treeListAxes_DragDrop(object sender, DragEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode sourceNode;
            DevExpress.XtraTreeList.Nodes.TreeListNode targetNode;

            DevExpress.XtraTreeList.TreeList src;
            src = sender as DevExpress.XtraTreeList.TreeList;
            Point pt = src.PointToClient(new Point(e.X, e.Y));
            sourceNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
            targetNode = src.CalcHitInfo(pt).Node;


            if(sourceNode.Tag.GetType() == typeof(AchsManager.Data.AxisObject))
            {
                if (targetNode != null && targetNode.Tag.GetType() == typeof(AchsManager.Data.AxisGroup))
                {
                    AchsManager.Data.AxisGroup _AxisGroup = (AchsManager.Data.AxisGroup)targetNode.Tag;
                    ((AchsManager.Data.AxisObject)sourceNode.Tag).AxisGroupGUID = _AxisGroup.AxisGroupGUID;
                    src.SetNodeIndex(sourceNode, src.GetNodeIndex(targetNode));
                    ((ModuleBase)amModuleInterface._Instance).RefreshModuleGraphic();
                    this.refreshTreeView();
                }
            }
            
            e.Effect = DragDropEffects.None;

        }

        /// <summary>
        /// Allows a move only when the node under the mouse differs from the dragged node and has
        /// no parent, which after a rebuild means the root node.
        /// </summary>
        private DragDropEffects GetDragDropEffect(DevExpress.XtraTreeList.TreeList tl, DevExpress.XtraTreeList.Nodes.TreeListNode dragNode)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode targetNode;
            // Convert the mouse position to a client coordinates.
            Point pt = tl.PointToClient(Control.MousePosition);
            // Obtain information identifying the node under the mouse.
            targetNode = tl.CalcHitInfo(pt).Node;

            // Obtain a node under the mouse, which is different from the dragNode.
            if (dragNode != null)
            {
                if (targetNode != null && dragNode != targetNode)
                {
                    if (targetNode.ParentNode == null)
                    {
                        return DragDropEffects.Move;
                    }
                }
            }
            return DragDropEffects.None;
        }

        /// <summary>
        /// An image index of -1 shows no drag image when the move is not allowed.
        /// </summary>
        private void treeListAxes_CalcNodeDragImageIndex(object sender, DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList tl = sender as DevExpress.XtraTreeList.TreeList;
            if (GetDragDropEffect(tl, tl.FocusedNode) == DragDropEffects.None)
                e.ImageIndex = -1;
            else e.ImageIndex = 6;

        }

        private void treeListAxes_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// A right click with no modifier keys, made in the regular tree state on a cell, focuses
        /// the clicked node. The focus change then runs callsetRibbons before the context menu is
        /// used.
        /// </summary>
        private void treeListAxes_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList tl = sender as DevExpress.XtraTreeList.TreeList;
            if (e.Button == MouseButtons.Right)
            {
                if (Control.ModifierKeys == Keys.None)
                {
                    if (tl.State == DevExpress.XtraTreeList.TreeListState.Regular)
                    {
                        // Obtain the position of the mouse.
                        Point pt = tl.PointToClient(Control.MousePosition);
                        // Obtain the node clicked by the user.
                        DevExpress.XtraTreeList.TreeListHitInfo hitInfo = tl.CalcHitInfo(pt);
                        if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                        {
                            // Select the clicked node.
                            tl.FocusedNode = hitInfo.Node;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick axes in the graphic one after another. Each picked axis is focused in
        /// the tree without a rebuild, and the loop ends on the first input other than a selection,
        /// after which the context is closed.
        /// </summary>
        private void barButtonItemSelectAxisInGraphics_ItemClick(object sender, ItemClickEventArgs e)
        {
            lorlaZa.graphicInteractiveContext context = ((ModuleBase)amModuleInterface._Instance).GC.CreateInteractiveContext();
            context.DisplayText("Bitte Achsen auswählen");
            context.AddSelectionByType(typeof(AxisObject));
            while (context.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                if (context.SelectedObject is AxisObject)
                {
                    this.refreshTreeView(context.SelectedObject as AxisObject, false);
                }
            }
            context.CloseContext();

        }

        /// <summary>
        /// The check state of the button switches Graphics' zoom-to-axis behaviour on or off.
        /// Exceptions are caught and dropped.
        /// </summary>
        private void barButtonItemSelectAxisInTree_DownChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                AchsManager.Graphics._Instance.ZoomToAxisExtends = barButtonItemSelectAxisInTree.Down;
            }
            catch { }
        }

        private void barButtonItemTreeOpenAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.treeListAxes.ExpandAll();
        }

        /// <summary>
        /// Collapses the tree, then expands the top-level nodes again. The root's children stay
        /// visible but collapsed.
        /// </summary>
        private void barButtonItemTreeClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.treeListAxes.CollapseAll();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode currentNode in this.treeListAxes.Nodes)
            {
                currentNode.Expanded = true;
            }
        }

        /// <summary>
        /// Changes only the root's direct children, which are the groups and the ungrouped axes.
        /// Each one is unchecked without a redraw, and the graphic is refreshed once at the end.
        /// </summary>
        private void callContextInvisibleAll(System.Object sender, System.EventArgs e)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode currentNode in this.treeListAxes.Nodes[0].Nodes)
            {
                currentNode.Checked = false;
                checkNode(currentNode, false);
            }

            ((ModuleBase)amModuleInterface._Instance).RefreshModuleGraphic();
        }

        /// <summary>
        /// The same as the previous handler, but it checks every direct child of the root.
        /// </summary>
        private void callContextVisibleAll(System.Object sender, System.EventArgs e)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode currentNode in this.treeListAxes.Nodes[0].Nodes)
            {
                currentNode.Checked = true;
                checkNode(currentNode, false);
            }

            ((ModuleBase)amModuleInterface._Instance).RefreshModuleGraphic();
        }

        /// <summary>
        /// Replaced by a new menu in treeListAxes_Load, which then becomes the tree's context menu.
        /// </summary>
        public System.Windows.Forms.ContextMenu contextMenuAxes = new System.Windows.Forms.ContextMenu();
        /// <summary>
        /// Builds the two context menu items for hiding and showing all, and hooks them to the bulk
        /// visibility handlers.
        /// </summary>
        private void treeListAxes_Load(object sender, EventArgs e)
        {
            contextMenuAxes = new ContextMenu();
            System.Windows.Forms.MenuItem menuItemInvisibleAll = new System.Windows.Forms.MenuItem("Alle unsichtbar");
            menuItemInvisibleAll.Click += new System.EventHandler(this.callContextInvisibleAll);
            this.contextMenuAxes.MenuItems.Add(menuItemInvisibleAll);

            System.Windows.Forms.MenuItem menuItemVisibleAll = new System.Windows.Forms.MenuItem("Alle sichtbar");
            menuItemVisibleAll.Click += new System.EventHandler(this.callContextVisibleAll);
            this.contextMenuAxes.MenuItems.Add(menuItemVisibleAll);

            this.treeListAxes.ContextMenu = contextMenuAxes;
        }
        /// <summary>
        /// Every node is drawn black on WhiteSmoke in the tree's font. Top-level nodes are bold,
        /// and the focused node gets an RGB(101, 179, 58) background.
        /// </summary>
        private void treeList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            System.Drawing.Color lightGreen = System.Drawing.Color.FromArgb(101, 179, 58);
            System.Drawing.Color green = System.Drawing.Color.Green;
            
            e.Appearance.ForeColor = System.Drawing.Color.Black;
            e.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            e.Appearance.Font = this.treeListAxes.Font;
            
            if (e.Node.Level == 0)
            {
                e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            }
            
            if (e.Node.Focused)
            {
                e.Appearance.BackColor = lightGreen;
            }
        }

        /// <summary>
        /// Top-level nodes are 30 pixels high, while other nodes keep the height the tree
        /// calculates.
        /// </summary>
        private void treeList_CalcNodeHeight(object sender, DevExpress.XtraTreeList.CalcNodeHeightEventArgs e)
        {
            if (e.Node.Level < 1)
            {
                e.NodeHeight = 30;
            }
        }

        /// <summary>
        /// Runs when the control loads, after the constructor. It replaces the state image list set
        /// in InitializeComponent with the shared tree image collection and uses that collection
        /// for select images too.
        /// </summary>
        private void xctrlEasyAMAchsen_Load(object sender, EventArgs e)
        {
            treeListAxes.StateImageList = garvotor_Imagemanagement.Management._Instance._ImageCollectionTree;
            treeListAxes.SelectImageList = garvotor_Imagemanagement.Management._Instance._ImageCollectionTree;
        }


        #endregion drag & drop

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code. It puts the tree, the property grid and the description control in a
        /// layout from top to bottom and adds a bar manager with four toolbar buttons. Its
        /// FocusedNodeChanged subscription is the one that refreshTreeView removes and re-adds. The
        /// two nodes it appends are cleared by setTreeList.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlEasyAMAchsen));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGridControl = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.treeListAxes = new DevExpress.XtraTreeList.TreeList();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemSelectAxisInGraphics = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectAxisInTree = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTreeOpenAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTreeClose = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAxes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add(this.propertyGridControl);
            this.layoutControl1.Controls.Add(this.treeListAxes);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 24);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(644, -961, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(333, 519);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(12, 512);
            this.propertyDescriptionControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridControl;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(309, 33);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 8;
            this.propertyDescriptionControl1.TabStop = false;
            // 
            // propertyGridControl
            // 
            this.propertyGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControl.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), this.repositoryItemCheckEdit1)});
            this.propertyGridControl.Location = new System.Drawing.Point(12, 346);
            this.propertyGridControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propertyGridControl.Name = "propertyGridControl";
            this.propertyGridControl.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.propertyGridControl.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.propertyGridControl.Size = new System.Drawing.Size(364, 135);
            this.propertyGridControl.TabIndex = 7;
            this.propertyGridControl.CellValueChanging += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl_CellValueChanging);
            this.propertyGridControl.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl_CellValueChanged);
            // 
            // treeListAxes
            // 
            this.treeListAxes.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.treeListAxes.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListAxes.Location = new System.Drawing.Point(12, 12);
            this.treeListAxes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeListAxes.MinWidth = 16;
            this.treeListAxes.Name = "treeListAxes";
            this.treeListAxes.BeginUnboundLoad();
            this.treeListAxes.AppendNode(new object[0], -1);
            this.treeListAxes.AppendNode(new object[0], 0);
            this.treeListAxes.EndUnboundLoad();
            this.treeListAxes.OptionsBehavior.AutoNodeHeight = true;
            this.treeListAxes.OptionsBehavior.Editable = false;
            this.treeListAxes.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListAxes.OptionsMenu.ShowExpandCollapseItems = false;
            this.treeListAxes.OptionsNavigation.AutoFocusNewNode = true;
            this.treeListAxes.OptionsNavigation.AutoMoveRowFocus = true;
            this.treeListAxes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListAxes.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListAxes.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Wide;
            this.treeListAxes.Size = new System.Drawing.Size(364, 357);
            this.treeListAxes.StateImageList = this.svgImageCollection1;
            this.treeListAxes.TabIndex = 4;
            this.treeListAxes.TreeLevelWidth = 20;
            this.treeListAxes.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeList;
            this.treeListAxes.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeListAxes_GetSelectImage);
            this.treeListAxes.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            this.treeListAxes.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListAxes_AfterCheckNode);
            this.treeListAxes.CalcNodeHeight += new DevExpress.XtraTreeList.CalcNodeHeightEventHandler(this.treeList_CalcNodeHeight);
            this.treeListAxes.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListAxes_FocusedNodeChanged);
            this.treeListAxes.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.treeListAxes_CalcNodeDragImageIndex);
            this.treeListAxes.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeList_CustomDrawNodeCheckBox);
            this.treeListAxes.Load += new System.EventHandler(this.treeListAxes_Load);
            this.treeListAxes.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListAxes_DragDrop);
            this.treeListAxes.DoubleClick += new System.EventHandler(this.treeListAxes_DoubleClick);
            this.treeListAxes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListAxes_MouseClick);
            this.treeListAxes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListAxes_MouseUp);
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("image1", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.image1"))));
            this.svgImageCollection1.Add("image2", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.image2"))));
            this.svgImageCollection1.Add("Stationsgruppen", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.Stationsgruppen"))));
            this.svgImageCollection1.Add(AchsManager.amModuleInterface.NodeExternalAmObjectTag, ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.image4"))));
            this.svgImageCollection1.Add("image5", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.image5"))));
            this.svgImageCollection1.Add("Achsen", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.Achsen"))));
            this.svgImageCollection1.Add("image7", "image://svgimages/icon builder/actions_check.svg");
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(333, 519);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeListAxes;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(89, 19);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(368, 361);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.propertyGridControl;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 361);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(368, 139);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.propertyDescriptionControl1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 500);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(313, 37);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSelectAxisInGraphics,
            this.barButtonItemSelectAxisInTree,
            this.barButtonItemTreeOpenAll,
            this.barButtonItemTreeClose});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 4;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAxisInGraphics),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAxisInTree),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTreeOpenAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTreeClose)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonItemSelectAxisInGraphics
            // 
            this.barButtonItemSelectAxisInGraphics.Id = 0;
            this.barButtonItemSelectAxisInGraphics.Name = "barButtonItemSelectAxisInGraphics";
            this.barButtonItemSelectAxisInGraphics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAxisInGraphics_ItemClick);
            // 
            // barButtonItemSelectAxisInTree
            // 
            this.barButtonItemSelectAxisInTree.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemSelectAxisInTree.Id = 1;
            this.barButtonItemSelectAxisInTree.Name = "barButtonItemSelectAxisInTree";
            this.barButtonItemSelectAxisInTree.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAxisInTree_DownChanged);
            // 
            // barButtonItemTreeOpenAll
            // 
            this.barButtonItemTreeOpenAll.Caption = "Aufklappen";
            this.barButtonItemTreeOpenAll.Id = 2;
            this.barButtonItemTreeOpenAll.ImageOptions.Image = Resources._436_Aufklappen_16;
            this.barButtonItemTreeOpenAll.Name = "barButtonItemTreeOpenAll";
            this.barButtonItemTreeOpenAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTreeOpenAll_ItemClick);
            // 
            // barButtonItemTreeClose
            // 
            this.barButtonItemTreeClose.Caption = "Zuklappen";
            this.barButtonItemTreeClose.Id = 3;
            this.barButtonItemTreeClose.ImageOptions.Image = Resources._435_Zuklappen_16;
            this.barButtonItemTreeClose.Name = "barButtonItemTreeClose";
            this.barButtonItemTreeClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTreeClose_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(333, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 543);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(333, 20);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 519);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(333, 24);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 519);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // xctrlEasyAMAchsen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlEasyAMAchsen";
            this.Size = new System.Drawing.Size(388, 606);
            this.Load += new System.EventHandler(this.xctrlEasyAMAchsen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAxes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        /// <summary>
        /// The axis tree. Each node's Tag is the string constant or data object that the handlers
        /// dispatch on.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListAxes;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Shows the object that callsetRibbons selects. Its change events drive CellValueChanging
        /// and CellValueChanged.
        /// </summary>
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl;
        private LayoutControlItem layoutControlItem4;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        private LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAxisInGraphics;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAxisInTree;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTreeOpenAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTreeClose;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    }
}
