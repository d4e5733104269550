/*
 * Shows each GARVOTOR_GRABEN from GARVOTOR_GRAEBEN._Instance._GrabenListe as a checkable
 * DevExpress tree with five levels: the GARVOTOR_GRABEN, an "Alle" node, Aushub and Einbau, their
 * Oben and Unten nodes, and the GARVOTOR_TEILFLAECHE leaves. Each node stores its model object or
 * Bautyp value in the hidden "ColumnTemp" column. The handlers read that value to tell node kinds
 * apart and to reach the owning GARVOTOR_GRABEN by a fixed number of ParentNode steps.
 * setDataSource rebuilds the tree while isSettingDS mutes the focus handler, then restores focus
 * from Fachkonzept's active objects, the expanded nodes and the scroll position. Focus changes
 * flow back through Fachkonzept.setActObjects, and check boxes and property grid edits end in
 * Fachkonzept.refreshAll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MELSANOR;

namespace GALVIRIO
{
    /// <summary>
    /// Sealed user control with a private constructor, so the only instance is the one created
    /// through _Instance.
    /// </summary>
    public sealed class xctrlFlaechendaten : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Backing field for _Instance; the constructor assigns it as well as the getter.
        /// </summary>
        private static xctrlFlaechendaten instance;
        /// <summary>
        /// True only while setDataSource rebuilds the tree; treeList_FocusedNodeChanged returns
        /// early while it is set, so nodes focused during the rebuild do not overwrite
        /// Fachkonzept's active objects.
        /// </summary>
        private bool isSettingDS;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlGrabeneditor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateDitch;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateSubarea;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteObject;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Two columns, added in the Load handler: column 0 shows the caption, and the hidden
        /// "ColumnTemp" column holds the GARVOTOR_GRABEN, Bautyp or GARVOTOR_TEILFLAECHE that every
        /// handler looks up by field name.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList;
        /// <summary>
        /// Each entry is a pair: the node's ColumnTemp value and, for Bautyp nodes only, the owning
        /// GARVOTOR_GRABEN (null for other nodes). Bautyp values repeat under every
        /// GARVOTOR_GRABEN, so the second element tells apart, for example, the "Aushub" node of
        /// one GARVOTOR_GRABEN from that of another. It is filled and then read during each
        /// setDataSource call.
        /// </summary>
        private List<object[]> ExpandedTreeNodes = new List<object[]>();

        /// <summary>
        /// Runs the designer setup before setIcons, because setIcons writes to the bar button items
        /// that InitializeComponent creates.
        /// </summary>
        private xctrlFlaechendaten()
        {
            InitializeComponent();
            // Assigned before setIcons runs, so _Instance already returns this object while the
            // constructor is still executing.
            instance = this;
            setIcons();
        }

        /// <summary>
        /// Lazily creates the single control on first access and returns the same object
        /// afterwards; there is no locking, so the first access is expected on the UI thread.
        /// </summary>
        public static xctrlFlaechendaten _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlFlaechendaten();
                }
                return instance;
            }
        }

        /// <summary>
        /// Loads 24x24 images for the three toolbar buttons from the image management singleton by
        /// key.
        /// </summary>
        private void setIcons()
        {
            barButtonItemCreateDitch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("24208", true, 24, 24);
            barButtonItemCreateSubarea.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("24299", true, 24, 24);
            barButtonItemDeleteObject.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("9052", true, 24, 24);
        }

        /// <summary>
        /// Builds the columns at load time instead of in the designer, so the tree has no columns
        /// until the control has loaded. Every ColumnByFieldName("ColumnTemp") lookup relies on
        /// this having run.
        /// </summary>
        private void xctrlFlaechendaten_Load(object sender, EventArgs e)
        {
            treeList.Columns.Clear();
            treeList.BeginUpdate();
            // AppendNode maps the object array to columns by position, so element 0 of each node's
            // data becomes this caption column and element 1 becomes ColumnTemp.
            treeList.Columns.Add();
            treeList.Columns[0].Caption = "Bezeichnung";
            treeList.Columns[0].VisibleIndex = 0;
            treeList.Columns.Add();
            treeList.Columns[1].Caption = "ColumnTemp";
            treeList.Columns[1].FieldName = "ColumnTemp";
            treeList.Columns[1].VisibleIndex = 1;
            // Hidden but kept as a column, because the node's model object can only be stored and
            // read back through a column value.
            treeList.Columns[1].Visible = false;
            treeList.EndUpdate();
        }

        /// <summary>
        /// Clears and rebuilds the whole tree from the model, then restores the state the user had:
        /// the focused node is chosen from Fachkonzept's active objects, and the expanded nodes and
        /// scroll offsets are copied over from the old tree. The order matters: expansion state
        /// must be saved before Nodes.Clear, and the scroll position must be written back after
        /// nodes have been expanded.
        /// </summary>
        public void setDataSource()
        {
            isSettingDS = true;
            // Captured first, because clearing and refilling the nodes resets the scroll offsets.
            int topVisibleNodeIndex = treeList.TopVisibleNodeIndex;
            int leftCoord = treeList.LeftCoord;
            // The list only holds the expansion state of the tree being replaced, so entries from
            // an earlier call are dropped first.
            ExpandedTreeNodes.Clear();
            saveAllExpandedNodes();
            treeList.Nodes.Clear();
            // Stays null, so every GARVOTOR_GRABEN node becomes a root node.
            TreeListNode rootParent = null;
            foreach (GARVOTOR_GRABEN graben in MELSANOR.GARVOTOR_GRAEBEN._Instance._GrabenListe)
            {
                // Each GARVOTOR_GRABEN yields a fixed frame: root, one "Alle" child, Aushub and
                // Einbau under it, and Oben and Unten under each of those. The
                // GARVOTOR_TEILFLAECHE nodes hang at level 4, under the Oben or Unten node for
                // their list. The ParentNode chains in the focus handler and in
                // loopThroughAllNodesAndSelect depend on this shape.
                TreeListNode grabenNode = treeList.AppendNode(new object[] { string.Concat("Graben '", graben._Bezeichnung, "'"), graben }, rootParent);
                // Check boxes mirror the model's visibility flags. Setting Checked in code here is
                // done while isSettingDS is true, but treeList_AfterCheckNode does not test that
                // flag.
                grabenNode.Checked = graben._IsVisible;
                TreeListNode treeListAll = treeList.AppendNode(new object[] { "Alle", GARVOTOR_GRABEN.Bautyp.Alle }, grabenNode);
                treeListAll.Checked = graben._TeilflaechenVisible;
                TreeListNode treeListAushub = treeList.AppendNode(new object[] { "Aushub", GARVOTOR_GRABEN.Bautyp.Aushub }, treeListAll);
                treeListAushub.Checked = graben._AushubVisible;
                TreeListNode treeListAushubOben = treeList.AppendNode(new object[] { "Oben", GARVOTOR_GRABEN.Bautyp.AushubOben }, treeListAushub);
                treeListAushubOben.Checked = graben._AushubObenVisible;
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in graben._TeilflaechenAushubOben)
                {
                    TreeListNode teilflaecheNode = treeList.AppendNode(new object[] { string.Concat("Teilfläche '", teilflaeche._Name, "'"), teilflaeche }, treeListAushubOben);
                    teilflaecheNode.Checked = teilflaeche._IsVisible;
                }
                TreeListNode treeListAushubUnten = treeList.AppendNode(new object[] { "Unten", GARVOTOR_GRABEN.Bautyp.AushubUnten }, treeListAushub);
                treeListAushubUnten.Checked = graben._AushubUntenVisible;
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in graben._TeilflaechenAushubUnten)
                {
                    TreeListNode teilflaecheNode = treeList.AppendNode(new object[] { string.Concat("Teilfläche '", teilflaeche._Name, "'"), teilflaeche }, treeListAushubUnten);
                    teilflaecheNode.Checked = teilflaeche._IsVisible;
                }
                TreeListNode treeListEinbau = treeList.AppendNode(new object[] { "Einbau", GARVOTOR_GRABEN.Bautyp.Einbau }, treeListAll);
                treeListEinbau.Checked = graben._EinbauVisible;
                TreeListNode treeListEinbauOben = treeList.AppendNode(new object[] { "Oben", GARVOTOR_GRABEN.Bautyp.EinbauOben }, treeListEinbau);
                treeListEinbauOben.Checked = graben._EinbauObenVisible;
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in graben._TeilflaechenEinbauOben)
                {
                    TreeListNode teilflaecheNode = treeList.AppendNode(new object[] { string.Concat("Teilfläche '", teilflaeche._Name, "'"), teilflaeche }, treeListEinbauOben);
                    teilflaecheNode.Checked = teilflaeche._IsVisible;
                }
                TreeListNode treeListEinbauUnten = treeList.AppendNode(new object[] { "Unten", GARVOTOR_GRABEN.Bautyp.EinbauUnten }, treeListEinbau);
                treeListEinbauUnten.Checked = graben._EinbauUntenVisible;
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in graben._TeilflaechenEinbauUnten)
                {
                    TreeListNode teilflaecheNode = treeList.AppendNode(new object[] { string.Concat("Teilfläche '", teilflaeche._Name, "'"), teilflaeche }, treeListEinbauUnten);
                    teilflaecheNode.Checked = teilflaeche._IsVisible;
                }
            }
            // Runs while isSettingDS is still true, so SetFocusedNode inside selectNode only moves
            // the highlight and does not push the node back into Fachkonzept.
            selectNode();
            // Reopens nodes that were expanded before the rebuild, matching them by stored value.
            // This relies on the model handing back the same GARVOTOR_GRABEN and
            // GARVOTOR_TEILFLAECHE instances, because those are compared by reference.
            expandALLSavedNodes();
            treeList.TopVisibleNodeIndex = topVisibleNodeIndex;
            treeList.LeftCoord = leftCoord;
            isSettingDS = false;
            // With no active GARVOTOR_GRABEN, selectNode focuses no node. The handler is then
            // called once by hand, after isSettingDS is cleared, so whatever node the tree focused
            // on its own becomes the active selection in Fachkonzept. If the tree is empty,
            // FocusedNode is null and the handler returns without changes.
            if (Fachkonzept._Instance._ActGraben == null)
            {
                treeList_FocusedNodeChanged(null, null);
            }
        }

        /// <summary>
        /// Expands each root's children and everything below them (the "Alle" subtree). This loop
        /// does not change the expanded state of the GARVOTOR_GRABEN root nodes themselves.
        /// </summary>
        public void expandAllGrabenNodes()
        {
            foreach (TreeListNode node in treeList.Nodes)
            {
                foreach (TreeListNode childNode in node.Nodes)
                {
                    childNode.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Expands the whole subtree of the root node whose stored GARVOTOR_GRABEN is the same
        /// instance as graben. Every root is cast to GARVOTOR_GRABEN, so the method expects only
        /// GARVOTOR_GRABEN nodes at the root level.
        /// </summary>
        public void expandGrabenNode(GARVOTOR_GRABEN graben)
        {
            foreach (TreeListNode node in treeList.Nodes)
            {
                if ((GARVOTOR_GRABEN)node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp")) != graben)
                {
                    continue;
                }
                node.ExpandAll();
            }
        }

        /// <summary>
        /// Records every expanded node of the current tree into ExpandedTreeNodes. Root entries
        /// keep null as their second element, because a GARVOTOR_GRABEN reference already
        /// identifies its node.
        /// </summary>
        private void saveAllExpandedNodes()
        {
            foreach (TreeListNode node in treeList.Nodes)
            {
                object value = node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                if (node.Expanded)
                {
                    object[] objArray = new object[] { value, null };
                    ExpandedTreeNodes.Add(objArray);
                }
                if (!node.HasChildren)
                {
                    continue;
                }
                // The root's GARVOTOR_GRABEN is passed down so Bautyp nodes at every depth below
                // it can be recorded with their owner.
                loopThroughAllNodesAndSave(node, (GARVOTOR_GRABEN)value);
            }
        }

        /// <summary>
        /// Depth-first walk below one root. Only Bautyp entries get parentGraben in slot 1; a
        /// GARVOTOR_TEILFLAECHE is identified by its own reference.
        /// </summary>
        private void loopThroughAllNodesAndSave(TreeListNode parentNode, GARVOTOR_GRABEN parentGraben)
        {
            foreach (TreeListNode node in parentNode.Nodes)
            {
                object value = node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                if (node.Expanded)
                {
                    object[] objArray = new object[] { value, null };
                    // Exact type test: a boxed Bautyp's GetType() is the enum type itself.
                    if (value.GetType() == typeof(GARVOTOR_GRABEN.Bautyp))
                    {
                        objArray[1] = parentGraben;
                    }
                    ExpandedTreeNodes.Add(objArray);
                }
                if (!node.HasChildren)
                {
                    continue;
                }
                loopThroughAllNodesAndSave(node, parentGraben);
            }
        }

        /// <summary>
        /// Counterpart of saveAllExpandedNodes, run on the freshly built tree. A root is expanded
        /// when any saved entry holds the same GARVOTOR_GRABEN reference.
        /// </summary>
        private void expandALLSavedNodes()
        {
            foreach (TreeListNode node in treeList.Nodes)
            {
                object value = node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                foreach (object[] expandedTreeNode in ExpandedTreeNodes)
                {
                    // Both sides are typed as object, so != compares references. This is a match
                    // for GARVOTOR_GRABEN instances reused by the model, but never for two
                    // separately boxed Bautyp values. Root values are always GARVOTOR_GRABEN.
                    if (expandedTreeNode[0].GetType() != value.GetType()
                        || expandedTreeNode[0] != value)
                    {
                        continue;
                    }
                    node.Expanded = true;
                }
                if (!node.HasChildren)
                {
                    continue;
                }
                loopThroughAllNodesAndExpand(node, (GARVOTOR_GRABEN)value);
            }
        }

        /// <summary>
        /// A Bautyp node is expanded only when the saved value and the saved owner both match.
        /// Example: a saved pair [AushubOben, G1] reopens the Oben node under Aushub of G1 but not
        /// the one under G2. Other nodes match by reference.
        /// </summary>
        private void loopThroughAllNodesAndExpand(TreeListNode parentNode, GARVOTOR_GRABEN parentGraben)
        {
            foreach (TreeListNode node in parentNode.Nodes)
            {
                object value = node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                foreach (object[] expandedTreeNode in ExpandedTreeNodes)
                {
                    if (expandedTreeNode[0].GetType() != value.GetType())
                    {
                        continue;
                    }
                    if (value.GetType() == typeof(GARVOTOR_GRABEN.Bautyp))
                    {
                        // Casting both sides to the enum makes this a value comparison. This
                        // matters because each entry holds a different boxed copy than the node's
                        // value.
                        if ((GARVOTOR_GRABEN.Bautyp)expandedTreeNode[0] != (GARVOTOR_GRABEN.Bautyp)value
                            || expandedTreeNode[1] != parentGraben)
                        {
                            continue;
                        }
                        node.Expanded = true;
                    }
                    else
                    {
                        if (expandedTreeNode[0] != value)
                        {
                            continue;
                        }
                        node.Expanded = true;
                    }
                }
                if (!node.HasChildren)
                {
                    continue;
                }
                loopThroughAllNodesAndExpand(node, parentGraben);
            }
        }

        /// <summary>
        /// Shows only an exact GARVOTOR_GRABEN or GARVOTOR_TEILFLAECHE in the property grid. null,
        /// a Bautyp or any other object leaves the grid empty, because the selection is cleared
        /// first.
        /// </summary>
        public void setPropertyGrid(object actObject)
        {
            propertyGridControlGrabeneditor.SelectedObject = null;
            if (actObject != null)
            {
                if (actObject.GetType() == typeof(GARVOTOR_GRABEN))
                {
                    propertyGridControlGrabeneditor.SelectedObject = (GARVOTOR_GRABEN)actObject;
                }
                else if (actObject.GetType() == typeof(GARVOTOR_TEILFLAECHE))
                {
                    propertyGridControlGrabeneditor.SelectedObject = (GARVOTOR_TEILFLAECHE)actObject;
                }
            }
            // NoSort is applied on every call, so rows are not sorted alphabetically or by
            // category whichever object is shown.
            propertyGridControlGrabeneditor.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            propertyGridControlGrabeneditor.Refresh();
        }

        /// <summary>
        /// Translates the focused node into the triple (GARVOTOR_GRABEN, GARVOTOR_TEILFLAECHE,
        /// Bautyp) passed to Fachkonzept.setActObjects. Fields that do not apply stay null or
        /// Bautyp.Keine. The handler returns while setDataSource is rebuilding or when no node has
        /// focus.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (treeList.FocusedNode == null || isSettingDS)
            {
                return;
            }
            GARVOTOR_GRABEN _GRABEN = null;
            GARVOTOR_TEILFLAECHE _TEILFLAECHE = null;
            GARVOTOR_GRABEN.Bautyp _Bautyp = GARVOTOR_GRABEN.Bautyp.Keine;
            object value = treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
            // Case 1, a root node: only the GARVOTOR_GRABEN is set, and Bautyp stays Keine.
            if (isGARVOTOR_GRABEN(value))
            {
                _GRABEN = (GARVOTOR_GRABEN)value;
            }
            else if (isBautyp(value))
            {
                _Bautyp = (GARVOTOR_GRABEN.Bautyp)value;
                value = treeList.FocusedNode.ParentNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                if (isGARVOTOR_GRABEN(value))
                {
                    _GRABEN = (GARVOTOR_GRABEN)value;
                }
                else
                {
                    // The second parent is reached only for Aushub, Einbau, Oben and Unten nodes,
                    // so it is never null here.
                    value = treeList.FocusedNode.ParentNode.ParentNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                    if (isGARVOTOR_GRABEN(value))
                    {
                        _GRABEN = (GARVOTOR_GRABEN)value;
                    }
                    else
                    {
                        _GRABEN = (GARVOTOR_GRABEN)treeList.FocusedNode.ParentNode.ParentNode.ParentNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                    }
                }
            }
            else
            {
                _GRABEN = (GARVOTOR_GRABEN)treeList.FocusedNode.ParentNode.ParentNode.ParentNode.ParentNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                _Bautyp = (GARVOTOR_GRABEN.Bautyp)treeList.FocusedNode.ParentNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                _TEILFLAECHE = (GARVOTOR_TEILFLAECHE)treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
            }
            // The active objects are updated first, then setValue is called on the
            // xctrlTeilflaecheAnlegen singleton, presumably so it reads the new values.
            Fachkonzept._Instance.setActObjects(_GRABEN, _TEILFLAECHE, _Bautyp);
            xctrlTeilflaecheAnlegen._Instance.setValue();
        }

        /// <summary>
        /// Moves focus to the node that matches Fachkonzept's active objects. If only a
        /// GARVOTOR_GRABEN is active (no GARVOTOR_TEILFLAECHE, Bautyp Keine), its root node is
        /// focused. Otherwise the search continues inside that GARVOTOR_GRABEN's subtree. If
        /// nothing matches, focus is left where it is.
        /// </summary>
        public void selectNode()
        {
            GARVOTOR_GRABEN _GRABEN = null;
            foreach (TreeListNode node in treeList.Nodes)
            {
                _GRABEN = (GARVOTOR_GRABEN)node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                if (Fachkonzept._Instance._ActTeilflaeche == null
                    && Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.Keine)
                {
                    if (_GRABEN != Fachkonzept._Instance._ActGraben)
                    {
                        continue;
                    }
                    treeList.SetFocusedNode(node);
                    // No break here: the loop visits every root, and a later matching root would
                    // take the focus.
                    continue;
                }
                if (_GRABEN == Fachkonzept._Instance._ActGraben)
                {
                    if (!node.HasChildren)
                    {
                        continue;
                    }
                    loopThroughAllNodesAndSelect(node);
                }
            }
        }

        /// <summary>
        /// Depth-first search below one GARVOTOR_GRABEN. With no active GARVOTOR_TEILFLAECHE, it
        /// focuses the node whose Bautyp equals the active Bautyp. Otherwise it focuses the node
        /// holding the active GARVOTOR_TEILFLAECHE by reference. Each match calls SetFocusedNode,
        /// so the last match in traversal order wins.
        /// </summary>
        private void loopThroughAllNodesAndSelect(TreeListNode parentNode)
        {
            foreach (TreeListNode node in parentNode.Nodes)
            {
                object value = node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                if (Fachkonzept._Instance._ActTeilflaeche == null)
                {
                    // Type test first, so the enum cast below is only applied to Bautyp nodes and
                    // not to GARVOTOR_TEILFLAECHE leaves.
                    if (Fachkonzept._Instance._ActBautyp.GetType() == value.GetType())
                    {
                        GARVOTOR_GRABEN.Bautyp bautyp = (GARVOTOR_GRABEN.Bautyp)value;
                        if (Fachkonzept._Instance._ActBautyp == bautyp)
                        {
                            treeList.SetFocusedNode(node);
                        }
                    }
                }
                else if (Fachkonzept._Instance._ActTeilflaeche.GetType() == value.GetType())
                {
                    if (Fachkonzept._Instance._ActTeilflaeche == (GARVOTOR_TEILFLAECHE)value)
                    {
                        treeList.SetFocusedNode(node);
                        // The four ancestors of a leaf at level 4 are Oben/Unten, Aushub/Einbau,
                        // Alle and the GARVOTOR_GRABEN root. Expanding all of them makes the
                        // focused leaf visible. This chain assumes the leaf sits exactly at level
                        // 4.
                        treeList.FocusedNode.ParentNode.Expanded = true;
                        treeList.FocusedNode.ParentNode.ParentNode.Expanded = true;
                        treeList.FocusedNode.ParentNode.ParentNode.ParentNode.Expanded = true;
                        treeList.FocusedNode.ParentNode.ParentNode.ParentNode.ParentNode.Expanded = true;
                    }
                }
                if (!node.HasChildren)
                {
                    continue;
                }
                loopThroughAllNodesAndSelect(node);
            }
        }

        /// <summary>
        /// Returns true only when a node is focused and the argument's runtime type is exactly
        /// GARVOTOR_GRABEN; subclasses do not count. With no focused node, the argument is never
        /// examined.
        /// </summary>
        public bool isGARVOTOR_GRABEN(object tempObjekt)
        {
            if (treeList.FocusedNode != null
                && tempObjekt.GetType() == typeof(GARVOTOR_GRABEN))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The same rules as isGARVOTOR_GRABEN apply: false without a focused node, exact type
        /// match, and no null argument while a node is focused.
        /// </summary>
        public bool isBautyp(object tempObjekt)
        {
            if (treeList.FocusedNode != null
                && tempObjekt.GetType() == typeof(GARVOTOR_GRABEN.Bautyp))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Delegates creation to Fachkonzept; the tree here is only rebuilt when setDataSource is
        /// called again.
        /// </summary>
        private void barButtonItemCreateDitch_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.ShowCreateDitch();
        }

        private void barButtonItemCreateSubarea_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.ShowCreateSubarea();
        }

        /// <summary>
        /// Shades each row by depth. Level n gives percent n*40, so alpha = 20 + 40n: level 0 gets
        /// 20, level 2 gets 100, and the level 4 leaves get 180. Deeper rows are therefore more
        /// strongly tinted.
        /// </summary>
        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            e.Appearance.BackColor = getGrayColorByPercentValue(e.Node.Level * 40);
            e.Appearance.BackColor2 = Color.WhiteSmoke;
        }

        /// <summary>
        /// Returns LightGreen with an alpha of 20 + percent, capped at 255. A percent of 240 or
        /// more gives an opaque color. There is only an upper clamp: a percent below -20 makes
        /// alpha negative, Color.FromArgb throws, and the catch returns opaque white.
        /// </summary>
        public Color getGrayColorByPercentValue(int percent)
        {
            try
            {
                int alpha = 20 + percent;
                if (alpha > 255)
                {
                    alpha = 255;
                }

                // Extract RGB from LightGreen
                Color baseColor = Color.LightGreen;
                int r = baseColor.R;
                int g = baseColor.G;
                int b = baseColor.B;

                return System.Drawing.Color.FromArgb(alpha, r, g, b); // LightGreen with alpha based on level
            }
            catch
            {
                return Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Deletes whatever the focused node stands for, after a Yes/No confirmation. A
        /// GARVOTOR_GRABEN or a single GARVOTOR_TEILFLAECHE is handed to Fachkonzept. For a Bautyp
        /// node, the GARVOTOR_TEILFLAECHE lists it covers are emptied. If nothing is active in
        /// Fachkonzept, a message is shown and nothing is deleted.
        /// </summary>
        private void barButtonItemDeleteObject_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Fachkonzept._Instance._ActGraben == null
                && Fachkonzept._Instance._ActTeilflaeche == null
                && Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.Keine)
            {
                MessageBox.Show("Die Fläche an der Das Objekt gelöscht werden soll ist leer!",
                    "Leere Fläche", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            GARVOTOR_GRABEN _GRABEN = null;
            GARVOTOR_TEILFLAECHE _TEILFLAECHE = null;
            GARVOTOR_GRABEN.Bautyp _Bautyp = GARVOTOR_GRABEN.Bautyp.Keine;
            // The value type is tested without a null check on FocusedNode, so this code expects a
            // focused node whenever Fachkonzept has an active object. The focus handler keeps both
            // in step.
            if (treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp")).GetType() == typeof(GARVOTOR_GRABEN))
            {
                _GRABEN = (GARVOTOR_GRABEN)treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                if (MessageBox.Show("Soll der Graben '" + _GRABEN._Bezeichnung + "' gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                Fachkonzept._Instance.deleteGraben(_GRABEN);
                return;
            }
            if (treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp")).GetType() == typeof(GARVOTOR_TEILFLAECHE))
            {
                _TEILFLAECHE = (GARVOTOR_TEILFLAECHE)treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                if (MessageBox.Show("Soll die Teilfläche '" + _TEILFLAECHE._Name + "' gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                Fachkonzept._Instance.deleteTeilflaeche(_TEILFLAECHE);
                return;
            }
            // For a Bautyp node, the lists are taken from Fachkonzept._ActGraben, not from the
            // tree. This assumes the active GARVOTOR_GRABEN is the one owning the focused node,
            // which treeList_FocusedNodeChanged ensures.
            if (treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp")).GetType() == typeof(GARVOTOR_GRABEN.Bautyp))
            {
                _Bautyp = (GARVOTOR_GRABEN.Bautyp)treeList.FocusedNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                // All four lists are copied up front, whichever Bautyp is chosen. The removal
                // loops then walk these snapshots while the model's own lists shrink, so no
                // collection is changed while it is being enumerated.
                List<GARVOTOR_TEILFLAECHE> teilflaechenAushubOben = new List<GARVOTOR_TEILFLAECHE>();
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in Fachkonzept._Instance._ActGraben._TeilflaechenAushubOben)
                {
                    teilflaechenAushubOben.Add(teilflaeche);
                }
                List<GARVOTOR_TEILFLAECHE> teilflaechenAushubUnten = new List<GARVOTOR_TEILFLAECHE>();
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in Fachkonzept._Instance._ActGraben._TeilflaechenAushubUnten)
                {
                    teilflaechenAushubUnten.Add(teilflaeche);
                }
                List<GARVOTOR_TEILFLAECHE> teilflaechenEinbauOben = new List<GARVOTOR_TEILFLAECHE>();
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in Fachkonzept._Instance._ActGraben._TeilflaechenEinbauOben)
                {
                    teilflaechenEinbauOben.Add(teilflaeche);
                }
                List<GARVOTOR_TEILFLAECHE> teilflaechenEinbauUnten = new List<GARVOTOR_TEILFLAECHE>();
                foreach (GARVOTOR_TEILFLAECHE teilflaeche in Fachkonzept._Instance._ActGraben._TeilflaechenEinbauUnten)
                {
                    teilflaechenEinbauUnten.Add(teilflaeche);
                }
                // Each case removes the lists below the chosen node. Alle removes all four, Aushub
                // and Einbau remove their Oben and Unten lists, and an Oben or Unten node removes
                // only its own list. Keine and any other value return without asking.
                switch (_Bautyp)
                {
                    case GARVOTOR_GRABEN.Bautyp.Alle:
                        {
                            if (MessageBox.Show("Sollen alle Teilflächen dieses Graben gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubOben)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenAushubOben.Remove(teilflaeche);
                                // Called after each removal to clear the active
                                // GARVOTOR_TEILFLAECHE while keeping the active GARVOTOR_GRABEN
                                // and Bautyp, so no deleted GARVOTOR_TEILFLAECHE stays selected.
                                // With an empty list, it is never called.
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubUnten)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenAushubUnten.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauOben)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenEinbauOben.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauUnten)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenEinbauUnten.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.Aushub:
                        {
                            if (MessageBox.Show("Sollen alle Teilflächen dieses Aushubs gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubOben)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenAushubOben.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubUnten)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenAushubUnten.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.AushubOben:
                        {
                            if (MessageBox.Show("Sollen alle Teilflächen des oberen Aushubs gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubOben)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenAushubOben.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.AushubUnten:
                        {
                            if (MessageBox.Show("Sollen alle Teilflächen des unteren Aushubs gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenAushubUnten)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenAushubUnten.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.Einbau:
                        {
                            if (MessageBox.Show("Sollen alle Teilflächen dieses Einbaus gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauOben)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenEinbauOben.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauUnten)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenEinbauUnten.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.EinbauOben:
                        {
                            if (MessageBox.Show("Sollen alle Teilflächen des oberen Einbaus gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauOben)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenEinbauOben.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.EinbauUnten:
                        {
                            if (MessageBox.Show("Sollen alle Teilflächen des unteren Einbaus gelöscht werden?", "Graben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                            foreach (GARVOTOR_TEILFLAECHE teilflaeche in teilflaechenEinbauUnten)
                            {
                                Fachkonzept._Instance._ActGraben._TeilflaechenEinbauUnten.Remove(teilflaeche);
                                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, Fachkonzept._Instance._ActBautyp);
                            }
                            break;
                        }
                    default:
                        {
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Writes a node's check state into the model's visibility flag for that node, then
        /// refreshes. A GARVOTOR_GRABEN or GARVOTOR_TEILFLAECHE sets its own _IsVisible. A Bautyp
        /// node sets the matching flag on its GARVOTOR_GRABEN. Only the node that fired the event
        /// is written; children and parents keep their flags.
        /// </summary>
        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            GARVOTOR_GRABEN _GRABEN = null;
            GARVOTOR_GRABEN.Bautyp _Bautyp = GARVOTOR_GRABEN.Bautyp.Keine;
            if (e.Node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp")).GetType() == typeof(GARVOTOR_GRABEN))
            {
                _GRABEN = (GARVOTOR_GRABEN)e.Node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                _GRABEN._IsVisible = e.Node.Checked;
            }
            else if (e.Node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp")).GetType() == typeof(GARVOTOR_TEILFLAECHE))
            {
                ((GARVOTOR_TEILFLAECHE)e.Node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp")))._IsVisible = e.Node.Checked;
            }
            else if (e.Node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp")).GetType() == typeof(GARVOTOR_GRABEN.Bautyp))
            {
                _Bautyp = (GARVOTOR_GRABEN.Bautyp)e.Node.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                // RootNode is the level-0 ancestor, which in this tree is always the
                // GARVOTOR_GRABEN that owns the Bautyp node, at any depth.
                _GRABEN = (GARVOTOR_GRABEN)e.Node.RootNode.GetValue(treeList.Columns.ColumnByFieldName("ColumnTemp"));
                // Bautyp.Keine never appears on a node. A value without a case changes no flag but
                // still reaches refreshAll.
                switch (_Bautyp)
                {
                    case GARVOTOR_GRABEN.Bautyp.Alle:
                        {
                            _GRABEN._TeilflaechenVisible = e.Node.Checked;
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.Aushub:
                        {
                            _GRABEN._AushubVisible = e.Node.Checked;
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.AushubOben:
                        {
                            _GRABEN._AushubObenVisible = e.Node.Checked;
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.AushubUnten:
                        {
                            _GRABEN._AushubUntenVisible = e.Node.Checked;
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.Einbau:
                        {
                            _GRABEN._EinbauVisible = e.Node.Checked;
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.EinbauOben:
                        {
                            _GRABEN._EinbauObenVisible = e.Node.Checked;
                            break;
                        }
                    case GARVOTOR_GRABEN.Bautyp.EinbauUnten:
                        {
                            _GRABEN._EinbauUntenVisible = e.Node.Checked;
                            break;
                        }
                }
            }
            // Runs for every check change, including ones where no branch above matched.
            Fachkonzept._Instance.refreshAll();
        }

        /// <summary>
        /// Edits made in the property grid go straight into the shown GARVOTOR_GRABEN or
        /// GARVOTOR_TEILFLAECHE, so only a refresh through Fachkonzept is needed.
        /// </summary>
        private void propertyGridControlGrabeneditor_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            Fachkonzept._Instance.refreshAll();
        }

        /// <summary>
        /// Disposes the designer's container, which holds the BarManager, before the base class
        /// releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top toolbar with three buttons, and a vertical split with the tree
        /// above the property grid. It wires the three tree events, the grid's CellValueChanged,
        /// the button clicks and Load. The tree is read-only with check boxes and no column
        /// headers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.propertyGridControlGrabeneditor = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemCreateDitch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateSubarea = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteObject = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlGrabeneditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 55);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(320, 569);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(14, 14);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.propertyGridControlGrabeneditor);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(292, 541);
            this.splitContainerControl1.SplitterPosition = 337;
            this.splitContainerControl1.TabIndex = 4;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // treeList
            // 
            this.treeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSalmon;
            this.treeList.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.DarkOliveGreen;
            this.treeList.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.treeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeList.Appearance.HorzLine.BackColor = System.Drawing.Color.White;
            this.treeList.Appearance.HorzLine.ForeColor = System.Drawing.Color.Goldenrod;
            this.treeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList.Appearance.HorzLine.Options.UseForeColor = true;
            this.treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.Olive;
            this.treeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeList.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.treeList.Appearance.TreeLine.ForeColor = System.Drawing.Color.Teal;
            this.treeList.Appearance.TreeLine.Options.UseBackColor = true;
            this.treeList.Appearance.TreeLine.Options.UseForeColor = true;
            this.treeList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.treeList.Appearance.VertLine.ForeColor = System.Drawing.Color.DimGray;
            this.treeList.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList.Appearance.VertLine.Options.UseForeColor = true;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeList.MinWidth = 23;
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsView.BestFitNodes = DevExpress.XtraTreeList.TreeListBestFitNodes.Display;
            this.treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowPreview = true;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeList.Size = new System.Drawing.Size(292, 337);
            this.treeList.TabIndex = 0;
            this.treeList.TreeLevelWidth = 21;
            this.treeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            this.treeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCheckNode);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            // 
            // propertyGridControlGrabeneditor
            // 
            this.propertyGridControlGrabeneditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridControlGrabeneditor.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControlGrabeneditor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propertyGridControlGrabeneditor.Name = "propertyGridControlGrabeneditor";
            this.propertyGridControlGrabeneditor.OptionsView.MinRowAutoHeight = 12;
            this.propertyGridControlGrabeneditor.RecordWidth = 90;
            this.propertyGridControlGrabeneditor.RowHeaderWidth = 110;
            this.propertyGridControlGrabeneditor.Size = new System.Drawing.Size(292, 192);
            this.propertyGridControlGrabeneditor.TabIndex = 0;
            this.propertyGridControlGrabeneditor.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControlGrabeneditor_CellValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(320, 569);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.splitContainerControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(296, 545);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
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
            this.barButtonItemCreateDitch,
            this.barButtonItemCreateSubarea,
            this.barButtonItemDeleteObject});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateDitch),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateSubarea),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteObject)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // barButtonItemCreateDitch
            // 
            this.barButtonItemCreateDitch.Caption = "Graben anlegen";
            this.barButtonItemCreateDitch.Id = 0;
            this.barButtonItemCreateDitch.Name = "barButtonItemCreateDitch";
            this.barButtonItemCreateDitch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateDitch_ItemClick);
            // 
            // barButtonItemCreateSubarea
            // 
            this.barButtonItemCreateSubarea.Caption = "Teilfläche anlegen";
            this.barButtonItemCreateSubarea.Id = 1;
            this.barButtonItemCreateSubarea.Name = "barButtonItemCreateSubarea";
            this.barButtonItemCreateSubarea.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateSubarea_ItemClick);
            // 
            // barButtonItemDeleteObject
            // 
            this.barButtonItemDeleteObject.Caption = "Objekt löschen";
            this.barButtonItemDeleteObject.Id = 2;
            this.barButtonItemDeleteObject.Name = "barButtonItemDeleteObject";
            this.barButtonItemDeleteObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteObject_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(320, 55);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 624);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(320, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 55);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 569);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(320, 55);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 569);
            // 
            // xctrlFlaechendaten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlFlaechendaten";
            this.Size = new System.Drawing.Size(320, 624);
            this.Load += new System.EventHandler(this.xctrlFlaechendaten_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlGrabeneditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
