/*
 * Shows the property category hierarchy as a single-column tree, keeps one display item as the
 * current selection and reports selection changes to listeners. On load the root category is
 * fetched and the column is set up. The tree is then built by recursing from the root through
 * category children and container definitions, and each node is tagged with a display item for its
 * property. A rebuild saves which properties are expanded, clears and refills the nodes, reopens
 * those nodes and reselects the current item, muting the focus handler meanwhile. Nodes are drawn
 * by hand, with a bold type prefix and a green fill for the focused one.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using solsaBex;
using solvino;
using garvotor_Imagemanagement;
using fennoNor;
using fennoNor.Extensions.Generic;
using talneRa;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    public class xctrlPropertyTreeList : XtraUserControl
    {
        #region Delegates

        public delegate void SelectionEventHandler(DisplayPropertyItem item);

        #endregion
        #region private instances

        private garvotorPropertyCategorie _rootCategory;
        private DisplayPropertyItem _currentDisplayItem;
        /// <summary>
        /// False while RefreshTreeListData rebuilds nodes, so focus moves caused by the rebuild
        /// neither replace the current item nor reach FocusedNodeChanged listeners.
        /// </summary>
        private bool _allowChangingFocusedNode = true;
        /// <summary>
        /// Holds internal properties rather than nodes, because node objects do not survive
        /// Nodes.Clear.
        /// </summary>
        private List<object> _expandedTreeNodes = new List<object>();

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TreeList treeList;
        private LayoutControlItem layoutControlItem1;
        private SvgImageCollection svgImageCollection1;

        #endregion
        #region Events

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event SelectionEventHandler NodeSelected;

        #endregion
        #region constructors

        public xctrlPropertyTreeList()
        {
            InitializeComponent();
        }

        #endregion
        #region public properties

        public garvotorPropertyCategorie RootCategory
        {
            get => _rootCategory;
            set => _rootCategory = value;
        }
        /// <summary>
        /// Tag of the parent of the node holding the current item; null when that node is a root or
        /// is not in the tree.
        /// </summary>
        public DisplayPropertyItem ParentDisplayItem
        {
            get
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = GetCurrentNode();
                return node?.ParentNode?.Tag as DisplayPropertyItem;
            }
        }
        public DisplayPropertyItem CurrentDisplayItem
        {
            get => _currentDisplayItem;
            set => _currentDisplayItem = value;
        }
        /// <summary>
        /// Non-null only when the current item wraps a propertyDefinition.
        /// </summary>
        public propertyDefinition CurrentProperty
        {
            get
            {
                if (_currentDisplayItem == null)
                    return null;
                if (!(_currentDisplayItem.InternalProperty is propertyDefinition property))
                    return null;
                return property;
            }
        }

        #endregion
        #region public methods

        public void LoadRootCategory()
        {
            // Also resets the current item to the root, so a later SelectNode focuses the root
            // node when its internal property matches.
            _rootCategory =garvotorPropertyCategoriesTool.RootCategory;
            _currentDisplayItem = new DisplayPropertyItem(_rootCategory);
        }


        #endregion
        #region private methods

        #region events

        private void xctrlPropertyTreeList_Load(object sender, EventArgs e)
        {
            // Skipped in the designer because the root category comes from
            // garvotorPropertyCategoriesTool.
            if (DesignMode)
                return;
            LoadRootCategory();
            InitializeTreeList();
            SetTreeListData();
        }

        private void InitializeTreeList()
        {
            // Node icons come from this shared collection, with the index chosen per node in
            // treeList_GetSelectImage; the single column's header stays hidden because ShowColumns
            // is false.
            treeList.SelectImageList = Management._Instance._ImageCollectionTree;
            treeList.Nodes.Clear();
            treeList.Columns.Clear();
            int column = treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn()
            {
                Caption = "Values",
                VisibleIndex = 0,
            });
        }

        public void SetTreeListData()
        {
            // The rebuild restores the previous expansion, then ExpandAll opens every node as
            // well.
            RefreshTreeListData();
            ExpandTreeList();
        }

        public void RefreshTreeListData()
        {
            // Set before Clear because removing and re-adding nodes moves focus, and
            // treeList_FocusedNodeChanged must ignore that until SelectNode below has chosen the
            // item.
            _allowChangingFocusedNode = false;
            SaveExpandedNodes();
            treeList.Nodes.Clear();
            AddItemToTreeList(_rootCategory, null);
            ExpandSavedNodes();
            SelectNode();
            _allowChangingFocusedNode = true;
        }

        private void ExpandTreeList()
        {
            // Forces the tree to finish initializing before ExpandAll is applied.
            treeList.ForceInitialize();
            treeList.ExpandAll();
        }

        private void SaveExpandedNodes()
        {
            _expandedTreeNodes = treeList
                .NodesIterator
                .All
                .Where((n) => n.Expanded)
                .Select((n) => n.GetInternalProperty())
                .ToList<object>();
        }

        private void ExpandSavedNodes()
        {
            treeList
                .NodesIterator
                .Do((n) =>
                {
                    // The list holds objects, so == is a reference comparison: a node reopens only
                    // if it wraps the very same property instance it wrapped before the rebuild.
                    n.Expanded = _expandedTreeNodes.Any((en) => en == n.GetInternalProperty());
                });
        }
        private void SelectNode()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode eventNode = GetCurrentNode();

            // If the current item is no longer in the tree, fall back to the first root node; with
            // an empty tree the node stays null.
            if (eventNode == null)
                if (treeList.Nodes.Count > 0)
                    eventNode = treeList.Nodes.First();
            SelectNode(eventNode);
        }

        private void SelectNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // A null node, or one without a display item, leaves the current item unchanged, yet
            // NodeSelected still fires with it.
            if (node?.Tag is DisplayPropertyItem eventNode)
            {
                _currentDisplayItem = eventNode;
                int focusedIndex = treeList.SetFocusedNode(node);
            }

            NodeSelected?.Invoke(_currentDisplayItem);
        }

        private DevExpress.XtraTreeList.Nodes.TreeListNode GetCurrentNode()
        {
            // Finds the first node whose display item wraps the same internal property as the
            // current item, compared with ==.
            return treeList.NodesIterator.All.FirstOrDefault(n => n.Tag is DisplayPropertyItem item &&
                                                                 item.InternalProperty == _currentDisplayItem?.InternalProperty);
        }

        #region tree

        private void AddItemToTreeList(garvotorPropertyCategorieBase propertyBase, DevExpress.XtraTreeList.Nodes.TreeListNode rootNode)
        {
            if (propertyBase == null)
                return;
            // Each node gets the property as its cell value and a new display item as Tag;
            // rootNode is reassigned to the new node so that children attach under it.
            rootNode = treeList.AppendNode(new object[] { propertyBase }, rootNode, new DisplayPropertyItem(propertyBase));
            // Categories recurse into Childs and containers into those PropertyDefinitions that
            // are category bases; anything else becomes a leaf.
            IEnumerable<garvotorPropertyCategorieBase> childItems = propertyBase is garvotorPropertyCategorie cat
                                 ? cat.Childs
                                 : (propertyBase as garvotorPropertyContainer)?.PropertyDefinitions.OfType<garvotorPropertyCategorieBase>();
            if (childItems == null)
                return;
            AddCollectionToTreeList(childItems, rootNode, AddItemToTreeList);
        }

        /// <summary>
        /// Calls the adder for each item under the same parent, which together with
        /// AddItemToTreeList gives a depth-first build.
        /// </summary>
        private static void AddCollectionToTreeList<T>(IEnumerable<T> collection, DevExpress.XtraTreeList.Nodes.TreeListNode rootNode, Action<T, DevExpress.XtraTreeList.Nodes.TreeListNode> AddElementToTreeList)
        {
            collection.ForEach(i => AddElementToTreeList(i, rootNode));
        }

        #endregion

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (_allowChangingFocusedNode == false)
                return;
            SelectNode(e.Node);
            // Listeners see only focus changes made outside a rebuild, and only after the current
            // item has been updated.
            FocusedNodeChanged?.Invoke(sender, e);
        }

        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            string displayedText = e.CellText;
            string additionalText = "";
            Brush foreGroundBrush = e.Cache.GetSolidBrush(e.Appearance.ForeColor);
            Font contentFont = new Font(treeList.Font, FontStyle.Bold);

            if (e.Node.Tag is DisplayPropertyItem property)
            {
                // Root items show Name, or DisplayType when Name is empty; child items show
                // DisplayType plus " - " in bold, then Name in the regular font, so DisplayType
                // "Length" and Name "Width" draw as bold "Length - " followed by "Width".
                displayedText = property.Parent == null ? property.Name.Equals(string.Empty) ? property.DisplayType : property.Name : property.DisplayType + " - ";
                additionalText = property.Parent == null ? string.Empty : property.Name;
            }
            else
            {
                // Nodes without a display item draw their cell text unbolded.
                contentFont = treeList.Font;
            }


            // highlight selected node
            if (e.Node.Focused)
            {
                Brush br = new SolidBrush(Color.FromArgb(101, 179, 58));
                // Filled before DefaultDraw so that the icon and expander are painted over the
                // green.
                e.Cache.FillRectangle(br, e.Bounds);
            }

            e.DefaultDraw();  // Draws icon and toogle
            // Text starts 20 pixels right of the cell edge, and the second part begins where the
            // measured width of the first part ends.
            int contentPosX = e.Bounds.Left + 20;
            int contentPosY = e.Bounds.Top;
            e.Graphics.DrawString(displayedText, contentFont, foreGroundBrush, contentPosX, contentPosY, e.Appearance.GetStringFormat());
            contentPosX += (int)e.Graphics.MeasureString(displayedText, contentFont).Width;
            if (additionalText.Length > 0)
                e.Graphics.DrawString(additionalText, treeList.Font, foreGroundBrush, contentPosX, contentPosY, e.Appearance.GetStringFormat());
            // Marking the cell handled keeps the tree from drawing its own cell text over the
            // custom text.
            e.Handled = true;
        }

        private void treeList_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            // Only tags that implement garvotor_interface_node_iconname get an icon index; all
            // others keep the default.
            var property = e.Node.Tag as garvotor_interface_node_iconname;
            if (property == null)
                return;
            e.NodeImageIndex = InterfaceToolTreeListUpdate._Instance.GetImageIndex(property.GetNodeIconName());
        }

        #endregion

        #endregion
        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree fills a borderless layout item; the three tree handlers and the Load handler
        /// are attached here, so Load starts the first build.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new LayoutControl();
            treeList = new TreeList();
            svgImageCollection1 = new SvgImageCollection(components);
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)treeList).BeginInit();
            ((ISupportInitialize)svgImageCollection1).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();

            // layoutControl1
            layoutControl1.Controls.Add(treeList);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(443, 321);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";

            // treeList
            treeList.Location = new Point(0, 0);
            treeList.Name = "treeList";
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowPreview = true;
            treeList.OptionsView.ShowVertLines = false;
            treeList.Size = new Size(443, 321);
            treeList.StateImageList = svgImageCollection1;
            treeList.TabIndex = 4;
            treeList.GetSelectImage += new GetSelectImageEventHandler(treeList_GetSelectImage);
            treeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            treeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(treeList_CustomDrawNodeCell);

            // Root
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(443, 321);
            Root.TextVisible = false;

            // layoutControlItem1
            layoutControlItem1.Control = treeList;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem1.Size = new Size(443, 321);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;

            // xctrlPropertyTreeList
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlPropertyTreeList";
            Size = new Size(443, 321);
            Load += new EventHandler(xctrlPropertyTreeList_Load);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)treeList).EndInit();
            ((ISupportInitialize)svgImageCollection1).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }

    internal static class TreeListExtensions
    {
        /// <summary>
        /// Returns the internal property of a node's display item, or null when the Tag holds none;
        /// this serves as the identity key when expansion is saved and restored.
        /// </summary>
        internal static garvotorPropertyCategorieBase GetInternalProperty(this DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            return (node.Tag as DisplayPropertyItem)?.InternalProperty;
        }
    }
}
