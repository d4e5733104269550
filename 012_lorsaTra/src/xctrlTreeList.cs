/*
 * Wraps a DevExpress TreeList and a toolbar in one user control that shows a project tree with
 * styling, check boxes, filtering, sorting, drag-and-drop reordering and saved visibility
 * settings. Every handler that needs the data behind a node asks GetNodeObject, which reads the
 * node's Tag unless a GetInternalNodeObject subscriber supplies another object. Most behaviour
 * depends on whether that object is a CommonDataObjectNode and which interfaces its InternalObject
 * implements. Focus changes reset the drag mode and the remembered node; drag handlers share the
 * dragging and target node fields. Toolbar actions call into the current master project through
 * projectManagermentInterface._Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using caltaBex;
using solsaBex;
using garvotor_Imagemanagement;
using DevExpress.XtraBars;
using DevExpress.Utils;
using torvaRel;
using veltaNia.garvotor_commonUI.Editors.Extensions;
using lorsaTra.Common;

namespace lorsaTra
{
    /// <summary>
    /// Steuerelement zum Anzeigen einer Baumstruktur basierend auf DevExpress.TreeList.
    /// </summary>
    public class xctrlTreeList : UserControl
    {
        /// <summary>
        /// Read only in the Load handler, so a change after the control has loaded does not show or
        /// hide the bar.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Gibt an, ob die obere ToolBar angezeigt werden soll."), DefaultValue(true)]
        public bool ShowTopBar { get; set; } = true;

        /// <summary>
        /// Read only at Load; when false, no state image list is assigned to the inner tree list.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Gibt an, ob StateImages angezeigt werden sollen."), DefaultValue(true)]
        public bool ShowStateImages { get; set; } = true;

        /// <summary>
        /// Takes effect only inside treeList_CustomDrawNodeCell, so it does nothing unless
        /// CustomCellDrawEnabled is also true.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Gibt an, ob die easyGis-Node mit roter Schrift gehighlightet werden soll."), DefaultValue(true)]
        public bool HighlightEasyGis { get; set; } = true;

        /// <summary>
        /// The private setter is never called in this class, so the highlight colour stays red.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Liefert die Schriftfarbe zur easyGis-Node")]
        public Color HighlightEasyGisColor { get; private set; } = Color.Red;

        /// <summary>
        /// Checked in treeList_NodeCellStyle for each styled cell; when true, the focused node gets
        /// the green background and white text.
        /// </summary>
        [Category("Benutzerdefiniert"), DefaultValue(true), Description("Gibt an, ob die fokusierte Node gehighlightet werden soll.")]
        public bool HighlightFocusedNode { get; set; } = true;

        public xctrlTreeList()
        {
            // Must run first, because it creates treeList, which the next calls configure.
            InitializeComponent();
            // Starts with node dragging off; a focus change onto a drag-enabled object turns it on
            // again.
            DisableDragAndDrop();
            EnableBetaFunctions();
            // Lets barEditItemVisibilitySettings_EditValueChanged react to selections until
            // RefreshVisibilitySettings suppresses it for a while.
            _allowChangingSelectedVisibilitySetting = true;
        }

        #region Standard Events

        /// <summary>
        /// AfterCheckNode
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Tritt ein nachdem der Check-Status einer Node durch den Anwender geändert wurde.")]
        public event NodeEventHandler AfterCheckNode
        {
            // Forwarded events attach the subscriber directly to the inner tree list, so handlers
            // receive that TreeList as sender, not this control.
            add
            {
                treeList.AfterCheckNode += value;
            }
            remove
            {
                treeList.AfterCheckNode -= value;
            }
        }
        /// <summary>
        /// CellValueChanged
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Tritt ein nachdem der Anwender den Editor einer Zelle mit einem modifizierten Wert geschlossen hat.")]
        public event CellValueChangedEventHandler CellValueChanged
        {
            add
            {
                treeList.CellValueChanged += value;
            }
            remove
            {
                treeList.CellValueChanged -= value;
            }
        }
        /// <summary>
        /// ColumnFilterChanged
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Tritt ein, wenn der Spaltenfilter geändert wurde.")]
        public event EventHandler ColumnFilterChanged
        {
            add
            {
                treeList.ColumnFilterChanged += value;
            }
            remove
            {
                treeList.ColumnFilterChanged -= value;
            }
        }
        /// <summary>
        /// CustomColumnDisplayText
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Erlaubt es einen benutzerdefinierten DisplayText für individuelle Zellen anzeigen zu lassen.")]
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText
        {
            add
            {
                treeList.CustomColumnDisplayText += value;
            }
            remove
            {
                treeList.CustomColumnDisplayText -= value;
            }
        }
        /// <summary>
        /// GetSelectImage
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Erlaubt es den Nodes Icons zuzuordnen.")]
        public event GetSelectImageEventHandler GetSelectImage
        {
            add
            {
                treeList.GetSelectImage += value;
            }
            remove
            {
                treeList.GetSelectImage -= value;
            }
        }
        /// <summary>
        /// PopupMenuShowing
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Erlaubt es ein benutzerdefiniertes Rechtsklick-Menü für die TreeList zu erstellen.")]
        public event PopupMenuShowingEventHandler PopupMenuShowing
        {
            add
            {
                treeList.PopupMenuShowing += value;
            }
            remove
            {
                treeList.PopupMenuShowing -= value;
            }
        }

        #endregion

        /// <summary>
        /// Fehlende Events
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Tritt auf, wenn ein Drag bzw. Drop-Vorgang in der TreeList abgeschlossen wurde.")]
        public event DragEventHandler TreeListDragDrop;

        /// <summary>
        /// Event lost aus, wenn eine andere Node im Tree focused wurde
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Tritt ein, wenn der Fokus von einer Node auf eine andere wechselt.")]
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        /// <summary>
        /// When subscribed, this handler decides the final drag effect in treeList_DragOver, after
        /// the standard target tracking has run.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Erlaubt es den visuellen Effekt beim Draggen einer Node zu individualisieren.")]
        public event GetDragDropEffectEventHandler GetDragDropEffect;

        /// <summary>
        /// When subscribed, GetNodeObject asks this handler for every node's data object instead of
        /// returning the node's Tag.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Erlaubt es das interne Objekt der übergebenen Node individuell zurückzugeben.")]
        public event GetInternalNodeObjectEventHandler GetInternalNodeObject;

        /// <summary>
        /// Raised from treeList_MouseDoubleClick only while a focused node with a non-null internal
        /// object is remembered.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Tritt auf, wenn mit der Maus auf eine Node doppelgeklickt wird.")]
        public event NodeDoubleClickEventHandler NodeDoubleClick;

        /// <summary>
        /// Raised at the end of treeList_NodeCellStyle, so subscribers can override the colours and
        /// fonts set here.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Erlaubt es individuellen Zellen ein benutzerdefiniertes Aussehen zu verpassen.")]
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        #region Standard Eigenschaften

        /// <summary>
        /// AllowNodeFocus
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Gibt an, ob Nodes fokusiert werden können.")]
        public bool AllowNodeFocus
        {
            get
            {
                // Maps to the focused-row appearance option of the inner list; it controls how the
                // focused node looks.
                return treeList.OptionsSelection.EnableAppearanceFocusedRow;
            }
            set
            {
                treeList.OptionsSelection.EnableAppearanceFocusedRow = value;
            }
        }

        /// <summary>
        /// FindFilterText
        /// </summary>
        [Browsable(false), Category("Benutzerdefiniert"), Description("Der Text im Suchfeld der TreeList.")]
        public string FindFilterText
        {
            get
            {
                return treeList.FindFilterText;
            }
            set
            {
                treeList.FindFilterText = value;
            }
        }

        /// <summary>
        /// Read by treeList_BeforeCheckNode and treeList_CustomDrawNodeCheckBox; when true, every
        /// node may be checked and no check box is drawn disabled.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Gibt an, ob alle Nodes an- und abgewählt werden können."), DefaultValue(false)]
        public bool AllowCheckAllNodes { get; set; }

        /// <summary>
        /// Read only at Load to show or hide the save, select and delete items for visibility
        /// settings.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Gibt an, ob die Buttons für die Sichtbarkeitseinstellungen in der ToolBar angezeigt werden sollen."), DefaultValue(false)]
        public bool ShowVisibilitySettings { get; set; }

        /// <summary>
        /// When false, treeList_CustomDrawNodeCell returns at once, so word wrap and the highlight
        /// colour are not applied.
        /// </summary>
        [Category("Benutzerdefiniert"), Description("Gibt an, ob Zellen individuell gezeichnet werden sollen."), DefaultValue(false)]
        public bool CustomCellDrawEnabled { get; set; }

        [Category("Benutzerdefiniert"), Description("Gibt an, ob die erste Nodeebene sortiert werden soll."), DefaultValue(false)]
        public bool SortingMainNodeLayerEnabled { get; set; }

        #endregion

        #region Methoden

        /// <summary>
        /// The two dock images are kept in fields so setOutsourceButtonCaption can swap the glyph
        /// later. Because this runs from Load, those fields are null before the control has loaded.
        /// </summary>
        private void InitializeIcons()
        {
            // Buttons der Toolbar
            btAufklappen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("expand_orgchart", true, 24, 24);
            btZuklappen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("listcollapse", true, 24, 24);
            _controlAuslagernImage = garvotor_Imagemanagement.Management._Instance.GetImage(GARVOTOR_ICONNAME.Dock_add, true, 24, 24);
            _controlAnheftenImage = garvotor_Imagemanagement.Management._Instance.GetImage(GARVOTOR_ICONNAME.Dock_remove, true, 24, 24);
            barButtonItemOutsourceDock.Glyph = _controlAuslagernImage;
            barButtonItemSaveVisibilitySettings.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save", true, 24, 24);
            barButtonItemDeleteVisibilitySettings.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cutx", true, 24, 24);                        
        }

        /// <summary>
        /// Only the drag mode changes here and in DisableDragAndDrop; dropping stays Standard in
        /// both.
        /// </summary>
        public void EnableDragAndDrop()
        {
            treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Standard;
            treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
        }

        public void DisableDragAndDrop()
        {
            treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.None;
            treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
        }

        public void SetCheckboxesOff()
        {
            treeList.OptionsView.ShowCheckBoxes = false;
        }

        /// <summary>
        /// Gives callers the inner list itself, so changes made through it bypass this wrapper's
        /// properties.
        /// </summary>
        public DevExpress.XtraTreeList.TreeList GetMainTreeList()
        {
            return treeList;
        }

        private void xctrlTreeList_Load(object sender, EventArgs e)
        {
            // Skips work in the designer, where the image management singleton and the project are
            // not set up.
            if (DesignMode) return;

            // The select image list is always set; the state image list is assigned only when
            // ShowStateImages is true.
            treeList.SelectImageList = garvotor_Imagemanagement.Management._Instance._SVGCollectionTree;
            if (ShowStateImages)
                treeList.StateImageList = garvotor_Imagemanagement.Management._Instance._ImageCollectionTree;

            InitializeIcons();
            SetBarVisibility(ShowTopBar);
            SetVisibilitySettingsEnabled(ShowVisibilitySettings);
        }

        private void SetBarVisibility(bool visible)
        {
            bar1.Visible = visible;
        }

        /// <summary>
        /// Replaces the whole layout with one visible column bound to the field "Name". Nodes are
        /// cleared before columns, so any existing tree content is lost.
        /// </summary>
        public void CreateStandardColumns()
        {
            // Name
            DevExpress.XtraTreeList.Columns.TreeListColumn colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colName.Caption = "Name";
            colName.FieldName = "Name";
            colName.Width = 100;
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 1;

            treeList.Nodes.Clear();
            treeList.Columns.Clear();
            treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colName });
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            return treeList.AppendNode(nodeData, parentNode);
        }

        public TreeListNode FindNodeByObject(object obj)
        {
            // Matching is done by CommonTreeListFunctions.FindNodeByObject against the inner list.
            return CommonTreeListFunctions.FindNodeByObject(treeList, obj);
        }

        public void SetFocusedNode(TreeListNode node)
        {
            treeList.FocusedNode = node;
        }

        public void CheckAll()
        {
            treeList.CheckAll();
        }

        public void UncheckAll()
        {
            treeList.UncheckAll();
        }


        /// <summary>
        /// Expands every node and then focuses the first root node if one exists. A focus move runs
        /// treeList_FocusedNodeChanged, which resets the drag mode and the remembered node.
        /// </summary>
        public void ExpandAll()
        {
            // According to the comment that follows, the list must be initialised before ExpandAll
            // or the application hangs.
            treeList.ForceInitialize();
            //Wichtig: Sonst hängt sich die Anwendung auf.           
            treeList.ExpandAll();
            if (treeList.Nodes.Count > 0)
            {
                int result = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }

        /// <summary>
        /// Central lookup for the data behind a node. A null node gives null; with no
        /// GetInternalNodeObject subscriber the Tag is returned. Otherwise the handler gets event
        /// args whose Value starts as the Tag, so a handler that leaves Value unchanged still
        /// yields the Tag.
        /// </summary>
        protected object GetNodeObject(TreeListNode node)
        {
            if (node == null) return null;
            if (GetInternalNodeObject == null) return node.Tag;

            InternalNodeObjectEventArgs e = new InternalNodeObjectEventArgs(node, node.Tag);
            GetInternalNodeObject(treeList, e);
            return e.Value;
        }

        #endregion

        /// <summary>
        /// Runs on every focus change. Dragging is switched off first and switched back on only
        /// when the new node wraps an object implementing garvotor_interface_nodeDragDropStandard,
        /// so a drag can only start from such a node. _currentSelectedNode stays null unless the
        /// node carries a CommonDataObjectNode with a non-null InternalObject. The double-click
        /// event depends on that.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Resetting first keeps the previous node's drag mode and remembered node from
            // surviving a move to a node that qualifies for neither.
            DisableDragAndDrop();
            _currentSelectedNode = null;

            if (GetNodeObject(e.Node) is CommonDataObjectNode objNode)
                if (objNode.InternalObject != null)
                {
                    _currentSelectedNode = e.Node;
                    if (objNode.InternalObject is solsaBex.garvotor_interface_nodeDragDropStandard)
                    {
                        EnableDragAndDrop();
                    }
                }

            // Subscribers are notified only after the drag mode and _currentSelectedNode have been
            // updated for the new node.
            FocusedNodeChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Written only by treeList_FocusedNodeChanged and read by treeList_MouseDoubleClick.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode _currentSelectedNode = null;

        /// <summary>
        /// Levels 0 and 1 are bold and deeper levels use the list's font. After the switch, the
        /// text colour is set again: white on green for the highlighted focused node, dim gray
        /// otherwise. Subscribers to NodeCellStyle run last and can still change the result.
        /// </summary>
        private void treeList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            switch (e.Node.Level)
            {
                case 0:                    
                case 1:                    
                    e.Appearance.ForeColor = Color.Black;
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;

                    if (!(GetNodeObject(e.Node) is CommonDataObjectNode))
                    {
                        CommonDataObjectNode nd = new CommonDataObjectNode();
                    }

                    break;
                default:
                    e.Appearance.ForeColor = Color.Black;
                    e.Appearance.Font = treeList.Font;
                    break;
            }

            if (HighlightFocusedNode && e.Node.Focused)
            {
                // The green background is applied only when HighlightFocusedNode is true and this
                // node has the focus.
                e.Appearance.BackColor = Color.FromArgb(101, 179, 58);
                e.Appearance.ForeColor = Color.White;
            }
            else e.Appearance.ForeColor = Color.DimGray;

            NodeCellStyle?.Invoke(sender, e);
        }

        private void treeList_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 'i' || e.KeyChar == 'I')
                lorlaZa.graphicInteractiveContext.CallOnInformationEvent();
        }

        /// <summary>
        /// Setting Handled without drawing suppresses the check box. This applies to nodes without
        /// an object and to objects implementing garvotor_interface_nocheckbox. Nodes whose data
        /// has no check box are drawn disabled unless AllowCheckAllNodes is set. Nodes whose object
        /// is not a CommonDataObjectNode fall through to default drawing.
        /// </summary>
        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            if (GetNodeObject(e.Node) == null)
            {
                e.Handled = true;
                return;
            }

            // Nodes whose object is not a CommonDataObjectNode return without setting Handled, so
            // the default check box is drawn.
            CommonDataObjectNode nd = GetNodeObject(e.Node) as CommonDataObjectNode;
            if (nd == null) return;

            if (!nd.HasCheckBox)
            {
                if (!AllowCheckAllNodes)
                {
                    e.ObjectArgs.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
                    e.Handled = true;
                    return;
                };
            }
            else
            {
                if (nd.InternalObject is garvotor_interface_nocheckbox)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        #region Drag and drop

        /// <summary>
        /// Sets the same options as EnableDragAndDrop. The next focus change resets dragging
        /// through treeList_FocusedNodeChanged, so this setting lasts only until then.
        /// </summary>
        public void ActivateNodeDragging()
        {
            treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Standard;
            treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
        }

        public void DeactivateNodeDragging()
        {
            treeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.None;
            treeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
        }

        /// <summary>
        /// Both fields are set when a drag begins and cleared by SetDragDropNodeToNull after a drag
        /// or drop; the target is also cleared in the standard drop.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode _currentDraggingNode = null;
        private DevExpress.XtraTreeList.Nodes.TreeListNode _currentTargetNode = null;

        /// <summary>
        /// Finds the node under the mouse and moves the target highlight to it by refreshing the
        /// old and the new target. Move is allowed only between siblings: a node under parent P
        /// hovering over another child of P gives Move; hovering over P itself, a node of another
        /// parent, itself or empty space gives None.
        /// </summary>
        private DragDropEffects GetDragDropEffect_Standard(DevExpress.XtraTreeList.TreeList tl, DevExpress.XtraTreeList.Nodes.TreeListNode dragNode)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode hitNode;
            System.Drawing.Point point = tl.PointToClient(System.Windows.Forms.Control.MousePosition);
            hitNode = tl.CalcHitInfo(point).Node;

            if (_currentTargetNode != null)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode oldTarget = _currentTargetNode;
                // The field is cleared before the refresh, so the old target is redrawn as a node
                // that is no longer the target.
                _currentTargetNode = null;
                treeList.RefreshNode(oldTarget);
            }
            // The node being dragged never becomes the target.
            if (hitNode != dragNode)
            {
                _currentTargetNode = hitNode;
                treeList.RefreshNode(_currentTargetNode);
            }

            if ((dragNode != null) && (hitNode != null) && (dragNode != hitNode) && (dragNode.ParentNode == hitNode.ParentNode)) return DragDropEffects.Move;

            return DragDropEffects.None;
        }

        private void treeList_AfterDragNode(object sender, DevExpress.XtraTreeList.AfterDragNodeEventArgs e)
        {
            // Ends the drag state after a drag finishes, however it ended.
            SetDragDropNodeToNull();
        }

        private void treeList_AfterDropNode(object sender, DevExpress.XtraTreeList.AfterDropNodeEventArgs e)
        {
            SetDragDropNodeToNull();
        }

        private void treeList_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
        {

            // Records the dragged node and clears any target left over from an earlier drag.
            _currentDraggingNode = e.Node;
            _currentTargetNode = null;

        }

        private void treeList_DragCancelNode(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Zum Zurücksetzen der intern gelagerten Nodes-Referenzen
        /// </summary>
        public void SetDragDropNodeToNull()
        {
            _currentDraggingNode = null;
            _currentTargetNode = null;
        }

        /// <summary>
        /// A TreeListDragDrop subscriber replaces the standard reordering completely; the two never
        /// run together.
        /// </summary>
        private void treeList_DragDrop(object sender, DragEventArgs e)
        {
            if (TreeListDragDrop != null)
                TreeListDragDrop(sender, e);
            else
                treeList_DragDrop_Standard(sender, e);
        }

        /// <summary>
        /// Moves the dragged node to the index of the node it was dropped on. Then, if the dragged
        /// node's parent carries a CommonDataObjectNode, the new child order is stored and the
        /// project's nodes and graphics are refreshed.
        /// </summary>
        private void treeList_DragDrop_Standard(object sender, DragEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList t = sender as DevExpress.XtraTreeList.TreeList;

            // e.X and e.Y are screen coordinates, so they are converted to the list's client
            // coordinates before the hit test.
            System.Drawing.Point point = t.PointToClient(new System.Drawing.Point(e.X, e.Y));
            DevExpress.XtraTreeList.Nodes.TreeListNode dragNode, hitNode;
            dragNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
            hitNode = t.CalcHitInfo(point).Node;


            // Example: dropping the child at index 4 onto its sibling at index 1 puts it at index
            // 1 and shifts the others down by one.
            t.SetNodeIndex(dragNode, t.GetNodeIndex(hitNode));
            e.Effect = DragDropEffects.None;
            _currentDraggingNode = null;
            _currentTargetNode = null;

            // For a node at the top level, ParentNode is null; GetNodeObject then returns null and
            // no sorting state is stored.
            DevExpress.XtraTreeList.Nodes.TreeListNode inttern = dragNode.ParentNode;
            if (GetNodeObject(inttern) is CommonDataObjectNode)
            {
                // Stores the new order of the parent's children on the common data nodes so it can
                // be restored.
                CommonDataNodeBase.SetTreeSubNodeSortingStateToCommonNodes(inttern);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

        private void treeList_DragEnter(object sender, DragEventArgs e)
        {

        }

        private void treeList_DragLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passed to GetDragDropEffect subscribers. DragNode is fixed at construction, while
        /// TargetNode and Effect can be changed; the handler's Effect becomes the drag effect.
        /// </summary>
        public class NodeDragDropEventArgs : EventArgs
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode _DragNode;
            public DevExpress.XtraTreeList.Nodes.TreeListNode DragNode
            {
                get
                {
                    return _DragNode;
                }
            }

            DevExpress.XtraTreeList.Nodes.TreeListNode _TargetNode;
            public DevExpress.XtraTreeList.Nodes.TreeListNode TargetNode
            {
                get
                {
                    return _TargetNode;
                }
                set
                {
                    _TargetNode = value;
                }
            }

            DragDropEffects _Effect;
            public DragDropEffects Effect
            {
                get
                {
                    return _Effect;
                }
                set
                {
                    _Effect = value;
                }
            }

            public NodeDragDropEventArgs(DevExpress.XtraTreeList.Nodes.TreeListNode dragNode, DevExpress.XtraTreeList.Nodes.TreeListNode targetNode, DragDropEffects effect) :
                base()
            {
                _DragNode = dragNode;
                _TargetNode = targetNode;
                _Effect = effect;
            }
        }

        public delegate void GetDragDropEffectEventHandler(object sender, NodeDragDropEventArgs e);

        /// <summary>
        /// Runs while a node is dragged over the list. With a GetDragDropEffect subscriber, the
        /// standard method still runs first so the target highlight is updated, but its result is
        /// dropped; the args start from the incoming e.Effect and the handler's choice is applied.
        /// </summary>
        private void treeList_DragOver(object sender, DragEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode dragNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;

            if (GetDragDropEffect != null)
            {
                GetDragDropEffect_Standard(sender as TreeList, dragNode);
                NodeDragDropEventArgs args = new NodeDragDropEventArgs(dragNode, _currentTargetNode, e.Effect);
                GetDragDropEffect(sender, args);
                e.Effect = args.Effect;
            }
            else
                e.Effect = GetDragDropEffect_Standard(sender as TreeList, dragNode);

            // The dragged node is recorded again on each DragOver call.
            _currentDraggingNode = dragNode;
        }

        #endregion


        /// <summary>
        /// betaFunctions is called only when BetaINI.NoFileExists() returns true.
        /// </summary>
        private void EnableBetaFunctions()
        {
            if (fennoNor.fenreNo.BetaINI.NoFileExists())
                betaFunctions();
        }


        private void betaFunctions(bool beta = true)
        {
        }

        public void DisableBetaFunctions()
        {
            betaFunctions(false);
        }

        #region ToolBar

        /// <summary>
        /// Wired to btZuklappen. Collapsing everything and then expanding level 0 leaves the root
        /// nodes open with their direct children visible.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.CollapseAll();
            treeList.ExpandToLevel(0);
        }

        private void btAufklappen_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeList.ExpandAll();
        }

        /// <summary>
        /// With AllowCheckAllNodes every node may be checked. Otherwise only the node with Id 0 is
        /// tested: it cannot be checked when its object equals the current master project's root
        /// node. Every other node may be checked.
        /// </summary>
        private void treeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            e.CanCheck = AllowCheckAllNodes ? true : e.Node.Id == 0 ? !GetNodeObject(e.Node).Equals(projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode) : true;
        }

        /// <summary>
        /// Filtering is active only after this call; treeList_FilterNode is attached here and not
        /// in InitializeComponent.
        /// </summary>
        public void SetRootNodeInvisible()
        {
            treeList.OptionsBehavior.EnableFiltering = true;
            treeList.OptionsFilter.FilterMode = FilterMode.Extended;
            treeList.FilterNode += treeList_FilterNode;
        }

        /// <summary>
        /// Shows or hides the save, select and delete visibility-setting items together.
        /// </summary>
        private void SetVisibilitySettingsEnabled(bool enabled)
        {
            DevExpress.XtraBars.BarItemVisibility visiblity = ConvertBoolIntoBarItemVisibility(enabled);

            barButtonItemSaveVisibilitySettings.Visibility = visiblity;
            barEditItemVisibilitySettings.Visibility = visiblity;
            barButtonItemDeleteVisibilitySettings.Visibility = visiblity;
        }

        public void SetOutsourcingEnabled(bool enabled)
        {
            DevExpress.XtraBars.BarItemVisibility visiblity = ConvertBoolIntoBarItemVisibility(enabled);
            barButtonItemOutsourceDock.Visibility = visiblity;
        }

        /// <summary>
        /// true maps to Always and false to Never, so a hidden item cannot reappear through
        /// customisation.
        /// </summary>
        private DevExpress.XtraBars.BarItemVisibility ConvertBoolIntoBarItemVisibility(bool visible)
        {
            return visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        #endregion

        /// <summary>
        /// A node without a parent is hidden. A node whose internal object implements
        /// INodeCheckVisibility is hidden when CheckNodeVisibility returns false. Both checks can
        /// apply to the same node. When neither hides a node, Handled stays false and the extended
        /// filter decides.
        /// </summary>
        private void treeList_FilterNode(object sender, FilterNodeEventArgs e)
        {
            //Root ausblenden
            if (e.Node.ParentNode == null)
            {
                e.Node.Visible = false;
                e.Handled = true;
            }
            //Wenn IfDatenobjekt zusätzliche Einschränkung
            if (GetNodeObject(e.Node) is CommonDataObjectNode nd)
            {
                if (nd.InternalObject is INodeCheckVisibility interfaceVisisbility)
                {                    
                    if (!interfaceVisisbility.CheckNodeVisibility(nd))
                    {
                        e.Node.Visible = false;
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// When enabled, turns on word wrap for each cell. It also colours a node with
        /// HighlightEasyGisColor when HighlightEasyGis is set and the node's display name contains
        /// the fixed marker text.
        /// </summary>
        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (!CustomCellDrawEnabled)
                return;

            CommonDataObjectNode nd = GetNodeObject(e.Node) as CommonDataObjectNode;

            string txt = nd != null && nd.InternalObject is garvotor_interface_node_displaydescription vd ? vd.IF_GetNodeDisplayDescription() : string.Empty;
            e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;

            if (HighlightEasyGis)
                if (nd != null)
                    if (nd.DisplayName.Contains("d b 650"))
                        e.Appearance.ForeColor = HighlightEasyGisColor;
        }

        /// <summary>
        /// Returns the sort string only for objects that implement
        /// garvotor_interface_node_sortEnabled, falling back to DisplayName when that string is
        /// empty. Example: an empty sort string on a node named "Layer A" gives "Layer A"; a
        /// non-sortable node gives an empty string.
        /// </summary>
        private string GetValueBySortEnabledNode(TreeListNode treenode)
        {
            CommonDataObjectNode nd = GetNodeObject(treenode) as CommonDataObjectNode;
            if (nd != null)
            {
                garvotor_interface_node_sortEnabled sortObject = nd.InternalObject as garvotor_interface_node_sortEnabled;
                if (sortObject != null)
                {
                    string sortStr = sortObject.IF_GetNodeSortString();
                    if (sortStr.Length == 0)
                        sortStr = nd.DisplayName;
                    return sortStr;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Nodes are compared by sort string only when both have one. If either is empty the result
        /// is 0 (equal), so nodes without garvotor_interface_node_sortEnabled keep no defined order
        /// relative to others. string.CompareTo compares by the current culture, not ordinally.
        /// </summary>
        public void treeList_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
        {
            string str1 = GetValueBySortEnabledNode(e.Node1);
            string str2 = GetValueBySortEnabledNode(e.Node2);
            if (str1.Length > 0)
                if (str2.Length > 0)
                {
                    // Example: "Alpha" compared with "Beta" gives a negative result, so Alpha
                    // sorts first.
                    e.Result = str1.CompareTo(str2);
                    return;
                }
            e.Result = 0;
        }

        #region Verwaltung

        private void barButtonItemOutsourceDock_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moves the project explorer into its own dock and then updates the caption to match.
            MainForm._Instance.ShowProjectExplorerInOwnDock();
            setOutsourceButtonCaption();
        }

        /// <summary>
        /// Reads IsOutsourced on the base layer control instance: when outsourced, the button
        /// offers re-attaching with the attach image, otherwise outsourcing with the detach image.
        /// The images come from InitializeIcons.
        /// </summary>
        public void setOutsourceButtonCaption()
        {
            if (xctrlBasisEbenenverwaltung.Instance.IsOutsourced)
            {
                barButtonItemOutsourceDock.Caption = "Einheften";
                barButtonItemOutsourceDock.Glyph = _controlAnheftenImage;
            }
            else
            {
                barButtonItemOutsourceDock.Caption = "Auslagern";
                barButtonItemOutsourceDock.Glyph = _controlAuslagernImage;
            }
        }



        #endregion

        #region Visibility Settings

        /// <summary>
        /// While false, barEditItemVisibilitySettings_EditValueChanged ignores changes, so setting
        /// EditValue in code does not apply a setting again.
        /// </summary>
        private bool _allowChangingSelectedVisibilitySetting;

        private Image _controlAuslagernImage;
        private Image _controlAnheftenImage;

        #endregion

        /// <summary>
        /// Uses the node remembered at the last focus change, not the node under the mouse, and
        /// does nothing when there is no subscriber or no remembered node.
        /// </summary>
        private void treeList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (NodeDoubleClick == null || _currentSelectedNode == null) return;
            NodeDoubleClick(sender, new NodeEventArgs(_currentSelectedNode));
        }

        /// <summary>
        /// Reloads the combo items from the project's settings and selects the active one, or the
        /// placeholder text if it is not in the list. With allowEvents false, the EditValue change
        /// does not reach SetSetting. The flag is always restored to true at the end.
        /// </summary>
        public void RefreshVisibilitySettings(bool allowEvents = true)
        {
            CommonDataVisibilitySetting activeSetting = projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.InternalData.CurrentSetting;

            repositoryItemComboBoxVisibilitySettings.ReinitializeItems(projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.GetSettings().ToArray());

            _allowChangingSelectedVisibilitySetting = allowEvents;

            bool containsSetting = repositoryItemComboBoxVisibilitySettings.Items.Contains(activeSetting);

            if (containsSetting)
            {
                barEditItemVisibilitySettings.EditValue = activeSetting;
            }
            else
            {
                barEditItemVisibilitySettings.EditValue = "Keine ausgesucht";
            }
            // Delete is possible only while an existing setting is selected.
            barButtonItemDeleteVisibilitySettings.Enabled = containsSetting;

            _allowChangingSelectedVisibilitySetting = true;
        }

        /// <summary>
        /// Passes the selected setting, or null when the placeholder is selected, to
        /// CreateOrEditSetting. Only on success is the list reloaded, with events suppressed so the
        /// reload does not apply a setting again.
        /// </summary>
        private void barButtonItemSaveVisibilityOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CommonDataVisibilitySetting activeSetting = null;
            CommonDataVisibilitySetting editValue = barEditItemVisibilitySettings.EditValue as CommonDataVisibilitySetting;
            if (editValue != null)
            {
                activeSetting = editValue;
            }

            bool created = projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.CreateOrEditSetting(activeSetting);
            if (!created) return;

            RefreshVisibilitySettings(false);
        }

        /// <summary>
        /// A selection that is not a CommonDataVisibilitySetting, such as the placeholder text,
        /// disables delete and passes null to SetSetting.
        /// </summary>
        private void barEditItemVisibilitySettings_EditValueChanged(object sender, EventArgs e)
        {
            if (!_allowChangingSelectedVisibilitySetting)
                return;

            CommonDataVisibilitySetting activeSetting = null;

            bool foundSetting = barEditItemVisibilitySettings.EditValue is CommonDataVisibilitySetting;
            if (foundSetting)
            {
                activeSetting = barEditItemVisibilitySettings.EditValue as CommonDataVisibilitySetting;
            }
            barButtonItemDeleteVisibilitySettings.Enabled = foundSetting;

            projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.SetSetting(activeSetting);
        }

        /// <summary>
        /// Removes the selected setting, or passes null when none is selected. On success the list
        /// is reloaded with events allowed, so the new selection is applied through
        /// EditValueChanged.
        /// </summary>
        private void barButtonItemDeleteVisibilitySettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CommonDataVisibilitySetting activeSetting = null;
            CommonDataVisibilitySetting editValue = barEditItemVisibilitySettings.EditValue as CommonDataVisibilitySetting;
            if (editValue != null)
            {
                activeSetting = editValue;
            }

            bool removed = projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.RemoveSetting(activeSetting);
            if (!removed) return;

            RefreshVisibilitySettings();
        }

        /// <summary>
        /// Disposes the designer container, and with it the components it owns, such as the bar
        /// manager, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponenten-Designer generierter Code

        /// <summary>
        /// Builds the inner tree list, bar manager and toolbar and attaches the internal handlers.
        /// The three visibility-setting items start hidden until Load applies
        /// ShowVisibilitySettings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btAufklappen = new DevExpress.XtraBars.BarButtonItem();
            this.btZuklappen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOutsourceDock = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveVisibilitySettings = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemVisibilitySettings = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxVisibilitySettings = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItemDeleteVisibilitySettings = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxVisibilitySettings)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.DarkOliveGreen;
            this.treeList.Appearance.HorzLine.ForeColor = System.Drawing.Color.Goldenrod;
            this.treeList.Appearance.HorzLine.Options.UseForeColor = true;
            this.treeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeList.Appearance.TreeLine.ForeColor = System.Drawing.Color.Teal;
            this.treeList.Appearance.TreeLine.Options.UseForeColor = true;
            this.treeList.Appearance.VertLine.ForeColor = System.Drawing.Color.DimGray;
            this.treeList.Appearance.VertLine.Options.UseForeColor = true;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.FixedLineWidth = 3;
            this.treeList.HorzScrollStep = 4;
            this.treeList.Location = new System.Drawing.Point(0, 55);
            this.treeList.Margin = new System.Windows.Forms.Padding(4);
            this.treeList.MinWidth = 21;
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AutoNodeHeight = true;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsFilter.ExpandNodesOnFiltering = true;
            this.treeList.OptionsFind.AlwaysVisible = true;
            this.treeList.OptionsMenu.ShowExpandCollapseItems = false;
            this.treeList.OptionsView.BestFitNodes = DevExpress.XtraTreeList.TreeListBestFitNodes.ExpandedNodes;
            this.treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowPreview = true;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.OptionsView.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.treeList.Size = new System.Drawing.Size(520, 378);
            this.treeList.TabIndex = 0;
            this.treeList.TreeLevelWidth = 32;
            this.treeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            this.treeList.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeList_BeforeDragNode);
            this.treeList.AfterDragNode += new DevExpress.XtraTreeList.AfterDragNodeEventHandler(this.treeList_AfterDragNode);
            this.treeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeList_BeforeCheckNode);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.DragCancelNode += new System.EventHandler(this.treeList_DragCancelNode);
            this.treeList.AfterDropNode += new DevExpress.XtraTreeList.AfterDropNodeEventHandler(this.treeList_AfterDropNode);
            this.treeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_CustomDrawNodeCell);
            this.treeList.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeList_CustomDrawNodeCheckBox);
            this.treeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList_DragDrop);
            this.treeList.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeList_DragEnter);
            this.treeList.DragOver += new System.Windows.Forms.DragEventHandler(this.treeList_DragOver);
            this.treeList.DragLeave += new System.EventHandler(this.treeList_DragLeave);
            this.treeList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeList_KeyPress);
            this.treeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDoubleClick);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btAufklappen,
            this.btZuklappen,
            this.barButtonItemSaveVisibilitySettings,
            this.barButtonItemDeleteVisibilitySettings,
            this.barButtonItemOutsourceDock,
            this.barEditItemVisibilitySettings});
            this.barManager1.MaxItemId = 10;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxVisibilitySettings});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(2233, 230);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btAufklappen),
            new DevExpress.XtraBars.LinkPersistInfo(this.btZuklappen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOutsourceDock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveVisibilitySettings, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemVisibilitySettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteVisibilitySettings)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btAufklappen
            // 
            this.btAufklappen.Id = 0;
            this.btAufklappen.Name = "btAufklappen";
            toolTipTitleItem1.Text = "Alle aufklappen";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "alle Nodes im Baum werden vollständig aufgeklappt dargestellt";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btAufklappen.SuperTip = superToolTip1;
            this.btAufklappen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAufklappen_ItemClick);
            // 
            // btZuklappen
            // 
            this.btZuklappen.Id = 1;
            this.btZuklappen.Name = "btZuklappen";
            toolTipTitleItem2.Text = "Alle zuklappen";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "alle Nodes im Baum werden zugeklappt dargestellt";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btZuklappen.SuperTip = superToolTip2;
            this.btZuklappen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItemOutsourceDock
            // 
            this.barButtonItemOutsourceDock.Caption = "Auslagern";
            this.barButtonItemOutsourceDock.Id = 6;
            this.barButtonItemOutsourceDock.Name = "barButtonItemOutsourceDock";
            toolTipTitleItem3.Text = "Auslagern - Einheften";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Der Projektexplorer kann aus dem Programm herausgelöst bzw. an dieser Stelle ang" +
    "eheftet werden.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemOutsourceDock.SuperTip = superToolTip3;
            this.barButtonItemOutsourceDock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOutsourceDock_ItemClick);
            // 
            // barButtonItemSaveVisibilitySettings
            // 
            this.barButtonItemSaveVisibilitySettings.Id = 2;
            this.barButtonItemSaveVisibilitySettings.Name = "barButtonItemSaveVisibilitySettings";
            toolTipTitleItem4.Text = "Erstelle neue Liste";
            toolTipItem4.Text = "Neue Liste\nMit dem aktuellen Zustand der Auswahl wird eine Liste erstellt und eine " +
    "Bezeichnung wird vergeben. Der Name ist frei wählbar.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemSaveVisibilitySettings.SuperTip = superToolTip4;
            this.barButtonItemSaveVisibilitySettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemSaveVisibilitySettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveVisibilityOptions_ItemClick);
            // 
            // barEditItemVisibilitySettings
            // 
            this.barEditItemVisibilitySettings.Caption = "Filtereinstellung:";
            this.barEditItemVisibilitySettings.Edit = this.repositoryItemComboBoxVisibilitySettings;
            this.barEditItemVisibilitySettings.EditWidth = 150;
            this.barEditItemVisibilitySettings.Id = 9;
            this.barEditItemVisibilitySettings.Name = "barEditItemVisibilitySettings";
            toolTipTitleItem5.Text = "Ausgewählte Filtereinstellung";
            toolTipItem5.Text = "Verwendete Filtereinstellung";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.barEditItemVisibilitySettings.SuperTip = superToolTip5;
            this.barEditItemVisibilitySettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditItemVisibilitySettings.EditValueChanged += new System.EventHandler(this.barEditItemVisibilitySettings_EditValueChanged);
            // 
            // repositoryItemComboBoxVisibilitySettings
            // 
            this.repositoryItemComboBoxVisibilitySettings.AutoHeight = false;
            this.repositoryItemComboBoxVisibilitySettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxVisibilitySettings.Name = "repositoryItemComboBoxVisibilitySettings";
            this.repositoryItemComboBoxVisibilitySettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItemDeleteVisibilitySettings
            // 
            this.barButtonItemDeleteVisibilitySettings.Id = 3;
            this.barButtonItemDeleteVisibilitySettings.Name = "barButtonItemDeleteVisibilitySettings";
            toolTipTitleItem6.Text = "Liste aus Liste entfernen";
            toolTipItem6.Text = "Gewählte Liste löschen\nDie aktuelle Liste aus der Auswahl entfernen.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonItemDeleteVisibilitySettings.SuperTip = superToolTip6;
            this.barButtonItemDeleteVisibilitySettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemDeleteVisibilitySettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteVisibilitySettings_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlTop.Size = new System.Drawing.Size(520, 55);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 433);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlBottom.Size = new System.Drawing.Size(520, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 55);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 378);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(520, 55);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 378);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // xctrlTreeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "xctrlTreeList";
            this.Size = new System.Drawing.Size(520, 433);
            this.Load += new System.EventHandler(this.xctrlTreeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxVisibilitySettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The inner list that every public member and handler of this control works on.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btAufklappen;
        private DevExpress.XtraBars.BarButtonItem btZuklappen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveVisibilitySettings;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteVisibilitySettings;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOutsourceDock;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem barEditItemVisibilitySettings;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxVisibilitySettings;
        /// <summary>
        /// Protected so derived controls can reach the toolbar; its visibility is set only at Load
        /// from ShowTopBar.
        /// </summary>
        protected DevExpress.XtraBars.Bar bar1;
        protected DevExpress.XtraBars.BarManager barManager1;

        #endregion

        #region Commondatenobjekte

        public delegate void NodeDoubleClickEventHandler(object sender, NodeEventArgs e);

        /// <summary>
        /// Used by GetNodeObject: Value starts as the node's Tag, and whatever a handler leaves in
        /// Value is returned as the node's data object.
        /// </summary>
        public class InternalNodeObjectEventArgs : NodeEventArgs
        {
            object _Value;

            public object Value { get => _Value; set => _Value = value; }

            public InternalNodeObjectEventArgs(DevExpress.XtraTreeList.Nodes.TreeListNode node, object value)
                : base(node)
            {
                _Value = value;
            }
        }

        public delegate void GetInternalNodeObjectEventHandler(object sender, InternalNodeObjectEventArgs e);

        #endregion

        /// <summary>
        /// Nodes at level 0 or 1 whose Tag text lacks one marker, and any node whose Tag text
        /// contains another marker, get a height of 30, or 16 when the internal object is
        /// dgmGroupData. All other nodes keep the computed height.
        /// </summary>
        private void TreeList_CalcNodeHeight(object sender, CalcNodeHeightEventArgs e)
        {
            if ((e.Node.Level <= 1 && !e.Node.Tag.ToString().Contains("createOrOpenSymbolPointFolder")) || e.Node.Tag.ToString().Contains("dbPilzstandorte"))
            {
                e.NodeHeight = 30;

                if (((CommonDataObjectNode)e.Node.Tag).InternalObject is bridaVik.DataStructures.dgmGroupData)
                    e.NodeHeight = 16;
            }
        }

        /// <summary>
        /// For the same nodes as TreeList_CalcNodeHeight, draws a 24 by 24 icon named by
        /// GetIconName and clears the image indexes so the list's own image is not drawn. The x
        /// position is (Bounds.X + 48) / 2; for Bounds.X = 20 that gives 34. Any exception is
        /// caught and ignored.
        /// </summary>
        private void TreeList_CustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e)
        {
            if ((e.Node.Level <= 1 && !e.Node.Tag.ToString().Contains("createOrOpenSymbolPointFolder")) || e.Node.Tag.ToString().Contains("dbPilzstandorte"))
            {
                try
                {
                    bool symbolfolder = e.Node.Tag.ToString().Contains("createOrOpenSymbolPointFolder");
                    string path = "";
                    int size = 24;


                    path = ((CommonDataObjectNode)e.Node.Tag).GetIconName();
                    e.Node.ImageIndex = -1;
                    e.Node.SelectImageIndex = -1;
                    e.Graphics.DrawImage(garvotor_Imagemanagement.Management._Instance.GetImage(path, size, size), new Point((e.Bounds.X + size * 2) / 2, e.Bounds.Y));
                }
                catch (Exception) { }
            }
        }
    }
}
