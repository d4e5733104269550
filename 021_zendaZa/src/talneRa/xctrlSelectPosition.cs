/*
 * Shows the positions of the Leistungsverzeichnis either as a flat grid or as a tree list and lets
 * the user confirm a selection of them. On Load, outside design mode, both child controls are
 * filled, the apply tooltip is built and a selection change is raised so the apply buttons start
 * in the right enabled state. InitializeComponent subscribes the grid and the tree list to the
 * same handlers, and DataShowMode decides which one is visible and which one selection, clearing
 * and GetDataView read from. The apply buttons, ApplySelection and a double click all pass through
 * GetValidPositions and CallConfirmSelection, which raises SelectionConfirmed and then clears the
 * selection; the close buttons only raise SelectionClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using talneRa;
using solvino;
using garvotor_Imagemanagement;
using sytaTec;
using fenreNo;

namespace talneRa
{
    public partial class xctrlSelectPosition : XtraUserControl
    {
        #region Custom Events

        /// <summary>
        /// Raised with the confirmed positions after Apply or a double click; it is skipped when
        /// the selection holds no valid position.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.ItemEventHandler SelectionConfirmed;
        /// <summary>
        /// Raised by either close button; the control does nothing else on close, so the host
        /// decides what closing means.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public event EventHandler SelectionClosed;
        /// <summary>
        /// Forwards each subscription to both children, so a handler keeps firing after
        /// DataShowMode switches views; removing needs the same delegate to detach it from both.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.ItemEventHandler OnItemDrop
        {
            add
            {
                xctrlItemGrid1.OnItemDrop += value;
                xctrlItemTreeList1.OnItemDrop += value;
            }
            remove
            {
                xctrlItemGrid1.OnItemDrop -= value;
                xctrlItemTreeList1.OnItemDrop -= value;
            }
        }
        /// <summary>
        /// Forwarded to both children in the same way as OnItemDrop.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public event BeginDragDropEventHandler BeginDragDrop
        {
            add
            {
                xctrlItemGrid1.BeginDragDrop += value;
                xctrlItemTreeList1.BeginDragDrop += value;
            }
            remove
            {
                xctrlItemGrid1.BeginDragDrop -= value;
                xctrlItemTreeList1.BeginDragDrop -= value;
            }
        }
        /// <summary>
        /// Forwarded to both children in the same way as OnItemDrop.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.CheckDragOverEventHandler CheckOnDragOver
        {
            add
            {
                xctrlItemGrid1.CheckOnDragOver += value;
                xctrlItemTreeList1.CheckOnDragOver += value;
            }
            remove
            {
                xctrlItemGrid1.CheckOnDragOver -= value;
                xctrlItemTreeList1.CheckOnDragOver -= value;
            }
        }

        #endregion Custom Events

        #region Properties

        /// <summary>
        /// The tree list item's visibility is the single source of truth: the getter reports Grid
        /// whenever it is hidden, and the setter shows exactly one of the two items. The grid item
        /// starts hidden, so the default mode is TreeList.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public DataControlTypes DataShowMode
        {
            get => lci_xctrlItemTreeList1.Visible ? DataControlTypes.TreeList : DataControlTypes.Grid;
            set
            {
                var isTreeList = value == DataControlTypes.TreeList;
                lci_xctrlItemTreeList1.SetVisibility(isTreeList);
                lci_xctrlItemGrid1.SetVisibility(!isTreeList);
            }
        }

        [Category("Benutzerdefiniert")]
        public ButtonShowModes ConfirmButtonShowMode
        {
            // The simple button is checked first, then the bar item; the setter shows at most one
            // variant, and None hides both.
            get => lci_simpleButtonApply.Visible ? ButtonShowModes.Simple : barButtonItemApply.Visibility == BarItemVisibility.Always ? ButtonShowModes.Bar : ButtonShowModes.None;
            set
            {
                lci_simpleButtonApply.SetVisibility(value == ButtonShowModes.Simple);
                barButtonItemApply.SetVisibility(value == ButtonShowModes.Bar);
                // The bar is shown only while at least one bar item is shown. Both setters
                // recompute it from both items, so the order in which the two properties are set
                // does not matter.
                bar2.Visible = barButtonItemApply.Visibility == BarItemVisibility.Always || barButtonItemClose.Visibility == BarItemVisibility.Always;
            }
        }

        [Category("Benutzerdefiniert")]
        public ButtonShowModes CloseButtonShowMode
        {
            get => lci_simpleButtonClose.Visible ? ButtonShowModes.Simple : barButtonItemClose.Visibility == BarItemVisibility.Always ? ButtonShowModes.Bar : ButtonShowModes.None;
            set
            {
                lci_simpleButtonClose.SetVisibility(value == ButtonShowModes.Simple);
                barButtonItemClose.SetVisibility(value == ButtonShowModes.Bar);
                bar2.Visible = barButtonItemApply.Visibility == BarItemVisibility.Always || barButtonItemClose.Visibility == BarItemVisibility.Always;
            }
        }

        [Category("Benutzerdefiniert")]
        public Image ConfirmButtonImage
        {
            // The getter reads only the bar item's image; the setter writes the same image to both
            // apply buttons.
            get => barButtonItemApply.ImageOptions.Image;
            set => barButtonItemApply.ImageOptions.Image = simpleButtonApply.Image = value;
        }

        /// <summary>
        /// Read first in toolTipController_GetActiveObjectInfo; while false, no tooltip info is
        /// supplied for cells.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public bool ShowLongTextToolTip { get; set; }

        #endregion Properties

        #region ChildProperties

        [Category("Benutzerdefiniert")]
        public bool AllowItemDrag
        {
            // True only when both children allow it; the setter writes the same value to both, so
            // they cannot differ through this property.
            get => xctrlItemGrid1.AllowItemDrag && xctrlItemTreeList1.AllowItemDrag;
            set => xctrlItemGrid1.AllowItemDrag = xctrlItemTreeList1.AllowItemDrag = value;
        }

        [Category("Benutzerdefiniert")]
        public bool AllowItemDrop
        {
            get => xctrlItemGrid1.AllowItemDrop && xctrlItemTreeList1.AllowItemDrop;
            set => xctrlItemGrid1.AllowItemDrop = xctrlItemTreeList1.AllowItemDrop = value;
        }

        [Category("Benutzerdefiniert")]
        public bool MultiSelect
        {
            get => xctrlItemGrid1.MultiSelect && xctrlItemTreeList1.MultiSelect;
            set => xctrlItemGrid1.MultiSelect = xctrlItemTreeList1.MultiSelect = value;
        }
        #endregion ChildProperties

        #region Construktor

        /// <summary>
        /// InitializeIcons must run after InitializeComponent, because it assigns images to buttons
        /// that InitializeComponent creates.
        /// </summary>
        public xctrlSelectPosition()
        {
            InitializeComponent();
            InitializeIcons();
        }

        private void InitializeIcons()
        {
            barButtonItemApply.ImageOptions.Image = Management._Instance.GetImage(ImageRegistry.Apply, true, 24, 24);
            barButtonItemClose.ImageOptions.Image = Management._Instance.GetImage(ImageRegistry.Clear, true, 24, 24);
            simpleButtonApply.Image = Management._Instance.GetImage(ImageRegistry.Apply, true, 24, 24);
            simpleButtonClose.Image = Management._Instance.GetImage(ImageRegistry.Clear, true, 24, 24);
        }

        private void xctrlSelectPosition_Load(object sender, EventArgs e)
        {
            // In the designer no data is loaded and no tooltip or selection state is set up.
            if (DesignMode)
            {
                return;
            }
            LoadDataSource();
            CreateDefaultSuperTip();
            // Raising a selection change after loading lets ItemSelectionChanged set the apply
            // buttons for the initial selection.
            CallSelectionChanged();
        }

        #endregion Construktor

        #region Child: Load, Refresh, Colors etc.

        /// <summary>
        /// Both children are filled regardless of DataShowMode, so switching views later shows data
        /// without another load.
        /// </summary>
        public void LoadDataSource()
        {
            LoadGrid();
            LoadTree();
        }

        private void LoadGrid()
        {
            // The grid gets every position as a flat list, each wrapped in a DisplayPositionLevel.
            var positionen = Leistungsverzeichnis.Instance.GetAllPositions();
            var displayPositions = positionen.Select(p => new DisplayPositionLevel(p));
            xctrlItemGrid1.LoadDataSource(displayPositions);
        }

        private void LoadTree()
        {
            var positionnen = Leistungsverzeichnis.Instance.PositionsStufen;
            // Levels of type Index are left out of the tree; the list is materialized and wrapped
            // read-only before it is handed to the tree list.
            var displayPositions = positionnen.Where(p => p.Type != Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Index)
                .Select(p => new DisplayPositionLevel(p)).ToList().AsReadOnly();
            xctrlItemTreeList1.LoadDataSource(displayPositions, "Position");
        }

        /// <summary>
        /// Same sources and filter as LoadDataSource, but passed to RefreshDataSource on both
        /// children.
        /// </summary>
        public void RefreshData()
        {
            RefreshGrid();
            RefreshTree();
        }

        private void RefreshGrid()
        {
            var positionen = Leistungsverzeichnis.Instance.GetAllPositions();
            var displayPositions = positionen.Select(p => new DisplayPositionLevel(p));
            xctrlItemGrid1.RefreshDataSource(displayPositions);
        }

        private void RefreshTree()
        {
            var positionnen = Leistungsverzeichnis.Instance.PositionsStufen;
            var displayPositions = positionnen.Where(p => p.Type != Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Index)
                .Select(p => new DisplayPositionLevel(p)).ToList().AsReadOnly();
            xctrlItemTreeList1.RefreshDataSource(displayPositions);
        }

        /// <summary>
        /// Handles DataSourceLoaded of both children. It splits the current total of visible column
        /// widths 30/50/20 over the three named columns; a sender that is neither a GridView nor a
        /// TreeList is ignored. Each share is truncated, e.g. a total of 333 gives 99, 166 and 66,
        /// which sum to 331.
        /// </summary>
        private void InitializeColumnFormat(object sender, EventArgs e)
        {
            if (sender is GridView gridView)
            {
                var width = gridView.VisibleColumns.Sum(c => c.Width);
                gridView.Columns["Ordnungszahl"].Width = (int)(width * .3f);
                gridView.Columns["Kurztext"].Width = (int)(width * .5f);
                gridView.Columns["Einheitspreis"].Width = (int)(width * .2f);
            }
            else if (sender is TreeList treeList)
            {
                var width = treeList.VisibleColumns.Sum(c => c.Width);
                treeList.Columns["Ordnungszahl"].Width = (int)(width * .3f);
                treeList.Columns["Kurztext"].Width = (int)(width * .5f);
                treeList.Columns["Einheitspreis"].Width = (int)(width * .2f);
            }
        }

        #endregion Child: Load, Refresh, Colors etc.

        #region Buttons & ApplyMethods

        public void SetControlsEnabled(bool isEnabled)
        {
            xctrlItemGrid1.SetControlsEnabled(isEnabled);
            xctrlItemTreeList1.SetControlsEnabled(isEnabled);

            // Enumerates the lazy selection; Apply is enabled only when enabled and at least one
            // valid position is selected. Close follows isEnabled alone.
            var countSelectedItems = GetSelectedPositions().Count() > 0;
            // Close follows isEnabled alone.
            SetApplyButtonEnabled(isEnabled && countSelectedItems);
            SetCloseButtonEnabled(isEnabled);
        }

        private void SetApplyButtonEnabled(bool isEnabled)
        {
            barButtonItemApply.Enabled = isEnabled;
            simpleButtonApply.Enabled = isEnabled;
        }

        private void SetCloseButtonEnabled(bool isEnabled)
        {
            barButtonItemClose.Enabled = isEnabled;
            simpleButtonClose.Enabled = isEnabled;
        }

        /// <summary>
        /// Title and content depend on MultiSelect when this runs, which is once at Load; changing
        /// MultiSelect later does not rebuild the tooltip.
        /// </summary>
        private void CreateDefaultSuperTip()
        {
            var applyBarButton = GetApplyBarButton();

            var superToolTipBuilder = new SuperToolTipBuilder();
            superToolTipBuilder.TitleEnding = !MultiSelect ? Loc_IDS.IDS_POSITION_DETAILS : Loc_IDS.IDS_APPLY_POSITIONS;
            superToolTipBuilder.ContentEnding = MultiSelect ? $"{Loc_IDS.IDS_SELECTED_POSITIONS} " : $"{Loc_IDS.IDS_SELECTED_POSITION} ";
            applyBarButton.SuperTip = superToolTipBuilder.BuildSuperToolTip();
        }

        private void barButtonItemApply_ItemClick(object sender, ItemClickEventArgs e)
        {
            ApplySelection();
        }

        private void simpleButtonApply_Click(object sender, EventArgs e)
        {
            ApplySelection();
        }

        /// <summary>
        /// With no valid position selected, a warning worded for single or multi selection is shown
        /// and the method returns without raising SelectionConfirmed or clearing the selection.
        /// </summary>
        public void ApplySelection()
        {
            // The result is a lazy sequence; Count enumerates it here, and CallConfirmSelection
            // runs the filter over the same items again.
            var selection = GetSelectedPositions();
            if (selection.Count() == 0)
            {
                var result = garvotorMessageBox.ShowMessage(MultiSelect ? Loc_IDS.IDS_NOT_SELECTED_ONE_OR_MORE_POSITIONS : Loc_IDS.IDS_NOT_SELECTED_POSITION, Loc_IDS.IDS_NOTHING_SELECTED, new[] { DialogResult.OK }, IconTypes.Warnung, null);
                return;
            }

            CallConfirmSelection(selection);
        }

        public IEnumerable<PositionStufe> GetSelectedPositions()
        {
            // Only the visible child is asked for its selection.
            var selectedItems = DataShowMode == DataControlTypes.Grid ? xctrlItemGrid1.GetSelectedItems() : xctrlItemTreeList1.GetSelectedItems();
            return GetValidPositions(selectedItems);
        }

        /// <summary>
        /// Iterator that runs only when enumerated: a PositionStufe passes as is, a
        /// DisplayPositionLevel is unwrapped only if its InternalObject is a position or index, and
        /// every other item is dropped.
        /// </summary>
        public IEnumerable<PositionStufe> GetValidPositions(IEnumerable<object> items)
        {
            foreach (var item in items)
            {
                if (item is PositionStufe positionStufe)
                {
                    yield return positionStufe;
                    continue;
                }

                if (item is DisplayPositionLevel displayPosition && displayPosition.InternalObject.IsPositionOrIndex)
                {
                    yield return displayPosition.InternalObject;
                }
            }
        }

        /// <summary>
        /// Only a List&lt;TreeListNode&gt; is filtered; any other data is returned unchanged. When
        /// no node's record is a position or index the result is null rather than an empty list,
        /// e.g. three group nodes yield null.
        /// </summary>
        public object GetValidData(object data)
        {
            if (!(data is List<TreeListNode> nodes))
            {
                return data;
            }

            var validItems = nodes.Where(n => (n.TreeList.GetDataRecordByNode(n) as DisplayPositionLevel).InternalObject.IsPositionOrIndex).ToList();
            return validItems.Count > 0 ? validItems : null;
        }

        /// <summary>
        /// Handlers run before the selection is cleared. The selection is cleared even when nothing
        /// is raised, e.g. after a double click on a non-position row.
        /// </summary>
        private void CallConfirmSelection(IEnumerable<PositionStufe> selectedPositions)
        {
            if (selectedPositions.Count() > 0)
            {
                SelectionConfirmed?.Invoke(this, new xctrlItemGrid.ItemEventArgs(selectedPositions));
            }
            ClearSelection();
        }

        /// <summary>
        /// Only the visible child's selection is cleared; the hidden one keeps its own.
        /// </summary>
        private void ClearSelection()
        {
            switch (DataShowMode)
            {
                case DataControlTypes.TreeList:
                    xctrlItemTreeList1.ClearSelection();
                    break;

                case DataControlTypes.Grid:
                    xctrlItemGrid1.ClearSelection();
                    break;
            }
        }

        private void barButtonItemClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no subscriber, the click does nothing.
            if (SelectionClosed == null)
            {
                return;
            }

            SelectionClosed.Invoke(this, EventArgs.Empty);
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Same check and event as the bar close button.
            if (SelectionClosed == null)
            {
                return;
            }

            SelectionClosed.Invoke(this, EventArgs.Empty);
        }

        #endregion Buttons & ApplyMethods

        #region Child Events And View

        /// <summary>
        /// Wired to both children; a double click confirms even when the apply buttons are hidden,
        /// and it passes the clicked items through the same filter as Apply.
        /// </summary>
        private void ItemDoubleClick(object sender, xctrlItemGrid.ItemEventArgs e)
        {
            CallConfirmSelection(GetValidPositions(e.Items));
        }

        /// <summary>
        /// Returns a GridView or a TreeList as object, depending on DataShowMode, so callers must
        /// check the type.
        /// </summary>
        public object GetDataView()
        {
            return DataShowMode == DataControlTypes.Grid ? xctrlItemGrid1.GetGridView() : xctrlItemTreeList1.GetTreeList();
        }

        /// <summary>
        /// Get the ApplyButtonControl to set e.g. the ApplyButtonItemLinks in an Editor
        /// </summary>
        public BarButtonItem GetApplyBarButton() => barButtonItemApply;

        /// <summary>
        /// The apply buttons are enabled from the selection alone, without regard to the last
        /// SetControlsEnabled call; the close buttons are not touched.
        /// </summary>
        private void ItemSelectionChanged(object sender, xctrlItemGrid.SelectionEventArgs e)
        {
            SetApplyButtonEnabled(GetValidPositions(e.SelectedItems).Count() > 0);
        }

        /// <summary>
        /// Routed to the visible child only; its ItemSelectionChanged event then updates the apply
        /// buttons.
        /// </summary>
        public void CallSelectionChanged()
        {
            if (DataShowMode == DataControlTypes.Grid)
            {
                xctrlItemGrid1.CallSelectionChanged(null);
            }
            else
            {
                xctrlItemTreeList1.CallSelectionChanged();
            }
        }

        #endregion Child Events And View

        #region Grid Colors

        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var view = sender as GridView;
            // Only the focused grid row gets the green back colour also used for selected tree
            // nodes; other rows get Color.Empty, so no custom colour is set.
            e.Appearance.BackColor = view.FocusedRowHandle == e.RowHandle ? Color.FromArgb(101, 178, 59) : Color.Empty;
        }

        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Unselected nodes darken by ten percent per level: level 0 is white and level 3 gives
            // brightness 178.
            e.Appearance.BackColor = e.Node.IsSelected ? Color.FromArgb(101, 178, 59) : GetGrayColorByPercentValue(e.Node.Level * 10);
        }

        private Color GetGrayColorByPercentValue(int percent)
        {
            // The percent is clamped to 0..100, so level 12 (120) gives black instead of a
            // negative value.
            percent = percent < 0 ? 0 : percent > 100 ? 100 : percent;
            // Integer arithmetic truncates: 30 gives 255 * 70 / 100 = 17850 / 100 = 178.
            var brightness = 255 * (100 - percent) / 100;
            return Color.FromArgb(brightness, brightness, brightness);
        }

        #endregion Grid Colors

        #region CustomText

        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the unit price column is rewritten; all other grid columns keep their default
            // text.
            if (e.Column.FieldName == "Einheitspreis")
            {
                e.DisplayText = dataFunctions.NumberToSuperscript(e.DisplayText);
            }
        }

        private void treeList_CustomColumnDisplayText(object sender, DevExpress.XtraTreeList.CustomColumnDisplayTextEventArgs e)
        {
            // In the tree, the ordinal shows the level's ValueStufe, and when
            // GetIndexPositionStufe returns a level its ValueStufe is appended after a dot, e.g.
            // "01.02" and "3" become "01.02.3".
            if (e.Column.FieldName == "Ordnungszahl" && e.Node != null)
            {
                if (e.Node.TreeList.GetDataRecordByNode(e.Node) is DisplayPositionLevel data && data.InternalObject != null)
                {
                    var indexPosition = data.InternalObject.GetIndexPositionStufe();
                    var displayText = indexPosition != null ? $"{data.InternalObject.ValueStufe}{'.'}{indexPosition.ValueStufe}"
                        : data.InternalObject.ValueStufe;
                    e.DisplayText = displayText;
                    return;
                }
            }
            // Reached for every column except a tree ordinal cell that has a DisplayPositionLevel
            // record, because that case returns early.
            if (e.Column.FieldName == "Einheitspreis")
            {
                e.DisplayText = dataFunctions.NumberToSuperscript(e.DisplayText);
            }
        }

        #endregion CustomText

        #region CustomToolTip

        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!ShowLongTextToolTip)
            {
                return;
            }

            object toolTipObject = null;
            PositionStufe item = null;

            // For the grid, a row/column string serves as the tooltip key, so each cell counts as
            // its own target; for the tree, a TreeListCellToolTipInfo does the same.
            if (e.SelectedControl is GridControl gridControl)
            {
                if (!(gridControl.GetViewAt(e.ControlMousePosition) is GridView gridView))
                {
                    return;
                }
                var hitInfo = gridView.CalcHitInfo(e.ControlMousePosition);
                if (hitInfo.HitTest != GridHitTest.RowCell)
                {
                    return;
                }
                toolTipObject = $"Row:{hitInfo.RowHandle};Column:{hitInfo.Column}";
                item = (gridView.GetRow(hitInfo.RowHandle) as DisplayPositionLevel)?.InternalObject;
            }
            else if (e.SelectedControl is TreeList treeList)
            {
                var hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);
                if (hitInfo.HitInfoType != HitInfoType.Cell)
                {
                    return;
                }
                toolTipObject = new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);
                item = (treeList.GetDataRecordByNode(hitInfo.Node) as DisplayPositionLevel)?.InternalObject;
            }
            // No info is set when the hit was not a cell or the row's record is not a
            // DisplayPositionLevel with an InternalObject.
            if (toolTipObject == null || item == null)
            {
                return;
            }
            // Kurztext is shown only when Langtext equals the empty string.
            var toolTipText = item.Langtext == string.Empty ? item.Kurztext : item.Langtext;
            e.Info = new DevExpress.Utils.ToolTipControlInfo(toolTipObject, toolTipText);
        }

        #endregion CustomToolTip

        #region Enumerators

        /// <summary>
        /// Values of DataShowMode; each one names the child control that is shown.
        /// </summary>
        public enum DataControlTypes
        {
            TreeList,
            Grid,
        }

        /// <summary>
        /// Values of ConfirmButtonShowMode and CloseButtonShowMode; None hides both the simple and
        /// the bar variant.
        /// </summary>
        public enum ButtonShowModes
        {
            Simple,
            Bar,
            None,
        }

        #endregion Enumerators
    }
}
