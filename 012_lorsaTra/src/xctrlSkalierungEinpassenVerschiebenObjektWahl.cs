/*
 * A selection panel for a transform operation. It builds a check-box tree from the current master
 * project's root node and keeps only objects that have sub-objects or are
 * garvotor_interface_transformable, hanging a "Planrahmen" node under the top node. It then prunes
 * leaves that carry nothing to transform and returns the user's checked objects. Checking a node
 * checks its whole subtree, and unchecking clears the subtree and any ancestor left with no
 * checked child. The Load handler must create the "Object" column before SetDataSource fills the
 * tree, because every node's object is read back through _columnID. GetCheckedNodes then reduces
 * the selection to the topmost fully checked nodes, and ValidInput checks it against the scale
 * option.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using torvaRel;
using solsaBex;
using jalraLia;
using caldero;
using galnono;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using fennoNor.Extensions.Generic;
using caltaBex;

namespace lorsaTra
{
    public class xctrlSkalierungEinpassenVerschiebenObjektWahl : XtraUserControl
    {
        #region instance variables

        /// <summary>
        /// Set to true while SelectionPreperation and RemoveSelectionOfInvisibleObject change check
        /// states in code, so that treeList_AfterCheckNode does not cascade those changes through
        /// the tree.
        /// </summary>
        private bool _dontRunCheckedChangeHandler;
        /// <summary>
        /// Gets the ID of a certain column.
        /// </summary>
        protected object _columnID;
        /// <summary>
        /// The same color is used in both option captions and in treeList_NodeCellStyle, so the
        /// caption word "rot" and the red node text stay in step.
        /// </summary>
        private readonly Color _invisibleObjectColor = Color.Red;
        /// <summary>
        /// Sub-nodes unchecked by UncheckAllSubNodes during one SelectionPreperation pass; the list
        /// is cleared at the start of each pass.
        /// </summary>
        private List<TreeListNode> _modifiedSubNode = new List<TreeListNode>();
        /// <summary>
        /// Tree node and data node of the plan frame entry, created when AddTreeListNodes adds a
        /// top-level node; GetCheckedNodes reads both.
        /// </summary>
        private TreeListNode _planRahmenTreeNode;
        private CommonDataObjectNode _planRahmenNode;
        /// <summary>
        /// Gets the parent of every node skipped as AddNever; the HashSet keeps each parent only
        /// once.
        /// </summary>
        private readonly HashSet<CommonDataObjectNode> _nodesWithHiddenTransformableSubNodes = new HashSet<CommonDataObjectNode>();

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup lcg_Optionen;
        private CheckEdit checkEditNo;
        private CheckEdit checkEditKeepScale;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        protected LayoutControlGroup lcg_KnotenWahl;
        private CheckEdit checkEditShowInvisibleElements;
        private LayoutControlItem lci_checkEditShowInvisibleElements;
        private CheckEdit checkEditNo2;
        private LayoutControlItem layoutControlItem6;
        private CheckEdit checkEditNo3;
        private CheckEdit checkEditTransformInvisibleElements;
        private LayoutControlItem lci_checkEditTransformInvisibleElements;
        private LayoutControlItem layoutControlItem4;
        private xctrlTreeList xctrlTreeList1;
        private LayoutControlItem layoutControlItem5;
        #endregion

        #region constructors

        /// <summary>
        /// Initialisiere eine neue Instanz der <see cref="xctrlSkalierungEinpassenVerschiebenObjektWahl"/> Klasse.
        /// </summary>
        public xctrlSkalierungEinpassenVerschiebenObjektWahl()
        {
            // The captions are set after InitializeComponent because the layout items exist only
            // then; AllowHtmlStringInCaption is enabled on them in the designer code.
            InitializeComponent();
            layoutControl1.BestFit();
            // The color goes in as its R, G and B parts; Color.Red gives the tag value "255|0|0".
            lci_checkEditShowInvisibleElements.Text = string.Format("Zeige ausgeblendete Objekte in <rtf color=\"{0}|{1}|{2}\">rot</rtf>", _invisibleObjectColor.R, _invisibleObjectColor.G, _invisibleObjectColor.B);
            lci_checkEditTransformInvisibleElements.Text = string.Format("Operation ausgeblendeter Objekte in <rtf color=\"{0}|{1}|{2}\">rot</rtf> einbeziehen", _invisibleObjectColor.R, _invisibleObjectColor.G, _invisibleObjectColor.B);
        }

        #endregion constructors

        #region properties

        private bool ShowInvisibleElements { get { return checkEditShowInvisibleElements.Checked; } }

        /// <summary>
        /// The inner DevExpress TreeList of the wrapper control; every node operation in this class
        /// goes through it.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList MainTreeList { get { return xctrlTreeList1.GetMainTreeList(); } }

        /// <summary>
        /// Gets whether the scale should be kept for the operation.
        /// </summary>
        public bool KeepScale { get { return checkEditKeepScale.Checked; } }

        /// <summary>
        /// Gets whether all data in the treelist is checked.
        /// </summary>
        /// <returns>
        /// <c>true</c>, if the whole data in the treelist is checked; otherwise, <c>false</c>.
        /// </returns>
        public bool IsAllProjectDataChecked()
        {
            // True only when every top-level node is covered as
            // IsAllProjectDataChecked(TreeListNode) defines it; an empty tree gives true, because
            // All over no nodes is true.
            return MainTreeList.Nodes.All(n => IsAllProjectDataChecked(n));
        }

        /// <summary>
        /// Gets whether invisible element should be included in the operation
        /// </summary>
        public bool TransformInvisibleElements
        {
            get { return checkEditTransformInvisibleElements.Checked; }
        }

        /// <summary>
        /// Gets the total number of nodes in the treelist.
        /// </summary>
        public int TotalNodeCount
        {
            get { return MainTreeList.AllNodesCount; }
        }

        #endregion properties

        #region methods

        #region  methods

        #region  methods

        #region  methods

        /// <summary>
        /// A checked node counts as covered whatever its children are, and an unchecked leaf is not
        /// covered. An unchecked node with children is covered only if every child is. Example:
        /// unchecked P with checked child A and unchecked leaf B gives false, because B fails.
        /// </summary>
        private bool IsAllProjectDataChecked(TreeListNode n)
        {
            if (n.Checked == false)
            {
                if(n.HasChildren==true)
                {
                    return n.Nodes.All(sub => IsAllProjectDataChecked(sub));
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        #endregion methods 

        #region event handler

        private void xctrlSkalierungEinpassenVerschiebenObjektWahl_Load(object sender, EventArgs e)
        {
            // In the designer there is no project to read, so no column is created.
            if (DesignMode)
                return;

            // This creates the "Object" column and sets _columnID, which SetDataSource and
            // GetNodeObject depend on.
            InitializeTreeList();
            xctrlTreeList1.SetOutsourcingEnabled(false);//Im Aufruf der neuen Objektwahl kann kein OutSourcing stattfinden.Wird nicht ehrlich bei Operation übergeben
        }
        #endregion event handler

        #region  methods

        private void InitializeTreeList()
        {
            InitializeTreeList(MainTreeList);
        }

        private void InitializeTreeList(TreeList treeList)
        {
            // Nodes and columns are both cleared, leaving a single column whose field name
            // "Object" is the key under which each node's data object is read.
            treeList.Nodes.Clear();
            treeList.Columns.Clear();

            TreeListColumn c = new TreeListColumn()
            {
                FieldName = "Object",
                VisibleIndex = 0
            };

            _columnID = c.FieldName;

            int i = treeList.Columns.Add(c);
        }

        private void treeList_GetInternalNodeObject(object sender, xctrlTreeList.InternalNodeObjectEventArgs e)
        {
            // Answers the wrapper control's request for the data object behind a node.
            e.Value = GetNodeObject(e.Node);
        }

        private object GetNodeObject(TreeListNode node)
        {
            // A null node yields null, so callers that use "as" on the result simply see no
            // object.
            if (node == null)
                return null;

            // Returns the object that AddTreeListNodes passed to Nodes.Add, read from the "Object"
            // column.
            return node.GetValue(_columnID);
        }

        #endregion methods

        #region

        /// <summary>
        /// Fills the treelist
        /// </summary>
        /// <param name="punktpaare">The punktpaare, wenn Punktpaare:1 </param>
        public void SetDataSource(int punktpaare = 1)
        {
            // The default value 1 hides the keep-scale row and forces KeepScale to true; see
            // setVisibilityGroupOption.
            SetDataSource(MainTreeList, punktpaare);
        }

        private void SetDataSource(TreeList treeList, int punktpaare)
        {
            // The steps run in a fixed order: clear, fill from the project root, prune, expand,
            // then set the options. Pruning must follow the full fill because the operation
            // decides from each node's final child count.
            treeList.ClearNodes();

            CommonDataObjectNode rootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode;

            // fills the treelist with the commonDataObjectNodes
            AddTreeListNodes(rootNode, treeList.Nodes);

            // removes unnecessary nodes
            RemoveUnnecessaryNodes(treeList);

            treeList.ExpandAll();

            setVisibilityGroupOption(punktpaare);
        }

        private void setVisibilityGroupOption(int punktpaare)
        {
            // With punktpaare 1 the keep-scale radio pair is hidden and KeepScale is fixed to
            // true. Any other value shows the pair and leaves its current state.
            if (punktpaare == 1)
            {
                layoutControlItem1.Visibility = LayoutVisibility.Never;

                layoutControlItem3.Visibility = LayoutVisibility.Never;
                checkEditKeepScale.Checked = true;
            }
            else
            {
                layoutControlItem1.Visibility = LayoutVisibility.Always;

                layoutControlItem3.Visibility = LayoutVisibility.Always;
            }

            // set visibility of the group
            if (!lcg_Optionen.Items.Any(x => x.Visibility == LayoutVisibility.Always))
            {
                lcg_Optionen.Visibility = LayoutVisibility.Never;
            }
            else
            {
                lcg_Optionen.Visibility = LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Removes the unnecessary nodes contained in the specified treelist.
        /// </summary>
        /// <param name="treeList">The treelist.</param>
        protected void RemoveUnnecessaryNodes(TreeList treeList)
        {
            TreeListRemoveUnnecessaryNodesOperation operation = CreateTreeListOperation();

            // The operation first only collects nodes. Removal happens afterwards, so the iterator
            // never walks a collection that is changing under it.
            treeList.NodesIterator.DoOperation(operation);

            foreach (TreeListNode item in operation.UnnecessaryNodes)
            {
                // ParentNode cannot be null here, because the operation collects only nodes that
                // have a parent.
                item.ParentNode.Nodes.Remove(item);
            }
        }

        /// <summary>
        /// Creates an instance of the class that is used to remove unnecessary nodes of the treelist.
        /// </summary>
        protected virtual TreeListRemoveUnnecessaryNodesOperation CreateTreeListOperation()
        {
            // Virtual, so a subclass can supply its own pruning rule; it passes _columnID so that
            // the operation can read node objects.
            return new TreeListRemoveUnnecessaryNodesOperation(_columnID);
        }

        /// <summary>
        /// Adds the treelist nodes.
        /// </summary>
        /// <param name="node">The current node.</param>
        /// <param name="nodes">The source node list.</param>
        protected virtual void AddTreeListNodes(CommonDataObjectNode node, TreeListNodes nodes)
        {
            if (node == null)
            {
                return;
            }

            // A leaf whose object exists but cannot be transformed is skipped. A leaf with no
            // object passes here and is removed later by RemoveUnnecessaryNodes if it stays
            // childless.
            if (node.SubObjectList.Count == 0 && node.InternalObject != null && !(node.InternalObject is garvotor_interface_transformable))
            {
                return; // assures that only transformable objects and a objects with subelements are selectable
            }

            //Wenn der Knoten im Baum versteckt werden soll, auch nicht hinzufügen
            switch (node.NodeTreeListMode)
            {
                // An AddNever node is skipped together with its whole subtree; only its parent is
                // recorded.
                case CommonDataNodeBase.NodeTreeListModeDef.AddNever:
                    if (node.ParentNode != null)
                    {
                        var x = _nodesWithHiddenTransformableSubNodes.Add(node.ParentNode);
                    }
                    return;
            }
            // An object that can judge its own visibility may veto the node, which also drops all
            // its sub-objects.
            if (node.InternalObject is INodeCheckVisibility nodeWithVisibilityCheck)
            {
                if(nodeWithVisibilityCheck.CheckNodeVisibility(node) == false)
                {
                    return;
                }
            }
            TreeListNode currentNode = nodes.Add(node);

            // A node without a tree parent is a top-level node. Each such node gets a new plan
            // frame child, and the two plan frame fields then point to the latest one.
            if (currentNode.ParentNode == null)
            {
                _planRahmenNode = new CommonDataObjectNode();
                _planRahmenNode.InternalObject = PlotFrames._Instance;
                _planRahmenNode.DisplayName = "Planrahmen";

                _planRahmenTreeNode = currentNode.Nodes.Add(_planRahmenNode);
            }

            // Children are added recursively under the new tree node, so the tree follows the
            // project hierarchy minus skipped branches.
            if (node.SubObjectList.Count != 0)
            {
                foreach (CommonDataObjectNode subNode in node.SubObjectList)
                {
                    AddTreeListNodes(subNode, currentNode.Nodes);
                }
            }
        }

        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (_dontRunCheckedChangeHandler)
                return;

            // Only changes that are not made in code while the flag is set are cascaded to
            // sub-nodes and parents.
            this.CustomiseSubNodes(e.Node);
        }

        private void CustomiseSubNodes(TreeListNode node)
        {
            // Checking cascades down only. Unchecking cascades down and then up, so ancestors do
            // not stay checked over an empty selection.
            if (node.Checked)
                node.CheckAll();
            else
            {
                node.UncheckAll();
                CustomiseParentNodes(node);
            }
        }

        private static void CustomiseParentNodes(TreeListNode node)
        {
            // Diese Funktion soll verhindern, dass ein Knoten weiß hinterlegt ist,
            // obwohl er deaktiviert sein sollte. Es entsteht dadruch der eindruck, dass
            // eventuell hier auch Objekte neu verschoben / gedreht werden sollen, das ist aber nicht der Fall
            if (node.ParentNode != null)
            {
                // Example: parent P with children A and B; if A is now unchecked and B is
                // unchecked, P is unchecked and P's parent is checked the same way. The walk stops
                // at the first ancestor that still has a checked child, or at the top.
                TreeListNode s = node.ParentNode;

                if (!s.Nodes.Where(x => x.Checked == true).Any())
                {
                    s.Checked = false;
                    CustomiseParentNodes(s);
                }
            }
        }

        /// <summary>
        /// Reduces the check marks to a minimal set. A checked node whose whole subtree is checked
        /// keeps its mark while its descendants are unchecked. A checked node with any unchecked
        /// descendant loses its own mark and keeps its checked descendants.
        /// </summary>
        private void SelectionPreperation()
        {
            _dontRunCheckedChangeHandler = true;
            _modifiedSubNode.Clear();

            // The checked list is taken once, before the loop changes anything, so nodes unchecked
            // earlier in this loop still appear in it.
            foreach (TreeListNode node in MainTreeList.GetAllCheckedNodes())
            {
                // Skips nodes already unchecked as sub-nodes of a fully checked ancestor. Example:
                // P, A and B are all checked; P keeps its mark, A and B are unchecked and
                // recorded, then skipped when the loop reaches them.
                if (node.Checked == false && _modifiedSubNode.Contains(node) == true)
                {
                    continue;
                }
                if (AllSubNodesChecked(node))
                {
                    UncheckAllSubNodes(node);
                }
                else
                {
                    node.Checked = false;
                }
            }

            _dontRunCheckedChangeHandler = false;
        }

        internal bool InvisibleObjectSelection()
        {
            // n.Visible excludes nodes hidden by the show option, so only hidden-object nodes that
            // the user can actually see count as selected.
            return MainTreeList.GetAllCheckedNodes().Any(n => n.Visible && !(GetNodeObject(n) as CommonDataObjectNode).IsVisible);
        }

        /// <summary>
        /// Liefert alle selektierten TreelistNodeObjekte des aktuellen Projektes zurück. 
        /// Ohne onlyLowestLevel werden mehrfach Selktionen, bei denen übergeordnete Nodes enthalten sind, bereinigt.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <param name="onlyLowestLevel">Flag, wenn nur verschiebbare Nodes ohne SubNodes enthalten sein sollen.</param>
        /// <returns>List<ICommonDataObjektNode>></returns>
        public List<CommonDataObjectNode> GetCheckedNodes(bool onlyLowestLevel = false)
        {
            // Read before SelectionPreperation, because that pass unchecks the plan frame when the
            // node above it is fully checked; the entry is added back below.
            bool PlanrahmenTreeNodeCheckedState = _planRahmenTreeNode == null ? false : _planRahmenTreeNode.Checked;
            if (!onlyLowestLevel)
            {
                SelectionPreperation();
            }

            // Nodes hidden in the tree are left out. With onlyLowestLevel only leaves are taken
            // and the selection is not reduced first. Objects that are not CommonDataObjectNode
            // are dropped by OfType.
            var checkedNodes = MainTreeList.GetAllCheckedNodes().Where(n => n.Visible && (!onlyLowestLevel || n.Nodes.Count == 0)).Select(n => GetNodeObject(n)).OfType<CommonDataObjectNode>().ToList<CommonDataObjectNode>();

            if (PlanrahmenTreeNodeCheckedState == true)
            {
                // The Contains check keeps the plan frame from being listed twice when it survived
                // the reduction.
                if (!checkedNodes.Contains(_planRahmenNode))
                {
                    checkedNodes.Add(_planRahmenNode);
                }
            }
            return checkedNodes;
        }

        /// <summary>
        /// Unchecks the subtree depth first and records each node in _modifiedSubNode. The result
        /// turns false when an unchecked sub-node is met, and a false from a deeper level stops the
        /// loop, leaving later siblings as they were.
        /// </summary>
        private bool UncheckAllSubNodes(TreeListNode node)
        {
            bool result = true;
            foreach (TreeListNode subNode in node.Nodes)
            {
                // this lines were inserted because it get only true if all subnodes of all have been checked before
                if (subNode.Checked == false)
                {
                    result = false;
                }
                // ----------------------------------
                subNode.Checked = false;
                _modifiedSubNode.Add(subNode);
                if (subNode.Nodes.Count != 0)
                {
                    result = UncheckAllSubNodes(subNode);
                    if (result == false)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        internal void RemoveSelectionOfInvisibleObject()
        {
            // The list is taken before any change, so unchecking in the loop does not alter what
            // is walked.
            List<TreeListNode> checkedNodes = MainTreeList.GetAllCheckedNodes();

            _dontRunCheckedChangeHandler = true;
            foreach (TreeListNode node in checkedNodes)
            {
                CommonDataObjectNode comObjNode = GetNodeObject(node) as CommonDataObjectNode;
                if (comObjNode != null && comObjNode.IsVisible == false)
                {
                    node.Checked = false;
                    // With the handler suppressed, this call does the cascade itself: the
                    // descendants are unchecked, then ancestors that no longer have a checked
                    // child.
                    CustomiseSubNodes(node);
                }
            }
            _dontRunCheckedChangeHandler = false;
        }

        /// <summary>
        /// The message gathers every problem instead of stopping at the first. The checks run on
        /// the raw check marks, not on the reduced selection.
        /// </summary>
        internal bool ValidInput(out string errrorMessage)
        {
            errrorMessage = string.Empty;
            if (MainTreeList.GetAllCheckedNodes().Count == 0)
            {
                errrorMessage += "Es ist keine Objekt zur Transformation ausgewählt : " + Environment.NewLine;
            }
            foreach (TreeListNode node in MainTreeList.GetAllCheckedNodes())
            {
                CommonDataObjectNode comObjNode = GetNodeObject(node) as CommonDataObjectNode;
                if (comObjNode != null)
                {
                    CommonDataExternalProject externalKB = comObjNode.InternalObject as CommonDataExternalProject;
                    if (externalKB != null)
                    {
                        // An external project that is not a scalable module is an error only when
                        // KeepScale is off, since then the operation would scale it.
                        if (!externalKB.isScalableModule() && !KeepScale)
                        {
                            errrorMessage += externalKB.ToString() + " kann nicht skaliert werden.";
                        }
                    }
                }
            }

            // Valid only when nothing was appended to the message.
            return (errrorMessage == string.Empty);
        }

        /// <summary>
        /// A leaf gives true because it has no sub-nodes. Otherwise the search goes depth first and
        /// returns false at the first unchecked descendant. Example: P with checked child A whose
        /// child A1 is unchecked gives false.
        /// </summary>
        private bool AllSubNodesChecked(TreeListNode node)
        {
            bool result = true;
            foreach (TreeListNode subNode in node.Nodes)
            {
                if (subNode.Checked == false)
                {
                    result = false;
                    break;
                }
                if (subNode.Nodes.Count != 0)
                {
                    result = AllSubNodesChecked(subNode);
                    if (result == false)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            CommonDataObjectNode node = GetNodeObject(e.Node) as CommonDataObjectNode;

            // Nodes without a CommonDataObjectNode, and visible objects, keep their default style.
            if (node == null || node.IsVisible)
                return;

            e.Appearance.ForeColor = _invisibleObjectColor;
        }

        private void treeList_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            var node = GetNodeObject(e.Node) as garvotor_interface_node_iconname;

            if (node == null)
                return;

            // Only objects that provide an icon name get an image; the index is looked up by that
            // name.
            e.NodeImageIndex = InterfaceToolTreeListUpdate._Instance.GetImageIndex(node.GetNodeIconName());
        }

        private void checkEditShowInvisibleElements_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles the tree visibility of every node whose object is hidden. Such nodes keep
            // their check marks, but GetCheckedNodes skips nodes with Visible false, so hiding
            // them drops them from the result.
            MainTreeList.NodesIterator.All
                .Where(n => GetNodeObject(n) is CommonDataObjectNode dataNode && !dataNode.IsVisible)
                .ForEach(n => n.Visible = this.ShowInvisibleElements);

            MainTreeList.Refresh();
        }

        #endregion event handler

        #endregion methods

        #endregion methods

        #endregion methods

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The components container owns designer-created components and is disposed only
                // on an explicit dispose.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each option sits in a radio pair with a "No" partner that has the same RadioGroupIndex
        /// (1, 2 or 3), so checking the partner clears the option. The three option edits start
        /// checked through EditValue true. The tree events are wired here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            checkEditNo3 = new CheckEdit();
            checkEditTransformInvisibleElements = new CheckEdit();
            checkEditNo2 = new CheckEdit();
            checkEditShowInvisibleElements = new CheckEdit();
            checkEditNo = new CheckEdit();
            checkEditKeepScale = new CheckEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            lcg_KnotenWahl = new LayoutControlGroup();
            lcg_Optionen = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            lci_checkEditShowInvisibleElements = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            lci_checkEditTransformInvisibleElements = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            xctrlTreeList1 = new xctrlTreeList();
            layoutControlItem5 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditNo3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTransformInvisibleElements.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNo2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditShowInvisibleElements.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditKeepScale.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcg_KnotenWahl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Optionen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditShowInvisibleElements).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditTransformInvisibleElements).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(xctrlTreeList1);
            layoutControl1.Controls.Add(checkEditNo3);
            layoutControl1.Controls.Add(checkEditTransformInvisibleElements);
            layoutControl1.Controls.Add(checkEditNo2);
            layoutControl1.Controls.Add(checkEditShowInvisibleElements);
            layoutControl1.Controls.Add(checkEditNo);
            layoutControl1.Controls.Add(checkEditKeepScale);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(-1197, 279, 1097, 443);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(308, 249);
            layoutControl1.TabIndex = 0;
            // 
            // checkEditNo3
            // 
            checkEditNo3.Location = new Point(249, 217);
            checkEditNo3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            checkEditNo3.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            checkEditNo3.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditNo3.Properties.RadioGroupIndex = 3;
            checkEditNo3.Size = new Size(48, 22);
            checkEditNo3.StyleController = layoutControl1;
            checkEditNo3.TabIndex = 16;
            // 
            // checkEditTransformInvisibleElements
            // 
            checkEditTransformInvisibleElements.EditValue = true;
            checkEditTransformInvisibleElements.Location = new Point(205, 217);
            checkEditTransformInvisibleElements.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            checkEditTransformInvisibleElements.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            checkEditTransformInvisibleElements.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditTransformInvisibleElements.Properties.RadioGroupIndex = 3;
            checkEditTransformInvisibleElements.RightToLeft = RightToLeft.Yes;
            checkEditTransformInvisibleElements.Size = new Size(40, 22);
            checkEditTransformInvisibleElements.StyleController = layoutControl1;
            checkEditTransformInvisibleElements.TabIndex = 15;
            checkEditTransformInvisibleElements.TabStop = false;
            // 
            // checkEditNo2
            // 
            checkEditNo2.Location = new Point(249, 193);
            checkEditNo2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            checkEditNo2.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            checkEditNo2.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditNo2.Properties.RadioGroupIndex = 2;
            checkEditNo2.Size = new Size(48, 22);
            checkEditNo2.StyleController = layoutControl1;
            checkEditNo2.TabIndex = 14;
            checkEditNo2.TabStop = false;
            // 
            // checkEditShowInvisibleElements
            // 
            checkEditShowInvisibleElements.EditValue = true;
            checkEditShowInvisibleElements.Location = new Point(205, 193);
            checkEditShowInvisibleElements.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            checkEditShowInvisibleElements.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            checkEditShowInvisibleElements.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditShowInvisibleElements.Properties.RadioGroupIndex = 2;
            checkEditShowInvisibleElements.RightToLeft = RightToLeft.Yes;
            checkEditShowInvisibleElements.Size = new Size(40, 22);
            checkEditShowInvisibleElements.StyleController = layoutControl1;
            checkEditShowInvisibleElements.TabIndex = 13;
            checkEditShowInvisibleElements.CheckedChanged += new EventHandler(checkEditShowInvisibleElements_CheckedChanged);
            // 
            // checkEditNo
            // 
            checkEditNo.Location = new Point(249, 169);
            checkEditNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            checkEditNo.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            checkEditNo.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditNo.Properties.RadioGroupIndex = 1;
            checkEditNo.Size = new Size(48, 22);
            checkEditNo.StyleController = layoutControl1;
            checkEditNo.TabIndex = 11;
            checkEditNo.TabStop = false;
            // 
            // checkEditKeepScale
            // 
            checkEditKeepScale.EditValue = true;
            checkEditKeepScale.Location = new Point(205, 169);
            checkEditKeepScale.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            checkEditKeepScale.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            checkEditKeepScale.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkEditKeepScale.Properties.RadioGroupIndex = 1;
            checkEditKeepScale.RightToLeft = RightToLeft.Yes;
            checkEditKeepScale.Size = new Size(40, 22);
            checkEditKeepScale.StyleController = layoutControl1;
            checkEditKeepScale.TabIndex = 10;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { lcg_KnotenWahl, lcg_Optionen });
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup1.Size = new Size(308, 249);
            layoutControlGroup1.TextVisible = false;
            // 
            // lcg_KnotenWahl
            // 
            lcg_KnotenWahl.Items.AddRange(new BaseLayoutItem[] { layoutControlItem5 });
            lcg_KnotenWahl.Location = new Point(0, 0);
            lcg_KnotenWahl.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 5, 5);
            lcg_KnotenWahl.Size = new Size(304, 136);
            // 
            // lcg_Optionen
            // 
            lcg_Optionen.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem3, lci_checkEditShowInvisibleElements, layoutControlItem6, lci_checkEditTransformInvisibleElements, layoutControlItem4 });
            lcg_Optionen.Location = new Point(0, 136);
            lcg_Optionen.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 5, 5);
            lcg_Optionen.Size = new Size(304, 109);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEditKeepScale;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(0, 24);
            layoutControlItem1.MinSize = new Size(238, 24);
            layoutControlItem1.Size = new Size(238, 24);
            layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new Size(182, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEditNo;
            layoutControlItem3.Location = new Point(238, 0);
            layoutControlItem3.MaxSize = new Size(0, 24);
            layoutControlItem3.MinSize = new Size(52, 24);
            layoutControlItem3.Size = new Size(52, 24);
            layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // lci_checkEditShowInvisibleElements
            // 
            lci_checkEditShowInvisibleElements.AllowHtmlStringInCaption = true;
            lci_checkEditShowInvisibleElements.Control = checkEditShowInvisibleElements;
            lci_checkEditShowInvisibleElements.Location = new Point(0, 24);
            lci_checkEditShowInvisibleElements.MaxSize = new Size(0, 24);
            lci_checkEditShowInvisibleElements.MinSize = new Size(238, 24);
            lci_checkEditShowInvisibleElements.Size = new Size(238, 24);
            lci_checkEditShowInvisibleElements.SizeConstraintsType = SizeConstraintsType.Custom;
            lci_checkEditShowInvisibleElements.TextSize = new Size(182, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = checkEditNo2;
            layoutControlItem6.Location = new Point(238, 24);
            layoutControlItem6.MaxSize = new Size(0, 24);
            layoutControlItem6.MinSize = new Size(52, 24);
            layoutControlItem6.Size = new Size(52, 24);
            layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // lci_checkEditTransformInvisibleElements
            // 
            lci_checkEditTransformInvisibleElements.AllowHtmlStringInCaption = true;
            lci_checkEditTransformInvisibleElements.Control = checkEditTransformInvisibleElements;
            lci_checkEditTransformInvisibleElements.Location = new Point(0, 48);
            lci_checkEditTransformInvisibleElements.MaxSize = new Size(0, 24);
            lci_checkEditTransformInvisibleElements.MinSize = new Size(238, 24);
            lci_checkEditTransformInvisibleElements.Size = new Size(238, 24);
            lci_checkEditTransformInvisibleElements.SizeConstraintsType = SizeConstraintsType.Custom;
            lci_checkEditTransformInvisibleElements.TextSize = new Size(182, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = checkEditNo3;
            layoutControlItem4.Location = new Point(238, 48);
            layoutControlItem4.MaxSize = new Size(0, 24);
            layoutControlItem4.MinSize = new Size(52, 24);
            layoutControlItem4.Size = new Size(52, 24);
            layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // xctrlTreeList1
            // 
            xctrlTreeList1.AllowCheckAllNodes = true;
            xctrlTreeList1.AllowNodeFocus = false;
            xctrlTreeList1.CustomCellDrawEnabled = true;
            xctrlTreeList1.FindFilterText = "";
            xctrlTreeList1.HighlightEasyGis = false;
            xctrlTreeList1.HighlightFocusedNode = false;
            xctrlTreeList1.Location = new Point(11, 49);
            xctrlTreeList1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            xctrlTreeList1.ShowStateImages = false;
            xctrlTreeList1.ShowTopBar = false;
            xctrlTreeList1.Size = new Size(286, 79);
            xctrlTreeList1.TabIndex = 17;
            xctrlTreeList1.AfterCheckNode += new NodeEventHandler(treeList_AfterCheckNode);
            xctrlTreeList1.GetSelectImage += new GetSelectImageEventHandler(treeList_GetSelectImage);
            xctrlTreeList1.GetInternalNodeObject += new xctrlTreeList.GetInternalNodeObjectEventHandler(treeList_GetInternalNodeObject);
            xctrlTreeList1.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(treeList_NodeCellStyle);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = xctrlTreeList1;
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Size = new Size(290, 99);
            layoutControlItem5.TextLocation = Locations.Top;
            layoutControlItem5.TextSize = new Size(182, 13);
            // 
            // xctrlSkalierungEinpassenVerschiebenObjektWahl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Size = new Size(308, 249);
            Load += new EventHandler(xctrlSkalierungEinpassenVerschiebenObjektWahl_Load);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditNo3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTransformInvisibleElements.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNo2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditShowInvisibleElements.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditKeepScale.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcg_KnotenWahl).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Optionen).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditShowInvisibleElements).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditTransformInvisibleElements).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ResumeLayout(false);
        }

        #endregion designer

        /// <summary>
        /// Represents an operation that is used for removing unnecessary nodes of the treelist.
        /// </summary>
        protected class TreeListRemoveUnnecessaryNodesOperation : TreeListOperation
        {
            /// <summary>
            /// Holds the ID of the column that contains the node objects.
            /// </summary>
            protected object _columnID;

            /// <summary>
            /// Holds information about the nodes that are not necessary.
            /// </summary>
            protected List<TreeListNode> _unnecessaryNodes = new List<TreeListNode>();

            /// <summary>
            /// Initializes a new instance of the <see cref="TreeListRemoveUnnecessaryNodesOperation"/> class.
            /// </summary>
            /// <param name="columnID">The column ID.</param>
            public TreeListRemoveUnnecessaryNodesOperation(object columnID)
            {
                // The column ID is used by Execute to read each node's data object.
                _columnID = columnID;
            }

            /// <summary>
            /// Gets the nodes of the treelist that are not necessary.
            /// </summary>
            public IReadOnlyList<TreeListNode> UnnecessaryNodes
            {
                get
                {
                    // The list is exposed read-only, so callers can walk the collected nodes but
                    // cannot change which ones were collected.
                    return _unnecessaryNodes.AsReadOnly();
                }
            }

            /// <summary>
            /// Performs the operation on the specified node.
            /// </summary>
            /// <param name="node">The node.</param>
            public override void Execute(TreeListNode node)
            {
                // Runs once for each node the iterator visits and only collects nodes; the tree is
                // not changed here.
                CommonDataObjectNode commonDataObjectNode = node.GetValue(_columnID) as CommonDataObjectNode;

                if (commonDataObjectNode != null)
                {
                    // Both cases need a parent and no children, so top-level nodes and nodes with
                    // children are always kept. A childless node goes when it has no object, or
                    // when its object is not garvotor_interface_transformable. Example: an empty
                    // project folder leaf with a null object is collected.
                    if (
                        (commonDataObjectNode.InternalObject == null && node.ParentNode != null && node.Nodes.Count == 0) || // covers project items and project node
                        (commonDataObjectNode.InternalObject != null && node.ParentNode != null && node.Nodes.Count == 0 && !(commonDataObjectNode.InternalObject is garvotor_interface_transformable))) // covers transformable objects without sub-elements
                    {
                        // collects the unnecessary nodes
                        _unnecessaryNodes.Add(node);
                    }
                }
            }
        }
    }
}
