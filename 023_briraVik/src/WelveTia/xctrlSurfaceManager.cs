/*
 * Shows every surface of the shared Fachkonzept model as a checkable tree, with a property grid
 * below it, and keeps the tree, the model's active selection and its visibility flags in step.
 * setDataSource rebuilds the whole tree from ism._SurfaceList, storing each model object, or a
 * NodeType category value, in the hidden tag_nodeValue column, and restores expansion, focus and
 * scroll position around the rebuild. Focusing a node walks up its ancestors to collect surface,
 * category and child object and passes them to setActObject; selectNode does the reverse and finds
 * the node for the active objects. Checking a node writes its visibility flag back to the model,
 * and the toolbar button deletes the focused object or a whole category after confirmation.
 * isSettingDS stays set during a rebuild so the focus events that the rebuild raises are ignored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;

using LanbeTec;
using garvotor_Imagemanagement;
using TorlaVia;

namespace WelveTia
{
    /// <summary>
    /// The private constructor means callers reach this control only through _Instance.
    /// </summary>
    public sealed class xctrlSurfaceManager : DevExpress.XtraEditors.XtraUserControl
    {
        #region Felder
        /// <summary>
        /// Backing field for _Instance; null until the first access.
        /// </summary>
        private static xctrlSurfaceManager instance;
        /// <summary>
        /// True while setDataSource rebuilds the tree; treeListSurfaces_FocusedNodeChanged returns
        /// early while it is set, so focus changes caused by clearing, appending and selectNode do
        /// not push a selection into the model.
        /// </summary>
        private bool isSettingDS;
        /// <summary>
        /// Expansion state captured before a rebuild. Each entry is {tag value, surface}; the
        /// surface is filled only for NodeType category entries, because every surface has its own
        /// category nodes carrying equal enum values, whereas model objects are told apart by
        /// reference alone.
        /// </summary>
        private System.Collections.Generic.List<object[]> ExpandedTreeNodes = new System.Collections.Generic.List<object[]>();
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSurfaces;
        private DevExpress.XtraTreeList.TreeList treeListSurfaces;
        private DevExpress.XtraLayout.LayoutControlItem lc_treeListSurfaces;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlSurface;
        private DevExpress.XtraLayout.LayoutControlItem lc_propertyGridControlSurface;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteObject;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        #endregion
        #region Konstruktoren
        /// <summary>
        /// Icons are set after InitializeComponent because the toolbar button must exist before its
        /// image can be assigned.
        /// </summary>
        private xctrlSurfaceManager()
        {
            InitializeComponent();
            setIcons();
        }
        #endregion
        #region Eigenschaften
        /// <summary>
        /// Creates the control on first access and returns that same object on every later access;
        /// no locking is done around the creation.
        /// </summary>
        public static xctrlSurfaceManager _Instance
        {
            get
            {
                if (instance == null) { instance = new xctrlSurfaceManager(); }
                return instance;
            }
        }
        #endregion
        #region Methoden
        private void setIcons()
        {
            // Takes the delete button's image from the image management singleton at 24 x 24
            // pixels.
            barButtonItemDeleteObject.ImageOptions.Image = Management._Instance.GetImage("116.png", true, 24, 24);
        }
        /// <summary>
        /// Rebuilds the whole tree from the model. Order matters: scroll position and expanded
        /// nodes are read before Nodes.Clear destroys them, the tree is refilled, selectNode
        /// focuses the node for the active objects, saved expansion is reapplied, and only then are
        /// the top row and horizontal offset restored. Resulting levels: 0 surface, 1 category, 2
        /// station, profile, point or volume, 3 points of a station or profile.
        /// </summary>
        public void setDataSource()
        {
            // Suppresses the focus handler until the rebuild finishes at the end of this method.
            isSettingDS = true;
            bool isDataLoaded = Fachkonzept._Instance.IsDataLoaded;
            // Collects every point placed under a station or profile during this call; it is not
            // reset per surface, so it spans all surfaces handled so far.
            System.Collections.Generic.List<GARVOTOR_SurfacePoint> l_SurfacePoints = new System.Collections.Generic.List<GARVOTOR_SurfacePoint>();
            int topVisibleNodeIndex = treeListSurfaces.TopVisibleNodeIndex;
            int leftCoordinate = (int)treeListSurfaces.LeftCoord;
            // Old entries are dropped first so expansion saved by earlier rebuilds does not pile
            // up.
            ExpandedTreeNodes.Clear();
            saveAllExpandedNodes();
            treeListSurfaces.Nodes.Clear();
            // Stays null, so every surface is appended as a root node.
            TreeListNode node = null;
            foreach(GARVOTOR_Surface garvotor_surface in Fachkonzept._Instance.ism._SurfaceList.Values)
            {
                // Each node's data array maps by column position: index 0 is the visible Name
                // text, index 1 the hidden tag_nodeValue holding the model object that the other
                // handlers read back.
                TreeListNode node2 = treeListSurfaces.AppendNode(new object[] { "Fläche - " + garvotor_surface._SurfaceName + ")", garvotor_surface }, node);
                node2.Checked = garvotor_surface._IsVisible;
                
                // Ramp surfaces get Stationen and Querschnitte category nodes with their points
                // nested under each station or profile; every other surface type gets a single
                // Punkte category with the points directly beneath it.
                if (garvotor_surface._SurfaceType == GARVOTOR_Surface.SurfaceType.Rampe)
                {
                    // The category node's tag is the NodeType enum value itself, boxed; the
                    // handlers recognise category nodes by that type.
                    TreeListNode node_stations = treeListSurfaces.AppendNode(new object[] { GARVOTOR_Surface.NodeType.Stationen.ToString(), GARVOTOR_Surface.NodeType.Stationen }, node2);
                    node_stations.Checked = garvotor_surface._StationsAreVisible;
                    foreach (GARVOTOR_RampStation garvoTor_RampStation in garvotor_surface._StationList)
                    {
                        TreeListNode node3 = treeListSurfaces.AppendNode(new object[] { "STA " + garvoTor_RampStation._Station.ToString(), garvoTor_RampStation }, node_stations);
                        node3.Checked = garvoTor_RampStation._IsVisible;
                        foreach (string sPName in garvoTor_RampStation._PointNameList)
                        {
                            // Stations and profiles hold point names only, so each point is
                            // resolved on the surface by name; a point named by both a station and
                            // a profile is appended under both.
                            GARVOTOR_SurfacePoint garvoTor_SurfacePoint = garvotor_surface.getSurfacePointByName(sPName);
                            TreeListNode node5 = treeListSurfaces.AppendNode(new object[] { "Pkt - " + garvoTor_SurfacePoint._PointName + ")", garvoTor_SurfacePoint }, node3);
                            node5.Checked = garvoTor_SurfacePoint._IsVisible;
                            l_SurfacePoints.Add(garvoTor_SurfacePoint);
                        }
                    }
                    TreeListNode node_profiles = treeListSurfaces.AppendNode(new object[] { GARVOTOR_Surface.NodeType.Querschnitte.ToString(), GARVOTOR_Surface.NodeType.Querschnitte }, node2);
                    node_profiles.Checked = garvotor_surface._ProfilesAreVisible;
                    foreach (GARVOTOR_RampProfile garvoTor_RampProfile in garvotor_surface._ProfileList)
                    {
                        TreeListNode node4 = treeListSurfaces.AppendNode(new object[] { "Q " + garvoTor_RampProfile._Station, garvoTor_RampProfile }, node_profiles);
                        node4.Checked = garvoTor_RampProfile._IsVisible;
                        foreach (string sPName in garvoTor_RampProfile._PointNameList)
                        {
                            GARVOTOR_SurfacePoint garvoTor_SurfacePoint = garvotor_surface.getSurfacePointByName(sPName);
                            TreeListNode node6 = treeListSurfaces.AppendNode(new object[] { "Pkt - " + garvoTor_SurfacePoint._PointName + ")", garvoTor_SurfacePoint }, node4);
                            node6.Checked = garvoTor_SurfacePoint._IsVisible;
                            l_SurfacePoints.Add(garvoTor_SurfacePoint);
                        }
                    }
                }
                else
                {
                    TreeListNode node_points = treeListSurfaces.AppendNode(new object[] { GARVOTOR_Surface.NodeType.Punkte.ToString(), GARVOTOR_Surface.NodeType.Punkte }, node2);
                    node_points.Checked = garvotor_surface._PointsAreVisible;
                    foreach (GARVOTOR_SurfacePoint garvoTor_SurfacePoint in garvotor_surface._SurfacePointList.Values)
                    {
                        // Skips points already placed under a station or profile in this rebuild,
                        // found by a linear scan of l_SurfacePoints with ==; the scan continues
                        // after a match.
                        bool alreadyAdded = false;
                        foreach (GARVOTOR_SurfacePoint tempPoint in l_SurfacePoints)
                        {
                            if (garvoTor_SurfacePoint == tempPoint)
                            {
                                alreadyAdded = true;
                            }
                        }
                        if (!alreadyAdded)
                        {
                            TreeListNode node5 = treeListSurfaces.AppendNode(new object[] { "Pkt - " + garvoTor_SurfacePoint._PointName + ")", garvoTor_SurfacePoint }, node_points);
                            node5.Checked = garvoTor_SurfacePoint._IsVisible;
                        }
                    }
                }

                // The Schichtvolumen category appears only when the surface has at least one layer
                // volume, so an empty list produces no category node.
                if (garvotor_surface._ListOfLayerVolume.Count > 0)
                {
                    TreeListNode node_volumes = treeListSurfaces.AppendNode(new object[] { GARVOTOR_Surface.NodeType.Schichtvolumen.ToString(), GARVOTOR_Surface.NodeType.Schichtvolumen }, node2);
                    node_volumes.Checked = garvotor_surface._VolumesAreVisible;
                    foreach (GARVOTOR_Volume garvoTor_Volume in garvotor_surface._ListOfLayerVolume)
                    {
                        TreeListNode node7 = treeListSurfaces.AppendNode(new object[] { "Vol - " + garvoTor_Volume._Name + ")", garvoTor_Volume }, node_volumes);
                        node7.Checked = garvoTor_Volume._IsVisible;
                    }
                }
            }
            // Runs while isSettingDS is still true, so focusing the active node here does not call
            // back into setActObject.
            selectNode();
            expandALLSavedNodes();
            // Restored last, after expansion has changed the row layout.
            treeListSurfaces.TopVisibleNodeIndex = topVisibleNodeIndex;
            treeListSurfaces.LeftCoord = leftCoordinate;
            isSettingDS = false;
            // With no active surface selectNode matches no root, so the focus handler is run once
            // by hand on whatever node the tree now has focused; it does not read its arguments,
            // hence the nulls, and it returns at once if nothing is focused.
            if(Fachkonzept._Instance.ism._ActSurface == null)
            {
                treeListSurfaces_FocusedNodeChanged(null, null);
            }
        }
        /// <summary>
        /// Records expanded nodes of the current tree before it is cleared. Root tags are cast to
        /// GARVOTOR_Surface, so every root node must hold a surface; that surface is handed down so
        /// category entries below it can be paired with it.
        /// </summary>
        private void saveAllExpandedNodes()
        {
            foreach (TreeListNode node in treeListSurfaces.Nodes)
            {
                object selectedNodeValue = node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                if (node.Expanded)
                {
                    ExpandedTreeNodes.Add(new object[] { selectedNodeValue, null });
                }
                if (node.HasChildren)
                {
                    loopThroughAllNodesAndSave(node, (GARVOTOR_Surface)selectedNodeValue);
                }
            }
        }
        /// <summary>
        /// Depth-first walk below one surface. Category (NodeType) entries store the surface next
        /// to the enum value; any other node stores null there, since its model object alone
        /// identifies it.
        /// </summary>
        private void loopThroughAllNodesAndSave(TreeListNode parentNode, GARVOTOR_Surface parentSurface)
        {
            foreach (TreeListNode childNode in parentNode.Nodes)
            {
                object selectedNodeValue = childNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                if (childNode.Expanded)
                {
                    if (selectedNodeValue.GetType() == typeof(GARVOTOR_Surface.NodeType))
                    {
                        ExpandedTreeNodes.Add(new object[] { selectedNodeValue, parentSurface });
                    }
                    else
                    {
                        ExpandedTreeNodes.Add(new object[] { selectedNodeValue, null });
                    }
                }
                if (childNode.HasChildren)
                {
                    loopThroughAllNodesAndSave(childNode, parentSurface);
                }
            }
        }
        /// <summary>
        /// Reapplies saved expansion after a rebuild, matching root tags by ==; a surface node
        /// reopens only if the model still hands out the same surface object as before the rebuild.
        /// </summary>
        private void expandALLSavedNodes()
        {
            foreach (TreeListNode node in treeListSurfaces.Nodes)
            {
                object selectedNodeValue = node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                foreach (object[] objTempArray in ExpandedTreeNodes)
                {
                    // The type check comes first; == between two object-typed values is a
                    // reference comparison.
                    if (objTempArray[0].GetType() == selectedNodeValue.GetType())
                    {
                        if (objTempArray[0] == selectedNodeValue)
                        {
                            node.Expanded = true;
                        }
                    }
                }
                if (node.HasChildren)
                {
                    loopThroughAllNodesAndExpand(node, (GARVOTOR_Surface)selectedNodeValue);
                }
            }
        }
        /// <summary>
        /// Child counterpart of expandALLSavedNodes, carrying the root surface down so category
        /// matches are tied to it.
        /// </summary>
        private void loopThroughAllNodesAndExpand(TreeListNode parentNode, GARVOTOR_Surface parentSurface)
        {
            foreach (TreeListNode childNode in parentNode.Nodes)
            {
                object selectedNodeValue = childNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                foreach (object[] objTempArray in ExpandedTreeNodes)
                {
                    if (objTempArray[0].GetType() == selectedNodeValue.GetType())
                    {
                        // Each boxing makes a separate object, so reference == would never match
                        // the saved enum; both are unboxed to int instead. The saved surface must
                        // also be this root's, so an expanded Punkte under one surface does not
                        // expand Punkte under another.
                        if (selectedNodeValue.GetType() == typeof(GARVOTOR_Surface.NodeType))
                        {
                            if ((int)objTempArray[0] == (int)selectedNodeValue && objTempArray[1] == parentSurface)
                            {
                                childNode.Expanded = true;
                            }
                        }
                        else
                        {
                            // Stations, profiles, points and volumes match by reference, so they
                            // reopen only when the model still hands out the same objects.
                            if (objTempArray[0] == selectedNodeValue)
                            {
                                childNode.Expanded = true;
                            }
                        }
                    }
                }
                if (childNode.HasChildren)
                {
                    loopThroughAllNodesAndExpand(childNode, parentSurface);
                }
            }
        }
        /// <summary>
        /// Shows one model object in the property grid. The grid is cleared first, so a null
        /// argument or any type other than the five listed leaves it empty. Matching uses exact
        /// GetType, so a subclass of one of these types is not shown.
        /// </summary>
        public void setPropertyGrid(object ActObject)
        {
            propertyGridControlSurface.SelectedObject = null;
            if (ActObject != null)
            {
                if (ActObject.GetType() == typeof(GARVOTOR_Surface))
                {
                    propertyGridControlSurface.SelectedObject = (GARVOTOR_Surface)(object)ActObject;
                }
                else if (ActObject.GetType() == typeof(GARVOTOR_RampStation))
                {
                    propertyGridControlSurface.SelectedObject = (GARVOTOR_RampStation)(object)ActObject;
                }
                else if (ActObject.GetType() == typeof(GARVOTOR_RampProfile))
                {
                    propertyGridControlSurface.SelectedObject = (GARVOTOR_RampProfile)(object)ActObject;
                }
                else if (ActObject.GetType() == typeof(GARVOTOR_SurfacePoint))
                {
                    propertyGridControlSurface.SelectedObject = (GARVOTOR_SurfacePoint)(object)ActObject;
                }
                else if (ActObject.GetType() == typeof(GARVOTOR_Volume))
                {
                    propertyGridControlSurface.SelectedObject = (GARVOTOR_Volume)(object)ActObject;
                }
            }
            // Sort mode and Refresh are applied on every call, also when the grid was left empty.
            propertyGridControlSurface.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.Alphabetical;
            propertyGridControlSurface.Refresh();
        }  
        #endregion
        #region Ereignisse
        /// <summary>
        /// Runs when the control loads: assigns a new ModuleConnection to Fachkonzept._Instance,
        /// calls setButtonsEnabled on it, builds the tree's two columns and then calls
        /// refreshSurface. The columns must exist before any node is appended, since
        /// setDataSource's object arrays map to them by index and the handlers find the tag column
        /// by its field name.
        /// </summary>
        private void xctrlSurfaceManager_Load(object sender, EventArgs e)
        {
            Fachkonzept._Instance = new ModuleConnection();
            Fachkonzept._Instance.setButtonsEnabled();
            treeListSurfaces.Columns.Clear();
            // BeginUpdate and EndUpdate batch the column changes into one update of the tree.
            treeListSurfaces.BeginUpdate();
            treeListSurfaces.Columns.Add();
            treeListSurfaces.Columns[0].Caption = "Name";
            treeListSurfaces.Columns[0].VisibleIndex = 0;

            treeListSurfaces.Columns.Add();
            // Hidden column holding each node's model object; its FieldName is the key every
            // ColumnByFieldName lookup in this class uses.
            treeListSurfaces.Columns[1].Caption = "tag_nodeValue";
            treeListSurfaces.Columns[1].FieldName = "tag_nodeValue";
            treeListSurfaces.Columns[1].VisibleIndex = 1;
            treeListSurfaces.Columns[1].Visible = false;

            treeListSurfaces.EndUpdate();
            Fachkonzept._Instance.refreshSurface();
        }
        /// <summary>
        /// Translates the focused node into the model's active selection. The tag's type tells the
        /// node's depth, and parents are read upward to collect surface, category and object.
        /// Example: a point under a station is at level 3, so its parent is the station, its
        /// grandparent the Stationen category and its great-grandparent the surface. The collected
        /// values go to setActObject, and the station definition and ramp profile controls are then
        /// refreshed.
        /// </summary>
        private void treeListSurfaces_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Ignores events without a focused node and those raised while setDataSource is
            // rebuilding.
            if (treeListSurfaces.FocusedNode == null || isSettingDS) { return; }
            GARVOTOR_Surface tempSurface = null;
            GARVOTOR_Surface.NodeType tempNodeType = GARVOTOR_Surface.NodeType.Keine;
            GARVOTOR_RampStation tempStation = null;
            GARVOTOR_RampProfile tempProfile = null;
            GARVOTOR_SurfacePoint tempPoint = null;
            GARVOTOR_Volume tempVolume = null;
            object selectedNodeValue = null;

            selectedNodeValue = treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
            // The is... predicates return false only when nothing is focused, which the guard
            // above already excludes.
            if (isGARVOTOR_Surface(selectedNodeValue))
            {
                tempSurface = (GARVOTOR_Surface)selectedNodeValue;
            }
            else if(isNodeType(selectedNodeValue))
            {
                // A category node sits at level 1, so its parent is always the surface.
                tempNodeType = (GARVOTOR_Surface.NodeType)selectedNodeValue;
                selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempSurface = (GARVOTOR_Surface)selectedNodeValue;
            }
            else if (isStation(selectedNodeValue))// ist Station
            {
                // Station and profile nodes sit at level 2: the parent is the category, the
                // grandparent the surface.
                tempStation = (GARVOTOR_RampStation)selectedNodeValue;
                selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempNodeType = (GARVOTOR_Surface.NodeType)selectedNodeValue;
                selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempSurface = (GARVOTOR_Surface)selectedNodeValue;
            }
            else if (isProfile(selectedNodeValue))// ist Profil
            {
                tempProfile = (GARVOTOR_RampProfile)selectedNodeValue;
                selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempNodeType = (GARVOTOR_Surface.NodeType)selectedNodeValue;
                selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempSurface = (GARVOTOR_Surface)selectedNodeValue;
            }
            else if (isPoint(selectedNodeValue))// ist Point
            {
                tempPoint = (GARVOTOR_SurfacePoint)treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                // A point's parent decides its depth: a Punkte category means a level 2 point; a
                // station or profile means a level 3 point, with the category and surface one and
                // two levels further up.
                selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                if (isNodeType(selectedNodeValue))
                {
                    tempNodeType = (GARVOTOR_Surface.NodeType)selectedNodeValue;
                    selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                    tempSurface = (GARVOTOR_Surface)selectedNodeValue;
                }
                else if (isStation(selectedNodeValue))// ist Station
                {
                    tempStation = (GARVOTOR_RampStation)selectedNodeValue;
                    selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                    tempNodeType = (GARVOTOR_Surface.NodeType)selectedNodeValue;
                    selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.ParentNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                    tempSurface = (GARVOTOR_Surface)selectedNodeValue;
                }
                else if (isProfile(selectedNodeValue))// ist Profil
                {
                    tempProfile = (GARVOTOR_RampProfile)selectedNodeValue;
                    selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                    tempNodeType = (GARVOTOR_Surface.NodeType)selectedNodeValue;
                    selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.ParentNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                    tempSurface = (GARVOTOR_Surface)selectedNodeValue;
                }               
            }
            else
            {
                // ist Layervolume
                tempVolume = (GARVOTOR_Volume)treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                // setDataSource creates only the tag types tested above plus volumes, so the
                // remaining case is a layer volume at level 2 under Schichtvolumen.
                selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempNodeType = (GARVOTOR_Surface.NodeType)selectedNodeValue;
                selectedNodeValue = treeListSurfaces.FocusedNode.ParentNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempSurface = (GARVOTOR_Surface)selectedNodeValue;
            }
            // Passes the whole selection at once; values not found above stay null or Keine, so
            // the previous active objects are replaced, not merged.
            Fachkonzept._Instance.setActObject(tempSurface, tempNodeType, tempStation, tempProfile, tempVolume, tempPoint);
            xctrlStationDefinition._Instance.setValues();
            // The create flag of the ramp profile control picks its refresh: setValues when set,
            // setValuesToChange otherwise.
            if (xctrlRampProfile._Instance.create)
            {
                xctrlRampProfile._Instance.setValues();
            }
            else
            {
                xctrlRampProfile._Instance.setValuesToChange();
            }
        }
        /// <summary>
        /// Focuses the tree node matching the model's active objects, starting from the root whose
        /// surface is _ActSurface. With _ActNodetype Keine the surface node itself is focused;
        /// otherwise its children are searched. Root tags are cast to GARVOTOR_Surface, so every
        /// root must hold a surface.
        /// </summary>
        public void selectNode()
        {
            foreach (TreeListNode node in treeListSurfaces.Nodes)
            {
                if ((GARVOTOR_Surface)node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")) == Fachkonzept._Instance.ism._ActSurface)
                {
                    if (Fachkonzept._Instance.ism._ActNodetype == GARVOTOR_Surface.NodeType.Keine)
                    {
                        treeListSurfaces.SetFocusedNode(node);
                    }
                    else
                    {
                        if (node.HasChildren)
                        {
                            loopThroughAllNodesAndSelect(node);
                        }
                    }
                   
                }
            }
        }
        /// <summary>
        /// Recursive search below a surface. A category node is focused when it is the active
        /// category and that category has no active object; otherwise its children are searched.
        /// Stations and profiles are focused when active and no point is active, else their points
        /// are searched. Points and volumes are focused on an == match, and the ancestors of the
        /// focused node are expanded so it is visible.
        /// </summary>
        private void loopThroughAllNodesAndSelect(TreeListNode parentNode)
        {
            foreach (TreeListNode childNode in parentNode.Nodes)
            {
                object selectedNodeValue = childNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                // Only category nodes carry the enum's type, so this branch handles categories and
                // the else branch model objects; the cast below therefore cannot fail.
                if (Fachkonzept._Instance.ism._ActNodetype.GetType() == selectedNodeValue.GetType())
                {
                    GARVOTOR_Surface.NodeType garvoTor_Surface_NodeSelectedSelect = (GARVOTOR_Surface.NodeType)selectedNodeValue;
                    if (Fachkonzept._Instance.ism._ActNodetype == garvoTor_Surface_NodeSelectedSelect)
                    {
                        
                        // Stays true for a category the switch does not list, and for any listed
                        // category whose active object is null; then the category node itself is
                        // focused.
                        bool isActualObjectNull = true;
                        switch (Fachkonzept._Instance.ism._ActNodetype)
                        {

                            case GARVOTOR_Surface.NodeType.Punkte:
                                if (Fachkonzept._Instance.ism._ActPoint != null) { isActualObjectNull = false; }
                                break;
                            case GARVOTOR_Surface.NodeType.Querschnitte:
                                if (Fachkonzept._Instance.ism._ActProfile != null) { isActualObjectNull = false; }
                                break;
                            case GARVOTOR_Surface.NodeType.Stationen:
                                if (Fachkonzept._Instance.ism._ActStation != null) { isActualObjectNull = false; }
                                break;
                            case GARVOTOR_Surface.NodeType.Schichtvolumen:
                                if(Fachkonzept._Instance.ism._ActVolume != null) { isActualObjectNull = false; }
                                break;
                        }
                        if (isActualObjectNull)
                        {
                            treeListSurfaces.SetFocusedNode(childNode);
                            treeListSurfaces.FocusedNode.ParentNode.Expanded = true;
                        }
                        else
                        {
                            if (childNode.HasChildren)
                            {
                                loopThroughAllNodesAndSelect(childNode);
                            }
                        }                        
                    }
                }
                else
                {
                    // The four checks below are separate ifs, each guarded by a null test and a
                    // type comparison before its cast.
                    if (Fachkonzept._Instance.ism._ActStation != null)
                    {
                        if (Fachkonzept._Instance.ism._ActStation.GetType() == selectedNodeValue.GetType())
                        {
                            if (Fachkonzept._Instance.ism._ActStation == (GARVOTOR_RampStation)selectedNodeValue)
                            {
                                // With an active point the station itself is not focused; its
                                // children are searched for that point.
                                if (Fachkonzept._Instance.ism._ActPoint == null)
                                {
                                    treeListSurfaces.SetFocusedNode(childNode);
                                    treeListSurfaces.FocusedNode.ParentNode.Expanded = true;
                                    treeListSurfaces.FocusedNode.ParentNode.ParentNode.Expanded = true;
                                }
                                else
                                {
                                    if (childNode.HasChildren)
                                    {
                                        loopThroughAllNodesAndSelect(childNode);
                                    }
                                }
                            }
                        }
                    }
                    if (Fachkonzept._Instance.ism._ActProfile != null)
                    {
                        if (Fachkonzept._Instance.ism._ActProfile.GetType() == selectedNodeValue.GetType())
                        {
                            if (Fachkonzept._Instance.ism._ActProfile == (GARVOTOR_RampProfile)selectedNodeValue)
                            {
                                if (Fachkonzept._Instance.ism._ActPoint == null)
                                {
                                    treeListSurfaces.SetFocusedNode(childNode);
                                    treeListSurfaces.FocusedNode.ParentNode.Expanded = true;
                                    treeListSurfaces.FocusedNode.ParentNode.ParentNode.Expanded = true;
                                }
                                else
                                {
                                    if (childNode.HasChildren)
                                    {
                                        loopThroughAllNodesAndSelect(childNode);
                                    }
                                }
                            }
                        }
                    }
                    // The point's depth decides how many ancestors to open: under a Punkte
                    // category it is at level 2 with two ancestors, under a station or profile at
                    // level 3 with three. Example: a station point opens the station, the
                    // Stationen category and the surface.
                    if (Fachkonzept._Instance.ism._ActPoint != null)
                    {
                        if (Fachkonzept._Instance.ism._ActPoint.GetType() == selectedNodeValue.GetType())
                        {
                            if (Fachkonzept._Instance.ism._ActPoint == (GARVOTOR_SurfacePoint)selectedNodeValue)
                            {
                                treeListSurfaces.SetFocusedNode(childNode);
                                if (Fachkonzept._Instance.ism._ActNodetype == GARVOTOR_Surface.NodeType.Punkte)
                                {
                                    treeListSurfaces.FocusedNode.ParentNode.Expanded = true;
                                    treeListSurfaces.FocusedNode.ParentNode.ParentNode.Expanded = true;
                                }
                                else
                                {
                                    treeListSurfaces.FocusedNode.ParentNode.Expanded = true;
                                    treeListSurfaces.FocusedNode.ParentNode.ParentNode.Expanded = true;
                                    treeListSurfaces.FocusedNode.ParentNode.ParentNode.ParentNode.Expanded = true;
                                }
                            }
                        }
                    }
                    // Volumes always sit at level 2 under Schichtvolumen, so the category and the
                    // surface are expanded.
                    if (Fachkonzept._Instance.ism._ActVolume != null)
                    {
                        if (Fachkonzept._Instance.ism._ActVolume.GetType() == selectedNodeValue.GetType())
                        {
                            if (Fachkonzept._Instance.ism._ActVolume == (GARVOTOR_Volume)selectedNodeValue)
                            {
                                treeListSurfaces.SetFocusedNode(childNode);
                                treeListSurfaces.FocusedNode.ParentNode.Expanded = true;
                                treeListSurfaces.FocusedNode.ParentNode.ParentNode.Expanded = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Type predicate used by the focus handler. Returns false when the tree has no focused
        /// node, whatever the argument; otherwise it is an exact GetType match, so a subclass gives
        /// false and a null argument throws NullReferenceException at GetType.
        /// </summary>
        public bool isGARVOTOR_Surface(object tempObjekt)
        {
            if (treeListSurfaces.FocusedNode != null)
            {
                if (tempObjekt.GetType() == typeof(GARVOTOR_Surface))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same pattern as isGARVOTOR_Surface, for the boxed NodeType values that tag category
        /// nodes.
        /// </summary>
        public bool isNodeType(object tempObjekt)
        {
            if (treeListSurfaces.FocusedNode != null)
            {
                if (tempObjekt.GetType() == typeof(GARVOTOR_Surface.NodeType))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same pattern, for station tags.
        /// </summary>
        public bool isStation(object tempObjekt)
        {
            if (treeListSurfaces.FocusedNode != null)
            {
                if (tempObjekt.GetType() == typeof(GARVOTOR_RampStation))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same pattern, for profile tags.
        /// </summary>
        public bool isProfile(object tempObjekt)
        {
            if (treeListSurfaces.FocusedNode != null)
            {
                if (tempObjekt.GetType() == typeof(GARVOTOR_RampProfile))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same pattern, for point tags.
        /// </summary>
        public bool isPoint(object tempObjekt)
        {
            if (treeListSurfaces.FocusedNode != null)
            {
                if (tempObjekt.GetType() == typeof(GARVOTOR_SurfacePoint))
                {
                    return true;
                }
            }
            return false;
        }
        #region PropertyGrid
        /// <summary>
        /// Only for points: PropertyDescriptorCollection.Sort with a name array puts the listed
        /// properties first in that order and the remaining ones alphabetically behind them. Other
        /// types keep the default order. SelectedObject must be non-null when this runs, since
        /// GetType is called on it.
        /// </summary>
        private void propertyGridControlSurface_CustomPropertyDescriptors(object sender, DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs e)
        {
            if (propertyGridControlSurface.SelectedObject.GetType() == typeof(GARVOTOR_SurfacePoint))
            {
                e.Properties = e.Properties.Sort(new string[] { "_Point", "_PointName", "_Easting", "_Northing", "_Elevation", "_PointType","_RoughType", "_IsVisible" });
            }
        }
        private void treeListSurfaces_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            // Background alpha grows with node depth. Example: level 0 gives alpha 20, level 1
            // gives 60, level 2 gives 100, level 3 gives 140.
            e.Appearance.BackColor = getGrayColorByPercentValue(e.Node.Level*40);
            e.Appearance.BackColor2 = Color.WhiteSmoke;
        }
        /// <summary>
        /// Returns LightGreen with an alpha of 20 plus the argument, capped at 255. Example: 40
        /// gives alpha 60, 240 gives 260, capped to 255. An argument below -20 makes the alpha
        /// negative, FromArgb throws ArgumentException and the catch returns opaque white.
        /// </summary>
        public Color getGrayColorByPercentValue(int percent)
        {
            try
            {
                int value = 20 + percent;
                if (value > 255) { value = 255; }
                Color colorTemp = Color.LightGreen;
                int R = colorTemp.R; int G = colorTemp.G; int B = colorTemp.B;
                return Color.FromArgb(value, R, G, B);
            }
            catch { return Color.FromArgb(255, 255, 255); }    
        }
        /// <summary>
        /// Called after every edit in the grid; the grid edits the model object it was given in
        /// setPropertyGrid, and actualiseControl is then called.
        /// </summary>
        private void propertyGridControlSurface_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        { 
            Fachkonzept._Instance.actualiseControl();
        }
        #endregion
        #region toolbar
        /// <summary>
        /// Deletes what the focused node stands for after a Yes/No confirmation; No returns without
        /// change. The target is read from the focused node, while stations, profiles and points
        /// are removed through ism._ActSurface, so this relies on the focus handler having made the
        /// focused node's surface active.
        /// </summary>
        private void barButtonItemDeleteObject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The nested checks form one condition: only when no active surface, station, profile
            // or point exists and the category is Keine does the user get the hint and the method
            // stop.
            if (Fachkonzept._Instance.ism._ActSurface == null)
            {
                if (Fachkonzept._Instance.ism._ActStation == null)
                {
                    if (Fachkonzept._Instance.ism._ActProfile == null)
                    {
                        if (Fachkonzept._Instance.ism._ActPoint == null)
                        {
                            if (Fachkonzept._Instance.ism._ActNodetype == GARVOTOR_Surface.NodeType.Keine)
                            {
                                System.Windows.Forms.MessageBox.Show("Wählen Sie zuerst ein Element zum Löschen aus!", "Bitte beachten...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                }
            }
            GARVOTOR_Surface tempSurface = null;
            GARVOTOR_Surface.NodeType tempNodeType = GARVOTOR_Surface.NodeType.Keine;
            GARVOTOR_RampStation tempStation = null;
            GARVOTOR_RampProfile tempProfile = null;
            GARVOTOR_SurfacePoint tempPoint = null;
            // Branches on the exact type of the focused node's tag; a volume tag matches none of
            // the branches, so nothing is deleted for it.
            if (treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_Surface))
            {
                tempSurface = (GARVOTOR_Surface)(object)treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                if (System.Windows.Forms.MessageBox.Show("Soll die Fläche: " + tempSurface._SurfaceName + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                Fachkonzept._Instance.ism.deleteSurface(tempSurface);
            }
            else if (treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_RampStation))
            {
                tempStation = (GARVOTOR_RampStation)(object)treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                if (System.Windows.Forms.MessageBox.Show("Soll die Station: " + tempStation._Station + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                Fachkonzept._Instance.ism._ActSurface.deleteStation(tempStation);
            }
            else if (treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_RampProfile))
            {
                tempProfile = (GARVOTOR_RampProfile)(object)treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                if (System.Windows.Forms.MessageBox.Show("Soll das Querprofil: " + tempProfile._Station + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                Fachkonzept._Instance.ism._ActSurface.deleteProfile(tempProfile);
            }
            else if (treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_SurfacePoint))
            {
                // On a Standard surface the point is deleted on its own. On other surface types
                // the point sits under a station or profile, and that parent station or profile is
                // deleted instead.
                if (Fachkonzept._Instance.ism._ActSurface._SurfaceType == GARVOTOR_Surface.SurfaceType.Standard)
                {
                    tempPoint = (GARVOTOR_SurfacePoint)treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                    if (System.Windows.Forms.MessageBox.Show("Soll der Punkt: " + tempPoint._PointName + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                    Fachkonzept._Instance.ism._ActSurface.deletePoint(tempPoint);
                }
                else
                {
                    if (treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_RampStation))
                    {
                        tempStation = (GARVOTOR_RampStation)(object)treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                        if (System.Windows.Forms.MessageBox.Show("Soll die Station: " + tempStation._Station + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                        Fachkonzept._Instance.ism._ActSurface.deleteStation(tempStation);
                    }
                    else if (treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_RampProfile))
                    {
                        tempProfile = (GARVOTOR_RampProfile)(object)treeListSurfaces.FocusedNode.ParentNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                        if (System.Windows.Forms.MessageBox.Show("Soll das Querprofil: " + tempProfile._Station + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                        Fachkonzept._Instance.ism._ActSurface.deleteProfile(tempProfile);
                    }
                }
            }
            else if (treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_Surface.NodeType))
            {
                // Deletes a whole category. The station, profile and point collections are copied
                // first, all three whatever the category, so each loop runs over a snapshot while
                // deleteStation, deleteProfile or deletePoint change the surface. Schichtvolumen
                // has no case below, so nothing is deleted for it.
                tempNodeType = (GARVOTOR_Surface.NodeType)treeListSurfaces.FocusedNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                System.Collections.Generic.List<GARVOTOR_RampStation> stationTemp = new System.Collections.Generic.List<GARVOTOR_RampStation>();
                foreach (GARVOTOR_RampStation temp in Fachkonzept._Instance.ism._ActSurface._StationList)
                {
                    stationTemp.Add(temp);
                }
                System.Collections.Generic.List<GARVOTOR_RampProfile> profileTemp = new System.Collections.Generic.List<GARVOTOR_RampProfile>();
                foreach (GARVOTOR_RampProfile temp in Fachkonzept._Instance.ism._ActSurface._ProfileList)
                {
                    profileTemp.Add(temp);
                }
                System.Collections.Generic.List<GARVOTOR_SurfacePoint> pointTemp = new System.Collections.Generic.List<GARVOTOR_SurfacePoint>();
                foreach (GARVOTOR_SurfacePoint temp in Fachkonzept._Instance.ism._ActSurface._SurfacePointList.Values)
                {
                    pointTemp.Add(temp);
                }
                switch (tempNodeType)
                {
           
                    case GARVOTOR_Surface.NodeType.Stationen:
                        if (System.Windows.Forms.MessageBox.Show("Sollen alle Stationen wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                        foreach (GARVOTOR_RampStation temp in stationTemp)
                        {
                            Fachkonzept._Instance.ism._ActSurface.deleteStation(temp);
                        }
                        break;
                    case GARVOTOR_Surface.NodeType.Querschnitte:
                        if (System.Windows.Forms.MessageBox.Show("Sollen alle Querprofile wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                        foreach (GARVOTOR_RampProfile temp in profileTemp)
                        {
                            Fachkonzept._Instance.ism._ActSurface.deleteProfile(temp);
                        }
                        break;
                    case GARVOTOR_Surface.NodeType.Punkte:
                        if (System.Windows.Forms.MessageBox.Show("Sollen alle Punkte wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                        foreach (GARVOTOR_SurfacePoint temp in pointTemp)
                        {
                            Fachkonzept._Instance.ism._ActSurface.deletePoint(temp);
                        }
                        break;
                }
            }
        }
        #endregion
        /// <summary>
        /// Writes the changed node's checkbox state into the matching visibility flag on the model,
        /// then calls actualiseControl. Only the changed node's own flag is set; flags of its
        /// children are not touched. For a category node the owning surface is the RootNode, and
        /// the enum value picks which of the four surface flags is set.
        /// </summary>
        private void treeListSurfaces_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            GARVOTOR_Surface tempSurface = null;
            GARVOTOR_Surface.NodeType tempNodeType = GARVOTOR_Surface.NodeType.Keine;
           
            if (e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_Surface))
            {
                tempSurface = (GARVOTOR_Surface)e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempSurface._IsVisible = e.Node.Checked;
            }
            else if (e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_Surface.NodeType))
            {
                tempNodeType = (GARVOTOR_Surface.NodeType)e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempSurface = (GARVOTOR_Surface)e.Node.RootNode.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                switch (tempNodeType)
                {
                    case GARVOTOR_Surface.NodeType.Stationen:
                        tempSurface._StationsAreVisible = e.Node.Checked;
                        break;
                    case GARVOTOR_Surface.NodeType.Querschnitte:
                        tempSurface._ProfilesAreVisible = e.Node.Checked;
                        break;
                    case GARVOTOR_Surface.NodeType.Punkte:
                        tempSurface._PointsAreVisible = e.Node.Checked;
                        break;
                    case GARVOTOR_Surface.NodeType.Schichtvolumen:
                        tempSurface._VolumesAreVisible = e.Node.Checked;
                        break;
                }
            }
            else if (e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_RampStation))
            {
                GARVOTOR_RampStation tempStation = (GARVOTOR_RampStation)e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempStation._IsVisible = e.Node.Checked;
            }
            else if (e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_RampProfile))
            {
                GARVOTOR_RampProfile tempProfile = (GARVOTOR_RampProfile)e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempProfile._IsVisible = e.Node.Checked;
            }
            else if (e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_SurfacePoint))
            {
                GARVOTOR_SurfacePoint tempPoint = (GARVOTOR_SurfacePoint)e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempPoint._IsVisible = e.Node.Checked;
            }
            else if (e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue")).GetType() == typeof(GARVOTOR_Volume))
            {
                GARVOTOR_Volume tempVolume = (GARVOTOR_Volume)e.Node.GetValue(treeListSurfaces.Columns.ColumnByFieldName("tag_nodeValue"));
                tempVolume._IsVisible = e.Node.Checked;
            }
            
            Fachkonzept._Instance.actualiseControl();
        }
        /// <summary>
        /// Disabling the control also disables the tree, the grid and the toolbar it contains.
        /// </summary>
        public void enableControl(bool enable)
        {
            this.Enabled = enable;
        }
        #endregion
        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Disposes the components container, which owns barManager1, before the base class
        /// disposes the control.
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
        /// Builds the layout: the tree list above and the property grid below inside a borderless
        /// layout group, plus a Tools bar docked at the top with the single delete button. The
        /// handlers for load, focus, checking, cell style and the grid events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.propertyGridControlSurface = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.treeListSurfaces = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroupSurfaces = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_treeListSurfaces = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_propertyGridControlSurface = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemDeleteObject = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSurfaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSurfaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListSurfaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_propertyGridControlSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.propertyGridControlSurface);
            this.layoutControl1.Controls.Add(this.treeListSurfaces);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroupSurfaces;
            this.layoutControl1.Size = new System.Drawing.Size(327, 572);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // propertyGridControlSurface
            // 
            this.propertyGridControlSurface.Location = new System.Drawing.Point(2, 336);
            this.propertyGridControlSurface.Name = "propertyGridControlSurface";
            this.propertyGridControlSurface.RecordWidth = 90;
            this.propertyGridControlSurface.RowHeaderWidth = 110;
            this.propertyGridControlSurface.Size = new System.Drawing.Size(323, 234);
            this.propertyGridControlSurface.TabIndex = 5;
            this.propertyGridControlSurface.CustomPropertyDescriptors += new DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventHandler(this.propertyGridControlSurface_CustomPropertyDescriptors);
            this.propertyGridControlSurface.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControlSurface_CellValueChanged);
            // 
            // treeListSurfaces
            // 
            this.treeListSurfaces.Appearance.HorzLine.BackColor = System.Drawing.Color.White;
            this.treeListSurfaces.Appearance.HorzLine.ForeColor = System.Drawing.Color.Goldenrod;
            this.treeListSurfaces.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeListSurfaces.Appearance.HorzLine.Options.UseForeColor = true;
            this.treeListSurfaces.Appearance.SelectedRow.BackColor = System.Drawing.Color.Olive;
            this.treeListSurfaces.Appearance.SelectedRow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.treeListSurfaces.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeListSurfaces.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeListSurfaces.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.treeListSurfaces.Appearance.TreeLine.ForeColor = System.Drawing.Color.Teal;
            this.treeListSurfaces.Appearance.TreeLine.Options.UseBackColor = true;
            this.treeListSurfaces.Appearance.TreeLine.Options.UseForeColor = true;
            this.treeListSurfaces.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.treeListSurfaces.Appearance.VertLine.ForeColor = System.Drawing.Color.DimGray;
            this.treeListSurfaces.Appearance.VertLine.Options.UseBackColor = true;
            this.treeListSurfaces.Appearance.VertLine.Options.UseForeColor = true;
            this.treeListSurfaces.Location = new System.Drawing.Point(2, 2);
            this.treeListSurfaces.Name = "treeListSurfaces";
            this.treeListSurfaces.OptionsBehavior.Editable = false;
            this.treeListSurfaces.OptionsView.BestFitNodes = DevExpress.XtraTreeList.TreeListBestFitNodes.All;
            this.treeListSurfaces.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListSurfaces.OptionsView.ShowColumns = false;
            this.treeListSurfaces.OptionsView.ShowIndicator = false;
            this.treeListSurfaces.OptionsView.ShowPreview = true;
            this.treeListSurfaces.OptionsView.ShowVertLines = false;
            this.treeListSurfaces.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeListSurfaces.Size = new System.Drawing.Size(323, 330);
            this.treeListSurfaces.TabIndex = 4;
            this.treeListSurfaces.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListSurfaces_NodeCellStyle);
            this.treeListSurfaces.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListSurfaces_AfterCheckNode);
            this.treeListSurfaces.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListSurfaces_FocusedNodeChanged);
            // 
            // layoutControlGroupSurfaces
            // 
            this.layoutControlGroupSurfaces.CustomizationFormText = "layoutControlGroupSurfaces";
            this.layoutControlGroupSurfaces.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupSurfaces.GroupBordersVisible = false;
            this.layoutControlGroupSurfaces.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_treeListSurfaces,
            this.lc_propertyGridControlSurface});
            this.layoutControlGroupSurfaces.Name = "layoutControlGroupSurfaces";
            this.layoutControlGroupSurfaces.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupSurfaces.Size = new System.Drawing.Size(327, 572);
            this.layoutControlGroupSurfaces.TextVisible = false;
            // 
            // lc_treeListSurfaces
            // 
            this.lc_treeListSurfaces.Control = this.treeListSurfaces;
            this.lc_treeListSurfaces.CustomizationFormText = "lc_treeListSurfaces";
            this.lc_treeListSurfaces.Location = new System.Drawing.Point(0, 0);
            this.lc_treeListSurfaces.Name = "lc_treeListSurfaces";
            this.lc_treeListSurfaces.Size = new System.Drawing.Size(327, 334);
            this.lc_treeListSurfaces.TextSize = new System.Drawing.Size(0, 0);
            this.lc_treeListSurfaces.TextVisible = false;
            // 
            // lc_propertyGridControlSurface
            // 
            this.lc_propertyGridControlSurface.Control = this.propertyGridControlSurface;
            this.lc_propertyGridControlSurface.CustomizationFormText = "lc_propertyGridControlSurface";
            this.lc_propertyGridControlSurface.Location = new System.Drawing.Point(0, 334);
            this.lc_propertyGridControlSurface.Name = "lc_propertyGridControlSurface";
            this.lc_propertyGridControlSurface.Size = new System.Drawing.Size(327, 238);
            this.lc_propertyGridControlSurface.TextSize = new System.Drawing.Size(0, 0);
            this.lc_propertyGridControlSurface.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemDeleteObject});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteObject)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // barButtonItemDeleteObject
            // 
            this.barButtonItemDeleteObject.Caption = "Löschen";
            this.barButtonItemDeleteObject.Id = 0;
            this.barButtonItemDeleteObject.Name = "barButtonItemDeleteObject";
            this.barButtonItemDeleteObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteObject_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(327, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 592);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(327, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 572);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(327, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 572);
            // 
            // xctrlSurfaceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlSurfaceManager";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlSurfaceManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSurfaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSurfaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListSurfaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_propertyGridControlSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
