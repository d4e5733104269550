/*
 * Shows the Baugrube.Data.BG objects of Baugrube.Data._Instance as a DevExpress tree with check
 * boxes, and edits the focused item in a property grid. refreshTreeView throws away the whole tree
 * and rebuilds it in unbound mode from listOfBG, storing each data object in its node's Tag;
 * before the rebuild it records expanded and focused nodes by node Id, and afterwards it reapplies
 * them. Focus changes go through callsetRibbons, which climbs ParentNode links to find the owning
 * BG and polygon, loads a matching PropertyData wrapper into the grid, and updates the ribbon, the
 * highlight and the zoom. Grid edits are deferred through BeginInvoke to PerformAfterCellChanged,
 * which saves, recalculates extended polygons and rebuilds the tree. Check boxes and drag-and-drop
 * write visibility and polygon ownership back to the data objects.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using zendaZa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lorlaZa;
using caltaBex;
using bridaVik;
using bridaVik.DataStructures;

namespace lorsaTra
{
    /// <summary>
    /// Each constructor run overwrites the static instance field. The methods read and write shared
    /// singletons such as Baugrube.Data._Instance, bgModuleInterface and the ribbon, so a second
    /// copy of this control would share all of that state.
    /// </summary>
    public class xctrlEasyBGBaugruben : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Important issue for navigation
        /// </summary>
        private TreeListNode focusedNodeInTree = null;
        /// <summary>
        /// Set only by refreshTreeView(object), and only when the compare object's runtime type is
        /// exactly BGSegment. While it is true, the rebuild compares every segment node against
        /// treeListCompareObject. The two-argument overload leaves it unchanged, so it keeps
        /// whatever the last one-argument call set.
        /// </summary>
        private bool isSelectedSegment;

        /// <summary>
        /// While true, the rebuild compares BG and polygon nodes by reference against
        /// treeListCompareObject. It is cleared on the first match, so later BG or polygon nodes
        /// are no longer tested.
        /// </summary>
        private bool isNewObject = false;
        /// <summary>
        /// The data object whose rebuilt node becomes compareNode. loadNodeStates focuses and
        /// expands that node after the rebuild.
        /// </summary>
        private object treeListCompareObject;
        /// <summary>
        /// Holds node Id strings, not data objects. A rebuilt node is re-expanded only when it
        /// receives the same Id that an expanded node had before the rebuild.
        /// </summary>
        private List<string> _listForLoadAndSaveExpandedNodes = new List<string>();
        /// <summary>
        /// treeListBaugruben_Load replaces this initial instance with a new menu that holds the two
        /// visibility items.
        /// </summary>
        public System.Windows.Forms.ContextMenu contextMenuBaugruben = new System.Windows.Forms.ContextMenu();
        /// <summary>
        /// Holds the Id string of the node that was focused during the last saveNodeStates pass. It
        /// is not overwritten when that pass finds no focused node.
        /// </summary>
        private string lastFocusedNode = "";

        // designer components
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The only column is built by setTreeList. Every node label goes in through the
        /// one-element value arrays given to AppendNode.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListBaugruben;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        /// <summary>
        /// AutoGenerateRows is set in the constructor, so the rows come from whichever PropertyData
        /// wrapper callsetRibbons assigns.
        /// </summary>
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        /// <summary>
        /// Starts a graphic pick loop that keeps rebuilding the tree around each picked segment.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectSegment;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTreeOpenAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTreeClose;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSortUp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSortDown;
        /// <summary>
        /// A check-style button. While it is Down, callsetRibbons zooms the graphic to the extents
        /// of the BG, polygon or segment that was just focused.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemZoomTo;

        #region Properties
        // variables
        private Baugrube.Data.BG selectedBGObject = null;
        /// <summary>
        /// The polygon that owns the focused node. callsetRibbons sets it to null when a BG node is
        /// focused. PerformAfterCellChanged recalculates extended polygons only when it is
        /// non-null.
        /// </summary>
        private Baugrube.Data.BGPolygon selectedBGPolygonObject = null;
        /// <summary>
        /// Only stored and exposed through its property here. Nothing in this control reads it.
        /// </summary>
        private Baugrube.Data.BGPolygon lastCreatedBGPolygonObject = null;
        /// <summary>
        /// The Tag of the node last handled by callsetRibbons. It can be a string, a BG, a
        /// BGPolygon, a BGSegment or null.
        /// </summary>
        private object selectedObject = null;
        /// <summary>
        /// Backs _Instance. The constructor also assigns it, so the last constructed control
        /// replaces any earlier one.
        /// </summary>
        private static xctrlEasyBGBaugruben instance;


        public object SelectedObject
        {
            get { return selectedObject; }
            set { selectedObject = value; }
        }
        public Baugrube.Data.BGPolygon LastCreatedBGPolygonObject
        {
            get { return lastCreatedBGPolygonObject; }
            set { lastCreatedBGPolygonObject = value; }
        }
        public Baugrube.Data.BGPolygon SelectedBGPolygonObject
        {
            get { return selectedBGPolygonObject; }
            set { selectedBGPolygonObject = value; }
        }
        public Baugrube.Data.BG SelectedBGObject
        {
            get { return selectedBGObject; }
            set { selectedBGObject = value; }
        }
        /// <summary>
        /// Creates a control lazily only when none has been constructed yet. Otherwise it returns
        /// the most recently constructed one.
        /// </summary>
        public static xctrlEasyBGBaugruben _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlEasyBGBaugruben();
                }
                return instance;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Dispose this objekt with all Components
        /// </summary>
        // override internal Dispose---------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // components owns the bar manager, the context strip and the SVG collection created in
            // InitializeComponent. Disposing it releases those together with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Constructor for building the Objekt
        /// </summary>
        public xctrlEasyBGBaugruben()
        {
            // InitializeComponent must run first, because the next lines use propertyGridControl1
            // and the instance must already be fully built.
            InitializeComponent();
            instance = this;
            // Lets the grid build its rows from the public properties of whatever wrapper object
            // is assigned as SelectedObject.
            this.propertyGridControl1.AutoGenerateRows = true;
            // BGCreated causes a full tree rebuild. BGVisibilityChanged updates only the check box
            // of the matching node.
            Baugrube.Data._Instance.BGCreated += baugrube_BGCreated;
            Baugrube.Data._Instance.BGVisibilityChanged += baugrube_VisibilityChanged;
        }
        #endregion
        #region EventHandler

        // GRAPHISCHE EREIGNISSE---------------------------------------------------------------------------
        private void barButtonItemBaugrubeErzeugen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Any exception from callsetRibbons is dropped here, so a failed selection update leaves
        /// the grid and ribbon partly updated without raising an error from the event.
        /// </summary>
        private void treeListBaugruben_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                callsetRibbons(e.Node);
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Clears and recreates the single column on every rebuild. AllowEdit is false, so labels
        /// cannot be edited in place, and AutoWidth lets the column fill the width of the tree.
        /// </summary>
        private void setTreeList()
        {
            // CHECK COLUMN
            DevExpress.XtraTreeList.Columns.TreeListColumn col1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            col1.Caption = "";
            col1.FieldName = "isVisible";
            col1.MinWidth = 20;
            col1.Name = "isVisible";
            col1.Visible = true;
            col1.VisibleIndex = 0;
            col1.OptionsColumn.FixedWidth = false;
            col1.OptionsColumn.AllowEdit = false;
            col1.Width = 15;
            this.treeListBaugruben.OptionsView.AutoWidth = true;
            this.treeListBaugruben.BestFitVisibleOnly = true;
            this.treeListBaugruben.Columns.Clear();
            this.treeListBaugruben.Columns.AddRange(
                new DevExpress.XtraTreeList.Columns.TreeListColumn[] {col1 });
            treeListBaugruben.BestFitColumns();
            this.treeListBaugruben.Visible = true;
        }
        /// <summary>
        /// PostEditor writes the active editor's value into the node at once instead of waiting for
        /// the editor to lose focus.
        /// </summary>
        private void RepositoryItemCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.treeListBaugruben.PostEditor();
        }


        // Refreshes Treeview
        public void refreshTreeView(object compareObject)
        {
            // The one-argument overload selects by focus only. BG and polygon nodes are not
            // matched, and only a BGSegment compare object is searched for.
            isNewObject = false;

            // This is an exact type test, so a subclass of BGSegment would not turn on segment
            // matching. A null compareObject throws here.
            if (compareObject.GetType() == typeof(Baugrube.Data.BGSegment))
                isSelectedSegment = true;
            else
                isSelectedSegment = false;

            this.treeListCompareObject = compareObject;
            refreshTreeView();
        }
        /// <summary>
        /// With isNew true, the rebuild also looks for a BG or polygon node that holds
        /// compareObject by reference.
        /// </summary>
        public void refreshTreeView(object compareObject, bool isNew)
        {
            isNewObject = isNew;
            this.treeListCompareObject = compareObject;
            refreshTreeView();
        }
        /// <summary>
        /// The steps run in a fixed order. The expanded and focused state is saved, the nodes are
        /// cleared, the tree is rebuilt under BeginUnboundLoad, the saved state and the compare
        /// node are restored, the focus is applied, and then the project tree and module graphic
        /// are refreshed. The depth of a node fixes its role: level 0 is the root, 1 a BG, 2 a
        /// polygon, and 3 an Arbeitsraum node or a group ("Böschungen", "RandPolyline"). Below that
        /// come slope nodes at level 4 and segments at level 4 or 5.
        /// </summary>
        public void refreshTreeView()
        {
            // Tells the catch block whether BeginUnboundLoad is still waiting for its
            // EndUnboundLoad.
            bool unboundLoadStarted = false;
            try
            {
                // Set when a rebuilt node holds treeListCompareObject. loadNodeStates then makes
                // that node the one to focus and expand.
                TreeListNode compareNode = null;
                // save Nodes
                this.saveNodeStates(this.treeListBaugruben.Nodes, true);

                // refresh Nodes
                this.treeListBaugruben.ClearNodes();

                TreeListNode BGPolyLineTreeNode = null;
                TreeListNode PolyLineTreeNode, segmentTreeNode;
                TreeListNode extendedPolyLinesTreelistNode = null;
                TreeListNode BGextendedPolyLineTreeNode = null;
                // The segment label counter. It restarts at 1 for every extended polygon and again
                // for the base polygon's segments.
                int treeIndexSegment = 1;
                // numHatches and numPolylines are set only once, before all the loops, so slope
                // and berm labels keep counting across polygons and BGs. Example: two polygons
                // with two slopes each give "Böschung 1", "Böschung 2", then "Böschung 3",
                // "Böschung 4".
                int numHatches = 1;
                int numPolylines = 1;
                // These flags make sure each polygon gets at most one "Böschungen" group and one
                // "RandPolyline" group. They are reset for every polygon.
                bool BGextendedPolyLineTreeNodeCreated = false;
                bool BGPolyLineTreeNodeCreated = false;
                setTreeList();

                // AppendNode FÜR DAS UNBOUND-MODE ERFORDERLICH!!!
                this.treeListBaugruben.BeginUnboundLoad();
                // Set right after BeginUnboundLoad, so an exception thrown before this point does
                // not trigger an EndUnboundLoad call that has no matching begin.
                unboundLoadStarted = true;

                // Runs inside the unbound load as well as the ClearNodes above, so the root node
                // below is the only top-level node.
                this.treeListBaugruben.Nodes.Clear();

                // The root's Tag is a string. callsetRibbons treats that as "Nothing", and
                // CustomDrawNodeCheckBox hides its check box.
                TreeListNode BGParentNode = this.treeListBaugruben.AppendNode(new object[] { "Baugruben" }, null);
                BGParentNode.Tag = ("Baugruben");

                // Sorts the shared data list itself, so the BG order in Baugrube.Data changes too,
                // not only the order shown in the tree.
                Baugrube.Data._Instance.listOfBG.Sort(Baugrube.Data.BG.CompareByBGID);

                int bgcounter = 0;
                foreach (Baugrube.Data.BG bgObj in Baugrube.Data._Instance.listOfBG)
                {
                    bgcounter++;

                    // Die BAUGRUBEN
                    TreeListNode BGNode = this.treeListBaugruben.AppendNode(new object[] { bgObj.ID.ToString() + ": " + bgObj.Name }, BGParentNode);

                    // BG nodes are matched only for the isNew overload and only until the first
                    // match clears isNewObject.
                    if (isNewObject)
                    {
                        if (!ReferenceEquals(treeListCompareObject, null))
                        {
                            // The cast to object forces reference comparison, so an equal but
                            // distinct BG does not match.
                            if ((object)bgObj == treeListCompareObject)
                            {
                                compareNode = BGNode;
                                isNewObject = false;
                            }
                        }
                    }

                    BGNode.Tag = bgObj;
                    // Each check box starts from the data object's IsVisible. Changes flow back
                    // through checkNode.
                    BGNode.Checked = bgObj.IsVisible;

                    // die Baugrubenpolylines
                    foreach (Baugrube.Data.BGPolygon BGObj in bgObj.PolygonList)
                    {
                        // Pumps the message queue once per polygon while the unbound load is still
                        // open, so other handlers of this control can run in the middle of a
                        // rebuild.
                        System.Windows.Forms.Application.DoEvents();

                        // The polygon's own node sits directly under its BG node at level 2, and
                        // its Tag is the polygon itself.
                        PolyLineTreeNode = this.treeListBaugruben.AppendNode(new object[] { BGObj.Name }, BGNode);

                        PolyLineTreeNode.Tag = BGObj;
                        PolyLineTreeNode.Checked = BGObj.IsVisible;

                        // Same reference test as for BG nodes. A polygon is found only if no BG
                        // matched first, because a BG match clears isNewObject.
                        if (isNewObject && !ReferenceEquals(treeListCompareObject, null))
                        {
                            if ((object)BGObj == treeListCompareObject)
                            {
                                compareNode = PolyLineTreeNode;
                                isNewObject = false;
                            }
                        }
                        //Every Polygon Draws its extended Polygons
                        BGextendedPolyLineTreeNodeCreated = false;
                        // Reset here as well as at the group creation, so no group node from the
                        // previous polygon is reused.
                        BGPolyLineTreeNodeCreated = false;
                        // An "ExtendedPolygon" gets its own "Arbeitsraum" node directly under the
                        // polygon. A "Slope" or "SlopeBerm" goes under one shared "Böschungen"
                        // group, which is created the first time such an item appears.
                        foreach (Baugrube.Data.BGPolygon tempPolygonObject in BGObj.ExtendedPolyLinesList)                        
                        {
                            // create polylinetreenode, same style as the bgpolyline node
                            // bgpolylines must be splitted into segments
                            if (tempPolygonObject.Type == "ExtendedPolygon")
                            {
                                 // The "Arbeitsraum" node is at level 3. callsetRibbons relies on
                                 // this when it reads ParentNode (the polygon) and
                                 // ParentNode.ParentNode (the BG) for this type.
                                 extendedPolyLinesTreelistNode = this.treeListBaugruben.AppendNode(new object[] { "Arbeitsraum" }, PolyLineTreeNode);
                                extendedPolyLinesTreelistNode.Tag = tempPolygonObject;
                                extendedPolyLinesTreelistNode.Checked = tempPolygonObject.IsVisible;
                            }
                            else
                            {
                                if (!BGextendedPolyLineTreeNodeCreated)
                                {
                                    // The group node gets no Tag. callsetRibbons therefore shows
                                    // "Nothing" for it, checkNode ignores it, and its check box is
                                    // still drawn.
                                    BGextendedPolyLineTreeNode = this.treeListBaugruben.AppendNode(new object[] { "B\u00F6schungen" }, PolyLineTreeNode);
                                    BGextendedPolyLineTreeNode.Expanded = true;
                                    BGextendedPolyLineTreeNodeCreated = true;
                                }

                                // Slope nodes are at level 4, under the group. callsetRibbons
                                // reaches the polygon through two ParentNode steps and the BG
                                // through three.
                                if (tempPolygonObject.Type == "Slope")
                                {
                                    //Create numbered Polgygon Nodes for the Slopes
                                    extendedPolyLinesTreelistNode = this.treeListBaugruben.AppendNode(new object[] { "Böschung " + numHatches.ToString() }, BGextendedPolyLineTreeNode);
                                    // The Tag set here is read back by the segment loop below,
                                    // which takes its segments from this node's Tag.
                                    extendedPolyLinesTreelistNode.Tag = tempPolygonObject;
                                    extendedPolyLinesTreelistNode.Checked = tempPolygonObject.IsVisible;
                                    numHatches++;
                                }
                                else if (tempPolygonObject.Type == "SlopeBerm")
                                {
                                    //Create numbered Polgygon Nodes for the Berms
                                    extendedPolyLinesTreelistNode = this.treeListBaugruben.AppendNode(new object[] { "Bankett " + numPolylines.ToString() }, BGextendedPolyLineTreeNode);
                                    extendedPolyLinesTreelistNode.Tag = tempPolygonObject;
                                    extendedPolyLinesTreelistNode.Checked = tempPolygonObject.IsVisible;
                                    numPolylines++;
                                }
                            }

                            //Always reset the treeIndex, because a new Polygon is drawn
                            treeIndexSegment = 1;

                            // Lists the segments of the polygon held by the node just created for
                            // this extended item, under that node.
                            foreach (Baugrube.Data.BGSegment extendedSegmentObj in ((Baugrube.Data.BGPolygon)extendedPolyLinesTreelistNode.Tag).SegmentList)
                            {
                                //Create different Segments in the TreeList Style "Segment + Number"
                                segmentTreeNode = this.treeListBaugruben.AppendNode(new object[] { "Segment " + treeIndexSegment.ToString() }, extendedPolyLinesTreelistNode);

                                segmentTreeNode.Tag = extendedSegmentObj;
                                // Segment matching uses Equals rather than a reference test and
                                // does not depend on isNewObject. Every matching segment
                                // overwrites compareNode, so the last one found wins.
                                if (isSelectedSegment && treeListCompareObject != null && (treeListCompareObject.Equals(extendedSegmentObj)))
                                {
                                    compareNode = segmentTreeNode;
                                    isNewObject = false;
                                }
                                treeIndexSegment++;
                            }
                        }
                        // The "RandPolyline" group is appended after all extended nodes, so it
                        // comes last among the polygon's children. It also has no Tag.
                        if (BGPolyLineTreeNodeCreated == false)
                        {
                            BGPolyLineTreeNode = this.treeListBaugruben.AppendNode(new object[] { "RandPolyline" }, PolyLineTreeNode);
                            BGPolyLineTreeNodeCreated = true;
                        }
                        treeIndexSegment = 1;
                        // The base polygon's segments are read from the polygon node's Tag and sit
                        // at level 4 under "RandPolyline". callsetRibbons handles them through its
                        // null-parent-Tag fallback.
                        foreach (Baugrube.Data.BGSegment BGSegment in ((Baugrube.Data.BGPolygon)PolyLineTreeNode.Tag).SegmentList)
                        {
                            //Create different Segments in the TreeList Style "Segment + Number"
                            segmentTreeNode = this.treeListBaugruben.AppendNode(new object[] { "Segment " + treeIndexSegment.ToString() }, BGPolyLineTreeNode);
                            segmentTreeNode.Tag = BGSegment;
                            if (isSelectedSegment && treeListCompareObject != null && (treeListCompareObject.Equals(BGSegment)))
                            {
                                compareNode = segmentTreeNode;
                                isNewObject = false;
                            }
                            treeIndexSegment++;
                        }
                    }
                }

                // Expands the nodes whose Ids were saved, refocuses the node with the saved Id,
                // and records compareNode in focusedNodeInTree.
                this.loadNodeStates(this.treeListBaugruben.Nodes, compareNode);

                //Focus Node in Baugrubentab and clear it
                if (focusedNodeInTree != null)
                {
                    // The compare node is focused after the Id-based focus restore, so it takes
                    // precedence. If no compare node was found, the value stored by an earlier
                    // rebuild stays in place.
                    this.treeListBaugruben.FocusedNode = focusedNodeInTree;
                }
                // Keeps the BG level visible even when the root's Id was not among the saved
                // expanded Ids.
                BGParentNode.Expanded = true;
                // EndUnboundLoad - (AppendNode FÜR DAS UNBOUND-MODE ERFORDERLICH!!!)
                unboundLoadStarted = false;
                // The flag is cleared first, so if EndUnboundLoad itself throws, the catch does
                // not call it a second time.
                this.treeListBaugruben.EndUnboundLoad();
            }
            catch
            {
                // A failed rebuild still ends the unbound load, so the tree is not left in it.
                if (unboundLoadStarted)
                    this.treeListBaugruben.EndUnboundLoad();
            }

            // These two calls run after the try and catch, so the project tree and the module
            // graphic are refreshed even when the rebuild failed.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            Baugrube.bgModuleInterface._Instance.RefreshModuleGraphic();
        }


        /// <summary>
        /// Checks the top-level nodes in order and stops at the first subtree that reports a match.
        /// </summary>
        public bool SetVisibilityOnExternalDataNode(torvaRel.garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            foreach (TreeListNode node in this.treeListBaugruben.Nodes)
            {
                if (SetVisibilityOnExternalDataNode(node, visibilityObject))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the node's Tag by type first and then by reference. The search descends only
        /// into nodes whose Tag type differs from the visibility object's type, so a same-type node
        /// holding a different object ends its branch. Example: when searching for a polygon, a
        /// different polygon's "Arbeitsraum" children are not searched.
        /// </summary>
        public bool SetVisibilityOnExternalDataNode(TreeListNode node, torvaRel.garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            if (node.Tag.GetType() == visibilityObject.GetType())
            {
                if (node.Tag == visibilityObject as Object)
                {
                    // The check box takes the external object's current visibility. The data
                    // object is not written here.
                    node.Checked = visibilityObject.GetExternalNodeVisibility();
                    return true;
                }
            }
            else
            {
                foreach (TreeListNode childNode in node.Nodes)
                {
                    if (SetVisibilityOnExternalDataNode(childNode, visibilityObject))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recurses only into expanded nodes, so a focused node inside a collapsed branch is not
        /// recorded and lastFocusedNode keeps its older value. Callers pass true at the top and
        /// false for the recursion, so the list is cleared once per save.
        /// </summary>
        public void saveNodeStates(TreeListNodes nodes, bool clearSoonSavedNodes)
        {
            if (clearSoonSavedNodes)
                this._listForLoadAndSaveExpandedNodes.Clear();

            foreach (TreeListNode node in nodes)
            {
                if (node.Focused)
                {
                    this.lastFocusedNode = node.Id.ToString();
                }

                if (node.Expanded)
                {
                    this._listForLoadAndSaveExpandedNodes.Add(node.Id.ToString());
                    this.saveNodeStates(node.Nodes, false);
                }
            }
        }

        /// <summary>
        /// Visits every node at every depth, unlike saveNodeStates. The focus restore by Id runs
        /// before the compare test, so a matching compare node is only recorded here.
        /// refreshTreeView focuses it afterwards.
        /// </summary>
        public void loadNodeStates(TreeListNodes nodes, TreeListNode newTreeNode)
        {
            // search For last Focused Node
            foreach (TreeListNode node in nodes)
            {
                if (node.Id.ToString() == this.lastFocusedNode)
                {
                    nodes.TreeList.FocusedNode = node;
                }

                if (this._listForLoadAndSaveExpandedNodes.Contains(node.Id.ToString()))
                {
                    node.Expanded = true;
                }

                if (!ReferenceEquals(newTreeNode, null))
                {
                    if ((object)newTreeNode == node)
                    {
                        focusedNodeInTree = node;
                        // Opens the compare node itself so that its children are visible. Its
                        // ancestors are opened only if their Ids were saved.
                        node.Expanded = true;
                    }
                }
                this.loadNodeStates(node.Nodes, newTreeNode);
            }
        }

        /// <summary>
        /// Runs the focus logic again for the node that is already focused, without waiting for a
        /// FocusedNodeChanged event.
        /// </summary>
        public void initializeFocusedTreeListNodeObject()
        {
            callsetRibbons(this.treeListBaugruben.FocusedNode);
        }

        /// <summary>
        /// Maps the focused node to the data objects around it through fixed ParentNode chains that
        /// depend on the depth layout built by refreshTreeView. It then fills the grid with the
        /// matching wrapper, sets the ribbon mode, highlights and zooms, and finally syncs the DGM
        /// horizon for the current BG.
        /// </summary>
        public void callsetRibbons(TreeListNode currentNode)
        {
            // Clearing the grid first means that branches which assign no wrapper, such as the
            // root, group nodes or a null node, leave an empty grid rather than the previous
            // object.
            propertyGridControl1.SelectedObject = null;
            if (currentNode == null)
            {
                // set ribbon enables to false
                xRibbonEasyBG_Baugrube._Instance.setRibbonItems(xRibbonEasyBG_Baugrube.BGRibbonSettings.Nothing);
                return;
            }

            // The type tests below use exact GetType comparisons, so subclasses of the data types
            // fall through every branch.
            this.selectedObject = currentNode.Tag;

            //For the Colors or the Baugruben-Node
            if (selectedObject == null || selectedObject.GetType() == typeof(string))
            {
                // set ribbon enables to false
                xRibbonEasyBG_Baugrube._Instance.setRibbonItems(xRibbonEasyBG_Baugrube.BGRibbonSettings.Nothing);
            }
            // ####### isCurrentNodeBG ####################################
            else if (this.selectedObject.GetType() == typeof(Baugrube.Data.BG))
            {
                // Selecting a BG clears the selected polygon. Grid edits on this BG therefore save
                // without recalculating extended polygons.
                this.selectedBGObject = (Baugrube.Data.BG)currentNode.Tag;
                this.selectedBGPolygonObject = null;
                Baugrube.Data.PropertyDataBG pdBG = new Baugrube.Data.PropertyDataBG();
                pdBG.LoadData(this.selectedBGObject);
                this.propertyGridControl1.SelectedObject = pdBG;
                xRibbonEasyBG_Baugrube._Instance.setRibbonItems(xRibbonEasyBG_Baugrube.BGRibbonSettings.Pit);
                notifySubModules(((Baugrube.Data.BG)currentNode.Tag));
                Baugrube.bgModuleInterface._Instance.RefreshModuleGraphic();
                // ZoomTo is a check button, so its Down state is the on/off switch for automatic
                // zooming.
                if (barButtonItemZoomTo.Down)
                {
                    Baugrube.bgModuleInterface._Instance.GC.ZoomToExtents(this.selectedBGObject.GetZoomExtents());
                }
            }
            // ####### isCurrentNodeBGPolygon ##############################
            else if (this.selectedObject.GetType() == typeof(Baugrube.Data.BGPolygon))
            {
                // The layout of the focused node decides the parent chains. An "ExtendedPolygon"
                // at level 3 has the polygon as parent and the BG as grandparent. A "Slope" or
                // "SlopeBerm" at level 4 has one more step for its "Böschungen" group. Any other
                // type is a base polygon at level 2, directly under its BG.
                Baugrube.Data.BGPolygon lbgPolygon = (Baugrube.Data.BGPolygon)this.selectedObject;
                bool isExtended = false;

                if (lbgPolygon.Type == "ExtendedPolygon")
                {
                    this.selectedBGObject = (Baugrube.Data.BG)currentNode.ParentNode.ParentNode.Tag;
                    this.selectedBGPolygonObject = (Baugrube.Data.BGPolygon)currentNode.ParentNode.Tag;
                    // ParentBaugrube is set again on every selection from the tree position, so
                    // the wrapper that loads next sees the BG the node is shown under.
                    lbgPolygon.ParentBaugrube = this.selectedBGObject;
                    Baugrube.Data.PropertyDataBaugrubeWorkArea pdBGW = new Baugrube.Data.PropertyDataBaugrubeWorkArea();
                    pdBGW.LoadData(lbgPolygon);
                    this.propertyGridControl1.SelectedObject = pdBGW;
                }
                else if (lbgPolygon.Type == "Slope")
                {
                    this.selectedBGObject = (Baugrube.Data.BG)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    this.selectedBGPolygonObject = (Baugrube.Data.BGPolygon)currentNode.ParentNode.ParentNode.Tag;
                    lbgPolygon.ParentBaugrube = this.selectedBGObject;
                    Baugrube.Data.PropertyDataBaugrubeSlope pdBGS = new Baugrube.Data.PropertyDataBaugrubeSlope();
                    pdBGS.LoadData(lbgPolygon);
                    this.propertyGridControl1.SelectedObject = pdBGS;
                }
                else if (lbgPolygon.Type == "SlopeBerm")
                {
                    this.selectedBGObject = (Baugrube.Data.BG)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    this.selectedBGPolygonObject = (Baugrube.Data.BGPolygon)currentNode.ParentNode.ParentNode.Tag;
                    lbgPolygon.ParentBaugrube = this.selectedBGObject;
                    Baugrube.Data.PropertyDataBaugrubeSlopeBerm pdBGSB = new Baugrube.Data.PropertyDataBaugrubeSlopeBerm();
                    pdBGSB.LoadData(lbgPolygon);
                    this.propertyGridControl1.SelectedObject = pdBGSB;
                }
                else
                {
                    // isExtended is set only in this base-polygon branch. Base polygons therefore
                    // get the PolygonEdit ribbon, and all extended items get the Polygon ribbon.
                    isExtended = true;
                    this.selectedBGObject = (Baugrube.Data.BG)currentNode.ParentNode.Tag;
                    this.selectedBGPolygonObject = (Baugrube.Data.BGPolygon)currentNode.Tag;
                    lbgPolygon.ParentBaugrube = this.selectedBGObject;
                    Baugrube.Data.PropertyDataBaugrube pdBG = new Baugrube.Data.PropertyDataBaugrube();
                    pdBG.LoadData(lbgPolygon);
                    this.propertyGridControl1.SelectedObject = pdBG;
                }

                // Highlights the selected polygon in the graphic before the ribbon and sub-modules
                // are updated.
                Baugrube.Graphics._Instance.drawCurrentObjectTGL(lbgPolygon);

                if (!isExtended)
                {
                    xRibbonEasyBG_Baugrube._Instance.setRibbonItems(xRibbonEasyBG_Baugrube.BGRibbonSettings.Polygon);
                }
                else
                {
                    xRibbonEasyBG_Baugrube._Instance.setRibbonItems(xRibbonEasyBG_Baugrube.BGRibbonSettings.PolygonEdit);
                }

                notifySubModules(this.selectedBGObject);
                if (barButtonItemZoomTo.Down)
                {
                    Baugrube.bgModuleInterface._Instance.GC.ZoomToExtents(lbgPolygon.GetZoomExtents());
                }
            }
            // ####### isCurrentNodeBGPolygonSegment #######################
            else if (this.selectedObject.GetType() == typeof(Baugrube.Data.BGSegment))
            {
                // A segment's parent node is either an extended item node (Arbeitsraum, slope or
                // berm) whose Tag is the polygon, or the Tag-less "RandPolyline" group. In the
                // second case the base polygon is taken from the grandparent.
                Baugrube.Data.BGSegment lbgSegment = (Baugrube.Data.BGSegment)(this.selectedObject);
                //Change the Parent Node by Segment Arbeitsraum
                Baugrube.Data.BGPolygon lbgPolygon = (Baugrube.Data.BGPolygon)currentNode.ParentNode.Tag;
                if (lbgPolygon == null)
                    lbgPolygon = (Baugrube.Data.BGPolygon)currentNode.ParentNode.ParentNode.Tag;

                // Worked depths: an Arbeitsraum segment is at level 4, with its BG three steps up.
                // A slope or berm segment is at level 5, with its BG four steps up. A base segment
                // under "RandPolyline" is at level 4, with its BG three steps up.
                if (lbgPolygon.Type == "ExtendedPolygon")
                {
                    this.selectedBGObject = (Baugrube.Data.BG)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    Baugrube.Data.PropertyDataSegmentWorkArea pdsWorkArea = new Baugrube.Data.PropertyDataSegmentWorkArea();
                    pdsWorkArea.LoadData(lbgSegment);
                    this.propertyGridControl1.SelectedObject = pdsWorkArea;
                    this.selectedBGPolygonObject = (Baugrube.Data.BGPolygon)currentNode.ParentNode.ParentNode.Tag;
                }
                else if (lbgPolygon.Type == "Slope")
                {
                    this.selectedBGObject = (Baugrube.Data.BG)currentNode.ParentNode.ParentNode.ParentNode.ParentNode.Tag;
                    Baugrube.Data.PropertyDataSegmentSlope pdsSlope = new Baugrube.Data.PropertyDataSegmentSlope();
                    pdsSlope.LoadData(lbgSegment);
                    this.propertyGridControl1.SelectedObject = pdsSlope;
                    this.selectedBGPolygonObject = (Baugrube.Data.BGPolygon)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                }
                else if (lbgPolygon.Type == "SlopeBerm")
                {
                    this.selectedBGObject = (Baugrube.Data.BG)currentNode.ParentNode.ParentNode.ParentNode.ParentNode.Tag;
                    Baugrube.Data.PropertyDataSegmentSlopeBerm pdsSlopeBerm = new Baugrube.Data.PropertyDataSegmentSlopeBerm();
                    pdsSlopeBerm.LoadData(lbgSegment);
                    this.propertyGridControl1.SelectedObject = pdsSlopeBerm;
                    this.selectedBGPolygonObject = (Baugrube.Data.BGPolygon)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                }
                else
                {
                    this.selectedBGObject = (Baugrube.Data.BG)currentNode.ParentNode.ParentNode.ParentNode.Tag;
                    Baugrube.Data.PropertyDataSegment pdsSegment = new Baugrube.Data.PropertyDataSegment();
                    pdsSegment.LoadData(lbgSegment);
                    this.propertyGridControl1.SelectedObject = pdsSegment;
                    // Base-polygon segments reuse lbgPolygon from the fallback above, so the
                    // selected polygon is the base boundary itself.
                    this.selectedBGPolygonObject = lbgPolygon;
                }

                xRibbonEasyBG_Baugrube._Instance.setRibbonItems(xRibbonEasyBG_Baugrube.BGRibbonSettings.Segment);
                Baugrube.Graphics._Instance.drawCurrentObjectTGL(lbgSegment);
                notifySubModules(this.selectedBGObject);
                if (barButtonItemZoomTo.Down)
                {
                    Baugrube.bgModuleInterface._Instance.GC.ZoomToExtents(lbgSegment.GetZoomExtents());
                }
            }

            // selectedBGObject is not reset by the "Nothing" branch, so this horizon lookup can
            // run for the BG of an earlier selection.
            if (this.selectedBGObject != null)
            {
                foreach (dgmHorizon dgmHorizon in dgmModuleInterface._Instance.GetHorizonList())
                {
                    // Looks for the first horizon whose Kennziffer equals the BG's HZDGM and hands
                    // it to xctrlEasyBGBaugrube. If none matches, that control keeps its current
                    // horizon.
                    if (selectedBGObject.HZDGM == dgmHorizon.InternalPropertyData.Kennziffer)
                    {
                        xctrlEasyBGBaugrube._Instance.SelectedDGMHorizon = (dgmHorizon);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Tells the polygon and Böschung sub-controls, in that order, to reload their work
        /// objects. The bgObject argument is not passed to either call.
        /// </summary>
        public void notifySubModules(Baugrube.Data.BG bgObject)
        {
            // SET BGOBJECT - note: PGIndex is set to 0 as default
            xctrlEasyBGPolygon._Instance.setWorkObjects();
            xctrlEasyBGBoeschung._Instance.setWorkObjects();
        }

        /// <summary>
        /// Posts the handling to the message queue so it runs after the grid's CellValueChanged
        /// processing returns. The follow-up can show dialogs, replace the tree and reassign the
        /// grid's object.
        /// </summary>
        private void propertyGridControl1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() => PerformAfterCellChanged(e)));
        }
        /// <summary>
        /// Dispatches on the exact wrapper type. Slope, berm and work-area wrappers ask for
        /// confirmation before saving. Segment slope wrappers are validated and save only a valid
        /// value. Every other wrapper saves immediately. Each save path ends with refreshTreeView
        /// on the focused node's Tag. That overload matches only segments, so for other nodes the
        /// focus comes back through the saved node Id.
        /// </summary>
        private void PerformAfterCellChanged(DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            if (propertyGridControl1.SelectedObject.GetType() == typeof(Baugrube.Data.PropertyDataBaugrubeSlope))
            {
                // Answering No keeps the edited value in the wrapper without saving it and skips
                // the rebuild.
                if (MessageBox.Show("Möchten Sie die Änderung der Böschungsdaten jetzt abschließen - es sei denn, Sie möchten Höhe oder Neigung noch ändern?",
                                        "Änderungen abschliessen?",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // Each named row calls SaveData with its own code string. A row with any other
                    // name saves nothing, but the tree is still rebuilt below.
                    if (e.Row.Name == "row")
                    {
                        ((Baugrube.Data.PropertyDataBaugrubeSlope)this.propertyGridControl1.SelectedObject).SaveData("TANB");
                    }
                    else if (e.Row.Name == "rowcellHoehe")
                    {
                        ((Baugrube.Data.PropertyDataBaugrubeSlope)this.propertyGridControl1.SelectedObject).SaveData("HN");
                    }
                    else if (e.Row.Name == "rowcellIsNeigung")
                    {
                        // calcValidSlopeValue returns -999 when the slope is accepted. Any other
                        // result is a height that appears in the rejection message. It is rounded
                        // to three decimals, so 2.34567 is shown and compared as 2.346.
                        double hn = Math.Round(Baugrube.Data._Instance.calcValidSlopeValue(((Baugrube.Data.PropertyDataBaugrubeSlope)this.propertyGridControl1.SelectedObject)._neigungBaugrube,
                                                                                        ((Baugrube.Data.PropertyDataBaugrubeSlope)this.propertyGridControl1.SelectedObject)._höheBöschung,
                                                                                        ((Baugrube.Data.PropertyDataBaugrubeSlope)this.propertyGridControl1.SelectedObject)._neigungEinheit), 3);
                        if (hn != -999)
                        {
                            DialogResult res = MessageBox.Show("Die Neigung " + ((Baugrube.Data.PropertyDataBaugrubeSlope)this.propertyGridControl1.SelectedObject)._neigungBaugrube.ToString()
                                                                + " " + ((Baugrube.Data.PropertyDataBaugrubeSlope)this.propertyGridControl1.SelectedObject)._neigungEinheit
                                                                + " ist unzulässig. Für die Höhe " + hn.ToString() + " Meter liegt die Neigung zu flach!",
                                    "Eingabefehler",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ((Baugrube.Data.PropertyDataBaugrubeSlope)this.propertyGridControl1.SelectedObject).SaveData("NB");
                        }
                    }

                    // The focused node's Tag is used as the compare object. Only segment Tags are
                    // matched by this overload.
                    this.refreshTreeView(this.treeListBaugruben.FocusedNode.Tag);
                }
            }
            else if (propertyGridControl1.SelectedObject.GetType() == typeof(Baugrube.Data.PropertyDataBaugrubeSlopeBerm))
            {
                if (MessageBox.Show("Möchten Sie die Änderung des Haltes jetzt abschließen?",
                                    "Änderungen abschliessen?",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // SAVE NODE DATA
                    ((Baugrube.Data.PropertyDataBase)this.propertyGridControl1.SelectedObject).SaveData();

                    // AFTER SAVE - REDIGITIZE THE WHOLE POLYLINE
                    if (this.selectedBGPolygonObject != null)
                    {
                        // After a berm change, the extended polygons of the selected BG and
                        // polygon are recalculated from the saved data before the tree is rebuilt.
                        Baugrube.Data._Instance.calculateExtendedPolygons(this.selectedBGObject, this.selectedBGPolygonObject, this.selectedBGObject.ID, false);
                    }
                    this.refreshTreeView(this.treeListBaugruben.FocusedNode.Tag);
                }

            }
            else if (propertyGridControl1.SelectedObject.GetType() == typeof(Baugrube.Data.PropertyDataBaugrubeWorkArea))
            {
                if (MessageBox.Show("Möchten Sie die Änderung des Arbeitsraumes jetzt abschließen?",
                                    "Änderungen abschliessen?",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // SAVE NODE DATA
                    ((Baugrube.Data.PropertyDataBaugrubeWorkArea)this.propertyGridControl1.SelectedObject).SaveData("ARBS");

                    // AFTER SAVE - REDIGITIZE THE WHOLE POLYLINE
                    if (this.selectedBGPolygonObject != null)
                    {
                        // The work area is saved with its own code string and then recalculated in
                        // the same way as a berm.
                        Baugrube.Data._Instance.calculateExtendedPolygons(this.selectedBGObject, this.selectedBGPolygonObject, this.selectedBGObject.ID, false);
                    }
                    this.refreshTreeView(this.treeListBaugruben.FocusedNode.Tag);
                }

            }
            else if (propertyGridControl1.SelectedObject.GetType() == typeof(Baugrube.Data.PropertyDataSegmentSlope))
            {
                //cell heigt and cells angle are the same
                if (e.Row.Name == "rowcellneigungHöhe")
                {
                    // Only the "rowcellneigungHöhe" row is validated and saved. Edits to other
                    // rows of a segment slope are not saved here. This check is not rounded,
                    // unlike the polygon slope check above.
                    double hn = Baugrube.Data._Instance.calcValidSlopeValue(((Baugrube.Data.PropertyDataSegmentSlope)this.propertyGridControl1.SelectedObject)._neigungSegment,
                                                                        ((Baugrube.Data.PropertyDataSegmentSlope)this.propertyGridControl1.SelectedObject)._neigungHöhe,
                                                                        ((Baugrube.Data.PropertyDataSegmentSlope)this.propertyGridControl1.SelectedObject)._neigungEinheit);
                    if (hn != -999)
                    {
                        // A rejected value is reported as a row error on the focused row instead
                        // of a message box, and nothing is saved.
                        this.propertyGridControl1.SetRowError(this.propertyGridControl1.FocusedRow.Properties, "Die Neigung " + ((Baugrube.Data.PropertyDataSegmentSlope)this.propertyGridControl1.SelectedObject)._neigungSegment.ToString()
                                                            + " " + ((Baugrube.Data.PropertyDataSegmentSlope)this.propertyGridControl1.SelectedObject)._neigungEinheit
                                                            + " ist unzulässig. Für die Höhe " + hn.ToString() + " Meter liegt die Neigung zu flach!");
                    }
                    else
                    {
                        // SAVE NODE DATA
                        ((Baugrube.Data.PropertyDataSegmentSlope)this.propertyGridControl1.SelectedObject).SaveData();
                        // The row error is replaced once the value has been accepted and saved.
                        this.propertyGridControl1.SetRowError(this.propertyGridControl1.FocusedRow.Properties, "");
                        // AFTER SAVE - REDIGITIZE THE WHOLE POLYLINE
                        if (this.selectedBGPolygonObject != null)
                        {
                            Baugrube.Data._Instance.calculateExtendedPolygons(this.selectedBGObject, this.selectedBGPolygonObject, this.selectedBGObject.ID, false);
                        }
                        this.refreshTreeView(this.treeListBaugruben.FocusedNode.Tag);
                    }
                }
            }
            else
            {
                ((Baugrube.Data.PropertyDataBase)this.propertyGridControl1.SelectedObject).SaveData();
                // In this branch the change is saved without confirmation. Extended polygons are
                // recalculated only when a polygon is selected, so edits on a BG node are saved
                // without recalculation.
                if (this.selectedBGPolygonObject != null)
                {
                    Baugrube.Data._Instance.calculateExtendedPolygons(this.selectedBGObject, this.selectedBGPolygonObject, this.selectedBGObject.ID, false);
                }
                this.refreshTreeView(this.treeListBaugruben.FocusedNode.Tag);
            }
        }

        /// <summary>
        /// Builds a new brush that the caller owns. None gives a solid Color.Empty brush and Solid
        /// uses the back color. Any other LineStyle is cast by its numeric value to a HatchStyle,
        /// so the resulting pattern depends on the two enums' numeric values.
        /// </summary>
        public static Brush ForceCreateLineBrush(DevExpress.Utils.AppearanceObject foreAppearance, DevExpress.XtraTreeList.LineStyle lineStyle)
        {
            if (lineStyle == LineStyle.None)
            {
                return new System.Drawing.SolidBrush(System.Drawing.Color.Empty);
            }
            if (lineStyle == LineStyle.Solid)
            {
                return new System.Drawing.SolidBrush(foreAppearance.BackColor);
            }
            return new System.Drawing.Drawing2D.HatchBrush((System.Drawing.Drawing2D.HatchStyle)lineStyle, foreAppearance.BackColor, Color.Empty);
        }

        /// <summary>
        /// Setting Handled skips the default check box painting, so the root (string Tag) and
        /// segment nodes show no box. Nodes with a null Tag, such as group nodes, still get one.
        /// Exceptions are shown in a message box instead of escaping the paint event.
        /// </summary>
        private void treeListBaugruben_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
        {
            try
            {
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag.GetType() == typeof(string) || e.Node.Tag.GetType() == typeof(Baugrube.Data.BGSegment))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Picks the node image index: 0 for a BG, 1 for slopes and berms, 2 for base polygons and
        /// "ExtendedPolygon" items, 3 for segments, and -1 for everything else, which shows no
        /// image. Null nodes and null Tags are left as they are.
        /// </summary>
        private void treeListBaugruben_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
                return;

            if (e.Node.Tag.GetType() == typeof(Baugrube.Data.BG))
            {
                e.NodeImageIndex = 0;
            }
            else if (e.Node.Tag.GetType() == typeof(Baugrube.Data.BGPolygon))
            {
                if (((Baugrube.Data.BGPolygon)e.Node.Tag).Type == "Slope" || ((Baugrube.Data.BGPolygon)e.Node.Tag).Type == "SlopeBerm")
                {
                    e.NodeImageIndex = 1;
                }
                else
                {
                    e.NodeImageIndex = 2;
                }
            }
            else if (e.Node.Tag.GetType() == typeof(Baugrube.Data.BGSegment))
            {
                e.NodeImageIndex = 3;
            }
            else
            {
                e.NodeImageIndex = -1;
            }
        }

        /// <summary>
        /// Loads each toolbar image by name at 24 by 24 from the shared image manager. It is called
        /// once from the control's Load handler.
        /// </summary>
        public void setImages()
        {
            barButtonItemSelectSegment.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("aaa_meetpoint.svg", true, 24, 24);
            barButtonItemZoomTo.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("aaa_targetzoom.svg", true, 24, 24);
            barButtonItemTreeOpenAll.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("x_expand.svg", true, 24, 24);
            barButtonItemTreeClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("x_collapse.svg", true, 24, 24);
            barButtonItemSortDown.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("laa_sort_3_down.svg", true, 24, 24);
            barButtonItemSortUp.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("laa_sort_3_up.svg", true, 24, 24);
        }

        /// <summary>
        /// Runs after the user changes a check box. Every change is passed on to checkNode.
        /// </summary>
        private void treeListBaugruben_AfterCheckNode(object sender, NodeEventArgs e)
        {
            checkNode(e.Node);
        }

        /// <summary>
        /// The interface test comes before the BGPolygon test, so an object that matches both goes
        /// the interface way. That path sets the visibility through the interface and then updates
        /// the matching node of the project tree. A tagged node of any other type changes no data,
        /// but the graphic is redrawn for every non-null Tag.
        /// </summary>
        private void checkNode(TreeListNode node)
        {
            if (node.Tag != null)
            {
                if (node.Tag is torvaRel.garvotor_interface_commonnode_external_visibility)
                {
                    torvaRel.garvotor_interface_commonnode_external_visibility extObj = (torvaRel.garvotor_interface_commonnode_external_visibility)node.Tag;
                    extObj.SetExternalNodeVisibility(node.Checked);
                    if (Baugrube.bgModuleInterface._Instance.ProjectRootNode.InternalObject is torvaRel.garvotor_interface_commonnode_external)
                    {
                        torvaRel.garvotor_interface_commonnode_external extNodeObj = (torvaRel.garvotor_interface_commonnode_external)Baugrube.bgModuleInterface._Instance.ProjectRootNode.InternalObject;
                        bool visibilityOfNodeSet = projectManagermentUI._Instance.SetVisibilityOnBaseDataNode(extNodeObj, extObj);
                    }
                }
                else if (node.Tag.GetType() == typeof(Baugrube.Data.BGPolygon))
                {
                    ((Baugrube.Data.BGPolygon)node.Tag).IsVisible = node.Checked;
                }
                Baugrube.bgModuleInterface._Instance.RefreshModuleGraphic();
            }

        }
        /// <summary>
        /// Keeps picking segments in the graphic until the input is no longer a selection. Each
        /// pick rebuilds the tree with that segment as the compare object, so its node becomes
        /// focused. The context is closed only after the loop ends.
        /// </summary>
        private void barButtonItemSelectSegment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            graphicInteractiveContext IC = Baugrube.bgModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            IC.AddSelectionByType(typeof(Baugrube.Data.BGSegment));
            IC.DisplayText("Wählen Sie ein Baugrubensegment");

            while (IC.SelectObject() == InputKind.InputSelect)
            {
                Baugrube.Data.BGSegment lSeg = (Baugrube.Data.BGSegment)IC.SelectedObject;
                this.refreshTreeView(lSeg);
            }

            IC.CloseContext();
        }

        /// <summary>
        /// Images are loaded first, then the tree is built. After that, the last BG under the root
        /// is focused if there is one, which runs callsetRibbons for it.
        /// </summary>
        private void xctrlEasyBGBaugruben_Load(object sender, EventArgs e)
        {
            this.setImages();
            // Refresh Treeview
            this.refreshTreeView();

            if (this.treeListBaugruben.Nodes[0].Nodes.Count > 0)
                this.treeListBaugruben.FocusedNode = this.treeListBaugruben.Nodes[0].Nodes[this.treeListBaugruben.Nodes[0].Nodes.Count - 1];
            // Allows dragging only one node at a time. The drop itself is handled by
            // treeListBaugruben_DragDrop.
            this.treeListBaugruben.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
        }

        /// <summary>
        /// Acts only on the direct children of the root, which are the BG nodes. Each node is
        /// unchecked and checkNode is called for it explicitly. Polygon and extended nodes below
        /// keep their check state and data visibility.
        /// </summary>
        private void contextInvisibleAll(object sender, EventArgs e)
        {
            foreach (TreeListNode n in this.treeListBaugruben.Nodes[0].Nodes)
            {
                n.Checked = false;
                this.checkNode(n);
            }
        }
        /// <summary>
        /// The mirror of contextInvisibleAll: it checks every BG node under the root and calls
        /// checkNode for each one.
        /// </summary>
        private void contextVisibleAll(object sender, EventArgs e)
        {
            foreach (TreeListNode n in this.treeListBaugruben.Nodes[0].Nodes)
            {
                n.Checked = true;
                this.checkNode(n);
            }
        }
        /// <summary>
        /// Builds a new classic ContextMenu each time the tree raises Load and attaches it,
        /// replacing the instance created with the field.
        /// </summary>
        private void treeListBaugruben_Load(object sender, EventArgs e)
        {
            this.contextMenuBaugruben = new System.Windows.Forms.ContextMenu();

            System.Windows.Forms.MenuItem invisibleAll = new System.Windows.Forms.MenuItem("Alle Unsichtbar stellen");
            invisibleAll.Click += new EventHandler(this.contextInvisibleAll);
            int invisibleAllIndex = this.contextMenuBaugruben.MenuItems.Add(invisibleAll);

            System.Windows.Forms.MenuItem visibleAll = new System.Windows.Forms.MenuItem("Alle Sichtbar stellen");
            visibleAll.Click += new EventHandler(this.contextVisibleAll);
            int visibleAllIndex = this.contextMenuBaugruben.MenuItems.Add(visibleAll);

            this.treeListBaugruben.ContextMenu = this.contextMenuBaugruben;
        }

        /// <summary>
        /// Any new BG causes a full rebuild. The saved expanded and focused state carries over by
        /// node Id.
        /// </summary>
        private void baugrube_BGCreated(object sender, EventArgs e)
        {
            this.refreshTreeView();
        }

        /// <summary>
        /// Only senders that implement the external visibility interface are handled. Others are
        /// ignored.
        /// </summary>
        private void baugrube_VisibilityChanged(object sender, EventArgs e)
        {
            if (sender is torvaRel.garvotor_interface_commonnode_external_visibility)
                this.SetVisibilityOnExternalDataNode((torvaRel.garvotor_interface_commonnode_external_visibility)sender);
        }

        /// <summary>
        /// Opens every node at every level, including the "Böschungen" and "RandPolyline" groups.
        /// </summary>
        private void barButtonItemTreeOpenAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.treeListBaugruben.ExpandAll();
        }

        /// <summary>
        /// Collapses everything and then reopens the top-level nodes, so the root stays open and
        /// the BG nodes remain visible.
        /// </summary>
        private void barButtonItemTreeClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.treeListBaugruben.CollapseAll();
            foreach (TreeListNode tln in this.treeListBaugruben.Nodes)
            {
                tln.Expanded = true;
            }
        }

        /// <summary>
        /// Only image index 0 is changed, using node Id order: a dragged node with a smaller Id
        /// than the target gets 2, otherwise it gets 1. Other indexes are left as they are.
        /// </summary>
        private void treeListBaugruben_CalcNodeDragImageIndex(object sender, DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs e)
        {
            // Allow a drop when a node is directly over the other node.
            TreeListNode DraggedNode = e.DragArgs.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            if (e.ImageIndex == 0)
            {

                if (DraggedNode.Id < e.Node.Id)
                {
                    e.ImageIndex = 2;
                }
                else
                {
                    e.ImageIndex = 1;
                }
            }
        }

        private void treeListBaugruben_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// The effect is set to None before the node is moved here by hand. The tree move is first
        /// decided by levels. The data update then runs only when the target holds a BGPolygon or a
        /// BG and the dragged node holds a polygon. Example: dragging a polygon of BG A onto a
        /// polygon of BG B. Both are level 2 with different parents, so the dragged node moves
        /// under B's node, takes the target's index, and creatingBoundaryStructure moves the
        /// polygon into B's PolygonList.
        /// </summary>
        public void treeListBaugruben_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            // get the Dragged TreeListnode
            TreeListNode draggedNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            // Point relative to the TreeList.
            System.Drawing.Point siblingpoint = treeListBaugruben.PointToClient(new System.Drawing.Point(e.X, e.Y));
            // Get Hit information.
            DevExpress.XtraTreeList.TreeListHitTest hit = treeListBaugruben.ViewInfo.GetHitTest(siblingpoint);
            // get the Target TreeListNode
            TreeListNode TargetNode = hit.Node;
            // A drop on empty space, or a node dropped on itself, changes nothing.
            if (TargetNode == null)
                return;

            TreeListNode destinationNodeForIndexNode;
            Baugrube.Data.BG baugrubeZiel;

            if (TargetNode == draggedNode)
                return;

            // Nodes that share a parent skip this block and are only reordered by SetNodeIndex
            // below.
            if (TargetNode.ParentNode != draggedNode.ParentNode)
            {
                // Nodes with the same Level were dropped on each other -> Same level means of course := Same Parentnode
                if (TargetNode.Level == draggedNode.Level)
                {
                    // Move the dragged node to the new parent
                    bool movednode = treeListBaugruben.MoveNode(draggedNode, TargetNode.ParentNode);
                }
                //An boundary was dropped on another boundary -> this is desired 
                //So just put the boundary in the boundary and set the sort index of it
                else if (TargetNode.Level < draggedNode.Level)
                {
                    // You are not allowed to drag a polygon onto the baugrube node
                    if (TargetNode.Level == 0)
                    {
                        DialogResult res = MessageBox.Show("Das Polygon kann nicht auf die Baugrube gezogen werden. Sortier-Index bleibt unverändert.", "Warnung",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        // Move the dragged node to the new parent
                        bool movednode = treeListBaugruben.MoveNode(draggedNode, TargetNode);
                    }
                }
                else
                {
                    // A target deeper than the dragged node is refused.
                    return;
                }
            }
            // Set the new index of the dragged node to the droptarget index   
            treeListBaugruben.SetNodeIndex(draggedNode, treeListBaugruben.GetNodeIndex(TargetNode));

            // In case of a baugrube polygon is selected, the destinattion index is the node target index and not the destination index
            // Because if a polygon is dragged and moved into another baugrube, the destination index is the polygon nodes index
            // and not the TargetNode (the baugrube node)            
            if (TargetNode.Tag.GetType() == typeof(Baugrube.Data.BGPolygon))
            {
                // When the target is a polygon, its parent BG node is the destination whose child
                // order sets the sort indexes.
                destinationNodeForIndexNode = TargetNode.ParentNode;
                baugrubeZiel = (Baugrube.Data.BG)(TargetNode.ParentNode.Tag);
                creatingBoundaryStructure(draggedNode, destinationNodeForIndexNode, baugrubeZiel, TargetNode);
            }
            else if (TargetNode.Tag.GetType() == typeof(Baugrube.Data.BG) && draggedNode.Tag is Baugrube.Data.BGPolygon)
            {
                destinationNodeForIndexNode = TargetNode;
                baugrubeZiel = (Baugrube.Data.BG)(TargetNode.Tag);
                creatingBoundaryStructure(draggedNode, destinationNodeForIndexNode, baugrubeZiel, TargetNode);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// The dragged polygon is added to the target BG's list before it is removed from the
        /// source list. List.Remove takes out the first occurrence, so a drop within the same BG
        /// removes the original entry and keeps the appended one. The SortIndex values are then
        /// rewritten as 0, 1, 2 and so on, from the destination node's current child order, and
        /// sortPolygons reorders the list to match. Every child of the destination node must hold a
        /// BGPolygon Tag.
        /// </summary>
        private void creatingBoundaryStructure(TreeListNode draggedNode, TreeListNode TargetNode, Baugrube.Data.BG baugrubeZiel, TreeListNode baugrubeNode)
        {
            // Change the BG-Object of the drag object and destination object + delete the transferred polygon in the source-index
            Baugrube.Data.BGPolygon boundary = (Baugrube.Data.BGPolygon)draggedNode.Tag;
            Baugrube.Data.BGPolygon tempboundary = boundary;
            Baugrube.Data.BG baugrubeQuelle = boundary.ParentBaugrube;
            //Add the boundary to the new Destinations Baugrube
            baugrubeZiel.PolygonList.Add(tempboundary);
            //Change the Parent Baugrube of the Boundary
            boundary.ParentBaugrube = baugrubeZiel;
            // BGID is kept in step with ParentBaugrube so that the polygon refers to its new owner
            // by ID as well.
            boundary.BGID = baugrubeZiel.ID;
            //Remove the boundary in the previous source polygonlist and add it in the target node
            baugrubeQuelle.PolygonList.Remove(tempboundary);

            //New Node <-> New Sortindex
            int newIndex = 0;
            foreach (TreeListNode node in TargetNode.Nodes)
            {
                ((Baugrube.Data.BGPolygon)node.Tag).SortIndex = newIndex;
                newIndex++;
            }
            baugrubeZiel.sortPolygons();
        }

        /// <summary>
        /// Sets the background by depth: the root is green and BG rows are light gray. Every row
        /// gets black text, and rows below the BG level take the tree's font. A focused node gets
        /// the green background, which overrides the level color.
        /// </summary>
        private void treeListBaugruben_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            System.Drawing.Color selectedColor = Color.Green;

            if (e.Node.Level == 0 || e.Node.Level == 1)
            {
                e.Appearance.ForeColor = Color.Black;
                try
                {
                    if (e.Node.Level == 0)
                    {
                        e.Appearance.BackColor = Color.FromArgb(101, 179, 58);
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.Node.Level == 2 )
            {
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.Font = treeListBaugruben.Font;
            }
            else if (e.Node.Level > 2)
            {
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.Font = treeListBaugruben.Font;
            }
            else
            {
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.Font = treeListBaugruben.Font;
            }

            if (e.Node.Focused)
            {
                e.Appearance.BackColor = Color.FromArgb(101, 179, 58);
            }
        }

        /// <summary>
        /// Only the root row gets a fixed height of 24. Other rows keep the height that
        /// AutoNodeHeight calculates.
        /// </summary>
        private void treeListBaugruben_CalcNodeHeight(object sender, DevExpress.XtraTreeList.CalcNodeHeightEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                e.NodeHeight = 24;
            }
        }

        /// <summary>
        /// Needs a BG selected through callsetRibbons. Only an explicit No from the confirmation
        /// stops it. Any other dialog result lets sortByHeight(true) run, followed by a full
        /// rebuild.
        /// </summary>
        private void barButtonItemSortUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (selectedBGObject == null)
                return;

            if (garvotorMessageBox.ShowMessage("Soll die Baugrubenreihenfolge von Grundwasseroberfläche \"" + selectedBGObject.Name + "\" wirklich neu sortiert werden? ") == DialogResult.No)
            {
                return;
            }

            selectedBGObject.sortByHeight(true);
            this.refreshTreeView();
        }

        /// <summary>
        /// Same as the ascending sort, but it calls sortByHeight(false).
        /// </summary>
        private void barButtonItemSortDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (selectedBGObject == null)
                return;

            if (garvotorMessageBox.ShowMessage("Soll die Baugrubenreihenfolge von Grundwasseroberfläche \"" + selectedBGObject.Name + "\" wirklich neu sortiert werden? ") == DialogResult.No)
            {
                return;
            }

            selectedBGObject.sortByHeight(false);
            this.refreshTreeView();
        }

        /// <summary>
        /// Lays out the tree at the top, the property grid below it and the description panel at
        /// the bottom. It also builds the toolbar with six buttons and connects the tree, grid,
        /// button and control events that the handlers above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlEasyBGBaugruben));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.treeListBaugruben = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemSelectSegment = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemZoomTo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTreeOpenAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTreeClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSortUp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSortDown = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListBaugruben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add(this.propertyGridControl1);
            this.layoutControl1.Controls.Add(this.treeListBaugruben);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 60);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(308, 578);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(8, 512);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridControl1;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(292, 58);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 10;
            this.propertyDescriptionControl1.TabStop = false;
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControl1.Location = new System.Drawing.Point(8, 352);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControl1.Size = new System.Drawing.Size(292, 158);
            this.propertyGridControl1.TabIndex = 9;
            this.propertyGridControl1.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl1_CellValueChanged);
            // 
            // treeListBaugruben
            // 
            this.treeListBaugruben.ActiveFilterEnabled = false;
            this.treeListBaugruben.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.treeListBaugruben.Appearance.EvenRow.Options.UseForeColor = true;
            this.treeListBaugruben.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeListBaugruben.Location = new System.Drawing.Point(8, 8);
            this.treeListBaugruben.Name = "treeListBaugruben";
            this.treeListBaugruben.OptionsBehavior.AutoNodeHeight = true;
            this.treeListBaugruben.OptionsView.AutoWidth = false;
            this.treeListBaugruben.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListBaugruben.OptionsView.ShowColumns = false;
            this.treeListBaugruben.OptionsView.ShowHorzLines = false;
            this.treeListBaugruben.OptionsView.ShowIndicator = false;
            this.treeListBaugruben.OptionsView.ShowSummaryFooter = true;
            this.treeListBaugruben.OptionsView.ShowVertLines = false;
            this.treeListBaugruben.Size = new System.Drawing.Size(292, 342);
            this.treeListBaugruben.TabIndex = 4;
            this.treeListBaugruben.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeListBaugruben_GetSelectImage);
            this.treeListBaugruben.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListBaugruben_NodeCellStyle);
            this.treeListBaugruben.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListBaugruben_AfterCheckNode);
            this.treeListBaugruben.CalcNodeHeight += new DevExpress.XtraTreeList.CalcNodeHeightEventHandler(this.treeListBaugruben_CalcNodeHeight);
            this.treeListBaugruben.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListBaugruben_FocusedNodeChanged);
            this.treeListBaugruben.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeListBaugruben_CustomDrawNodeCheckBox);
            this.treeListBaugruben.Load += new System.EventHandler(this.treeListBaugruben_Load);
            this.treeListBaugruben.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListBaugruben_DragDrop);
            this.treeListBaugruben.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListBaugruben_DragOver);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(308, 578);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeListBaugruben;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(294, 344);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.propertyGridControl1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 344);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(294, 160);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.propertyDescriptionControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 504);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(294, 60);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSelectSegment,
            this.barButtonItemTreeOpenAll,
            this.barButtonItemTreeClose,
            this.barButtonItemSortUp,
            this.barButtonItemSortDown,
            this.barButtonItemZoomTo});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 11;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectSegment),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemZoomTo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTreeOpenAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTreeClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSortUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSortDown)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // barButtonItemSelectSegment
            // 
            this.barButtonItemSelectSegment.Caption = "Segment auswählen";
            this.barButtonItemSelectSegment.Id = 0;
            this.barButtonItemSelectSegment.Name = "barButtonItemSelectSegment";
            this.barButtonItemSelectSegment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectSegment_ItemClick);
            // 
            // barButtonItemZoomTo
            // 
            this.barButtonItemZoomTo.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemZoomTo.Caption = "Auf Auswahl zoomen";
            this.barButtonItemZoomTo.Id = 10;
            this.barButtonItemZoomTo.Name = "barButtonItemZoomTo";
            // 
            // barButtonItemTreeOpenAll
            // 
            this.barButtonItemTreeOpenAll.Caption = "Alle aufklappen";
            this.barButtonItemTreeOpenAll.Id = 1;
            this.barButtonItemTreeOpenAll.Name = "barButtonItemTreeOpenAll";
            this.barButtonItemTreeOpenAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTreeOpenAll_ItemClick);
            // 
            // barButtonItemTreeClose
            // 
            this.barButtonItemTreeClose.Caption = "Alle zuklappen";
            this.barButtonItemTreeClose.Id = 2;
            this.barButtonItemTreeClose.Name = "barButtonItemTreeClose";
            this.barButtonItemTreeClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTreeClose_ItemClick);
            // 
            // barButtonItemSortUp
            // 
            this.barButtonItemSortUp.Caption = "Aufsteigend sortieren";
            this.barButtonItemSortUp.Id = 8;
            this.barButtonItemSortUp.Name = "barButtonItemSortUp";
            this.barButtonItemSortUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSortUp_ItemClick);
            // 
            // barButtonItemSortDown
            // 
            this.barButtonItemSortDown.Caption = "Absteigend sortieren";
            this.barButtonItemSortDown.Id = 9;
            this.barButtonItemSortDown.Name = "barButtonItemSortDown";
            this.barButtonItemSortDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSortDown_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(308, 60);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 638);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(308, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 60);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 578);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(308, 60);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 578);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("Slope", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.Slope"))));
            this.svgImageCollection1.Add("image1", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.image1"))));
            this.svgImageCollection1.Add("image2", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.image2"))));
            this.svgImageCollection1.Add("image3", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.image3"))));
            // 
            // xctrlEasyBGBaugruben
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlEasyBGBaugruben";
            this.Size = new System.Drawing.Size(308, 638);
            this.Load += new System.EventHandler(this.xctrlEasyBGBaugruben_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListBaugruben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
