// Stand-in for DevExpress GridControl: hosts a WinForms DataGridView on which the main view shows its rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Hosts a DataGridView that fills the control and re-raises its mouse, key, drag and paint
    /// events as the control's own, with mouse positions converted into control coordinates. The
    /// main view fills and refreshes that DataGridView from the data source. ListChanged notices
    /// from an IBindingList source reach the main view only while no BeginUpdate is pending and the
    /// view is not making its own change. An ItemChanged notice refreshes cells only, and any other
    /// notice reloads the data.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        internal readonly DataGridView Grid;
        object dataSource;
        BaseView mainView;
        int updateCount;
        bool initializing;

        public GridControl()
        {
            Grid = new GridDataGridView(this) { Dock = DockStyle.Fill };
            ViewCollection = new BaseViewCollection(this);
            LevelTree = new GridLevelNode();
            RepositoryItems = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
            EmbeddedNavigator = new GridControlNavigator();
            Controls.Add(Grid);
            ForwardInput();
        }

        void ForwardInput()
        {
            Grid.MouseDown += (s, e) => OnMouseDown(Translate(e));
            Grid.MouseUp += (s, e) => OnMouseUp(Translate(e));
            Grid.MouseMove += (s, e) => OnMouseMove(Translate(e));
            Grid.MouseClick += (s, e) => OnMouseClick(Translate(e));
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.KeyDown += (s, e) => { ProcessGridKey?.Invoke(this, e); if (!e.Handled) OnKeyDown(e); };
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.DragEnter += (s, e) => OnDragEnter(e);
            Grid.DragOver += (s, e) => OnDragOver(e);
            Grid.DragDrop += (s, e) => OnDragDrop(e);
            Grid.DragLeave += (s, e) => OnDragLeave(e);
            Grid.GiveFeedback += (s, e) => OnGiveFeedback(e);
            Grid.QueryContinueDrag += (s, e) => OnQueryContinueDrag(e);
            Grid.Paint += (s, e) => PaintEx?.Invoke(this, new PaintExEventArgs(e.Graphics, e.ClipRectangle));
        }

        MouseEventArgs Translate(MouseEventArgs e)
        {
            Point p = PointToClient(Grid.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; Grid.AllowDrop = value; } }

        [DefaultValue(null)]
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ReferenceEquals(dataSource, value)) { RefreshDataSource(); return; }
                UnhookSource();
                dataSource = value;
                HookSource();
                foreach (BaseView v in ViewCollection.ToList()) v.OnDataSourceChanged();
                if (mainView != null && !ViewCollection.Contains(mainView)) mainView.OnDataSourceChanged();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string DataMember { get; set; }

        void HookSource()
        {
            if (DataAccess.GetList(dataSource, DataMember) is IBindingList bl) bl.ListChanged += OnListChanged;
        }

        void UnhookSource()
        {
            if (DataAccess.GetList(dataSource, DataMember) is IBindingList bl) bl.ListChanged -= OnListChanged;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (updateCount > 0 || mainView == null || mainView.InternalChange) return;
            if (e.ListChangedType == ListChangedType.ItemChanged) mainView.RefreshCellsOnly();
            else mainView.RefreshData();
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                BaseView old = mainView;
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.AttachTo(this);
                }
                FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(old, value));
            }
        }

        /// <summary>
        /// Setting the focused view replaces the main view in this stub, while in the library
        /// FocusedView only moves focus among the views and leaves MainView unchanged.
        /// </summary>
        public BaseView FocusedView { get => mainView; set => MainView = value; }
        public BaseViewCollection ViewCollection { get; }
        public BaseViewCollection Views => ViewCollection;
        public GridLevelNode LevelTree { get; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; }
        public GridControlNavigator EmbeddedNavigator { get; }
        public object MenuManager { get; set; }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowRestoreSelectionAndFocusedRow { get; set; }

        public event EventHandler DataSourceChanged;
        public event KeyEventHandler ProcessGridKey;
        public event ViewFocusEventHandler FocusedViewChanged;
        public event ViewOperationEventHandler ViewRegistered;
        public event ViewOperationEventHandler ViewRemoved;
        public event PaintExEventHandler PaintEx;

        internal void RaiseViewRegistered(BaseView v) => ViewRegistered?.Invoke(this, new ViewOperationEventArgs(v));
        internal void RaiseViewRemoved(BaseView v) => ViewRemoved?.Invoke(this, new ViewOperationEventArgs(v));

        public void RefreshDataSource()
        {
            if (mainView != null) mainView.RefreshData();
        }

        public void ForceInitialize()
        {
            if (mainView == null && ViewCollection.Count > 0) MainView = ViewCollection[0];
            mainView?.RefreshData();
        }

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshDataSource(); }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; if (mainView == null && ViewCollection.Count > 0) MainView = ViewCollection[0]; mainView?.RefreshData(); }
        internal bool Initializing => initializing;

        /// <summary>
        /// Returns the main view for every point, even one outside the grid, while the library
        /// returns the view under the point, or null where there is none.
        /// </summary>
        public BaseView GetViewAt(Point pt) => mainView;

        public void ExportToXlsx(string filePath) => mainView?.ExportToXlsx(filePath);
        /// <summary>
        /// The overloads that take options ignore that argument and export as the plain overloads
        /// do, while the library applies the given export options.
        /// </summary>
        public void ExportToXlsx(string filePath, object options) => mainView?.ExportToXlsx(filePath);
        public void ExportToCsv(string filePath) => mainView?.ExportToCsv(filePath);
        public void ExportToCsv(string filePath, object options) => mainView?.ExportToCsv(filePath);
        public void ExportToHtml(string filePath) => mainView?.ExportToHtml(filePath);
        public void ExportToHtml(string filePath, object options) => mainView?.ExportToHtml(filePath);
        public void ExportToRtf(string filePath) => mainView?.ExportToRtf(filePath);
        public void ExportToRtf(string filePath, object options) => mainView?.ExportToRtf(filePath);
        public void ExportToDocx(string filePath) => mainView?.ExportToDocx(filePath);
        public void ExportToDocx(string filePath, object options) => mainView?.ExportToDocx(filePath);
        public void ExportToPdf(string filePath) => mainView?.ExportToPdf(filePath);
        public void ExportToPdf(string filePath, object options) => mainView?.ExportToPdf(filePath);

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mainView == null && ViewCollection.Count > 0) MainView = ViewCollection[0];
            mainView?.RefreshData();
        }

        /// <summary>DataGridView that lets the view handle the keys a grid handles itself.</summary>
        internal sealed class GridDataGridView : DataGridView, IRepositoryGrid
        {
            readonly GridControl owner;

            public DevExpress.XtraEditors.Repository.RepositoryItem GetCellEditor(int rowIndex, int columnIndex) => (owner.MainView as ColumnView)?.EditorForCell(rowIndex, columnIndex);
            public object GetCellValue(int rowIndex, int columnIndex) => (owner.MainView as ColumnView)?.ValueForCell(rowIndex, columnIndex);

            public GridDataGridView(GridControl owner)
            {
                this.owner = owner;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                RowHeadersWidth = 24;
                BackgroundColor = SystemColors.Window;
                BorderStyle = BorderStyle.None;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                EditMode = DataGridViewEditMode.EditOnEnter;
                AutoGenerateColumns = false;
                ShowCellToolTips = true;
                DoubleBuffered = true;
            }
        }
    }

    public class BaseViewCollection : Collection<BaseView>
    {
        readonly GridControl owner;
        internal BaseViewCollection(GridControl owner) { this.owner = owner; }

        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item.GridControl == null) item.SetGridControl(owner);
            owner.RaiseViewRegistered(item);
        }

        protected override void RemoveItem(int index)
        {
            BaseView v = this[index];
            base.RemoveItem(index);
            owner.RaiseViewRemoved(v);
        }
    }

    public class GridControlNavigator
    {
        public Padding Margin { get; set; }
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public bool Visible { get; set; }
    }

    public class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; }
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
        public GridLevelNode Add(string relationName, BaseView template)
        {
            var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template };
            Add(n);
            return n;
        }
    }

    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);
    public class ViewFocusEventArgs : EventArgs
    {
        public ViewFocusEventArgs(BaseView previousView, BaseView view) { PreviousView = previousView; View = view; }
        public BaseView PreviousView { get; }
        public BaseView View { get; }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);
    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view) { View = view; }
        public BaseView View { get; }
    }

    public delegate void PaintExEventHandler(object sender, PaintExEventArgs e);
    public class PaintExEventArgs : EventArgs
    {
        public PaintExEventArgs(Graphics graphics, Rectangle clip) { Graphics = graphics; ClipRectangle = clip; }
        public Graphics Graphics { get; }
        public Rectangle ClipRectangle { get; }
    }

    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}
