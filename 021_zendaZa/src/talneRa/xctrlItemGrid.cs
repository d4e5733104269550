/*
 * Wraps a grid with one main view and optional detail views in a reusable control that reports
 * selection, double-clicks and drops as events carrying row objects instead of row handles. Data
 * enters through LoadDataSource or RefreshDataSource. Selection, filter and focus changes in any
 * view are funnelled into CallSelectionChanged, which caches the selection and raises
 * ItemSelectionChanged. The _selectionChangedEventEnabled flag mutes that path while the data
 * source is replaced and between a left mouse press and release, where MouseUp raises the event
 * only if the selection really changed. Drag-and-drop is a behavior attached per view, with the
 * main view's settings copied to detail views that qualify.
 */
using DevExpress.Portable.Input;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.DragDrop;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace talneRa
{
	public class xctrlItemGrid : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Snapshot of the selection as of the last CallSelectionChanged call. gridView_MouseUp
		/// compares the current selection against it to decide whether a change happened during a
		/// click.
		/// </summary>
		IReadOnlyList<object> _selectedItems;
		/// <summary>
		/// Behavior of the main view, fetched once after InitializeComponent. It stays the source
		/// of truth for AllowItemDrag and AllowItemDrop even while it is detached from the view.
		/// </summary>
		DevExpress.Utils.DragDrop.DragDropBehavior _mainDragDropBehavior;
		bool _allowDragDropBehaviorOnDetailViews;
		/// <summary>
		/// When false, the selection, focus and mouse-up paths skip CallSelectionChanged. Cleared
		/// during data source assignment and from a left press on a row cell until the matching
		/// mouse-up.
		/// </summary>
		bool _selectionChangedEventEnabled;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraGrid.GridControl gridControlItems;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
		private DevExpress.Utils.DragDrop.DragDropEvents dragDropEvents1;
		private DevExpress.Utils.ToolTipController toolTipController1;

		#region Delegates and EventArgs
		public delegate bool CheckDragOverEventHandler(object sender, DragOverEventArgs e);
		public delegate void ItemEventHandler(object sender, ItemEventArgs e);
		public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

		/// <summary>
		/// Copies the given sequence into a read-only list at construction, so lazy queries passed
		/// in are evaluated once, at the moment the event is raised.
		/// </summary>
		public class ItemEventArgs
		{
			public ItemEventArgs(IEnumerable<object> items)
			{
				Items = items.ToList().AsReadOnly();
			}

			public IReadOnlyList<object> Items { get; }
		}

		/// <summary>
		/// Both sequences are materialised when the args are built, so handlers see fixed lists
		/// even if the grid changes afterwards.
		/// </summary>
		public class SelectionEventArgs
		{
			public SelectionEventArgs(IEnumerable<object> selectedItems, IEnumerable<object> filteredItems)
			{
				SelectedItems = selectedItems.ToList().AsReadOnly();
				FilteredItems = filteredItems.ToList().AsReadOnly();
			}

			public IReadOnlyList<object> SelectedItems { get; }

			public IReadOnlyList<object> FilteredItems { get; }
		}
		#endregion

		#region Events
		[Category("Benutzerdefiniert")]
		public event EventHandler DataSourceLoaded;

		[Category("Benutzerdefiniert")]
		public event CheckDragOverEventHandler CheckOnDragOver;

		[Category("Benutzerdefiniert")]
		public event ItemEventHandler OnItemDrop;

		[Category("Benutzerdefiniert")]
		public event SelectionEventHandler ItemSelectionChanged;

		[Category("Benutzerdefiniert")]
		public event SelectionEventHandler GridOnMouseFocus;

		[Category("Benutzerdefiniert")]
		public event ItemEventHandler ItemDoubleClick;

		/// <summary>
		/// The following events forward subscriptions directly to the inner components, so handlers
		/// receive the grid's or behavior's own senders and arguments.
		/// </summary>
		[Category("Benutzerdefiniert")]
		public event DevExpress.Utils.DragDrop.BeginDragDropEventHandler BeginDragDrop
		{
			add { dragDropEvents1.BeginDragDrop += value; }
			remove { dragDropEvents1.BeginDragDrop -= value; }
		}

		[Category("Benutzerdefiniert")]
		public event EventHandler StartGrouping
		{
			add { gridViewItems.StartGrouping += value; }
			remove { gridViewItems.StartGrouping -= value; }
		}

		[Category("Benutzerdefiniert")]
		public event EventHandler EndGrouping
		{
			add { gridViewItems.EndGrouping += value; }
			remove { gridViewItems.EndGrouping -= value; }
		}

		[Category("Benutzerdefiniert")]
		public event DevExpress.XtraGrid.PaintExEventHandler PaintGrid
		{
			add { gridControlItems.PaintEx += value; }
			remove { gridControlItems.PaintEx -= value; }
		}

		[Category("Benutzerdefiniert")]
		public event EventHandler TopRowChanged
		{
			add { gridViewItems.TopRowChanged += value; }
			remove { gridViewItems.TopRowChanged -= value; }
		}

		[Category("Benutzerdefiniert")]
		public event RowCellStyleEventHandler RowCellStyle
		{
			add { gridViewItems.RowCellStyle += value; }
			remove { gridViewItems.RowCellStyle -= value; }
		}

		[Category("Benutzerdefiniert")]
		public event DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler CustomColumnDisplayText
		{
			add { gridViewItems.CustomColumnDisplayText += value; }
			remove { gridViewItems.CustomColumnDisplayText -= value; }
		}

		[Category("Benutzerdefiniert")]
		public event DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo
		{
			add { toolTipController1.GetActiveObjectInfo += value; }
			remove { toolTipController1.GetActiveObjectInfo -= value; }
		}
		#endregion

		#region Properties	
		[Category("Benutzerdefiniert")]
		public bool AllowItemDrag
		{
			// Returns false when no main behavior was found. Otherwise it reports the main view's
			// setting, even for detail views.
			get
			{
				return (_mainDragDropBehavior != null) && _mainDragDropBehavior.Properties.AllowDrag;
			}
			set
			{
				if (_mainDragDropBehavior != null)
				{
					_mainDragDropBehavior.Properties.AllowDrag = value;
				}

				// Pushes the new value to every registered view and attaches or detaches behaviors
				// as required.
				ChangeDragDropBehavior();
			}
		}

		[Category("Benutzerdefiniert")]
		public bool AllowItemDrop
		{
			get
			{
				return (_mainDragDropBehavior != null) && _mainDragDropBehavior.Properties.AllowDrop;
			}
			set
			{
				if (_mainDragDropBehavior != null)
				{
					_mainDragDropBehavior.Properties.AllowDrop = value;
				}

				ChangeDragDropBehavior();
			}
		}

		[Category("Benutzerdefiniert")]
		public bool MultiSelect
		{
			get { return gridViewItems.OptionsSelection.MultiSelect; }
			set { gridViewItems.OptionsSelection.MultiSelect = value; }
		}

		[Category("Benutzerdefiniert")]
		public bool ShowDetailViews
		{
			// The grid flag is inverted: showing detail views means not restricting the grid to
			// predefined details.
			get { return !gridControlItems.ShowOnlyPredefinedDetails; }
			set { gridControlItems.ShowOnlyPredefinedDetails = !value; }
		}

		[Category("Benutzerdefiniert")]
		public bool AllowDragDropBehaviorOnDetailViews
		{
			get { return _allowDragDropBehaviorOnDetailViews; }
			set
			{
				_allowDragDropBehaviorOnDetailViews = value;
				ChangeDragDropBehavior();
			}
		}
		#endregion

		#region Constructor
		public xctrlItemGrid()
		{
			InitializeComponent();

			InitializeFields();
		}

		/// <summary>
		/// Must run after InitializeComponent, because it reads the drag-drop behavior that
		/// InitializeComponent registers on the main view.
		/// </summary>
		private void InitializeFields()
		{
			_selectedItems = new List<object>().AsReadOnly();
			_mainDragDropBehavior = behaviorManager1.GetBehavior<DragDropBehavior>(gridViewItems);
			_allowDragDropBehaviorOnDetailViews = true;
			_selectionChangedEventEnabled = true;
		}
		#endregion

		/// <summary>
		/// Unlike RefreshDataSource, this also raises DataSourceLoaded, with the main view as
		/// sender.
		/// </summary>
		public void LoadDataSource(object itemSource)
		{
			RefreshDataSource(itemSource);
			DataSourceLoaded?.Invoke(gridViewItems, EventArgs.Empty);
		}

		public void RefreshDataSource(object itemSource)
		{
			// Muting notifications here keeps the focus and selection churn caused by rebinding
			// from raising ItemSelectionChanged. Callers wanting a notification must call
			// CallSelectionChanged themselves.
			_selectionChangedEventEnabled = false;
			gridControlItems.DataSource = itemSource;
			_selectionChangedEventEnabled = true;
		}

		/// <summary>
		/// Moves keyboard focus into a freshly expanded detail view, so the selection APIs, which
		/// read the focused view, act on it.
		/// </summary>
		private void gridView_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
		{
			var masterView = sender as GridView;
			var detailView = masterView.GetDetailView(e.RowHandle, e.RelationIndex) as GridView;

			if (detailView == null)
				return;

			if (detailView.IsFocusedView)
				return;

			detailView.Focus();
		}

		/// <summary>
		/// Returns focus to the master view after a collapse, unless it already has it.
		/// </summary>
		private void gridView_MasterRowCollapsed(object sender, CustomMasterRowEventArgs e)
		{
			var masterView = sender as GridView;

			if (masterView.IsFocusedView)
				return;

			masterView.Focus();
		}

		/// <summary>
		/// Detail views are created at run time, so they receive the same mouse, selection, filter
		/// and menu handlers that InitializeComponent wires to the main view. The drag-drop
		/// behavior is attached only when GetDragDropBehaviorValid allows it. The first row of the
		/// new view is selected.
		/// </summary>
		private void gridControlItems_ViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
		{
			if (!e.View.IsDetailView)
				return;

			if (GetDragDropBehaviorValid(e.View))
				behaviorManager1.Attach<DragDropBehavior>(e.View);

			e.View.MouseDown += new MouseEventHandler(gridView_MouseDown);
			e.View.MouseUp += new MouseEventHandler(gridView_MouseUp);
			e.View.DoubleClick += new EventHandler(gridView_DoubleClick);

			GridView detailView = (e.View as GridView);

			if (detailView == null)
				return;

			detailView.MasterRowExpanded += new CustomMasterRowEventHandler(gridView_MasterRowExpanded);
			detailView.MasterRowCollapsed += new CustomMasterRowEventHandler(gridView_MasterRowCollapsed);
			detailView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridView_SelectionChanged);
			detailView.ColumnFilterChanged += new EventHandler(gridView_ColumnFilterChanged);
			detailView.PopupMenuShowing += new PopupMenuShowingEventHandler(gridView_PopupMenuShowing);

			detailView.SelectRow(0);
		}

		/// <summary>
		/// Mirrors gridControlItems_ViewRegistered. The behavior is detached unconditionally,
		/// whether or not it was attached.
		/// </summary>
		private void gridControlItems_ViewRemoved(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
		{
			if (!e.View.IsDetailView)
				return;

			behaviorManager1.Detach<DragDropBehavior>(e.View);
			e.View.MouseDown -= new MouseEventHandler(gridView_MouseDown);
			e.View.MouseUp -= new MouseEventHandler(gridView_MouseUp);
			e.View.DoubleClick -= new EventHandler(gridView_DoubleClick);

			GridView detailView = (e.View as GridView);

			if (detailView == null)
				return;

			detailView.MasterRowExpanded -= new CustomMasterRowEventHandler(gridView_MasterRowExpanded);
			detailView.MasterRowCollapsed -= new CustomMasterRowEventHandler(gridView_MasterRowCollapsed);
			detailView.SelectionChanged -= new DevExpress.Data.SelectionChangedEventHandler(gridView_SelectionChanged);
			detailView.ColumnFilterChanged -= new EventHandler(gridView_ColumnFilterChanged);
			detailView.PopupMenuShowing -= new PopupMenuShowingEventHandler(gridView_PopupMenuShowing);
		}

		/// <summary>
		/// Reapplies the drag and drop settings to every view the grid holds. Qualifying views get
		/// the behavior with the main view's AllowDrag and AllowDrop copied in; the others lose it.
		/// If a behavior cannot be fetched right after attaching, the method returns, and the
		/// remaining views keep their current state.
		/// </summary>
		public void ChangeDragDropBehavior()
		{
			foreach (DevExpress.XtraGrid.Views.Base.BaseView view in gridControlItems.Views)
			{
				if (GetDragDropBehaviorValid(view))
				{
					behaviorManager1.Attach<DragDropBehavior>(view);
					var dragDropBehavior = behaviorManager1.GetBehavior<DragDropBehavior>(view);
					if (dragDropBehavior == null)
						return;
					dragDropBehavior.Properties.AllowDrag = AllowItemDrag;
					dragDropBehavior.Properties.AllowDrop = AllowItemDrop;
				}
				else
				{
					behaviorManager1.Detach<DragDropBehavior>(view);
				}
			}
		}

		/// <summary>
		/// The main view qualifies whenever drag or drop is allowed. A detail view additionally
		/// needs AllowDragDropBehaviorOnDetailViews to be set.
		/// </summary>
		private bool GetDragDropBehaviorValid(DevExpress.XtraGrid.Views.Base.BaseView view)
		{
			if (view.IsDetailView)
			{
				if (_allowDragDropBehaviorOnDetailViews)
				{
					return AllowItemDrag || AllowItemDrop;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return AllowItemDrag || AllowItemDrop;
			}
		}

		private void gridControlItems_FocusedViewChanged(object sender, DevExpress.XtraGrid.ViewFocusEventArgs e)
		{
			if (!_selectionChangedEventEnabled)
				return;

			CallSelectionChanged();
		}

		public void SetControlsEnabled(bool isEnabled)
		{
			gridControlItems.Enabled = isEnabled;
		}

		public IEnumerable<object> GetSelectedItems()
		{
			return GetSelectedItems(gridControlItems.FocusedView as GridView);
		}

		/// <summary>
		/// Group rows are filtered out via IsDataRow. The result is a lazy query that is
		/// re-evaluated against the view each time it is enumerated.
		/// </summary>
		private IEnumerable<object> GetSelectedItems(GridView gridView)
		{
			if (gridView == null)
				return new List<object>();

			return gridView.GetSelectedRows()
				.Where(r => gridView.IsDataRow(r))
				.Select(r => gridView.GetRow(r));
		}

		public IEnumerable<object> GetFilteredItems()
		{
			GridView gridView = gridControlItems.FocusedView as GridView;
			return GetFilteredItems(gridView);
		}

		/// <summary>
		/// Walks the visible data rows in display order, so rows hidden by the current filter are
		/// excluded.
		/// </summary>
		private IEnumerable<object> GetFilteredItems(GridView gridView)
		{
			if (gridView == null)
				yield break;

			for (int rowHandle = 0; rowHandle < gridView.DataRowCount; rowHandle++)
			{
				if (gridView.IsDataRow(rowHandle))
				{
					yield return gridView.GetRow(rowHandle);
				}
			}
		}

		/// <summary>
		/// Picks the row after the last selected one, or failing that the row before the first
		/// selected one. Example: with handles [3, 4] selected it returns row 5; if row 5 gives
		/// null, it returns row 2. With no selection, both handles default to 0, giving row 1 or
		/// else row -1.
		/// </summary>
		public object GetNextItem()
		{
			GridView gridView = gridControlItems.FocusedView as GridView;

			if (gridView == null)
				return null;

			var selectedRowHandles = gridView.GetSelectedRows();
			var firstSelectedRowHandle = selectedRowHandles.FirstOrDefault();
			var lastSelectedRowHandle = selectedRowHandles.LastOrDefault();
			var lastItem = gridView.GetRow(firstSelectedRowHandle - 1);
			var nextItem = gridView.GetRow(lastSelectedRowHandle + 1);

			if (nextItem == null)
			{
				return lastItem ?? null;
			}
			else
			{
				return nextItem;
			}
		}

		public int[] GetSelectedRowHandles()
		{
			return GetSelectedRowHandles(gridControlItems.FocusedView as GridView);
		}

		private int[] GetSelectedRowHandles(GridView gridView)
		{
			if (gridView == null)
				return null;

			return gridView.GetSelectedRows();
		}

		public GridView GetGridView()
		{
			return gridViewItems;
		}

		/// <summary>
		/// Searches every view for the first row whose object equals the item, and returns a screen
		/// point at the row's left edge, half a row below its bottom. Example: a row at Y 40 with
		/// height 20 yields Y 40 + 20 + 10 = 70 in grid coordinates. Point.Empty is returned for
		/// null, no match, or a row without layout info.
		/// </summary>
		public Point GetItemCoordinate(object item)
		{
			if (item == null)
				return Point.Empty;

			foreach (GridView gridView in gridControlItems.ViewCollection)
			{
				for (int rowHandle = 0; rowHandle < gridView.DataRowCount; rowHandle++)
				{
					if (gridView.IsDataRow(rowHandle))
					{
						if (gridView.GetRow(rowHandle).Equals(item))
						{
							GridRowInfo info = (gridView.GetViewInfo() as GridViewInfo).GetGridRowInfo(rowHandle);

							if (info == null)
								return Point.Empty;

							int Y = info.Bounds.Location.Y + info.Bounds.Height + info.Bounds.Height / 2;

							return gridControlItems.PointToScreen(new Point(info.Bounds.Location.X, Y));
						}
					}
				}
			}

			return Point.Empty;
		}

		/// <summary>
		/// A drop is accepted only when a CheckOnDragOver subscriber returns true, so with no
		/// subscriber every drag is cancelled. Accepted drags show one indicator that covers the
		/// whole data area beneath the group panel and column header. Example: view height 300,
		/// header 20, group panel 30 gives a 250-pixel indicator starting 50 pixels below the
		/// view's top.
		/// </summary>
		private void dragDropEvents_DragOver(object sender, DragOverEventArgs e)
		{
			if (CheckOnDragOver != null && CheckOnDragOver.Invoke(this, e))
			{
				e.Default();
				var gridView = e.Target as GridView;
				e.Action = DragDropActions.Move;
				e.InsertType = InsertType.Before;
				e.Cursor = DragAndDropCursors.GetCursor(PortableDragDropEffects.Move).ToPlatform();
				var parent = gridView.GetViewInfo() as GridViewInfo;
				e.InsertIndicatorSize = new Size(parent.Bounds.Width, parent.Bounds.Height - parent.ViewRects.ColumnPanelActual.Height - parent.ViewRects.GroupPanel.Height);
				e.InsertIndicatorLocation = gridView.GridControl.PointToScreen(new Point(parent.Bounds.X, parent.Bounds.Y + parent.ViewRects.ColumnPanelActual.Height + parent.ViewRects.GroupPanel.Height));
				e.Handled = true;
			}
			else
			{
				e.Action = DragDropActions.Cancel;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Turns the drag payload into row objects. A grid source sends row handles, resolved
		/// against the source view; a TreeList source sends nodes, resolved to their data records.
		/// Any other source yields an empty list, but OnItemDrop is still raised.
		/// </summary>
		private void dragDropEvents_DragDrop(object sender, DragDropEventArgs e)
		{
			if (e.Action != DragDropActions.Move)
				return;

			IEnumerable<object> items = new List<object>();
			var source = e.Source;
			var sourceView = source as DevExpress.XtraGrid.Views.Base.BaseView;

			if (sourceView != null)
			{
				items = e.GetData<int[]>().Select(h => sourceView.GetRow(h));
			}
			else if (e.Source is DevExpress.XtraTreeList.TreeList)
			{
				items = e.GetData<List<TreeListNode>>().Select(n => n.TreeList.GetDataRecordByNode(n));
			}

			OnItemDrop?.Invoke(this, new ItemEventArgs(items));
			e.Handled = true;
		}

		/// <summary>
		/// Matched items are removed from the caller's list, so the list is modified and an object
		/// is selected in at most one view. Scanning stops once the list is empty. Without
		/// addSelection, each view's existing selection is cleared first. Afterwards each view
		/// focuses its first selected row, or row 0 when none was selected.
		/// </summary>
		public void SelectItems(List<object> itemList, bool addSelection = false)
		{
			if (itemList.Count == 0)
				return;

			foreach (GridView gridView in gridControlItems.ViewCollection)
			{
				gridView.BeginSelection();

				if (!addSelection)
					gridView.ClearSelection();

				for (int i = 0; i < gridView.DataRowCount; i++)
				{
					if (itemList.Count == 0)
						break;

					int index = itemList.FindIndex(o => gridView.GetRow(i).Equals(o));

					if (index >= 0)
					{
						gridView.SelectRow(i);
						itemList.RemoveAt(index);
					}
				}

				gridView.EndSelection();
				gridView.FocusedRowHandle = gridView.GetSelectedRows().FirstOrDefault();
			}
		}

		public void ClearSelection()
		{
			gridControlItems.ViewCollection.OfType<GridView>().ForEach(gv => gv.ClearSelection());
		}

		/// <summary>
		/// Reports the selection of the view that raised the event, rather than the focused view.
		/// </summary>
		private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			if (!_selectionChangedEventEnabled)
				return;

			CallSelectionChanged(sender as GridView);
		}

		/// <summary>
		/// Any left press on a row cell in multi-select mode mutes selection notifications until
		/// MouseUp, even when the checks below return early.
		/// </summary>
		private void gridView_MouseDown(object sender, MouseEventArgs e)
		{
			if (!MultiSelect || e.Button != MouseButtons.Left)
				return;

			var gridView = sender as GridView;
			GridHitInfo hit = gridView.CalcHitInfo(e.Location);

			if (hit.HitTest != GridHitTest.RowCell)
				return;

			_selectionChangedEventEnabled = false;

			if (!gridView.IsMasterRow(hit.RowHandle) && gridView.IsDetailView)
				return;

			if (!GetDragDropBehaviorValid(gridView))
				return;

			//Mehrfachselektion bei drag&drop aufheben
			if (hit.HitTest == GridHitTest.RowCell && Control.ModifierKeys != Keys.Control && Control.ModifierKeys != Keys.Shift)
			{
				gridView.ClearSelection();
			}
		}

		/// <summary>
		/// Runs only if MouseDown muted notifications. The two Except checks compare the cached
		/// selection and the current one as sets, ignoring order. Example: a cached {A, B} against
		/// a current {B} leaves A on the first side, so the event fires.
		/// </summary>
		private void gridView_MouseUp(object sender, MouseEventArgs e)
		{
			if (!MultiSelect || e.Button != MouseButtons.Left)
				return;

			if (_selectionChangedEventEnabled)
				return;

			var gridView = sender as GridView;
			bool isAllSourceSelected = _selectedItems.Except(GetSelectedItems(gridView)).Count() == 0;
			bool isAllTargetSelected = GetSelectedItems(gridView).Except(_selectedItems).Count() == 0;

			if (!isAllSourceSelected || !isAllTargetSelected)
				CallSelectionChanged(sender as GridView);

			_selectionChangedEventEnabled = true;
		}

		/// <summary>
		/// Raises ItemDoubleClick with the focused view's selection when a data row is hit. In
		/// multi-select mode, a double-click on a group row selects all rows. So does one in a data
		/// row outside a cell, if nobody handles ItemDoubleClick.
		/// </summary>
		private void gridView_DoubleClick(object sender, EventArgs e)
		{
			var gridView = sender as GridView;
			DXMouseEventArgs args = DXMouseEventArgs.GetMouseArgs(gridView.GridControl, e);

			if (args.Button != MouseButtons.Left)
				return;

			GridHitInfo hit = gridView.CalcHitInfo(args.Location);

			if (hit.InDataRow && ItemDoubleClick != null)
				ItemDoubleClick.Invoke(this, new ItemEventArgs(GetSelectedItems()));

			if (!MultiSelect)
				return;

			if (hit.HitTest == GridHitTest.GroupRowCell || (hit.InDataRow && hit.HitTest != GridHitTest.RowCell && ItemDoubleClick == null))
			{
				gridView.SelectAll();
				args.Handled = true;
			}
		}

		/// <summary>
		/// A filter change alters the filtered item list, so subscribers are notified even though
		/// the selection may be unchanged.
		/// </summary>
		private void gridView_ColumnFilterChanged(object sender, EventArgs e)
		{
			CallSelectionChanged(sender as GridView);
		}

		private void gridControlItems_Enter(object sender, EventArgs e)
		{
			CallOnMouseFocus();
		}

		private void gridControlItems_MouseHover(object sender, EventArgs e)
		{
			CallOnMouseFocus();
		}

		/// <summary>
		/// With no view given, the focused view is used. The selection is cached in _selectedItems
		/// for the comparison in gridView_MouseUp.
		/// </summary>
		public void CallSelectionChanged(GridView gridView = null)
		{
			_selectedItems = gridView == null ? GetSelectedItems().ToList().AsReadOnly() : GetSelectedItems(gridView).ToList().AsReadOnly();
			var filteredItems = gridView == null ? GetFilteredItems() : GetFilteredItems(gridView);
			ItemSelectionChanged?.Invoke(this, new SelectionEventArgs(_selectedItems, filteredItems));
		}

		/// <summary>
		/// Raised on entering or hovering over the grid, with the focused view's selection and
		/// filtered rows.
		/// </summary>
		private void CallOnMouseFocus()
		{
			if (GridOnMouseFocus == null)
				return;

			GridOnMouseFocus.Invoke(this, new SelectionEventArgs(GetSelectedItems(), GetFilteredItems()));
		}

		/// <summary>
		/// In the footer summary menu, the Max and Min entries are hidden and a separator is placed
		/// before Average. Every other menu gets the filter item from GeneratePopupMenus, but only
		/// when a data cell was clicked.
		/// </summary>
		void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == GridMenuType.Summary)
			{
				foreach (var menu in Enum.GetValues(typeof(GridStringId)))
				{
					if (((GridStringId)menu) == GridStringId.MenuFooterMax || ((GridStringId)menu) == GridStringId.MenuFooterMin)
					{
						GetMenuItemByStringID(e.Menu, ((GridStringId)menu)).Visible = false;
					}
					else if (((GridStringId)menu) == GridStringId.MenuFooterAverage)
					{
						GetMenuItemByStringID(e.Menu, ((GridStringId)menu)).BeginGroup = true;
					}
				}
			}
			else
			{
				if (GetContextGridHitValid(e.HitInfo))
				{
					GeneratePopupMenus(e.HitInfo).ForEach(m => e.Menu.Items.Add(m));
				}
			}
		}

		/// <summary>
		/// Finds a menu entry by comparing its caption with the active localized text for the id.
		/// It returns null when no caption matches.
		/// </summary>
		DXMenuItem GetMenuItemByStringID(DXPopupMenu menu, GridStringId menuID)
		{
			return menu.Items.FirstOrDefault(i => i.Caption == GridLocalizer.Active.GetLocalizedString(menuID));
		}

		/// <summary>
		/// The column named ColumnCustomSort is excluded from the filter-by-cell menu.
		/// </summary>
		private bool GetContextGridHitValid(GridHitInfo gridHit)
		{
			if (!gridHit.InDataRow || !gridHit.InRowCell)
				return false;

			if (gridHit.Column.Name == "ColumnCustomSort")
				return false;

			return true;
		}

		/// <summary>
		/// Builds one menu item that copies the clicked cell into the auto-filter row. Boolean
		/// values are written as-is and everything else as display text. The icon reflects the
		/// column's auto-filter condition: an explicit setting wins, otherwise string columns and
		/// display-text filtering use Contains and other columns use Equals.
		/// </summary>
		IEnumerable<DXMenuItem> GeneratePopupMenus(GridHitInfo hit)
		{
			var displayText = hit.View.GetRowCellDisplayText(hit.RowHandle, hit.Column);
			var hitObj = hit.View.GetRowCellValue(hit.RowHandle, hit.Column);

			AutoFilterCondition autoFilter;

			if (hit.Column.OptionsFilter.AutoFilterCondition != AutoFilterCondition.Default)
			{
				autoFilter = hit.Column.OptionsFilter.AutoFilterCondition;
			}
			else
			{
				autoFilter = hit.Column.ColumnType == typeof(string) || hit.Column.FilterMode == ColumnFilterMode.DisplayText ? AutoFilterCondition.Contains : AutoFilterCondition.Equals;
			}

			yield return new DXMenuItem("Nach '" + displayText + "' filtern", delegate
			{
				hit.View.SetRowCellValue(GridControl.AutoFilterRowHandle, hit.Column, hitObj is bool ? hitObj : displayText);

			}, FilterControl.GetClauseImageByType(LookAndFeel, autoFilter.ToString()));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and grid, and wires the main view's handlers. It also registers a
		/// drag-drop behavior on the main view that reports through dragDropEvents1, whose DragOver
		/// and DragDrop are handled above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.gridControlItems = new DevExpress.XtraGrid.GridControl();
			this.gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
			this.dragDropEvents1 = new DevExpress.Utils.DragDrop.DragDropEvents(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.gridControlItems);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(600, 350);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// gridControlItems
			// 
			this.gridControlItems.Location = new System.Drawing.Point(0, 0);
			this.gridControlItems.MainView = this.gridViewItems;
			this.gridControlItems.Name = "gridControlItems";
			this.gridControlItems.Size = new System.Drawing.Size(600, 350);
			this.gridControlItems.TabIndex = 4;
			this.gridControlItems.ToolTipController = this.toolTipController1;
			this.gridControlItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewItems});
			this.gridControlItems.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(this.gridControlItems_ViewRegistered);
			this.gridControlItems.ViewRemoved += new DevExpress.XtraGrid.ViewOperationEventHandler(this.gridControlItems_ViewRemoved);
			this.gridControlItems.FocusedViewChanged += new DevExpress.XtraGrid.ViewFocusEventHandler(this.gridControlItems_FocusedViewChanged);
			this.gridControlItems.Enter += new System.EventHandler(this.gridControlItems_Enter);
			this.gridControlItems.MouseHover += new System.EventHandler(this.gridControlItems_MouseHover);
			// 
			// gridViewItems
			// 
			this.behaviorManager1.SetBehaviors(this.gridViewItems, new DevExpress.Utils.Behaviors.Behavior[] {
			((DevExpress.Utils.Behaviors.Behavior)(DevExpress.Utils.DragDrop.DragDropBehavior.Create(typeof(DevExpress.XtraGrid.Extensions.ColumnViewDragDropSource), true, true, true, true, this.dragDropEvents1)))});
			this.gridViewItems.DetailTabHeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
			this.gridViewItems.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewItems.GridControl = this.gridControlItems;
			this.gridViewItems.Name = "gridViewItems";
			this.gridViewItems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewItems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewItems.OptionsBehavior.AutoExpandAllGroups = true;
			this.gridViewItems.OptionsBehavior.Editable = false;
			this.gridViewItems.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
			this.gridViewItems.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridViewItems.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewItems.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
			this.gridViewItems.OptionsView.ShowAutoFilterRow = true;
			this.gridViewItems.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
			this.gridViewItems.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.gridView_MasterRowExpanded);
			this.gridViewItems.MasterRowCollapsed += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.gridView_MasterRowCollapsed);
			this.gridViewItems.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
			this.gridViewItems.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
			this.gridViewItems.ColumnFilterChanged += new System.EventHandler(this.gridView_ColumnFilterChanged);
			this.gridViewItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
			this.gridViewItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseUp);
			this.gridViewItems.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(600, 350);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gridControlItems;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem1.Size = new System.Drawing.Size(600, 350);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// dragDropEvents1
			// 
			this.dragDropEvents1.DragOver += new DevExpress.Utils.DragDrop.DragOverEventHandler(this.dragDropEvents_DragOver);
			this.dragDropEvents1.DragDrop += new DevExpress.Utils.DragDrop.DragDropEventHandler(this.dragDropEvents_DragDrop);
			// 
			// xctrlItemGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "xctrlItemGrid";
			this.Size = new System.Drawing.Size(600, 350);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
