// Stand-in for DevExpress tree list event arguments, delegates, enums and option sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DefaultNodeCheckBoxStyle { Default, Check, Radio }
    public enum DragNodesMode { None, Single, Multiple, Standard }
    public enum DropNodesMode { Default, Standard, Advanced }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum FilterMode { Default, Standard, Smart, Extended, ParentBranch, EntireBranch }
    public enum FindMode { Default, Always, FindClick }
    public enum HitInfoType { None, Empty, Row, Cell, Button, StateImage, SelectImage, RowIndicator, Column, ColumnEdge, RowPreview, RowFooter, SummaryFooter, CustomizationForm, HScrollBar, VScrollBar, BehindColumn, EmptyRow, NodeCheckBox, FilterPanel, AutoFilterRow, Caption }
    public enum LineStyle { None, Percent50, Solid, Dark, Light, Wide, Large }
    public enum NodeChangeTypeEnum { Add, Remove, Expanded, Collapsed, CheckedState, Click, StateImageIndex, SelectImageIndex, ImageIndex, Tag, Selected, HasChildren, Visible }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowForFocusedNode, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum TreeListAnimationType { Default, None, AnimateAllContent, AnimateFocusedNode, NeverAnimate }
    public enum TreeListBestFitNodes { Default, Display, Visible, All, RootNodes, ExpandedNodes }
    public enum TreeListEditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
    public enum TreeListState { Regular, Editing, ColumnDragging, ColumnSizing, NodeDragging, NodePressed, Design, IncrementalSearch }
    public enum TreeListViewStyle { Default, TreeList, TreeView }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeFocusNodeEventArgs : FocusedNodeChangedEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(oldNode, node) { }
        public bool CanFocus { get; set; } = true;
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value, bool changedByUser = false) : base(node) { Column = column; Value = value; ChangedByUser = changedByUser; }
        public TreeListColumn Column { get; }
        public object Value { get; }
        public bool ChangedByUser { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node) { PrevState = prevState; State = state; }
        public CheckState PrevState { get; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
        public bool CanExpand { get; set; } = true;
    }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class BeforeCollapseEventArgs : NodeEventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node) : base(node) { }
        public bool CanCollapse { get; set; } = true;
    }
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node) { ChangeType = changeType; }
        public NodeChangeTypeEnum ChangeType { get; }
    }
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item) : base(node) { Column = column; RepositoryItem = item; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class GetSelectImageEventArgs : NodeEventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, int imageIndex, bool focusedNode) : base(node) { NodeImageIndex = imageIndex; FocusedNode = focusedNode; }
        public int NodeImageIndex { get; set; }
        public bool FocusedNode { get; }
    }
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int imageIndex) : base(node) { NodeImageIndex = imageIndex; }
        public int NodeImageIndex { get; set; }
    }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class CalcNodeHeightEventArgs : NodeEventArgs
    {
        public CalcNodeHeightEventArgs(TreeListNode node, int height) : base(node) { NodeHeight = height; }
        public int NodeHeight { get; set; }
    }
    public delegate void CalcNodeHeightEventHandler(object sender, CalcNodeHeightEventArgs e);

    public class CalcNodeDragImageIndexEventArgs : NodeEventArgs
    {
        public CalcNodeDragImageIndexEventArgs(TreeListNode node, int imageIndex, Point pt, DragEventArgs dragArgs) : base(node) { ImageIndex = imageIndex; PtClient = pt; DragArgs = dragArgs; }
        public int ImageIndex { get; set; }
        public Point PtClient { get; }
        public DragEventArgs DragArgs { get; }
    }
    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    public class BeforeDragNodeEventArgs : NodeEventArgs
    {
        public BeforeDragNodeEventArgs(TreeListNode node) : base(node) { }
        public bool CanDrag { get; set; } = true;
    }
    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);

    public class AfterDragNodeEventArgs : NodeEventArgs
    {
        public AfterDragNodeEventArgs(TreeListNode node, TreeListNode oldParent, int oldIndex) : base(node) { OldParent = oldParent; OldIndex = oldIndex; }
        public TreeListNode OldParent { get; }
        public int OldIndex { get; }
    }
    public delegate void AfterDragNodeEventHandler(object sender, AfterDragNodeEventArgs e);

    public class BeforeDropNodeEventArgs : CancelEventArgs
    {
        public BeforeDropNodeEventArgs(TreeListNode sourceNode, TreeListNode destinationNode, bool isCopy) { SourceNode = sourceNode; DestinationNode = destinationNode; IsCopy = isCopy; }
        public TreeListNode SourceNode { get; }
        public TreeListNode DestinationNode { get; }
        public bool IsCopy { get; }
    }
    public delegate void BeforeDropNodeEventHandler(object sender, BeforeDropNodeEventArgs e);

    public class AfterDropNodeEventArgs : NodeEventArgs
    {
        public AfterDropNodeEventArgs(TreeListNode node, TreeListNode destinationNode) : base(node) { DestinationNode = destinationNode; }
        public TreeListNode DestinationNode { get; }
    }
    public delegate void AfterDropNodeEventHandler(object sender, AfterDropNodeEventArgs e);

    public class DragObjectDropEventArgs : EventArgs
    {
        public DragObjectDropEventArgs(object dragObject, TreeListNode dropNode) { DragObject = dragObject; DropNode = dropNode; }
        public object DragObject { get; }
        public TreeListNode DropNode { get; }
    }
    public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);

    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column, System.Windows.Forms.SortOrder order)
        { Node1 = node1; Node2 = node2; NodeValue1 = value1; NodeValue2 = value2; Column = column; SortOrder = order; }
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public TreeListColumn Column { get; }
        public System.Windows.Forms.SortOrder SortOrder { get; }
        public int Result { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    public class TreeListCustomColumnDataEventArgs : EventArgs
    {
        public TreeListCustomColumnDataEventArgs(TreeListColumn column, TreeListNode node, object value, bool isGet) { Column = column; Node = node; NodeID = node?.Id ?? -1; Value = value; IsGetData = isGet; Row = node?.DataRecord; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public int NodeID { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }
    public delegate void CustomColumnDataEventHandler(object sender, TreeListCustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(TreeListNode node, TreeListColumn column, object value, string displayText) { Node = node; Column = column; Value = value; DisplayText = displayText; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomRowFilterEventArgs : EventArgs
    {
        public CustomRowFilterEventArgs(TreeListNode node) { Node = node; Visible = true; }
        public TreeListNode Node { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomRowFilterEventHandler(object sender, CustomRowFilterEventArgs e);

    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node) { }
        public bool Handled { get; set; }
    }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

    /// <summary>Arguments of the custom-draw events of cells, check boxes and images.</summary>
    public class CustomDrawEventArgsBase : NodeEventArgs
    {
        readonly Action defaultDraw;
        internal CustomDrawEventArgsBase(TreeListNode node, Graphics graphics, Rectangle bounds, AppearanceObject appearance, Action defaultDraw) : base(node)
        {
            Graphics = graphics; Bounds = bounds; Appearance = appearance; this.defaultDraw = defaultDraw;
            Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics);
        }
        public Graphics Graphics { get; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
        public void DefaultDraw() { defaultDraw?.Invoke(); Handled = true; }
    }

    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgsBase
    {
        internal CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, Graphics g, Rectangle bounds, AppearanceObject appearance, string text, Action defaultDraw) : base(node, g, bounds, appearance, defaultDraw) { Column = column; CellText = text; }
        public TreeListColumn Column { get; }
        public string CellText { get; set; }
        public object CellValue => Node?.GetValue(Column);
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CheckBoxDrawInfo
    {
        /// <summary>Draw state of the box (e.g. Disabled); the node's check state is the node's own.</summary>
        public DevExpress.Utils.Drawing.ObjectState State { get; set; }
    }

    public class CustomDrawNodeCheckBoxEventArgs : CustomDrawEventArgsBase
    {
        internal CustomDrawNodeCheckBoxEventArgs(TreeListNode node, Graphics g, Rectangle bounds, AppearanceObject appearance, Action defaultDraw) : base(node, g, bounds, appearance, defaultDraw)
        { Info = new CheckBoxDrawInfo(); ObjectArgs = Info; }
        public CheckBoxDrawInfo Info { get; }
        public CheckBoxDrawInfo ObjectArgs { get; }
    }
    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

    public class CustomDrawNodeImagesEventArgs : CustomDrawEventArgsBase
    {
        internal CustomDrawNodeImagesEventArgs(TreeListNode node, Graphics g, Rectangle bounds, AppearanceObject appearance, Action defaultDraw) : base(node, g, bounds, appearance, defaultDraw) { SelectImageIndex = node.SelectImageIndex; StateImageIndex = node.StateImageIndex; }
        public int SelectImageIndex { get; set; }
        public int StateImageIndex { get; set; }
    }
    public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Menu.TreeListMenu menu, Point point, Menu.TreeListMenuType menuType, TreeListHitInfo hitInfo) { Menu = menu; Point = point; MenuType = menuType; HitInfo = hitInfo; }
        public Menu.TreeListMenu Menu { get; }
        public Point Point { get; }
        public Menu.TreeListMenuType MenuType { get; }
        public TreeListHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Point MousePoint { get; internal set; }
        public bool InRow => Node != null;
        public bool InRowCell => HitInfoType == HitInfoType.Cell;
        public bool InRowIndicator => HitInfoType == HitInfoType.RowIndicator;
        public bool InRowCheckBox => HitInfoType == HitInfoType.NodeCheckBox;
        public TreeListHitTest HitTest => new TreeListHitTest { Node = Node, Column = Column, HitInfoType = HitInfoType, MousePoint = MousePoint };
        public bool InColumn => HitInfoType == HitInfoType.Column;
        /// <summary>
        /// Only the Column hit type counts as the column panel in this stub, so the same test as
        /// InColumn; in DevExpress this is also true for other points on the header panel, such as
        /// a column edge or the empty area behind the columns.
        /// </summary>
        public bool InColumnPanel => HitInfoType == HitInfoType.Column;
    }

    public class TreeListHitTest
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Point MousePoint { get; internal set; }
    }

    public class VirtualTreeGetChildNodesInfo
    {
        public VirtualTreeGetChildNodesInfo(object node) { Node = node; }
        public object Node { get; }
        public IEnumerable Children { get; set; }
    }

    public class VirtualTreeGetCellValueInfo
    {
        public VirtualTreeGetCellValueInfo(object node, TreeListColumn column) { Node = node; Column = column; }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object CellData { get; set; }
    }

    public class VirtualTreeSetCellValueInfo
    {
        public VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object oldData, object newData) { Node = node; Column = column; OldCellData = oldData; NewCellData = newData; }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object OldCellData { get; }
        public object NewCellData { get; }
        public bool Cancel { get; set; }
    }

    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object obj) { Node = node; Column = column; Object = obj; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Object { get; }
    }

    /// <summary>Disabled-cell source of a tree list (used by the disabled-cell behavior).</summary>
    public class TreeListDisabledCellSource
    {
        public TreeListDisabledCellSource(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
    }

    /// <summary>Drag-and-drop source of a tree list (used by the drag-drop behavior).</summary>
    public class TreeListDragDropSource
    {
        public TreeListDragDropSource(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
    }

    // ---- option sets ----------------------------------------------------------------
    public class TreeListOptionsView
    {
        public TreeListAnimationType AnimationType { get; set; }
        public bool AutoWidth { get; set; } = true;
        public int BestFitMaxNodeCount { get; set; }
        public TreeListBestFitNodes BestFitNodes { get; set; }
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowCaption { get; set; }
        /// <summary>Check boxes show when set, or when CheckBoxStyle asks for check boxes on every node.</summary>
        public bool ShowCheckBoxes { get => showCheckBoxes || CheckBoxStyle == DefaultNodeCheckBoxStyle.Check; set => showCheckBoxes = value; }
        bool showCheckBoxes;
        public bool ShowColumns { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowRoot { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        public bool ShowButtons { get; set; } = true;
        public LineStyle TreeLineStyle { get; set; } = LineStyle.Percent50;
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool AutoNodeHeight { get; set; } = true;
        public bool Editable { get; set; } = true;
        public TreeListEditorShowMode EditorShowMode { get; set; }
        public bool EnableFiltering { get; set; }
        public bool PopulateServiceColumns { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public class TreeListOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public DevExpress.XtraEditors.FilterEditorViewMode DefaultFilterEditorView { get; set; }
        public bool ExpandNodesOnFiltering { get; set; }
        public FilterMode FilterMode { get; set; }
        public bool ShowAllValuesInFilterPopup { get; set; }
    }

    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
        public DropNodesMode DropNodesMode { get; set; }
        public bool InsertNodesInSelectionOrder { get; set; }
    }

    public class TreeListOptionsFind
    {
        public bool AllowFindPanel { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AlwaysVisible { get; set; }
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public FindMode FindMode { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableNodeMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowExpandCollapseItems { get; set; } = true;
    }

    public class TreeListOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowBandsInCustomizationForm { get; set; } = true;
        public DefaultBoolean UseAdvancedCustomizationForm { get; set; }
    }

    public class TreeListOptionsNavigation
    {
        public bool AutoFocusNewNode { get; set; }
        public bool AutoMoveRowFocus { get; set; }
        public bool MoveOnEdit { get; set; } = true;
    }

    public class TreeListOptionsLayout
    {
        public bool RemoveOldColumns { get; set; } = true;
        public bool StoreAppearance { get; set; }
        public bool AddNewColumns { get; set; } = true;
    }

    public class TreeListOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DefaultBoolean CopyNodeHierarchy { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public enum TreeListMenuType { User, Column, Footer, RowFooter, Node, Summary, AutoFilter, Header }

    public class TreeListMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public TreeListMenu(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId { MenuFooterSum, MenuFooterMin, MenuFooterMax, MenuFooterCount, MenuFooterAverage, MenuFooterNone, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnBestFit, MenuExpandAll, MenuCollapseAll, MenuExpandHierarchySameLevel, MenuCollapseHierarchySameLevel, MenuFilterShowAutoFilterRow }

    /// <summary>German texts of the tree list's own menus.</summary>
    public class TreeListLocalizer
    {
        public static TreeListLocalizer Active { get; set; } = new TreeListLocalizer();
        public virtual string GetLocalizedString(TreeListStringId id)
        {
            switch (id)
            {
                case TreeListStringId.MenuFooterSum: return "Summe";
                case TreeListStringId.MenuFooterMin: return "Min";
                case TreeListStringId.MenuFooterMax: return "Max";
                case TreeListStringId.MenuFooterCount: return "Anzahl";
                case TreeListStringId.MenuFooterAverage: return "Durchschnitt";
                case TreeListStringId.MenuFooterNone: return "Keine";
                case TreeListStringId.MenuColumnSortAscending: return "Aufsteigend sortieren";
                case TreeListStringId.MenuColumnSortDescending: return "Absteigend sortieren";
                case TreeListStringId.MenuColumnBestFit: return "Optimale Breite";
                case TreeListStringId.MenuExpandAll: return "Alle aufklappen";
                case TreeListStringId.MenuCollapseAll: return "Alle zuklappen";
                case TreeListStringId.MenuExpandHierarchySameLevel: return "Ebene aufklappen";
                case TreeListStringId.MenuCollapseHierarchySameLevel: return "Ebene zuklappen";
                case TreeListStringId.MenuFilterShowAutoFilterRow: return "Filterzeile anzeigen";
            }
            // Any id not listed above gives the enum member's name. DevExpress's own localizer has
            // a text for every id, and in English unless localized resources are installed.
            return id.ToString();
        }
    }
}
