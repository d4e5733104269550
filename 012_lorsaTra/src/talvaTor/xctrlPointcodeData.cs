/*
 * A user control that shows point-code allocations as a tree and routes toolbar actions to the
 * Fachkonzept singleton. setDataSource rebuilds the tree from GARVOTOR_CodeZuordnungen._Instance:
 * one root node, one node per allocation, then that allocation's positions, macros, layers and any
 * provider-supplied items below it. Before each rebuild it records the expanded tags, the index
 * path of the focused node and the scroll offsets, then restores them afterwards. Allocation data
 * providers are collected once, in the constructor, and are then read during every rebuild.
 * Focusing an allocation node makes it the current allocation, and the add, edit and delete
 * buttons act on that state or on the focused node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using torvaRel;
using zendeRa;
using bridaVo;
using DevExpress.XtraTreeList.Nodes;
using garvotor_Imagemanagement;
using System.Windows.Forms;
using pririVan;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using solsaBex;

namespace talvaTor {
    public partial class xctrlPointcodeData : XtraUserControl {
        private pririVan.Fachkonzept fachkonzept;
        /// <summary>
        /// Maps each allocation type to the modules that can supply data for it. The empty instance
        /// is replaced in the constructor, and types with no provider have no key at all.
        /// </summary>
        private readonly Dictionary<AllocationType, List<IAllocationDataProvider>> providers
            = new Dictionary<AllocationType, List<IAllocationDataProvider>>();
        /// <summary>
        /// Tags of the nodes that were expanded before a rebuild. They are matched again by
        /// reference, so only objects that survive the rebuild as the same instances get
        /// re-expanded.
        /// </summary>
        private List<object> ExpandedTreeNodes = new List<object>();
        /// <summary>
        /// Index path from the root to the focused node. After filling, the root-level index is on
        /// top, so popping walks downward from the root.
        /// </summary>
        private Stack<int> focusNodeIndex = new Stack<int>();


        /// <summary>
        /// InitializeComponent must run first, because setIcons writes to bar items that it
        /// creates.
        /// </summary>
        public xctrlPointcodeData(pririVan.Fachkonzept fachkonzept) {
            InitializeComponent();
            this.fachkonzept = fachkonzept;
            setIcons();
            providers = CatchAllocationDataProviders();
        }

        /// <summary>
        /// Groups every module that implements IAllocationDataProvider and reports data under each
        /// type it backs, so one module can appear in several lists. Example: a module backing
        /// types A and B yields A→[m] and B→[m].
        /// </summary>
        internal static Dictionary<AllocationType, List<IAllocationDataProvider>> CatchAllocationDataProviders() {
            var listDict = new Dictionary<AllocationType, List<IAllocationDataProvider>>();
            foreach (var m in
                InterfaceProjectManagement.Instance
                .GetModuleList()
                .OfType<IAllocationDataProvider>()
                .Where(m => m.HasAllocationData())) {
                foreach (AllocationType t in m.AllocationTypeBacking()) {
                    if (listDict.ContainsKey(t)) {
                        listDict[t].Add(m);
                    } else {
                        listDict.Add(t, new List<IAllocationDataProvider>() { m });
                    }
                }
            }
            return listDict;
        }

        /// <summary>
        /// Replaces the designer images with 24×24 images from Management. The add sub-menu and its
        /// three entries all share one icon.
        /// </summary>
        private void setIcons() {
            barButtonItem_PunktcodeHinzufuegen1.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Icon Builder/Actions_addfile.svg", true, 24, 24);
            barButtonItem_AddCodeByPointSource.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Icon Builder/Actions_addfile.svg", true, 24, 24);
            barButtonItem_AddCodeByLineSource.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Icon Builder/Actions_addfile.svg", true, 24, 24);
            but_AddRangePointCode.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Icon Builder/Actions_addfile.svg", true, 24, 24);
            barButtonItem_LVPosaendern.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Spreadsheet/CellReferenceBox.svg", true, 24, 24);
            barButtonItem_LayerEdit.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Icon Builder/Actions_listnumbed.svg", true, 24, 24);
            barButtonItem_MacroEdit.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Icon Builder/Actions_properties.svg", true, 24, 24);
            barButtonItem_ObjektLoeschen.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Icon Builder/Actions_delete.svg", true, 24, 24);
            barButtonItem_SupplyPipeTypeEdit.ImageOptions.Image = Management._Instance.GetImage("/SvgImages/Icon Builder/Cursor_find.svg", true, 24, 24);
        }

        /// <summary>
        /// Gives the tree a single "Punktcodes" column, which the one-value arrays passed to
        /// AppendNode fill. The tree stays empty until setDataSource is called.
        /// </summary>
        private void xctrlCodes_Load(object sender, EventArgs e) {

            treeList.StateImageList = Management._Instance._ImageCollectionTree;
            treeList.SelectImageList = Management._Instance._ImageCollectionTree;
            treeList.Nodes.Clear();
            treeList.Columns.Clear();

            DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn.Caption = "Punktcodes";
            treeListColumn.Visible = true;
            treeListColumn.VisibleIndex = 1;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn });
        }

        /// <summary>
        /// Rebuilds the whole tree while keeping what the user sees. The scroll offsets, focus path
        /// and expanded nodes are captured before Nodes.Clear and are reapplied after the rebuild.
        /// </summary>
        public void setDataSource() {
            var a = treeList.TopVisibleNodeIndex;
            var b = treeList.LeftCoord;
            focusNodeIndex.Clear();
            // Walks up from the focused node, pushing its index within its parent at each level.
            // Example: position 2 under allocation 1 under root 0 pushes 2, 1, 0, leaving 0 on
            // top.
            for (var node = treeList.FocusedNode ?? new TreeListNode(); node != null; node = node.ParentNode) {
                var index = treeList.GetNodeIndex(node);
                // With no focused node, a fresh unattached node is used, and a negative index ends
                // the walk.
                if (index < 0) break;
                focusNodeIndex.Push(index);
            }
            // BeginUpdate holds back repainting until the matching EndUpdate at the end.
            treeList.BeginUpdate();
            ExpandedTreeNodes.Clear();
            // Expanded state must be read now, because Nodes.Clear discards these nodes.
            saveAllExpandedNodes();
            treeList.Nodes.Clear();
            TreeListNode rootNode = null;
            // The root has no parent and carries the singleton as its tag, so it cannot be deleted
            // from this control.
            TreeListNode tn = treeList.AppendNode(new object[] { "Zuordnungen" }, rootNode, GARVOTOR_CodeZuordnungen._Instance);
            loopAndSetFolderInNode(GARVOTOR_CodeZuordnungen._Instance, tn);
            expandALLSavedNodes();
            if (focusNodeIndex.Count > 0) {
                TreeListNode ret = null;
                var nodes = treeList.Nodes;
                while (focusNodeIndex.Count > 0) {
                    // If a level now has fewer nodes than the stored index, for example after a
                    // deletion, the walk stops and focus falls on the deepest ancestor that still
                    // exists.
                    if (nodes.Count <= 0 || nodes.Count <= focusNodeIndex.Peek()) break;
                    ret = nodes[focusNodeIndex.Pop()];
                    nodes = ret.Nodes;
                }
                // If not even the first level matched, ret is null and a new unattached node is
                // assigned instead.
                treeList.FocusedNode = ret ?? new TreeListNode();
            }
            // The scroll offsets are set after focusing, so the saved offsets are the last ones
            // applied.
            treeList.TopVisibleNodeIndex = a;
            treeList.LeftCoord = b;
            treeList.EndUpdate();
        }

        /// <summary>
        /// For each allocation, appends a node showing its point code, then children in a fixed
        /// order: positions, macros, layers, then provider data.
        /// </summary>
        private void loopAndSetFolderInNode(GARVOTOR_CodeZuordnungen zuordnungen, TreeListNode rootNode) {
            foreach (GARVOTOR_PointcodeLVPosAllocation Alloc in zuordnungen.Allocations) {
                //PositionsNodes
                TreeListNode ciNode = treeList.AppendNode(new object[] { Alloc.Code.PointCode }, rootNode, Alloc);
                foreach (CommonDataPosition CDItem in Alloc.PosDataList) {
                    CommonDataPosition item = CDItem;
                    string TreeNodeText = "";
                    // A position with an empty display name is shown by its ReconstructionOZ
                    // instead.
                    TreeNodeText = item.IF_GetDisplayName() != string.Empty ? item.IF_GetDisplayName() : item.ReconstructionOZ;
                    TreeListNode positionNode = treeList.AppendNode(new object[] { TreeNodeText }, ciNode, item);
                }

                //MacroNodes
                foreach (garvotorProfileMacro mMacros in Alloc.Macros) {
                    string TreeNodeText = "";
                    // An unnamed macro gets the standard placeholder text from
                    // getFunctionWithoutName.
                    TreeNodeText = mMacros.GetDisplayName() == string.Empty ? Management._Instance.GARVOTOR_Standards.getFunctionWithoutName() : mMacros.GetDisplayName();
                    TreeListNode macroNode = treeList.AppendNode(new object[] { TreeNodeText }, ciNode, mMacros);
                }

                //LayerNodes
                foreach (garvotor_interface_oberbauten3D_oberbau Layer in Alloc.Layers) {
                    string TreeNodeText = "";
                    TreeNodeText = Layer.IF_GetName() == string.Empty ? Management._Instance.GARVOTOR_Standards.getFunctionWithoutName() : Layer.IF_GetName();
                    TreeListNode layerNode = treeList.AppendNode(new object[] { TreeNodeText }, ciNode, Layer);
                }

                //Allocations without vertical alignment
                foreach (AllocationType type in Enum.GetValues(typeof(AllocationType))) {
                    // Macros and layers were already appended from the allocation's own lists above (positions too;
                    // they have no allocation type). Skipping them here keeps them from showing twice.
                    if (type == AllocationType.None) continue;
                    if (type == AllocationType.Bauteilmakros) continue;
                    if (type == AllocationType.Layerdefinition) continue;
                    // Only types that have at least one registered provider are queried.
                    if (providers.ContainsKey(type)) {
                        foreach (var provider in providers[type]) {
                            // Keeps only provider items whose GUID is listed in this allocation
                            // for this type. Example: the allocation holds {g1, g3} and the
                            // provider returns g1, g2, g3, so two nodes are added. Two providers
                            // returning g1 give two nodes.
                            var ids = Alloc.GuidsByAllocationType(type).ToHashSet();
                            foreach (var g in provider.GetAllocationData(type).Where(d => ids.Contains(d.GetGuid()))) {
                                string treeNodeText = "";
                                treeNodeText = g.Name == string.Empty ? Management._Instance.GARVOTOR_Standards.getFunctionWithoutName() : g.Name;
                                TreeListNode node = treeList.AppendNode(new object[] { treeNodeText }, ciNode, g);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the tag of every expanded node, starting at the top level and recursing through
        /// the helper below.
        /// </summary>
        private void saveAllExpandedNodes() {
            foreach (TreeListNode node in treeList.Nodes) {
                var t = node.Tag;
                if (node.Expanded) {
                    object c = new();
                    c = t;
                    ExpandedTreeNodes.Add(c);
                }
                if (node.HasChildren) {
                    loopThroughAllNodesAndSave(node);
                }
            }
        }

        /// <summary>
        /// Depth-first part of saveAllExpandedNodes, so expanded nodes at every nesting level are
        /// recorded.
        /// </summary>
        private void loopThroughAllNodesAndSave(TreeListNode parentNode) {
            foreach (TreeListNode node in parentNode.Nodes) {
                var t = node.Tag;
                if (node.Expanded) {
                    object c = new();
                    c = t;
                    ExpandedTreeNodes.Add(c);
                }
                if (node.HasChildren) {
                    loopThroughAllNodesAndSave(node);
                }
            }
        }

        /// <summary>
        /// Compares each node's tag with every saved tag, so the cost grows with nodes times saved
        /// entries.
        /// </summary>
        private void expandALLSavedNodes() {
            foreach (TreeListNode node in treeList.Nodes) {
                var t = node.Tag;
                foreach (var o in ExpandedTreeNodes) {
                    // The type check comes first, and then == on object variables compares
                    // references, so a distinct but equal-valued object does not re-expand its
                    // node.
                    if (o.GetType() == t.GetType()) {
                        if (o == t) {
                            node.Expanded = true;
                        }
                    }
                }

                if (node.HasChildren) {
                    loopThroughAllNodesAndExpand(node);
                }
            }
        }

        /// <summary>
        /// Depth-first part of expandALLSavedNodes, applying the same reference match to nested
        /// nodes.
        /// </summary>
        private void loopThroughAllNodesAndExpand(TreeListNode parentNode) {
            foreach (TreeListNode node in parentNode.Nodes) {
                var t = node.Tag;
                foreach (var o in ExpandedTreeNodes) {
                    if (o.GetType() == t.GetType()) {
                        if (o == t) {
                            node.Expanded = true;
                        }
                    }
                }
                if (node.HasChildren) {
                    loopThroughAllNodesAndExpand(node);
                }
            }
        }

        /// <summary>
        /// Only allocation nodes change the current allocation. Focusing a position, macro or layer
        /// leaves the previous allocation in place.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            GARVOTOR_PointcodeLVPosAllocation? Allocation = e?.Node?.Tag as GARVOTOR_PointcodeLVPosAllocation;
            if (Allocation != null) {
                pririVan.Fachkonzept._Instance._ActAllocation = (GARVOTOR_PointcodeLVPosAllocation)e.Node.Tag;
            }
        }

        /// <summary>
        /// Opens the add dialog, passing the dialog singleton. This is wired to the click of the
        /// sub-menu itself.
        /// </summary>
        private void barButtonItem_PunktcodeHinzufuegen_ItemClick(object sender, ItemClickEventArgs e) {
            pririVan.Fachkonzept._Instance.ShowCodeHinzufuegen(xfrmCodeWithLVPosAllocation._Instance);
        }

        private void barButtonItem_ObjektLoeschen_ItemClick(object sender, ItemClickEventArgs e) {
            deleteFocudesNodeElement();
        }

        /// <summary>
        /// Deletes according to the type of the focused node's tag. Allocations and positions ask
        /// for confirmation, and answering No returns without a refresh. Layers and macros are
        /// removed by GUID without a prompt. Other tags, such as provider items, delete nothing but
        /// still trigger RefreshAll.
        /// </summary>
        public void deleteFocudesNodeElement() {
            if (treeList.FocusedNode == null) {
                DialogResult dx = MessageBox.Show("Kein Objekt ausgewählt!", "Code / LV-Position", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var obj = treeList.FocusedNode.Tag;
            GARVOTOR_PointcodeLVPosAllocation pointcodeLVPosAllocation = null;
            CommonDataPosition commonDataPosition = null;
            if (obj is GARVOTOR_CodeZuordnungen) {
                MessageBox.Show("Ganze Zuordnungen können hier nicht gelöscht werden.", "Code / LV-Position", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Deleting an allocation removes the point code together with all of its positions.
            if (obj is GARVOTOR_PointcodeLVPosAllocation zuordnung) {
                pointcodeLVPosAllocation = zuordnung;
                if (MessageBox.Show(String.Concat("Punktcode [", zuordnung.Code.PointCode, "] mit all seinen LV - Positionen löschen ?"), "Code / LV-Position", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                    return;
                }
                pririVan.Fachkonzept._Instance.DeletePunktCode(zuordnung);
            } else if (obj is CommonDataPosition commonDataPositionExplicit) {
                commonDataPosition = commonDataPositionExplicit;
                // The owning allocation is taken from the parent node. If the parent tag is not an
                // allocation, null is passed on.
                if (treeList.FocusedNode.ParentNode.Tag is GARVOTOR_PointcodeLVPosAllocation zu2) {
                    pointcodeLVPosAllocation = zu2;
                }

                if (MessageBox.Show(String.Concat("LV-Position [", commonDataPosition.IF_GetDisplayName(), "] löschen ?"), "Code / LV-Position", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                    return;
                }
                pririVan.Fachkonzept._Instance.DeleteLvPos(commonDataPosition, pointcodeLVPosAllocation);
            } else if (obj is garvotor_interface_oberbauten3D_oberbau ovr) {
                if (treeList.FocusedNode.ParentNode.Tag is GARVOTOR_PointcodeLVPosAllocation zu2) {
                    pointcodeLVPosAllocation = zu2;
                }
                // A layer is removed by its ID from the parent allocation's allocation list.
                pririVan.Fachkonzept._Instance.DeleteAllocationByGuid(ovr.ID, pointcodeLVPosAllocation);
            } else if (obj is garvotorProfileMacro mak) {
                if (treeList.FocusedNode.ParentNode.Tag is GARVOTOR_PointcodeLVPosAllocation zu2) {
                    pointcodeLVPosAllocation = zu2;
                }
                // A macro's GUID comes from GetID().GetGUID() rather than from an ID property.
                pririVan.Fachkonzept._Instance.DeleteAllocationByGuid(mak.GetID().GetGUID(), pointcodeLVPosAllocation);
            }
            pririVan.Fachkonzept._Instance.RefreshAll(this);
        }

        /// <summary>
        /// Opens the position edit dialog, passing the same dialog singleton as the add action.
        /// </summary>
        private void barButtonItem_LVPosaendern_ItemClick(object sender, ItemClickEventArgs e) {
            pririVan.Fachkonzept._Instance.ShowPositionAndern(xfrmCodeWithLVPosAllocation._Instance);
        }

        /// <summary>
        /// Imports point codes from a file, using the Obmeno_pal import type.
        /// </summary>
        private void barSubItem_AddRangePointCode_ItemClick(object sender, ItemClickEventArgs e) {
            pririVan.Fachkonzept._Instance.ImportPointCodes(PointCodeImportTypes.Obmeno_pal);
        }

        /// <summary>
        /// Opens the macro settings, passing the dialog singleton.
        /// </summary>
        private void barButtonItem_MacroEdit_ItemClick(object sender, ItemClickEventArgs e) {
            pririVan.Fachkonzept._Instance.ShowMakroAndern(xfrmCodeWithLVPosAllocation._Instance);
        }

        /// <summary>
        /// Opens the layer definition editor, passing the dialog singleton.
        /// </summary>
        private void barButtonItem_LayerEdit_ItemClick(object sender, ItemClickEventArgs e) {
            pririVan.Fachkonzept._Instance.ShowLayerDefinitionAndern(xfrmCodeWithLVPosAllocation._Instance);
        }

        /// <summary>
        /// Opens the medium and calculation-path editor, passing the dialog singleton.
        /// </summary>
        private void barButtonItem_SupplyPipeTypeEdit_ItemClick(object sender, ItemClickEventArgs e) {
            pririVan.Fachkonzept._Instance.ShowSupplyPipeTypeAndern(xfrmCodeWithLVPosAllocation._Instance);
        }

        /// <summary>
        /// Nodes whose tag supplies an icon name get the matching image index. All other nodes keep
        /// the tree's default.
        /// </summary>
        private void treeList_GetSelectImage(object sender, GetSelectImageEventArgs e) {
            if (e.Node.Tag is not garvotor_interface_node_iconname tny)
                return;
            e.NodeImageIndex = InterfaceToolTreeListUpdate._Instance.GetImageIndex(tny.GetNodeIconName());
        }

        /// <summary>
        /// Adds codes manually from measured elements, using the Pointsource import type.
        /// </summary>
        private void barButtonItem_AddCodeByPointSource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            pririVan.Fachkonzept._Instance.ImportPointCodes(PointCodeImportTypes.Pointsource);
        }

        /// <summary>
        /// Adds codes manually from lines, using the Linesource import type.
        /// </summary>
        private void barButtonItem_AddCodeByLineSource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            pririVan.Fachkonzept._Instance.ImportPointCodes(PointCodeImportTypes.Linesource);
        }
    }
}
