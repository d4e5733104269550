/*
 * Shows a tree of GARVOTOR_RK entries and their polygons, with a property grid below it for the
 * focused item. setDataSource rebuilds the tree from GARVOTOR_RKs._Instance.RKList, saving
 * expanded nodes and scroll position before the rebuild and restoring them after it. Focusing a
 * node hands the chosen RK and polygon to Fachkonzept._Instance and xctrlRK_Anlegen._Instance, and
 * draws the polygon by its cost-unit ID. Checkbox changes and property edits write back to the
 * model and then call Fachkonzept._Instance.refreshAll. The hidden "Object" column holds each
 * node's model object, and every lookup reads it from there.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using welteRa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    public partial class xctrlRK : DevExpress.XtraEditors.XtraUserControl
    {
        #region Attribute
        /// <summary>
        /// Set by every constructor call, so it holds the most recently built control, not
        /// necessarily the first one.
        /// </summary>
        private static xctrlRK instance;
        /// <summary>
        /// True while setDataSource rebuilds the tree, so that focus changes caused by clearing,
        /// appending and re-selecting nodes do not reach treeList_FocusedNodeChanged.
        /// </summary>
        private bool isSettingDS = false;
        /// <summary>
        /// Each entry is { model object, null }; only index 0 is read back, and it is matched by
        /// type and reference.
        /// </summary>
        private List<object[]> ExpandedTreeNodes = new List<object[]>();

        #endregion
        #region Contructors
        public xctrlRK()
        {
            InitializeComponent();
            instance = this;
        }
        #endregion
        #region Properties
        public static xctrlRK _Instance
        {
            get
            {
                if (instance == null)
                {
                    // Lazily builds a control when none has been built or assigned yet.
                    instance = new xctrlRK();
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }
        #endregion
        #region Methods
        #region Public Methods
        private void xctrlRK_Load(object sender, EventArgs e)
        {
            // A new RK_ModuleConnection replaces Fachkonzept._Instance each time the control
            // loads, before refreshAll is called on it.
            Fachkonzept._Instance = new RK_ModuleConnection();

            treeList.Columns.Clear();
            treeList.BeginUpdate();

            treeList.Columns.Add();
            treeList.Columns[0].Caption = "Räumliches Kriterium";
            treeList.Columns[0].VisibleIndex = 0;
            // Column 1 is bound by FieldName "Object" and hidden; ColumnByFieldName("Object")
            // finds it everywhere else in this class.
            treeList.Columns.Add();
            treeList.Columns[1].Caption = "Object";
            treeList.Columns[1].FieldName = "Object";
            treeList.Columns[1].VisibleIndex = 1;
            treeList.Columns[1].Visible = false;

            treeList.EndUpdate();

            Fachkonzept._Instance.refreshAll();
        }
        public void setDataSource()
        {
            isSettingDS = true;

            //save attributes
            int topnode = treeList.TopVisibleNodeIndex;
            int leftCoord = treeList.LeftCoord;
            this.ExpandedTreeNodes.Clear();
            this.saveAllExpandedNodes();

            treeList.Nodes.Clear();

            TreeListNode tempRK = null;

            foreach (GARVOTOR_RK rk in GARVOTOR_RKs._Instance.RKList)
            {
                // tempRK is never assigned, so every RK is appended at root level and its polygons
                // become its direct children, giving a tree two levels deep.
                TreeListNode tempRKAnker = treeList.AppendNode(new object[] { "RK: " + rk._Name + " - St", rk }, tempRK);
                tempRKAnker.Checked = rk._IsVisible;

                foreach (GARVOTOR_RK_Polygon polygon in rk._PolygonList)
                {
                    TreeListNode temppolygonAnker = treeList.AppendNode(new object[] { polygon._Name, polygon }, tempRKAnker);
                    temppolygonAnker.Checked = (polygon._IsVisible);
                }
            }

            //Ausgewählten Node zeichnen
            selectNode();
            // Runs after selectNode, so nodes that were expanded before the rebuild are reopened
            // on top of any parent expanded by the selection.
            expandALLSavedNodes();

            this.treeList.TopVisibleNodeIndex = topnode;
            this.treeList.LeftCoord = leftCoord;

            isSettingDS = false;

            // With no active RK, the handler is called by hand once isSettingDS is false; it
            // ignores its arguments and reads treeList.FocusedNode itself.
            if (Fachkonzept._Instance._ActRK == null)
            {
                treeList_FocusedNodeChanged(null, null);
            }
        }
        public void expandAllRKNodes()
        {
            foreach (TreeListNode node in treeList.Nodes)
            {
                node.ExpandAll();
                // ExpandAll on the root already covers its children; the inner loop repeats it for
                // each child.
                foreach (TreeListNode childNode in node.Nodes)
                {
                    childNode.ExpandAll();
                }
            }
        }
        public void expandRKNode(GARVOTOR_RK rk)
        {
            foreach (TreeListNode node in treeList.Nodes)
            {
                // Reference comparison, so only the node built from this exact instance is
                // expanded.
                if ((GARVOTOR_RK)node.GetValue(treeList.Columns.ColumnByFieldName("Object")) == rk)
                {
                    node.ExpandAll();
                }
            }
        }
        private void saveAllExpandedNodes()
        {
            foreach (TreeListNode node in this.treeList.Nodes)
            {
                object tempObject = node.GetValue(treeList.Columns.ColumnByFieldName("Object"));
                if (node.Expanded == true)
                {
                    // Root nodes are recorded only when expanded, but their children are visited
                    // either way.
                    ExpandedTreeNodes.Add(new object[] { tempObject, null });
                }
                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndSave(node, (GARVOTOR_RK)tempObject);
                }
            }
        }
        private void loopThroughAllNodesAndSave(TreeListNode parentNode, GARVOTOR_RK parentRK)
        {
            foreach (TreeListNode node in parentNode.Nodes)
            {
                object tempObject = node.GetValue(treeList.Columns.ColumnByFieldName("Object"));
                if (node.Expanded == true)
                {
                    ExpandedTreeNodes.Add(new object[] { tempObject, null });
                }
                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndSave(node, parentRK);
                }
            }
        }
        private void expandALLSavedNodes()
        {
            foreach (TreeListNode node in this.treeList.Nodes)
            {
                object tempObject = node.GetValue(treeList.Columns.ColumnByFieldName("Object"));
                foreach (object[] objarray in ExpandedTreeNodes)
                {
                    // The type check runs before the reference comparison, so an RK entry is never
                    // compared against a polygon; an object rebuilt as a new instance does not
                    // match and stays collapsed.
                    if (objarray[0].GetType() == tempObject.GetType())
                    {
                        if (objarray[0] == tempObject)
                        {
                            node.Expanded = true;
                        }
                    }
                }
                // The cast holds because only GARVOTOR_RK objects are appended at root level.
                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndExpand(node, (GARVOTOR_RK)tempObject);
                }
            }
        }
        private void loopThroughAllNodesAndExpand(TreeListNode parentNode, GARVOTOR_RK parentRK)
        {
            foreach (TreeListNode node in parentNode.Nodes)
            {
                object tempObject = node.GetValue(treeList.Columns.ColumnByFieldName("Object"));
                foreach (object[] objarray in ExpandedTreeNodes)
                {
                    if (objarray[0].GetType() == tempObject.GetType())
                    {
                        if (objarray[0] == tempObject)
                        {
                            node.Expanded = true;
                        }
                    }
                }
                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndExpand(node, parentRK);
                }
            }
        }
        public void setPropertyGrid(object actObject)
        {
            // Cleared first so that a null argument, or an object of neither handled type, leaves
            // the grid empty.
            this.propertyGridControlRK.SelectedObject = null;

            if (actObject != null)
            {
                // The exact type check does not match subclasses of GARVOTOR_RK; a polygon is
                // shown through its GetPropertyData result, not directly.
                if (actObject.GetType() == typeof(GARVOTOR_RK))
                {
                    this.propertyGridControlRK.SelectedObject = (GARVOTOR_RK)actObject;
                }
                else if (actObject as GARVOTOR_RK_Polygon != null)
                {
                    this.propertyGridControlRK.SelectedObject = ((GARVOTOR_RK_Polygon)actObject).GetPropertyData();
                }
            }

            // NoSort keeps rows unsorted, and Refresh redraws the grid after SelectedObject
            // changes.
            this.propertyGridControlRK.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.propertyGridControlRK.Refresh();
        }
        #endregion
        #region Private Methods
        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (treeList.FocusedNode == null)
                return;

            // Skips selection logic while setDataSource is rebuilding nodes.
            if (isSettingDS == true)
                return;

            GARVOTOR_RK actRK = null;
            GARVOTOR_RK_Polygon actPolygon = null;

            object tempObject = null;
            tempObject = treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("Object"));
            // A root node holds an RK, and the polygon stays null; any other node is a polygon,
            // and its RK is read from the parent node.
            if (isGARVOTOR_RK(tempObject) == true)
            {
                actRK = (GARVOTOR_RK)tempObject;
            }
            else
            {
                actRK = (GARVOTOR_RK)treeList.FocusedNode.ParentNode.GetValue(treeList.Columns.ColumnByFieldName("Object"));
                actPolygon = (GARVOTOR_RK_Polygon)treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("Object"));
            }

            Fachkonzept._Instance.setActObjects(actRK, actPolygon);

            // The create flag decides whether xctrlRK_Anlegen receives SetValue or
            // SetValueToChange, each given its own JustPolygon value.
            if (xctrlRK_Anlegen._Instance.create)
            {
                xctrlRK_Anlegen._Instance.SetValue(xctrlRK_Anlegen._Instance.JustPolygon);
            }
            else
            {
                xctrlRK_Anlegen._Instance.SetValueToChange(xctrlRK_Anlegen._Instance.JustPolygon);
            }

            // Drawing happens only for polygon nodes, using the polygon's _KostentraegerID.
            if (actPolygon != null)
            {
                caltaBex.projectManagermentInterface.PerformKT_DrawByID(actPolygon._KostentraegerID);
            }
        }

        public void selectNode()
        {
            GARVOTOR_RK actRK = null;

            foreach (TreeListNode node in treeList.Nodes)
            {
                actRK = (GARVOTOR_RK)node.GetValue(treeList.Columns.ColumnByFieldName("Object"));
                // With no active polygon, the root whose RK equals _ActRK is focused; otherwise
                // that root's children are searched for the polygon.
                if (Fachkonzept._Instance._ActPolygon == null)
                {
                    if (actRK == Fachkonzept._Instance._ActRK)
                    {
                        // The return value is stored but never read.
                        int focusResult = treeList.SetFocusedNode(node);
                    }
                }
                else
                {
                    if (actRK == Fachkonzept._Instance._ActRK)
                    {
                        if (node.HasChildren == true)
                        {
                            loopThroughAllNodesAndSelect(node);
                        }
                    }

                }
            }
        }
        private void loopThroughAllNodesAndSelect(TreeListNode parentNode)
        {
            foreach (TreeListNode node in parentNode.Nodes)
            {
                object tempObject = node.GetValue(treeList.Columns.ColumnByFieldName("Object"));
                if (Fachkonzept._Instance._ActPolygon != null)
                {
                    // The type check comes before the cast, so a node holding another type never
                    // reaches the cast.
                    if (Fachkonzept._Instance._ActPolygon.GetType() == tempObject.GetType())
                    {
                        if (Fachkonzept._Instance._ActPolygon == (GARVOTOR_RK_Polygon)tempObject)
                        {
                            treeList.SetFocusedNode(node);
                            // Opens the parent RK so the newly focused polygon row is visible.
                            treeList.FocusedNode.ParentNode.Expanded = true;
                        }
                    }
                }


                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndSelect(node);
                }
            }
        }
        public bool isGARVOTOR_RK(object tempObjekt)
        {
            // Returns false whenever no node is focused, whatever the argument.
            if (treeList.FocusedNode != null)
            {
                // Exact type match, so a subclass of GARVOTOR_RK returns false.
                if (tempObjekt.GetType() == typeof(GARVOTOR_RK))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        private void treeList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            // Depth sets the alpha: level 0 gives alpha 20, level 1 gives 60, level 2 gives 100.
            e.Appearance.BackColor = getGrayColorByPercentValue(e.Node.Level * 40);
            e.Appearance.BackColor2 = Color.WhiteSmoke;
        }
        public Color getGrayColorByPercentValue(int percent)
        {
            try
            {
                // Alpha is 20 plus percent, capped at 255; for example percent 40 gives 60, and
                // any percent of 235 or more gives 255.
                int alphaValue = (int)(20 + percent);
                if (alphaValue > 255)
                    alphaValue = 255;

                // The RGB parts always come from LightGreen; only the alpha changes with percent.
                Color color = Color.LightGreen;

                int redValue = color.R;
                int greenValue = color.G;
                int blueValue = color.B;

                return Color.FromArgb(alphaValue, redValue, greenValue, blueValue);
            }
            catch
            {
                // The fallback is opaque white.
                return Color.FromArgb(255, 255, 255);
            }
        }

        private void treeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Copies the checkbox state into _IsVisible on the node's RK or polygon, chosen by
            // exact type; an RK's polygons keep their own flags.
            if (e.Node.GetValue(treeList.Columns.ColumnByFieldName("Object")).GetType() == typeof(GARVOTOR_RK))
            {
                ((GARVOTOR_RK)e.Node.GetValue(treeList.Columns.ColumnByFieldName("Object")))._IsVisible = e.Node.Checked;
            }
            else if (e.Node.GetValue(treeList.Columns.ColumnByFieldName("Object")).GetType() == typeof(GARVOTOR_RK_Polygon))
            {
                ((GARVOTOR_RK_Polygon)e.Node.GetValue(treeList.Columns.ColumnByFieldName("Object")))._IsVisible = e.Node.Checked;
            }

            // Runs after every checkbox change, including changes whose object is neither handled
            // type.
            Fachkonzept._Instance.refreshAll();
        }

        private void propertyGridControlRK_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // Every edit in the grid leads to a full refresh.
            Fachkonzept._Instance.refreshAll();
        }
        #endregion
    }
}
