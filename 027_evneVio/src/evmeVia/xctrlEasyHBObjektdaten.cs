/*
 * Shows a building model as a checkable tree above a property grid, and keeps the active selection
 * and the visibility flags of the model in step with that tree. setDataSource rebuilds the whole
 * tree from Fachkonzept._Instance._HBData. It first records which nodes were expanded and where
 * the tree was scrolled, then restores both and focuses the nodes that match the active objects.
 * Moving the focus walks from the focused node up to the root, sorts the tags it finds by type and
 * passes them to setActObject. Checking a node writes the checked state to a visibility flag and
 * refreshes the model. The property grid shows filtered data for the current object, and edits
 * made there are saved and announced. The isSettingDS flag keeps focus events raised during a
 * rebuild from changing the selection.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using torvaRel;
using solsaBex;
using evneVio;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;

#pragma warning disable IDE1006

namespace evmeVia
{
    /// <summary>
    /// Designer components are released in the Dispose override near the end of the class.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("bug", "CA1001:Besitzen Typen, die über nicht verwaltete Ressourcen verfügen, eine Finalizer-Methode definiert", Justification = "geerbt!")]
    public sealed class xctrlEasyHBObjektdaten : XtraUserControl
    {
        #region Ini

        /// <summary>
        /// Created on first access of _Instance. Nothing in this class clears it, so every caller
        /// shares one control for the life of the process.
        /// </summary>
        private static xctrlEasyHBObjektdaten instance;

        /// <summary>
        /// The constructor is private, so the control can only be reached through _Instance.
        /// InitializeComponent must run before setIcons, because setIcons writes images onto bar
        /// items and buttons that InitializeComponent creates.
        /// </summary>
        private xctrlEasyHBObjektdaten()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Creates the control on the first call and returns the same object afterwards; no locking
        /// is used.
        /// </summary>
        public static xctrlEasyHBObjektdaten _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlEasyHBObjektdaten();
                }

                return instance;
            }
        }

        /// <summary>
        /// Loads 24x24 icons from the shared image manager. The floor-move item and the
        /// fit-point-move item share the same "Up" icon.
        /// </summary>
        private void setIcons()
        {
            iLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_culture_Loesch.ico", allowscaling: true, width: 24, height: 24);
            but_Prev.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_culture_Prev.ico", allowscaling: true, width: 24, height: 24);
            but_Next.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_culture_Next.ico", allowscaling: true, width: 24, height: 24);

            barButtonItemGeschossVerschieben.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_culture_Up.ico", allowscaling: true, width: 24, height: 24);
            barButtonItemPasspunktVerschieben.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_culture_Up.ico", allowscaling: true, width: 24, height: 24);
            barButtonItemNeuberechnen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_culture_Refresh.ico", allowscaling: true, width: 24, height: 24);
        }

        private void xctrlEasyHBObjektdaten_Load(object sender, EventArgs e)
        {
            // Button states are set before the tree exists, so they cannot depend on a focused
            // node at this point.
            Fachkonzept._Instance.setButtonsEnabled();

            // State and select images share one collection, so indices returned by GetImageIndex
            // in treeList_GetSelectImage resolve against the same set.
            treeList.StateImageList = garvotor_Imagemanagement.Management._Instance._ImageCollectionTree;
            treeList.SelectImageList = garvotor_Imagemanagement.Management._Instance._ImageCollectionTree;

            // The column has to exist before any node is appended, because each AppendNode value
            // array is mapped onto it.
            InitTreeListLayer();

            // Fills the tree only after the column layout has been reset.
            Fachkonzept._Instance.refreshAll();
        }

        /// <summary>
        /// Resets the tree to a single visible column. Every AppendNode call in this class passes a
        /// one-element array whose text lands in that column, and the column header itself is
        /// hidden because ShowColumns is false.
        /// </summary>
        private void InitTreeListLayer()
        {
            var treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "Hochbau",
                Visible = true,
                VisibleIndex = 1
            };

            // Nodes are cleared before the columns, so no node is left referring to a column that
            // has been removed.
            treeList.Nodes.Clear();

            treeList.Columns.Clear();
            treeList.Columns.AddRange(
            [
                treeListColumn1
            ]);
        }

        #endregion

        #region TreeList

        /// <summary>
        /// Each entry is [tag, parentTag]. parentTag is filled only for group nodes tagged with an
        /// HB_Geschoss.ListType value, because the same enum value, such as Raum, appears under
        /// every floor and cannot identify the expanded node by itself.
        /// </summary>
        private readonly List<object[]> ExpandedTreeNodes = [];

        /// <summary>
        /// True while setDataSource rebuilds the tree. Clear, AppendNode and SetFocusedNode raise
        /// focus events during that time, and treeList_FocusedNodeChanged ignores them so the
        /// active selection is not overwritten halfway through.
        /// </summary>
        private bool isSettingDS;

        /// <summary>
        /// Rebuilds the tree in a fixed order: save the scroll position and expanded nodes, clear,
        /// append buildings and their floors, focus the active path, re-expand, then restore the
        /// scroll position. Restoring expansion needs the snapshot taken before Clear, because
        /// Clear destroys the nodes that held that state.
        /// </summary>
        public void setDataSource()
        {
            isSettingDS = true;
            // Scroll offsets are read before Clear, since clearing resets them.
            int TopVisibleNodeIndex = treeList.TopVisibleNodeIndex;
            int LeftCoord = treeList.LeftCoord;

            // Old entries are dropped so that expansion from earlier rebuilds does not pile up.
            ExpandedTreeNodes.Clear();
            saveAllExpandedNodes();

            treeList.Nodes.Clear();

            // Stays null, so every building becomes a root node, which selectNode and
            // expandALLSavedNodes rely on.
            DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = null;
            foreach (HB_Gebaeude Gebaeude in Fachkonzept._Instance._HBData._GebaeudeList)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode GebNode = treeList.AppendNode(new object[] { Gebaeude.ToString() }, parentNode);
                GebNode.Tag = Gebaeude;
                GebNode.Checked = Gebaeude._IsVisible;

                foreach (HB_Geschoss Geschoss in Gebaeude._GeschossList)
                {
                    loopAndSetFloorToNode(Geschoss, GebNode);
                }
            }

            // selectNode runs before the saved expansion is applied. Expanding the parents of
            // focused nodes and expanding saved nodes both only ever set Expanded to true, so
            // neither undoes the other.
            selectNode();
            // Tags are matched by reference against the freshly built nodes, so only model objects
            // that still exist get expanded again.
            expandALLSavedNodes();
            treeList.TopVisibleNodeIndex = TopVisibleNodeIndex;
            // The scroll position is restored last, because focusing and expanding can scroll the
            // tree.
            treeList.LeftCoord = LeftCoord;

            // The flag is cleared before the handler call below, otherwise that call would return
            // at once.
            isSettingDS = false;
            // With no active building, the handler is called by hand. If a node is focused, its
            // path becomes the active selection; if none is focused, the handler returns without
            // doing anything.
            if (Fachkonzept._Instance._HBData._ActGebaeude == null)
            {
                treeList_FocusedNodeChanged(null, null);
            }
        }

        /// <summary>
        /// Appends one floor node under rootNode and recurses through nested structures. Floors
        /// whose level is Bodenplatte are skipped together with everything below them. A floor with
        /// _LowestStructure gets group nodes tagged with ListType values; any other floor recurses
        /// into _StructureList, using its own node as the parent.
        /// </summary>
        private void loopAndSetFloorToNode(HB_Geschoss iGeschoss, DevExpress.XtraTreeList.Nodes.TreeListNode rootNode)
        {
            if (iGeschoss._MyEbene == HB_Geschoss.Ebene.Bodenplatte)
            {
                // wir lassen die Bodenplatte aus
                return;
            }

            // These locals are reused across the loops below; each is reassigned before it is
            // read.
            HB_Geschossversatz _GV = null;
            var _R = default(HB_Raum);
            HB_Bauteil _B = null;
            HB_Bauteil _Bodenplatte = null;
            var _FundamentList = new HB_GuidList();

            string geschossName = iGeschoss.ToString();
            if (iGeschoss is HB_Abteilung)
            {
                geschossName = ((HB_Abteilung)iGeschoss).ToString();
            }

            // Node text comes from ToString and the Tag holds the model object, which the
            // selection, check and delete handlers read back.
            DevExpress.XtraTreeList.Nodes.TreeListNode GeschossNode = treeList.AppendNode(new object[] { geschossName }, rootNode);
            GeschossNode.Tag = iGeschoss;
            GeschossNode.Checked = iGeschoss._IsVisible;

            // Unterstruktur vorhanden ?
            if (iGeschoss._LowestStructure)
            {
                // The floor-offset group is created only when the list has entries. The Räume and
                // Bauteile groups below are always created, even when empty.
                if (iGeschoss._GeschossversatzList.Count > 0)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode GVNode = treeList.AppendNode(new object[] { "Geschossversätze" }, GeschossNode);
                    GVNode.Tag = HB_Geschoss.ListType.Geschossversatz;
                    GVNode.Checked = iGeschoss._GeschossversaetzeAreVisible;
                    foreach (HB_GuidGeschossversatz GVGuid in iGeschoss._GeschossversatzList._InternalList)
                    {
                        _GV = GVGuid.GetGeschossversatz();
                        // GUID entries that do not resolve to an object are skipped, so a group
                        // can hold fewer children than its list has entries.
                        if (_GV != null)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode subNode = treeList.AppendNode(new object[] { _GV.ToString() }, GVNode);
                            subNode.Tag = _GV;
                            subNode.Checked = _GV._IsVisible;
                        }
                    }
                }

                // Raeume
                DevExpress.XtraTreeList.Nodes.TreeListNode RaumNode = treeList.AppendNode(new object[] { "Räume" }, GeschossNode);
                // Group nodes are tagged with the enum value rather than a model object; the
                // owning floor is found through ParentNode.Tag.
                RaumNode.Tag = HB_Geschoss.ListType.Raum;
                RaumNode.Checked = iGeschoss._RaeumeAreVisible;
                foreach (HB_GuidRaum GuidR in iGeschoss._RaumList._InternalList)
                {
                    _R = GuidR.GetRaum();
                    if (_R != null)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode subNode = treeList.AppendNode(new object[] { _R.ToString() }, RaumNode);
                        subNode.Tag = _R;
                        subNode.Checked = _R._IsVisible;

                        // The plaster layers of a room become grandchildren beneath its room node,
                        // so a selected layer has room, group, floor and building above it.
                        foreach (HB_GuidSchicht GuidSch in _R._PutzList._InternalList)
                        {
                            HB_Schicht _Schicht = GuidSch.GetSchicht();
                            if (_Schicht != null)
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode subsubNode = treeList.AppendNode(new object[] { _Schicht.ToString() }, subNode);
                                subsubNode.Tag = _Schicht;
                                subsubNode.Checked = _Schicht._IsVisible;
                            }
                        }
                    }
                }

                // Bauteile
                DevExpress.XtraTreeList.Nodes.TreeListNode BauteilNode = treeList.AppendNode(new object[] { "Bauteile" }, GeschossNode);
                // The group's check box shows the floor's group flag, not the _IsVisible values of
                // the components in it.
                BauteilNode.Tag = HB_Geschoss.ListType.Bauteil;
                BauteilNode.Checked = iGeschoss._BauteileAreVisible;
                foreach (HB_GuidBauteil GuidB in iGeschoss._BauteilList._InternalList)
                {
                    _B = GuidB.GetBauteil();
                    // Base slabs and foundations are left out of this group, because they are
                    // added separately further down.
                    if (_B != null && !_B.IsBodenplatte() && !_B.IsFundament())
                    {
                        setBauteilToNode(_B, BauteilNode);
                    }
                }

                // Außenputz
                if (iGeschoss._AussenputzList.Count > 0)
                {
                    // The exterior and base plaster groups are added only when their lists are not
                    // empty. Their layers are appended in the same way as room plaster.
                    DevExpress.XtraTreeList.Nodes.TreeListNode subNode = treeList.AppendNode(new object[] { "Außenputz" }, GeschossNode);
                    subNode.Tag = HB_Geschoss.ListType.Aussenputz;
                    subNode.Checked = iGeschoss._AussenputzIsVisible;

                    foreach (HB_GuidSchicht GuidSch in iGeschoss._AussenputzList._InternalList)
                    {
                        HB_Schicht _Schicht = GuidSch.GetSchicht();
                        if (_Schicht != null)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode subsubNode = treeList.AppendNode(new object[] { _Schicht.ToString() }, subNode);
                            subsubNode.Tag = _Schicht;
                            subsubNode.Checked = _Schicht._IsVisible;
                        }
                    }
                }

                // Sockelputz
                if (iGeschoss._SockelputzList.Count > 0)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode SockelNode = treeList.AppendNode(new object[] { "Sockelputz" }, GeschossNode);
                    SockelNode.Tag = HB_Geschoss.ListType.Sockelputz;
                    SockelNode.Checked = iGeschoss._SockelputzIsVisible;

                    foreach (HB_GuidSchicht GuidSch in iGeschoss._SockelputzList._InternalList)
                    {
                        HB_Schicht _Schicht = GuidSch.GetSchicht();
                        if (_Schicht != null)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode subsubNode = treeList.AppendNode(new object[] { _Schicht.ToString() }, SockelNode);
                            subsubNode.Tag = _Schicht;
                            subsubNode.Checked = _Schicht._IsVisible;
                        }
                    }
                }

                //Bodenplatte
                _Bodenplatte = iGeschoss.GetBodenplatte();
                // The base slab, if present, hangs directly under the floor node and not inside a
                // group.
                if (_Bodenplatte != null)
                {
                    setBauteilToNode(_Bodenplatte, GeschossNode);
                }

                // Fundament
                _FundamentList = iGeschoss.GetFundamentList();
                // The foundations group is created only when GetFundamentList returns entries;
                // each resolved component is appended through setBauteilToNode.
                if (_FundamentList.Count > 0)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode FundNode = treeList.AppendNode(new object[] { "Fundamente" }, GeschossNode);
                    FundNode.Tag = HB_Geschoss.ListType.Fundament;
                    FundNode.Checked = iGeschoss._FundamenteAreVisible;

                    foreach (HB_GuidBauteil GUIDB in _FundamentList._InternalList)
                    {
                        _B = GUIDB.GetBauteil();
                        if (_B != null)
                        {
                            setBauteilToNode(_B, FundNode);
                        }
                    }
                }
            }
            else
            {
                // loopThroughGeschosse
                foreach (HB_Geschoss cGeschoss in iGeschoss._StructureList)
                {
                    // Nested structures recurse with the current floor node as parent, so the tree
                    // depth follows the structure depth. Sub-floors whose level is Bodenplatte are
                    // dropped by the check at the top.
                    loopAndSetFloorToNode(cGeschoss, GeschossNode);
                }
            }
        }

        /// <summary>
        /// Appends a component node, then an Aussparungen group built from its geometry object,
        /// with any lintel placed beneath its opening, then a Kopplungsobjekte group for the
        /// coupling links. Both groups are created only when their lists are not empty.
        /// </summary>
        private void setBauteilToNode(HB_Bauteil iBauteil, DevExpress.XtraTreeList.Nodes.TreeListNode rootNode)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode BNode = treeList.AppendNode(new object[] { iBauteil.ToString() }, rootNode);
            BNode.Tag = iBauteil;
            BNode.Checked = iBauteil._IsVisible;

            // Components without a geometry object get no openings group, though they can still
            // get a coupling group.
            HB_GeoBase myGeoObject = iBauteil.GetGeoObject();
            if (myGeoObject != null)
            {
                HB_GeoWand myWand = null;

                // Aussparungen/Oeffnungen/Sturze
                List<HB_Aussparung> _AussparungList = myGeoObject.GetAussparungList();
                // The opening list is fetched once; reassigning myGeoObject inside the loop does
                // not affect which openings are iterated.
                if (_AussparungList.Count > 0)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode subNode = treeList.AppendNode(new object[] { "Aussparungen" }, BNode);
                    subNode.Tag = HB_Geschoss.ListType.Aussparung;
                    subNode.Checked = iBauteil._AussparungenAreVisible;

                    foreach (HB_Aussparung myA in _AussparungList)
                    {
                        myGeoObject = myA.GetGeoObject();
                        // Openings whose own geometry is an HB_GeoSturz get no node at this level.
                        // Lintels appear only as children returned by GetSturz, so each lintel is
                        // listed once.
                        if (myGeoObject is HB_GeoSturz == false)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode subsubNode = treeList.AppendNode(new object[] { myA.ToString() }, subNode);
                            subsubNode.Tag = myA;
                            subsubNode.Checked = myA._IsVisible;

                            // The lintel node sits under its opening. This gives focus paths of
                            // the form lintel, opening, group, component, which
                            // treeList_FocusedNodeChanged and the lintel search in
                            // loopThroughAllNodesAndSelect expect.
                            HB_Aussparung _SturzAussparung = myGeoObject.GetSturz(myWand);
                            if (_SturzAussparung != null)
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode subsubsubNode = treeList.AppendNode(new object[] { _SturzAussparung.ToString() }, subsubNode);
                                subsubsubNode.Tag = _SturzAussparung;
                                subsubsubNode.Checked = _SturzAussparung._IsVisible;
                            }
                        }
                    }
                }
            }

            // da11 links anzeigen
            if (iBauteil.DA11Links.Count > 0)
            {
                // The coupling group is always checked. Its check box is hidden in
                // treeList_CustomDrawNodeCheckBox, and treeList_AfterCheckNode ignores it.
                DevExpress.XtraTreeList.Nodes.TreeListNode CoupleNode = treeList.AppendNode(new object[] { "Kopplungsobjekte" }, BNode);
                CoupleNode.Tag = HB_Geschoss.ListType.Kopplung;
                CoupleNode.Checked = true;

                foreach (garvotor_interface_DA11_childCoupleLinkContainer coupleLink in iBauteil.DA11Links)
                {
                    garvotor_interface_DA11_childCoupleObject childCoupleObject = coupleLink.Link.IF_GetOriginal();
                    // Links whose IF_GetOriginal returns null are skipped.
                    if (childCoupleObject != null)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode subNode = treeList.AppendNode(new object[] { childCoupleObject.ToString() }, CoupleNode);
                        subNode.Tag = childCoupleObject;
                        subNode.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Records the expanded root nodes with a null parent tag, then descends into every root
        /// that has children, whether or not that root is expanded.
        /// </summary>
        private void saveAllExpandedNodes()
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList.Nodes)
            {
                object Tag = node.Tag;
                if (node.Expanded)
                {
                    // Root tags are buildings, so the parent slot stays null for them.
                    ExpandedTreeNodes.Add([Tag, null]);
                }

                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndSave(node);
                }
            }
        }

        /// <summary>
        /// Recurses through the whole subtree, including collapsed branches, so expanded nodes
        /// inside a collapsed parent are remembered too.
        /// </summary>
        private void loopThroughAllNodesAndSave(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parentNode.Nodes)
            {
                object Tag = node.Tag;
                if (node.Expanded)
                {
                    // Group nodes store their parent's tag as well. For example, an expanded Räume
                    // group under floor A is stored as [Raum, A], so only that floor's Räume group
                    // is expanded again.
                    if (Tag is HB_Geschoss.ListType)
                    {
                        object ParentTag = parentNode.Tag;
                        ExpandedTreeNodes.Add([Tag, ParentTag]);
                    }
                    else
                    {
                        ExpandedTreeNodes.Add([Tag, null]);
                    }
                }

                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndSave(node);
                }
            }
        }

        /// <summary>
        /// Re-expands root nodes whose tag is reference-equal to a saved entry, then walks their
        /// children. The exact-type check first keeps entries of other kinds out of the comparison.
        /// </summary>
        private void expandALLSavedNodes()
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList.Nodes)
            {
                object Tag = node.Tag;
                // allows only tag with same type
                foreach (object[] expNode in ExpandedTreeNodes)
                {
                    if (expNode[0].GetType() == Tag.GetType())
                    {
                        // Object == compares references here, which works for root tags because
                        // they are model objects reused across rebuilds.
                        if (expNode[0] == Tag)
                        {
                            node.Expanded = true;
                        }
                    }
                }
                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndExpand(node);
                }
            }
        }

        /// <summary>
        /// Re-expands child nodes. Model objects are matched by reference, while ListType tags need
        /// the separate path below.
        /// </summary>
        private void loopThroughAllNodesAndExpand(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parentNode.Nodes)
            {
                object Tag = node.Tag;
                // allows only tag with same type
                foreach (object[] expNode in ExpandedTreeNodes)
                {
                    if (expNode[0].GetType() == Tag.GetType())
                    {
                        if (Tag is HB_Geschoss.ListType)
                        {
                            // Boxed enum values are never reference-equal, so they are unboxed to
                            // int for the comparison.
                            if ((int)expNode[0] == (int)Tag)
                            {
                                object ParentTag = parentNode.Tag;
                                // The parent tag is compared by reference, so a group is expanded
                                // only under the same floor or component it was saved under.
                                if (expNode[1] == ParentTag)
                                {
                                    node.Expanded = true;
                                }
                            }
                        }
                        else
                        {

                            if (expNode[0] == Tag)
                            {
                                node.Expanded = true;
                            }
                        }
                    }
                }

                if (node.HasChildren == true)
                {
                    loopThroughAllNodesAndExpand(node);
                }
            }
        }

        /// <summary>
        /// Focuses the root node whose building is _ActGebaeude, then descends along the active
        /// path. When _ActGebaeude is null, no root matches and nothing is focused here.
        /// </summary>
        public void selectNode()
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList.Nodes)
            {
                // The cast holds because setDataSource tags every root with an HB_Gebaeude.
                if ((HB_Gebaeude)node.Tag == Fachkonzept._Instance._HBData._ActGebaeude)
                {
                    var nodesel12 = treeList.SetFocusedNode(node);

                    if (node.HasChildren == true)
                    {
                        loopThroughAllNodesAndSelect(node);
                    }
                }
            }
        }

        /// <summary>
        /// For each child, compares the tag with each active object in turn: floor, department,
        /// list type, floor offset, room, component, opening, layer and coupling object. On a match
        /// it focuses the node, expands its parent and recurses only into that node, so the focus
        /// moves down the active path and the deepest match stays focused.
        /// </summary>
        private void loopThroughAllNodesAndSelect(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parentNode.Nodes)
            {
                object t = node.Tag;
                // The exact GetType comparison runs before each cast, so the cast is reached only
                // for tags of the active object's own type.
                if (Fachkonzept._Instance._HBData._ActGeschoss != null)
                {
                    if (Fachkonzept._Instance._HBData._ActGeschoss.GetType() == t.GetType())
                    {
                        if (Fachkonzept._Instance._HBData._ActGeschoss == (HB_Geschoss)t)
                        {
                            var nodesel12 = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                if (Fachkonzept._Instance._HBData._ActAbteilung != null)
                {
                    if (Fachkonzept._Instance._HBData._ActAbteilung.GetType() == t.GetType())
                    {
                        if (Fachkonzept._Instance._HBData._ActAbteilung == (HB_Abteilung)t)
                        {
                            var nodesel12 = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                // _ActListType is an enum and is never null, so this test is always made. It
                // matches only group nodes.
                if (Fachkonzept._Instance._HBData._ActListType.GetType() == t.GetType())
                {
                    var _LT = (HB_Geschoss.ListType)t;
                    if (Fachkonzept._Instance._HBData._ActListType == _LT)
                    {
                        var nodesel12 = treeList.SetFocusedNode(node);
                        if (treeList.FocusedNode != null)
                        {
                            treeList.FocusedNode.ParentNode.Expanded = true;
                        }

                        if (node.HasChildren == true)
                        {
                            loopThroughAllNodesAndSelect(node);
                        }
                    }
                    else if (Fachkonzept._Instance._HBData._ActListType == HB_Geschoss.ListType.Kopplung || Fachkonzept._Instance._HBData._ActListType == HB_Geschoss.ListType.Aussparung)
                    {
                        // Opening and coupling groups sit under a component, so the floor's
                        // Bauteile group is followed to reach them. For example, with the opening
                        // group of a wall active, the floor's Bauteile node is focused and
                        // entered, the wall then matches _ActBauteil, and its Aussparungen group
                        // matches _ActListType.
                        if (_LT == HB_Geschoss.ListType.Bauteil)
                        {
                            var nodesel12 = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                if (Fachkonzept._Instance._HBData._ActGeschossversatz != null)
                {
                    if (Fachkonzept._Instance._HBData._ActGeschossversatz.GetType() == t.GetType())
                    {
                        if (Fachkonzept._Instance._HBData._ActGeschossversatz == (HB_Geschossversatz)t)
                        {
                            _ = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                if (Fachkonzept._Instance._HBData._ActRaum != null)
                {
                    if (Fachkonzept._Instance._HBData._ActRaum.GetType() == t.GetType())
                    {
                        if (Fachkonzept._Instance._HBData._ActRaum == (HB_Raum)t)
                        {
                            _ = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                if (Fachkonzept._Instance._HBData._ActBauteil != null)
                {
                    if (Fachkonzept._Instance._HBData._ActBauteil.GetType() == t.GetType())
                    {
                        if (Fachkonzept._Instance._HBData._ActBauteil == (HB_Bauteil)t)
                        {
                            var nodesel12 = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                if (Fachkonzept._Instance._HBData._ActAussparung != null)
                {
                    if (Fachkonzept._Instance._HBData._ActAussparung.GetType() == t.GetType())
                    {
                        if (Fachkonzept._Instance._HBData._ActAussparung == (HB_Aussparung)t)
                        {
                            var nodesel12 = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                        else
                        {
                            // Another opening node of the same type did not match, so its direct
                            // children are searched. This is where lintel nodes sit, so an active
                            // lintel is found one level below its opening.
                            if (node.HasChildren == true)
                            {
                                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in node.Nodes)
                                {
                                    object subt = subNode.Tag;
                                    if (Fachkonzept._Instance._HBData._ActAussparung.GetType() == subt.GetType())
                                    {
                                        if (Fachkonzept._Instance._HBData._ActAussparung == (HB_Aussparung)subt)
                                        {
                                            var nodesel12 = treeList.SetFocusedNode(subNode);
                                            if (treeList.FocusedNode != null)
                                            {
                                                treeList.FocusedNode.ParentNode.Expanded = true;
                                            }

                                            if (subNode.HasChildren == true)
                                            {
                                                loopThroughAllNodesAndSelect(subNode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (Fachkonzept._Instance._HBData._ActSchicht != null)
                {
                    if (Fachkonzept._Instance._HBData._ActSchicht.GetType() == t.GetType())
                    {
                        if (Fachkonzept._Instance._HBData._ActSchicht == (HB_Schicht)t)
                        {
                            _ = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }

                if (Fachkonzept._Instance._HBData._ActCoupleObject != null)
                {
                    if (Fachkonzept._Instance._HBData._ActCoupleObject.GetType() == t.GetType())
                    {
                        if (Fachkonzept._Instance._HBData._ActCoupleObject == (garvotor_interface_DA11_childCoupleObject)t)
                        {
                            var nodesel12 = treeList.SetFocusedNode(node);
                            if (treeList.FocusedNode != null)
                            {
                                treeList.FocusedNode.ParentNode.Expanded = true;
                            }

                            if (node.HasChildren == true)
                            {
                                loopThroughAllNodesAndSelect(node);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the focused node's path into the active selection. Tags are collected from the
        /// focused node up to the root, and each type fills its own variable. Example for a focused
        /// lintel: [lintel, opening, Aussparungen group, wall, Bauteile group, floor, building]
        /// gives _Aussparung = lintel, _ListType = Aussparung, _Bauteil = wall, _Geschoss = floor
        /// and _Gebaeude = building.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Events raised while setDataSource rebuilds the tree, or with nothing focused, leave
            // the selection unchanged.
            if (treeList.FocusedNode == null || isSettingDS == true)
            {
                return;
            }

            HB_Gebaeude _Gebaeude = null;
            HB_Geschoss _Geschoss = null;
            HB_Abteilung _Abteilung = null;

            HB_Geschoss.ListType _ListType = HB_Geschoss.ListType.keine;

            HB_Geschossversatz _Geschossversatz = null;

            HB_Raum _Raum = null;

            HB_Bauteil _Bauteil = null;

            HB_Aussparung _Aussparung = null;

            HB_Schicht _Schicht = null;

            garvotor_interface_DA11_childCoupleObject _childCoupleObject = null;

            foreach (object loopTag in loopThroughAllParentNodesAndGetAllObjects(treeList.FocusedNode))
            {
                // There is no continue here, so a coupling-object tag still runs through the type
                // checks below.
                if (loopTag is garvotor_interface_DA11_childCoupleObject)
                {
                    _childCoupleObject = (garvotor_interface_DA11_childCoupleObject)loopTag;
                }

                if (loopTag is HB_Schicht)
                {
                    _Schicht = (HB_Schicht)loopTag;
                    continue;
                }
                else if (loopTag is HB_Aussparung)
                {
                    // Only the first opening found is kept, which is the one nearest the focused
                    // node. A lintel therefore wins over the opening above it.
                    if (_Aussparung == null)
                    {
                        _Aussparung = (HB_Aussparung)loopTag;
                    }

                    continue;
                }
                else if (loopTag is HB_Bauteil)
                {
                    _Bauteil = (HB_Bauteil)loopTag;
                    continue;
                }
                else if (loopTag is HB_Raum)
                {
                    _Raum = (HB_Raum)loopTag;
                    continue;
                }
                else if (loopTag is HB_Geschossversatz)
                {
                    _Geschossversatz = (HB_Geschossversatz)loopTag;
                    continue;
                }
                else if (loopTag is HB_Geschoss.ListType)
                {
                    // Only the group nearest the focused node is kept, so an Aussparungen group
                    // beats the Bauteile group above it.
                    if (_ListType == HB_Geschoss.ListType.keine)
                    {
                        _ListType = (HB_Geschoss.ListType)loopTag;
                    }

                    continue;
                }
                else if (loopTag is HB_Abteilung)
                {
                    // HB_Abteilung is tested before HB_Geschoss, so a tag matching both fills
                    // _Abteilung only.
                    _Abteilung = (HB_Abteilung)loopTag;
                    continue;
                }
                else if (loopTag is HB_Geschoss)
                {
                    // There is no null check here, so with nested floors each ancestor overwrites
                    // the previous value, and the floor nearest the root wins.
                    _Geschoss = (HB_Geschoss)loopTag;
                    continue;
                }
                else if (loopTag is HB_Gebaeude)
                {
                    _Gebaeude = (HB_Gebaeude)loopTag;
                }
            }

            // Every kind not found on the path is passed as null, or as ListType.keine for the
            // list type.
            Fachkonzept._Instance.setActObject(false, _Gebaeude, _Geschoss, _Abteilung, _ListType, _Raum, _Bauteil, _Aussparung, _Schicht, _Geschossversatz, _childCoupleObject);
        }

        /// <summary>
        /// Returns the node's tag followed by its ancestors' tags up to the root. For a room node
        /// the result is [room, Räume group, floor, building].
        /// </summary>
        private List<object> loopThroughAllParentNodesAndGetAllObjects(DevExpress.XtraTreeList.Nodes.TreeListNode currentNode)
        {
            // The current node's tag goes first, so callers see the nearest object before the
            // outer ones.
            var newNodes = new List<object> { currentNode.Tag };

            var parentNodes = new List<object>();
            if (currentNode.ParentNode != null)
            {
                // Recursion depth equals the node level, so a root node returns a single-element
                // list.
                parentNodes = loopThroughAllParentNodesAndGetAllObjects(currentNode.ParentNode);
            }

            foreach (object parentNode in parentNodes)
            {
                newNodes.Add(parentNode);
            }

            return newNodes;
        }

        /// <summary>
        /// Returns the nearest HB_ObjectBase at or above the focused node, or null when nothing is
        /// focused.
        /// </summary>
        public HB_ObjectBase GetCurrentObject()
        {
            return GetCurrentObject(treeList.FocusedNode);
        }

        /// <summary>
        /// Group nodes carry enum tags, so the search climbs past them. For example, a focused
        /// Räume group yields its floor.
        /// </summary>
        private HB_ObjectBase GetCurrentObject(DevExpress.XtraTreeList.Nodes.TreeListNode? currentNode)
        {
            if (currentNode != null)
            {
                if (currentNode.Tag is HB_ObjectBase)
                {
                    return (HB_ObjectBase)currentNode.Tag;
                }
                else
                {
                    // Returns null once the root is passed without finding an HB_ObjectBase.
                    if (currentNode.ParentNode != null)
                    {
                        return GetCurrentObject(currentNode.ParentNode);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Index 0 ("Bestandteile") shows the component itself in the grid. Index i ≥ 1 shows hull
        /// vertex i − 1 of a wall as an HB_WallPropertyPoint and draws it as a temporary mark.
        /// </summary>
        private void comboBoxList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads FocusedNode directly, so this handler expects a focused node whenever the
            // selection changes.
            HB_Bauteil _B = treeList.FocusedNode.Tag as HB_Bauteil;

            if (_B != null)
            {
                // Index 0, and -1 when nothing is selected, both fall to the else branch, which
                // shows the component again.
                if (comboBoxList.SelectedIndex > 0)
                {
                    HB_GeoBase myGeo = _B.GetGeoObject();
                    if (myGeo is HB_GeoWand)
                    {
                        var myCDNL = myGeo.GetHullcurve();
                        // Entry 0 is the "Bestandteile" item, so entry n refers to vertex n − 1.
                        // For example, "Passpunkt 3" at index 3 gives iPP = 2, the third vertex.
                        int iPP = comboBoxList.SelectedIndex - 1;
                        var transPL = myGeo.TransformToActualHullcurve(myCDNL);
                        // The point keeps both the untransformed vertex and the same vertex from
                        // the transformed hull curve.
                        var myDM = new HB_WallPropertyPoint(comboBoxList.Text, _B, myCDNL.VertexList[iPP], transPL.VertexList[iPP]);
                        setPropertyGrid(myDM);
                        // The transformed vertex is the one drawn.
                        Fachkonzept._Instance.drawObjektTemp(transPL.VertexList[iPP]);
                    }
                }
                else
                {
                    // Drawing the temporary layer without a point removes the vertex mark left by
                    // a previous selection.
                    setPropertyGrid(treeList.FocusedNode.Tag);
                    Fachkonzept._Instance.drawTemp();
                }
            }
        }

        /// <summary>
        /// Stays at index 0. Changing SelectedIndex raises SelectedIndexChanged, which updates the
        /// grid.
        /// </summary>
        private void but_Prev_Click(object sender, EventArgs e)
        {
            if (comboBoxList.SelectedIndex > 0)
            {
                comboBoxList.SelectedIndex--;
            }
        }

        /// <summary>
        /// Stops at the last item, so stepping never goes past the end of the list.
        /// </summary>
        private void but_Next_Click(object sender, EventArgs e)
        {
            if (comboBoxList.SelectedIndex < comboBoxList.Properties.Items.Count - 1)
            {
                comboBoxList.SelectedIndex++;
            }
        }

        /// <summary>
        /// Root nodes are drawn in bold. The focused node gets a green background that overrides
        /// the default WhiteSmoke.
        /// </summary>
        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // empty background color for all nodes
            e.Appearance.BackColor = Color.WhiteSmoke;

            // first level nodes are bold
            if (e.Node.Level == 0)
            {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }

            if (e.Node.Focused)
            {
                e.Appearance.BackColor = Color.FromArgb(101, 179, 58);
            }
        }

        /// <summary>
        /// Returns LightGreen with alpha 20 + percent, capped at 255. For example, 50 gives alpha
        /// 70, and anything from 235 up gives 255.
        /// </summary>
        public Color getGrayColorByPercentValue(int percent)
        {
            try
            {
                int newColorValue = 20 + percent;
                if (newColorValue > 255)
                {
                    newColorValue = 255;
                }

                // An alpha below 0, for example percent −30 giving −10, makes Color.FromArgb throw
                // an ArgumentException, which ends in the catch below.
                return Color.FromArgb(newColorValue, Color.LightGreen.R, Color.LightGreen.G, Color.LightGreen.B);
            }
            catch
            {
                // The fallback is opaque white.
                return Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Copies the node's checked state into the model's visibility flag, then refreshes
        /// everything. For group nodes the flag lives on the owning floor, or on the component for
        /// Aussparungen. A group flag is separate from the _IsVisible values of the group's
        /// children.
        /// </summary>
        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.Tag is HB_Gebaeude)
            {
                ((HB_Gebaeude)e.Node.Tag)._IsVisible = e.Node.Checked;
            }
            else if (e.Node.Tag is HB_Geschoss)
            {
                ((HB_Geschoss)e.Node.Tag)._IsVisible = e.Node.Checked;
            }
            else if (e.Node.Tag is HB_Abteilung)
            {
                ((HB_Abteilung)e.Node.Tag)._IsVisible = e.Node.Checked;
            }
            else if (e.Node.Tag is HB_Geschoss.ListType)
            {
                var Art = (HB_Geschoss.ListType)e.Node.Tag;
                HB_Geschoss geschoss = null;
                HB_Bauteil bauteil = null;

                // Exactly one of geschoss and bauteil is filled, depending on where the group
                // sits: Aussparungen groups hang under components, all other groups under floors.
                if (e.Node.ParentNode.Tag is HB_Geschoss)
                {
                    geschoss = (HB_Geschoss)e.Node.ParentNode.Tag;
                }
                else if (e.Node.ParentNode.Tag is HB_Bauteil)
                {
                    bauteil = (HB_Bauteil)e.Node.ParentNode.Tag;
                }

                if (Art == HB_Geschoss.ListType.Geschossversatz)
                {
                    // Floor-level groups write to geschoss, which was taken from the parent floor
                    // node.
                    geschoss._GeschossversaetzeAreVisible = e.Node.Checked;
                }
                else if (Art == HB_Geschoss.ListType.Raum)
                {
                    geschoss._RaeumeAreVisible = e.Node.Checked;
                }
                else if (Art == HB_Geschoss.ListType.Bauteil)
                {
                    geschoss._BauteileAreVisible = e.Node.Checked;
                }
                else if (Art == HB_Geschoss.ListType.Fundament)
                {
                    geschoss._FundamenteAreVisible = e.Node.Checked;
                }
                else if (Art == HB_Geschoss.ListType.Aussenputz)
                {
                    geschoss._AussenputzIsVisible = e.Node.Checked;
                }
                else if (Art == HB_Geschoss.ListType.Sockelputz)
                {
                    geschoss._SockelputzIsVisible = e.Node.Checked;
                }
                else if (Art == HB_Geschoss.ListType.Aussparung)
                {
                    // Aussparungen groups write to bauteil, the parent component.
                    bauteil._AussparungenAreVisible = e.Node.Checked;
                }
                else if (Art == HB_Geschoss.ListType.Kopplung)
                {
                    // keine visibility bei DA11 links
                    return;
                }
            }
            else if (e.Node.Tag is HB_Geschossversatz)
            {
                ((HB_Geschossversatz)e.Node.Tag)._IsVisible = e.Node.Checked;
            }
            else if (e.Node.Tag is HB_Raum)
            {
                ((HB_Raum)e.Node.Tag)._IsVisible = e.Node.Checked;
            }
            else if (e.Node.Tag is HB_Bauteil)
            {
                ((HB_Bauteil)e.Node.Tag)._IsVisible = e.Node.Checked;
            }
            else if (e.Node.Tag is HB_Aussparung)
            {
                ((HB_Aussparung)e.Node.Tag)._IsVisible = e.Node.Checked;
            }
            else if (e.Node.Tag is HB_Schicht)
            {
                ((HB_Schicht)e.Node.Tag)._IsVisible = e.Node.Checked;
            }

            // Kopplung groups return before this point, so toggling them triggers no refresh.
            Fachkonzept._Instance.refreshAll();
        }

        /// <summary>
        /// Deletes what the focused node stands for. A group asks for confirmation with a
        /// type-specific text and then deletes all objects of that list type. A coupling object is
        /// removed from its link after confirmation. Any other tag is deleted directly with no
        /// prompt here.
        /// </summary>
        public void deleteObject()
        {
            if (treeList.FocusedNode == null)
            {
                _ = MessageBox.Show("Bitte zuerst ein Objekt auswählen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var ListType = HB_Geschoss.ListType.keine;
            var tag = treeList.FocusedNode.Tag;
            // LTS is only the German label used in the prompt texts; the delete call itself
            // receives the enum value.
            if (tag is HB_Geschoss.ListType)
            {
                ListType = (HB_Geschoss.ListType)tag;
                string LTS = "";

                if (ListType == HB_Geschoss.ListType.Raum)
                {
                    LTS = "Räume";
                }
                else if (ListType == HB_Geschoss.ListType.Bauteil)
                {
                    LTS = "Bauteile";
                }
                else if (ListType == HB_Geschoss.ListType.Fundament)
                {
                    LTS = "Fundamente";
                }
                else if (ListType == HB_Geschoss.ListType.Aussenputz)
                {
                    LTS = "Außenputz";
                }
                else if (ListType == HB_Geschoss.ListType.Sockelputz)
                {
                    LTS = "Sockelputz";
                }
                else if (ListType == HB_Geschoss.ListType.Geschossversatz)
                {
                    LTS = "Geschossversätze";
                }
                else if (ListType == HB_Geschoss.ListType.Aussparung)
                {
                    LTS = "Aussparungen";
                }
                else if (ListType == HB_Geschoss.ListType.Kopplung)
                {
                    LTS = "Kopplungsobjekte";
                }

                // Foundations, openings, couplings and components each get a prompt that names the
                // extra objects deleted along with them. The remaining group types share a generic
                // prompt.
                if (ListType == HB_Geschoss.ListType.Fundament)
                {
                    if (Fachkonzept._Instance.OpenQuestionMessage("Alle " + LTS + " sowie den Bodenplattenbereich des gesamten Geschosses löschen?") == false)
                    {
                        return;
                    }
                }
                else if (ListType == HB_Geschoss.ListType.Aussparung)
                {
                    if (Fachkonzept._Instance.OpenQuestionMessage("Alle " + LTS + " sowie zugehörige Stürze aller Bauteile löschen?") == false)
                    {
                        return;
                    }
                }
                else if (ListType == HB_Geschoss.ListType.Kopplung)
                {
                    if (Fachkonzept._Instance.OpenQuestionMessage("Alle " + LTS + " aller Bauteile löschen?") == false)
                    {
                        return;
                    }
                }
                else if (ListType == HB_Geschoss.ListType.Bauteil)
                {
                    if (Fachkonzept._Instance.OpenQuestionMessage("Alle Bauteile sowie zugehörige Aussparungen, Stürze und Kopplungen löschen?") == false)
                    {
                        return;
                    }
                }
                else
                {
                    if (Fachkonzept._Instance.OpenQuestionMessage("Alle " + LTS + " löschen?") == false)
                    {
                        return;
                    }
                }

                // Only the list type is passed; no floor or component goes with it.
                Fachkonzept._Instance.deleteAllChildObjectsOfListType(ListType);
            }
            else if (tag is garvotor_interface_DA11_childCoupleObject)
            {
                var childCObj = (garvotor_interface_DA11_childCoupleObject)tag;
                // Only an explicit yes removes the link; any other answer leaves it in place.
                if (Fachkonzept._Instance.OpenQuestionMessage("Möchten sie das Kopplungsobjekt >> " + childCObj.IF_GetObjectName() + "<< aus dem Bestandsobjekt löschen?") == true)
                {
                    Fachkonzept._Instance.deleteCoupleLink(childCObj);
                }
            }
            else
            {
                // Every tag that is neither a group nor a coupling object is treated as
                // HB_ObjectBase.
                HB_ObjectBase Bauteil = (HB_ObjectBase)tag;
                Bauteil.PerformDeleteObject(true);
            }
        }

        /// <summary>
        /// Recalculates the focused object. Groups are recalculated as a whole by list type, and
        /// coupling objects are skipped without any message.
        /// </summary>
        public void calculateObject()
        {
            if (treeList.FocusedNode == null)
            {
                Fachkonzept._Instance.OpenInformationMessage("Bitte erst ein Objekt auswählen!");
                return;
            }

            var tag = treeList.FocusedNode.Tag;
            if (tag is HB_Geschoss.ListType)
            {
                var ListType = (HB_Geschoss.ListType)tag;
                Fachkonzept._Instance.calculateAllChildObjectsOfListType(ListType);
            }
            else if (tag is garvotor_interface_DA11_childCoupleObject)
            {
                // Coupling objects cannot be recalculated; the context menu also hides "Neu
                // berechnen" for them.
                return;
            }
            else
            {
                // Any other tag is treated as HB_ObjectBase and recalculated by its own method.
                HB_ObjectBase Bauteil = (HB_ObjectBase)tag;
                Bauteil.PerformCalculateObject();
            }
        }
        #endregion

        #region Nodes

        /// <summary>
        /// On a plain right-click over a row, focuses that row, picks which menu items to show from
        /// its tag, and opens the context menu at the cursor.
        /// </summary>
        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is DevExpress.XtraTreeList.TreeList myTl)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Right-clicks with Shift, Ctrl or Alt held open no menu.
                    if (ModifierKeys == Keys.None)
                    {
                        // Only in the Regular state; while the tree is editing or dragging, no
                        // menu opens.
                        if (myTl.State == DevExpress.XtraTreeList.TreeListState.Regular)
                        {
                            Point p = myTl.PointToClient(Control.MousePosition);
                            DevExpress.XtraTreeList.TreeListHitInfo hit = myTl.CalcHitInfo(p);
                            if (hit.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Row)
                            {
                                // Setting FocusedNode raises treeList_FocusedNodeChanged, so the
                                // active selection already points at the clicked row before any
                                // menu item runs.
                                myTl.FocusedNode = hit.Node;
                                var FTag = myTl.FocusedNode.Tag;

                                // All floor items are hidden first, so settings left over from an
                                // earlier right-click do not carry over.
                                barButtonItemGeschossVerschieben.Visibility = BarItemVisibility.Never;
                                barButtonItemPasspunktVerschieben.Visibility = BarItemVisibility.Never;
                                barButtonItemGueltigkeitsbereichSkalieren.Visibility = BarItemVisibility.Never;
                                barButtonItemGueltigkeitsbereichBearbeiten.Visibility = BarItemVisibility.Never;

                                barButtonItemNeuberechnen.Visibility = BarItemVisibility.Always;

                                // Any HB_Geschoss tag, including derived types, enables the floor
                                // move, fit-point move and region items.
                                if (FTag is HB_Geschoss)
                                {
                                    barButtonItemGeschossVerschieben.Visibility = BarItemVisibility.Always;
                                    barButtonItemPasspunktVerschieben.Visibility = BarItemVisibility.Always;
                                    barButtonItemGueltigkeitsbereichSkalieren.Visibility = BarItemVisibility.Always;
                                    barButtonItemGueltigkeitsbereichBearbeiten.Visibility = BarItemVisibility.Always;
                                }

                                // Recalculation stays visible for everything except the coupling
                                // group and coupling objects, the same cases calculateObject
                                // skips.
                                if (FTag is HB_Geschoss.ListType)
                                {
                                    if ((HB_Geschoss.ListType)FTag == HB_Geschoss.ListType.Kopplung)
                                    {
                                        barButtonItemNeuberechnen.Visibility = BarItemVisibility.Never;
                                    }
                                }
                                else if (FTag is garvotor_interface_DA11_childCoupleObject)
                                {
                                    barButtonItemNeuberechnen.Visibility = BarItemVisibility.Never;
                                }

                                popupMenuNodes.ShowPopup(Control.MousePosition);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Goes through Fachkonzept rather than calling deleteObject in this class directly.
        /// </summary>
        private void iLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.DeleteObject();
        }

        /// <summary>
        /// Acts only when the focused tag is an HB_ObjectBase; group and coupling tags are ignored.
        /// </summary>
        private void barButtonItemPasspunktVerschieben_ItemClick(object sender, ItemClickEventArgs e)
        {
            var Tag = treeList.FocusedNode.Tag;
            if (Tag is HB_ObjectBase)
            {
                Fachkonzept._Instance.editPasspoint((HB_ObjectBase)Tag);
            }
        }

        /// <summary>
        /// Goes through Fachkonzept like the delete item.
        /// </summary>
        private void barButtonItemNeuberechnen_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.CalculateObject();
        }
        #endregion

        #region PropertyGrid

        /// <summary>
        /// Stores the object and rebuilds the grid. The stored object is also what CellValueChanged
        /// notifies and redraws after an edit.
        /// </summary>
        public void setPropertyGrid(object ActObject)
        {
            currentPropertyObject = ActObject;
            RefreshPropertyData();
        }

        /// <summary>
        /// Fills the combobox. A wall gets "Bestandteile" plus one "Passpunkt n" entry per hull
        /// vertex; other objects get an empty list. For example, a wall with 4 vertices gives 5
        /// entries. The navigation row is shown only when more than one entry exists.
        /// </summary>
        public void ExpandPropertyGrid(object obj)
        {
            comboBoxList.Properties.Items.Clear();

            if (obj is HB_Bauteil _Bauteil)
            {
                HB_GeoBase myGeo = _Bauteil.GetGeoObject();
                if (myGeo is HB_GeoWand)
                {
                    // This first entry is index 0, which comboBoxList_SelectedIndexChanged treats
                    // as the whole component.
                    int iS = comboBoxList.Properties.Items.Add("Bestandteile");
                    var myCDNL = myGeo.GetHullcurve();
                    for (int i = 0; i < myCDNL.VertexList.Count; i++)
                    {
                        // Numbering starts at 1, one higher than the vertex index.
                        int n = comboBoxList.Properties.Items.Add("Passpunkt " + (i + 1).ToString());
                    }
                }
            }

            // Index 0 is selected so that the component itself is shown first.
            comboBoxList.SelectedIndex = 0;

            // A single entry, or none, leaves nothing to step through, so the combobox and the
            // arrow buttons are hidden.
            if (comboBoxList.Properties.Items.Count > 1)
            {
                lc_but_Prev.Visibility = LayoutVisibility.Always;
                lc_but_Next.Visibility = LayoutVisibility.Always;
                lc_comboBoxList.Visibility = LayoutVisibility.Always;
            }
            else
            {
                lc_but_Prev.Visibility = LayoutVisibility.Never;
                lc_but_Next.Visibility = LayoutVisibility.Never;
                lc_comboBoxList.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Shows the filtered view of the object. Dropdown editors are looked up on the unfiltered
        /// object, interactive data draws its graphics, and the grid keeps the descriptor order
        /// instead of sorting by name.
        /// </summary>
        private void selectPropertyObject(object selectedObject)
        {
            // Passing null clears the grid, which RefreshPropertyData relies on.
            propertyGridControlHB.SelectedObject = GetFilteredObject(selectedObject);
            // Runs after SelectedObject is set, because editors are attached to rows that exist
            // only for the object now shown.
            SetPropertyGridDropDownValues(selectedObject);

            // The draw call runs only when the filtered object is interactive property data.
            if (propertyGridControlHB.SelectedObject is graphicInteractivePropertyDataBase myData)
            {
                myData.CallDrawData();
            }

            // NoSort keeps the order produced by propertyGridControlHB_CustomPropertyDescriptors.
            propertyGridControlHB.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            propertyGridControlHB.Update();
        }

        /// <summary>
        /// Model objects and coupling objects are replaced by their property-data views; any other
        /// object is returned unchanged.
        /// </summary>
        public object GetFilteredObject(object obj)
        {
            object o = obj;

            if (obj is HB_ObjectBase objAsHBObjectBase)
            {
                o = objAsHBObjectBase.GetFilteredPropertyData();
            }
            else if (obj is garvotor_interface_DA11_childCoupleObject objAsChildCoupleObject)
            {
                o = objAsChildCoupleObject.IF_GetPropertyData();
            }

            return o;
        }

        /// <summary>
        /// Only objects implementing IPropertyCustomEditorContainer get custom editors; for other
        /// objects the previous repository items stay as they are.
        /// </summary>
        public void SetPropertyGridDropDownValues(object obj)
        {
            if (obj is not IPropertyCustomEditorContainer container)
            {
                return;
            }

            // Old editors are removed before new ones are added, so repository items do not pile
            // up over repeated selections.
            propertyGridControlHB.RepositoryItems.Clear();

            foreach (PropertyGridCustomEditor editor in container.GetPropertyEditors(null))
            {
                // Editors whose field has no row in the current grid are skipped.
                DevExpress.XtraVerticalGrid.Rows.RowProperties row = propertyGridControlHB.GetRowPropertiesByFieldName(editor.FieldName);
                if (row != null)
                {
                    // The callback posts the editor's value, so a change in the custom editor
                    // reaches the grid and raises CellValueChanged.
                    DevExpress.XtraEditors.Repository.RepositoryItem repositoryItem = editor.CreateEditor(() => propertyGridControlHB.PostEditor());
                    row.RowEdit = repositoryItem;
                    _ = propertyGridControlHB.RepositoryItems.Add(repositoryItem);
                }
            }
        }

        /// <summary>
        /// Saves an edited cell and then notifies, redraws and refreshes for the object being
        /// edited.
        /// </summary>
        private void propertyGridControlHB_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            object tmp = propertyGridControlHB.SelectedObject;

            // The grid may hold a DynamicTypeDescriptor wrapper, so the wrapped component is
            // unwrapped before saving.
            if (tmp is DynamicTypeDescriptor dynamicTypeDescriptor)
            {
                tmp = dynamicTypeDescriptor.Component;
            }

            if (tmp is HB_WallPropertyPoint _WallPropertyPoint)
            {
                // A vertex edit is reported against its parent wall, which becomes the current
                // object for the notification and the redraw.
                currentPropertyObject = _WallPropertyPoint.GetParentWall();
            }

            // Saving happens before the notifications, so listeners read the updated values.
            graphicInteractivePropertyDataBase.CallSaveChanges(tmp);

            // Without a current object, the value is saved but nothing is notified or redrawn.
            if (currentPropertyObject != null)
            {
                bool executionResult = dalbetia.NotificationBaseClass.CallStandardNotification(currentPropertyObject);
                caltaBex.projectManagermentInterface._Instance?.CurrentMasterProject?.CallRedrawByObject(currentPropertyObject);
                caltaBex.projectManagermentUI._Instance?.PerformNodeRefreshValuesComplete();
            }
        }

        /// <summary>
        /// Set by setPropertyGrid, and replaced by the parent wall after a vertex edit.
        /// </summary>
        private object currentPropertyObject;
        /// <summary>
        /// Property data from the last RefreshPropertyData of an isl_interface_property object.
        /// </summary>
        private graphicInteractivePropertyData currentPropertyData;
        /// <summary>
        /// Never changed in this class, so the first property group is always the one shown.
        /// </summary>
        private int currentGroupIndex = 0;

        /// <summary>
        /// Rebuilds the grid for currentPropertyObject. Objects implementing isl_interface_property
        /// show the SelectedObject of group currentGroupIndex; all other objects are shown
        /// directly.
        /// </summary>
        public void RefreshPropertyData()
        {
            // force clearing
            selectPropertyObject(null);

            // A null current object leaves the grid empty after the clear above.
            if (currentPropertyObject != null)
            {
                if (currentPropertyObject is isl_interface_property objAsInterfaceProperty)
                {
                    // The cast requires GetPropertyData to return a
                    // graphicInteractivePropertyData; any other type throws InvalidCastException.
                    currentPropertyData = (graphicInteractivePropertyData)objAsInterfaceProperty.GetPropertyData(new garvotor_interface_property_data());

                    // Indexing throws if the group list has no entry at currentGroupIndex.
                    selectPropertyObject(currentPropertyData.GetPropertyGroupList()[currentGroupIndex].SelectedObject);
                }
                else
                {
                    selectPropertyObject(currentPropertyObject);
                }
            }
        }

        /// <summary>
        /// Moves only when the focused tag is a floor; other tags are ignored.
        /// </summary>
        private void barButtonItemGeschossVerschieben_ItemClick(object sender, ItemClickEventArgs e)
        {
            var Tag = treeList.FocusedNode.Tag;
            if (Tag is HB_Geschoss)
            {
                Fachkonzept._Instance.moveFloor((HB_Geschoss)Tag);
            }
        }

        /// <summary>
        /// Acts on the active floor held in the model data, not on the focused tag. These items are
        /// shown only for floor nodes, and focusing the node on right-click has already passed the
        /// path to setActObject.
        /// </summary>
        private void barButtonItemGueltigkeitsbereichSkalieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance._HBData._ActGeschoss.EditDrawRegion(true);
        }

        private void barButtonItemGueltigkeitsbereichBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance._HBData._ActGeschoss.EditDrawRegion(false);
        }
        #endregion

        /// <summary>
        /// Marks the check box of coupling groups and coupling objects as handled so it is not
        /// drawn. This matches AfterCheckNode, which ignores coupling groups.
        /// </summary>
        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            if (e.Node.Tag is HB_Geschoss.ListType)
            {
                var tag = (HB_Geschoss.ListType)e.Node.Tag;
                if (tag == HB_Geschoss.ListType.Kopplung)
                {
                    // Other group types keep their default check box.
                    e.Handled = true;
                }
            }
            else if (e.Node.Tag is garvotor_interface_DA11_childCoupleObject)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Sorts the properties with PropertyComparer only for types marked with
        /// SortablePropertiesAttribute, inherited marks included; all other types keep the default
        /// descriptor order.
        /// </summary>
        private void propertyGridControlHB_CustomPropertyDescriptors(object sender, CustomPropertyDescriptorsEventArgs e)
        {
            System.ComponentModel.PropertyDescriptorCollection RPs;
            object tmp = e.Source;

            if (e.Source is DynamicTypeDescriptor dynamicTypeDescriptor)
            {
                tmp = dynamicTypeDescriptor.Component;
            }

            // The attribute is read from the wrapped component, not from the
            // DynamicTypeDescriptor.
            var custAttrs = tmp.GetType().GetCustomAttributes(typeof(SortablePropertiesAttribute), true);
            if (custAttrs.Length <= 0)
            {
                return;
            }

            RPs = e.Properties;
            // The sorted collection replaces e.Properties; the grid itself does not re-sort
            // because PropertySort is NoSort.
            var comparer = new PropertyComparer();
            RPs = RPs.Sort(comparer);
            e.Properties = RPs;
        }

        /// <summary>
        /// Objects that provide an icon name get the matching image index. Räume and Bauteile
        /// groups get fixed icons; other groups keep the default image.
        /// </summary>
        private void treeList_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            if (e.Node.Tag is CommonDataObjectNode dataObjectNode)
            {
                _ = dataObjectNode.InternalObject;
            }

            if (e.Node.Tag is garvotor_interface_node_iconname objAsNodeIconname)
            {
                // A null icon name is looked up as an empty string.
                string? iconName = objAsNodeIconname.GetNodeIconName();
                e.NodeImageIndex = InterfaceToolTreeListUpdate._Instance.GetImageIndex(iconName ?? "");
            }
            else if (e.Node.Tag is HB_Geschoss.ListType objAsListType)
            {
                // Other group types are not assigned an image here.
                var Art = (HB_Geschoss.ListType)e.Node.Tag;

                if (Art == HB_Geschoss.ListType.Raum)
                {
                    e.NodeImageIndex = InterfaceToolTreeListUpdate._Instance.GetImageIndex("3d_moveDown");
                }
                else if (Art == HB_Geschoss.ListType.Bauteil)
                {
                    e.NodeImageIndex = InterfaceToolTreeListUpdate._Instance.GetImageIndex("3d_cube");
                }
            }
        }

        #region Designer

        /// <summary>
        /// Layout: a bar holding only the delete item at the top, then a vertical split with the
        /// tree above a 460-pixel splitter and, below it, the combobox with arrow buttons above the
        /// property grid.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private PropertyGridControl propertyGridControlHB;
        private DevExpress.XtraTreeList.TreeList treeList;
        private LayoutControlGroup layoutControlGroup1;
        private SplitContainerControl splitContainerControl1;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControl layoutControl3;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private PopupMenu popupMenuNodes;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private BarManager barManager2;
        private Bar bar2;
        private BarButtonItem iLoeschen;
        private BarButtonItem barButtonItemNeuberechnen;
        private BarButtonItem barButtonItemPasspunktVerschieben;
        private BarButtonItem barButtonItemGeschossVerschieben;
        private BarButtonItem barButtonItemGueltigkeitsbereichBearbeiten;
        private BarButtonItem barButtonItemGueltigkeitsbereichSkalieren;
        private SimpleButton but_Next;
        private SimpleButton but_Prev;
        private ComboBoxEdit comboBoxList;
        private LayoutControlItem lc_comboBoxList;
        private LayoutControlItem lc_but_Prev;
        private LayoutControlItem lc_but_Next;

        /// <summary>
        /// Disposing components releases the bar manager and the popup menu, both registered with
        /// that container. The static instance still points at this control afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires the controls. The tree is read-only with check boxes, a permanently
        /// visible find panel and no column header. The combobox and arrow items start hidden until
        /// ExpandPropertyGrid shows them, and the context menu holds the floor, region and
        /// recalculation items.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new LayoutControl();
            splitContainerControl1 = new SplitContainerControl();
            layoutControl2 = new LayoutControl();
            treeList = new DevExpress.XtraTreeList.TreeList();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControl3 = new LayoutControl();
            but_Next = new SimpleButton();
            but_Prev = new SimpleButton();
            comboBoxList = new ComboBoxEdit();
            barManager2 = new BarManager(components);
            bar2 = new Bar();
            iLoeschen = new BarButtonItem();
            barDockControl1 = new BarDockControl();
            barDockControl2 = new BarDockControl();
            barDockControl3 = new BarDockControl();
            barDockControl4 = new BarDockControl();
            barButtonItemNeuberechnen = new BarButtonItem();
            barButtonItemPasspunktVerschieben = new BarButtonItem();
            barButtonItemGeschossVerschieben = new BarButtonItem();
            barButtonItemGueltigkeitsbereichBearbeiten = new BarButtonItem();
            barButtonItemGueltigkeitsbereichSkalieren = new BarButtonItem();
            propertyGridControlHB = new PropertyGridControl();
            layoutControlGroup3 = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            lc_comboBoxList = new LayoutControlItem();
            lc_but_Prev = new LayoutControlItem();
            lc_but_Next = new LayoutControlItem();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem3 = new LayoutControlItem();
            popupMenuNodes = new PopupMenu(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxList.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)propertyGridControlHB).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_but_Prev).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_but_Next).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuNodes).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.Controls.Add(splitContainerControl1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 20);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(327, 572);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // splitContainerControl1
            //
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new Point(2, 2);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(layoutControl2);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Controls.Add(layoutControl3);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new Size(323, 568);
            splitContainerControl1.SplitterPosition = 460;
            splitContainerControl1.TabIndex = 6;
            splitContainerControl1.Text = "splitContainerControl1";
            //
            // layoutControl2
            //
            layoutControl2.AllowCustomization = false;
            layoutControl2.Controls.Add(treeList);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new Size(323, 460);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            //
            // treeList
            //
            treeList.Appearance.HideSelectionRow.BackColor2 = Color.DarkOliveGreen;
            treeList.Appearance.HorzLine.ForeColor = Color.Goldenrod;
            treeList.Appearance.TreeLine.ForeColor = Color.Teal;
            treeList.Appearance.VertLine.ForeColor = Color.DimGray;
            treeList.Location = new Point(2, 2);
            treeList.Name = "treeList";
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsFilter.ExpandNodesOnFiltering = true;
            treeList.OptionsFind.AlwaysVisible = true;
            treeList.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowPreview = true;
            treeList.OptionsView.ShowVertLines = false;
            treeList.Size = new Size(319, 456);
            treeList.TabIndex = 4;
            treeList.GetSelectImage += treeList_GetSelectImage;
            treeList.NodeCellStyle += treeList_NodeCellStyle;
            treeList.AfterCheckNode += treeList_AfterCheckNode;
            treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
            treeList.CustomDrawNodeCheckBox += treeList_CustomDrawNodeCheckBox;
            treeList.MouseUp += treeList_MouseUp;
            //
            // layoutControlGroup2
            //
            layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup2.Size = new Size(323, 460);
            layoutControlGroup2.TextVisible = false;
            //
            // layoutControlItem1
            //
            layoutControlItem1.Control = treeList;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(323, 460);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            //
            // layoutControl3
            //
            layoutControl3.Controls.Add(but_Next);
            layoutControl3.Controls.Add(but_Prev);
            layoutControl3.Controls.Add(comboBoxList);
            layoutControl3.Controls.Add(propertyGridControlHB);
            layoutControl3.Dock = DockStyle.Fill;
            layoutControl3.Location = new Point(0, 0);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup3;
            layoutControl3.Size = new Size(323, 98);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = "layoutControl3";
            //
            // but_Next
            //
            but_Next.Location = new Point(295, 2);
            but_Next.Name = "but_Next";
            but_Next.Size = new Size(26, 23);
            but_Next.StyleController = layoutControl3;
            but_Next.TabIndex = 8;
            but_Next.Click += but_Next_Click;
            //
            // but_Prev
            //
            but_Prev.Location = new Point(265, 2);
            but_Prev.Name = "but_Prev";
            but_Prev.Size = new Size(26, 23);
            but_Prev.StyleController = layoutControl3;
            but_Prev.TabIndex = 7;
            but_Prev.Click += but_Prev_Click;
            //
            // comboBoxList
            //
            comboBoxList.Location = new Point(2, 2);
            comboBoxList.MenuManager = barManager2;
            comboBoxList.Name = "comboBoxList";
            comboBoxList.Properties.AutoHeight = false;
            comboBoxList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxList.Size = new Size(259, 23);
            comboBoxList.StyleController = layoutControl3;
            comboBoxList.TabIndex = 6;
            comboBoxList.SelectedIndexChanged += comboBoxList_SelectedIndexChanged;
            //
            // barManager2
            //
            barManager2.Bars.AddRange(new Bar[] { bar2 });
            barManager2.DockControls.Add(barDockControl1);
            barManager2.DockControls.Add(barDockControl2);
            barManager2.DockControls.Add(barDockControl3);
            barManager2.DockControls.Add(barDockControl4);
            barManager2.Form = this;
            barManager2.Items.AddRange(new BarItem[] { iLoeschen, barButtonItemNeuberechnen, barButtonItemPasspunktVerschieben, barButtonItemGeschossVerschieben, barButtonItemGueltigkeitsbereichBearbeiten, barButtonItemGueltigkeitsbereichSkalieren });
            barManager2.MainMenu = bar2;
            barManager2.MaxItemId = 8;
            //
            // bar2
            //
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(iLoeschen) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            //
            // iLoeschen
            //
            iLoeschen.Caption = "Löschen";
            iLoeschen.Id = 0;
            iLoeschen.Name = "iLoeschen";
            iLoeschen.ItemClick += iLoeschen_ItemClick;
            //
            // barDockControl1
            //
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = DockStyle.Top;
            barDockControl1.Location = new Point(0, 0);
            barDockControl1.Manager = barManager2;
            barDockControl1.Size = new Size(327, 20);
            //
            // barDockControl2
            //
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = DockStyle.Bottom;
            barDockControl2.Location = new Point(0, 592);
            barDockControl2.Manager = barManager2;
            barDockControl2.Size = new Size(327, 0);
            //
            // barDockControl3
            //
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = DockStyle.Left;
            barDockControl3.Location = new Point(0, 20);
            barDockControl3.Manager = barManager2;
            barDockControl3.Size = new Size(0, 572);
            //
            // barDockControl4
            //
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = DockStyle.Right;
            barDockControl4.Location = new Point(327, 20);
            barDockControl4.Manager = barManager2;
            barDockControl4.Size = new Size(0, 572);
            //
            // barButtonItemNeuberechnen
            //
            barButtonItemNeuberechnen.Caption = "Neu berechnen";
            barButtonItemNeuberechnen.Id = 2;
            barButtonItemNeuberechnen.Name = "barButtonItemNeuberechnen";
            barButtonItemNeuberechnen.ItemClick += barButtonItemNeuberechnen_ItemClick;
            //
            // barButtonItemPasspunktVerschieben
            //
            barButtonItemPasspunktVerschieben.Caption = "Passpunkt verschieben";
            barButtonItemPasspunktVerschieben.Id = 3;
            barButtonItemPasspunktVerschieben.Name = "barButtonItemPasspunktVerschieben";
            barButtonItemPasspunktVerschieben.ItemClick += barButtonItemPasspunktVerschieben_ItemClick;
            //
            // barButtonItemGeschossVerschieben
            //
            barButtonItemGeschossVerschieben.Caption = "Geschoss verschieben";
            barButtonItemGeschossVerschieben.Id = 4;
            barButtonItemGeschossVerschieben.Name = "barButtonItemGeschossVerschieben";
            barButtonItemGeschossVerschieben.ItemClick += barButtonItemGeschossVerschieben_ItemClick;
            //
            // barButtonItemGueltigkeitsbereichBearbeiten
            //
            barButtonItemGueltigkeitsbereichBearbeiten.Caption = "Gültigkeitsbereich bearbeiten";
            barButtonItemGueltigkeitsbereichBearbeiten.Id = 5;
            barButtonItemGueltigkeitsbereichBearbeiten.Name = "barButtonItemGueltigkeitsbereichBearbeiten";
            barButtonItemGueltigkeitsbereichBearbeiten.ItemClick += barButtonItemGueltigkeitsbereichBearbeiten_ItemClick;
            //
            // barButtonItemGueltigkeitsbereichSkalieren
            //
            barButtonItemGueltigkeitsbereichSkalieren.Caption = "Gültigkeitsbereich skalieren";
            barButtonItemGueltigkeitsbereichSkalieren.Id = 6;
            barButtonItemGueltigkeitsbereichSkalieren.Name = "barButtonItemGueltigkeitsbereichSkalieren";
            barButtonItemGueltigkeitsbereichSkalieren.ItemClick += barButtonItemGueltigkeitsbereichSkalieren_ItemClick;
            //
            // propertyGridControlHB
            //
            propertyGridControlHB.Cursor = Cursors.Default;
            propertyGridControlHB.Location = new Point(2, 29);
            propertyGridControlHB.Name = "propertyGridControlHB";
            propertyGridControlHB.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            propertyGridControlHB.RecordWidth = 90;
            propertyGridControlHB.RowHeaderWidth = 110;
            propertyGridControlHB.Size = new Size(319, 67);
            propertyGridControlHB.TabIndex = 5;
            propertyGridControlHB.CustomPropertyDescriptors += propertyGridControlHB_CustomPropertyDescriptors;
            propertyGridControlHB.CellValueChanged += propertyGridControlHB_CellValueChanged;
            //
            // layoutControlGroup3
            //
            layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, lc_comboBoxList, lc_but_Prev, lc_but_Next });
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup3.Size = new Size(323, 98);
            layoutControlGroup3.TextVisible = false;
            //
            // layoutControlItem2
            //
            layoutControlItem2.Control = propertyGridControlHB;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(0, 27);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(323, 71);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            //
            // lc_comboBoxList
            //
            lc_comboBoxList.Control = comboBoxList;
            lc_comboBoxList.Location = new Point(0, 0);
            lc_comboBoxList.MaxSize = new Size(0, 27);
            lc_comboBoxList.MinSize = new Size(54, 27);
            lc_comboBoxList.Name = "lc_comboBoxList";
            lc_comboBoxList.Size = new Size(263, 27);
            lc_comboBoxList.SizeConstraintsType = SizeConstraintsType.Custom;
            lc_comboBoxList.TextSize = new Size(0, 0);
            lc_comboBoxList.TextVisible = false;
            lc_comboBoxList.Visibility = LayoutVisibility.Never;
            //
            // lc_but_Prev
            //
            lc_but_Prev.Control = but_Prev;
            lc_but_Prev.Location = new Point(263, 0);
            lc_but_Prev.MaxSize = new Size(30, 0);
            lc_but_Prev.MinSize = new Size(30, 26);
            lc_but_Prev.Name = "lc_but_Prev";
            lc_but_Prev.Size = new Size(30, 27);
            lc_but_Prev.SizeConstraintsType = SizeConstraintsType.Custom;
            lc_but_Prev.TextSize = new Size(0, 0);
            lc_but_Prev.TextVisible = false;
            lc_but_Prev.Visibility = LayoutVisibility.Never;
            //
            // lc_but_Next
            //
            lc_but_Next.Control = but_Next;
            lc_but_Next.Location = new Point(293, 0);
            lc_but_Next.MaxSize = new Size(30, 0);
            lc_but_Next.MinSize = new Size(30, 26);
            lc_but_Next.Name = "lc_but_Next";
            lc_but_Next.Size = new Size(30, 27);
            lc_but_Next.SizeConstraintsType = SizeConstraintsType.Custom;
            lc_but_Next.TextSize = new Size(0, 0);
            lc_but_Next.TextVisible = false;
            lc_but_Next.Visibility = LayoutVisibility.Never;
            //
            // layoutControlGroup1
            //
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new Size(327, 572);
            layoutControlGroup1.TextVisible = false;
            //
            // layoutControlItem3
            //
            layoutControlItem3.Control = splitContainerControl1;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(327, 572);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            //
            // popupMenuNodes
            //
            popupMenuNodes.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(barButtonItemGeschossVerschieben),
                new LinkPersistInfo(barButtonItemPasspunktVerschieben),
                new LinkPersistInfo(barButtonItemGueltigkeitsbereichSkalieren, true),
                new LinkPersistInfo(barButtonItemGueltigkeitsbereichBearbeiten),
                new LinkPersistInfo(barButtonItemNeuberechnen, true)
            });
            popupMenuNodes.Manager = barManager2;
            popupMenuNodes.Name = "popupMenuNodes";
            //
            // xctrlEasyHBObjektdaten
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            Name = "xctrlEasyHBObjektdaten";
            Size = new Size(327, 592);
            Load += xctrlEasyHBObjektdaten_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxList.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager2).EndInit();
            ((System.ComponentModel.ISupportInitialize)propertyGridControlHB).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxList).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_but_Prev).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_but_Next).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuNodes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

#pragma warning restore IDE1006
