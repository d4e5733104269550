using lorsaTra.Properties;
namespace lorsaTra
{
    partial class xctrlLaengsschnittBearbeiten
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.graphicControl2DLaengsschnitt = new lorlaZa.graphicControl2D();
            this.gridControlLaengsschnitt = new DevExpress.XtraGrid.GridControl();
            this.gridViewLaengsschnitt = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlLaengsschnitt = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.lc_graphicControl2DLaengsschnitt = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupMenuSelection = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemMark = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDemark = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReverseMark = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemMarkNullHeight = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLaengsschnitt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLaengsschnitt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlLaengsschnitt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_graphicControl2DLaengsschnitt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.graphicControl2DLaengsschnitt);
            this.layoutControl1.Controls.Add(this.gridControlLaengsschnitt);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2615, 134, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(876, 493);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // graphicControl2DLaengsschnitt
            // 
            this.graphicControl2DLaengsschnitt.Location = new System.Drawing.Point(2, 2);
            this.graphicControl2DLaengsschnitt.Name = "graphicControl2DLaengsschnitt";
            this.graphicControl2DLaengsschnitt.Size = new System.Drawing.Size(872, 239);
            this.graphicControl2DLaengsschnitt.TabIndex = 6;
            // 
            // gridControlLaengsschnitt
            // 
            this.gridControlLaengsschnitt.Location = new System.Drawing.Point(2, 255);
            this.gridControlLaengsschnitt.MainView = this.gridViewLaengsschnitt;
            this.gridControlLaengsschnitt.Name = "gridControlLaengsschnitt";
            this.gridControlLaengsschnitt.Size = new System.Drawing.Size(872, 236);
            this.gridControlLaengsschnitt.TabIndex = 5;
            this.gridControlLaengsschnitt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLaengsschnitt});
            // 
            // gridViewLaengsschnitt
            // 
            this.gridViewLaengsschnitt.GridControl = this.gridControlLaengsschnitt;
            this.gridViewLaengsschnitt.Name = "gridViewLaengsschnitt";
            this.gridViewLaengsschnitt.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewLaengsschnitt.OptionsCustomization.AllowFilter = false;
            this.gridViewLaengsschnitt.OptionsCustomization.AllowSort = false;
            this.gridViewLaengsschnitt.OptionsMenu.EnableColumnMenu = false;
            this.gridViewLaengsschnitt.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewLaengsschnitt.OptionsSelection.MultiSelect = true;
            this.gridViewLaengsschnitt.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewLaengsschnitt.OptionsView.ShowGroupPanel = false;
            this.gridViewLaengsschnitt.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewLaengsschnitt_RowCellStyle);
            this.gridViewLaengsschnitt.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewLaengsschnitt_SelectionChanged);
            this.gridViewLaengsschnitt.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewLaengsschnitt_ShowingEditor);
            this.gridViewLaengsschnitt.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewLaengsschnitt_FocusedRowChanged);
            this.gridViewLaengsschnitt.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewLaengsschnitt_CellValueChanged);
            this.gridViewLaengsschnitt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewLaengsschnitt_MouseDown);
            this.gridViewLaengsschnitt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewLaengsschnitt_MouseUp);
            this.gridViewLaengsschnitt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewLaengsschnitt_MouseMove);
            this.gridViewLaengsschnitt.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewLaengsschnitt_ValidatingEditor);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlLaengsschnitt,
            this.splitterItem1,
            this.lc_graphicControl2DLaengsschnitt});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(876, 493);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_gridControlLaengsschnitt
            // 
            this.lc_gridControlLaengsschnitt.Control = this.gridControlLaengsschnitt;
            this.lc_gridControlLaengsschnitt.Location = new System.Drawing.Point(0, 253);
            this.lc_gridControlLaengsschnitt.Name = "lc_gridControlLaengsschnitt";
            this.lc_gridControlLaengsschnitt.Size = new System.Drawing.Size(876, 240);
            this.lc_gridControlLaengsschnitt.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlLaengsschnitt.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 243);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(876, 10);
            // 
            // lc_graphicControl2DLaengsschnitt
            // 
            this.lc_graphicControl2DLaengsschnitt.Control = this.graphicControl2DLaengsschnitt;
            this.lc_graphicControl2DLaengsschnitt.Location = new System.Drawing.Point(0, 0);
            this.lc_graphicControl2DLaengsschnitt.Name = "lc_graphicControl2DLaengsschnitt";
            this.lc_graphicControl2DLaengsschnitt.Size = new System.Drawing.Size(876, 243);
            this.lc_graphicControl2DLaengsschnitt.TextSize = new System.Drawing.Size(0, 0);
            this.lc_graphicControl2DLaengsschnitt.TextVisible = false;
            // 
            // popupMenuSelection
            // 
            this.popupMenuSelection.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDemark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReverseMark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMarkNullHeight)});
            this.popupMenuSelection.Manager = this.barManager1;
            this.popupMenuSelection.Name = "popupMenuSelection";
            // 
            // barButtonItemMark
            // 
            this.barButtonItemMark.Caption = Resources.barButtonItemMark_Caption;
            this.barButtonItemMark.Id = 0;
            this.barButtonItemMark.Name = "barButtonItemMark";
            this.barButtonItemMark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMark_ItemClick);
            // 
            // barButtonItemDemark
            // 
            this.barButtonItemDemark.Caption = Resources.barButtonItemDemark_Caption;
            this.barButtonItemDemark.Id = 1;
            this.barButtonItemDemark.Name = "barButtonItemDemark";
            this.barButtonItemDemark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDemark_ItemClick);
            // 
            // barButtonItemReverseMark
            // 
            this.barButtonItemReverseMark.Caption = Resources.barButtonItemReverseMark_Caption;
            this.barButtonItemReverseMark.Id = 2;
            this.barButtonItemReverseMark.Name = "barButtonItemReverseMark";
            this.barButtonItemReverseMark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReverseMark_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemMark,
            this.barButtonItemDemark,
            this.barButtonItemReverseMark,
            this.barButtonItemMarkNullHeight});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(876, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 493);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(876, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 493);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(876, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 493);
            // 
            // barButtonItemMarkNullHeight
            // 
            this.barButtonItemMarkNullHeight.Caption = Resources.barButtonItemMarkNullHeight_Caption;
            this.barButtonItemMarkNullHeight.Id = 3;
            this.barButtonItemMarkNullHeight.Name = "barButtonItemMarkNullHeight";
            this.barButtonItemMarkNullHeight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMarkNullHeight_ItemClick);
            // 
            // xctrlLaengsschnittBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlLaengsschnittBearbeiten";
            this.Size = new System.Drawing.Size(876, 493);
            this.Load += new System.EventHandler(this.xctrlLaengsschnittBearbeiten_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLaengsschnitt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLaengsschnitt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlLaengsschnitt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_graphicControl2DLaengsschnitt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlLaengsschnitt;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_graphicControl2DLaengsschnitt;
        public DevExpress.XtraGrid.GridControl gridControlLaengsschnitt;
        public lorlaZa.graphicControl2D graphicControl2DLaengsschnitt;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLaengsschnitt;
        private DevExpress.XtraBars.PopupMenu popupMenuSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMark;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDemark;
        private DevExpress.XtraBars.BarButtonItem barButtonItemReverseMark;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMarkNullHeight;
    }
}
