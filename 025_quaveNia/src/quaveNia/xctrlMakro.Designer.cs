namespace quaveNia
{
    partial class XctrlMakro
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
            this.propertyGridControl = new garvotorPropertyGridControl();
            this.treeListMakros = new DevExpress.XtraTreeList.TreeList();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemCreateMacro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoadMakro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveMakro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteMacro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoadMacrov5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateDeckenMacro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteDeckenMacro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteLayer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateBauteilMakro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCalc3DMacro = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMakros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGridControl
            // 
            this.propertyGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridControl.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControl.Name = "propertyGridControl";
            this.propertyGridControl.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.propertyGridControl.Size = new System.Drawing.Size(286, 94);
            this.propertyGridControl.TabIndex = 5;
            this.propertyGridControl.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl_CellValueChanged);
            // 
            // treeListMakros
            // 
            this.treeListMakros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListMakros.Location = new System.Drawing.Point(0, 0);
            this.treeListMakros.Name = "treeListMakros";
            this.treeListMakros.Size = new System.Drawing.Size(286, 307);
            this.treeListMakros.TabIndex = 4;
            this.treeListMakros.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListDeckenmakros_FocusedNodeChanged);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 20);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeListMakros);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.propertyGridControl);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(286, 411);
            this.splitContainerControl1.SplitterPosition = 307;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemCreateMacro,
            this.barButtonItemDeleteMacro,
            this.barButtonItemCreateDeckenMacro,
            this.barButtonItemDeleteDeckenMacro,
            this.barButtonItemCreateLayer,
            this.barButtonItemCreateBauteilMakro,
            this.barButtonItemCalc3DMacro,
            this.barButtonItemLoadMacrov5,
            this.barButtonItemLoadMakro,
            this.barButtonItemSaveMakro,
            this.barButtonItemDeleteLayer});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 14;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateMacro),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLoadMakro),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveMakro),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteMacro),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLoadMacrov5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateDeckenMacro, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteDeckenMacro),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteLayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateBauteilMakro, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCalc3DMacro, true)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // barButtonItemCreateMacro
            // 
            this.barButtonItemCreateMacro.Hint = "Makro erstellen";
            this.barButtonItemCreateMacro.Id = 0;
            this.barButtonItemCreateMacro.Name = "barButtonItemCreateMacro";
            this.barButtonItemCreateMacro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateMacro_ItemClick);
            // 
            // barButtonItemLoadMakro
            // 
            this.barButtonItemLoadMakro.Hint = "Makro laden";
            this.barButtonItemLoadMakro.Id = 11;
            this.barButtonItemLoadMakro.Name = "barButtonItemLoadMakro";
            this.barButtonItemLoadMakro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLoadMakro_ItemClick);
            // 
            // barButtonItemSaveMakro
            // 
            this.barButtonItemSaveMakro.Enabled = false;
            this.barButtonItemSaveMakro.Hint = "Makro speichern";
            this.barButtonItemSaveMakro.Id = 12;
            this.barButtonItemSaveMakro.Name = "barButtonItemSaveMakro";
            this.barButtonItemSaveMakro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveMakro_ItemClick);
            // 
            // barButtonItemDeleteMacro
            // 
            this.barButtonItemDeleteMacro.Hint = "Abfrage";
            this.barButtonItemDeleteMacro.Id = 1;
            this.barButtonItemDeleteMacro.Name = "barButtonItemDeleteMacro";
            this.barButtonItemDeleteMacro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteMacro_ItemClick);
            // 
            // barButtonItemLoadMacrov5
            // 
            this.barButtonItemLoadMacrov5.Hint = "Profilmakro laden";
            this.barButtonItemLoadMacrov5.Id = 9;
            this.barButtonItemLoadMacrov5.Name = "barButtonItemLoadMacrov5";
            this.barButtonItemLoadMacrov5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLoadMacrov5_ItemClick);
            // 
            // barButtonItemCreateDeckenMacro
            // 
            this.barButtonItemCreateDeckenMacro.Hint = "Schichtaufbau erstellen";
            this.barButtonItemCreateDeckenMacro.Id = 2;
            this.barButtonItemCreateDeckenMacro.Name = "barButtonItemCreateDeckenMacro";
            this.barButtonItemCreateDeckenMacro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateDeckenMacro_ItemClick);
            // 
            // barButtonItemDeleteDeckenMacro
            // 
            this.barButtonItemDeleteDeckenMacro.Hint = "Schichtaufbau löschen";
            this.barButtonItemDeleteDeckenMacro.Id = 3;
            this.barButtonItemDeleteDeckenMacro.Name = "barButtonItemDeleteDeckenMacro";
            this.barButtonItemDeleteDeckenMacro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteDeckenMacro_ItemClick);
            // 
            // barButtonItemCreateLayer
            // 
            this.barButtonItemCreateLayer.Hint = "Schicht erstellen";
            this.barButtonItemCreateLayer.Id = 4;
            this.barButtonItemCreateLayer.Name = "barButtonItemCreateLayer";
            this.barButtonItemCreateLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateLayer_ItemClick);
            // 
            // barButtonItemDeleteLayer
            // 
            this.barButtonItemDeleteLayer.Id = 13;
            this.barButtonItemDeleteLayer.Name = "barButtonItemDeleteLayer";
            this.barButtonItemDeleteLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteLayer_ItemClick);
            // 
            // barButtonItemCreateBauteilMakro
            // 
            this.barButtonItemCreateBauteilMakro.Hint = "Bauteilmakro erstellen";
            this.barButtonItemCreateBauteilMakro.Id = 5;
            this.barButtonItemCreateBauteilMakro.Name = "barButtonItemCreateBauteilMakro";
            this.barButtonItemCreateBauteilMakro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateBauteilMakro_ItemClick);
            // 
            // barButtonItemCalc3DMacro
            // 
            this.barButtonItemCalc3DMacro.Hint = "3D-Makro berechnen";
            this.barButtonItemCalc3DMacro.Id = 7;
            this.barButtonItemCalc3DMacro.Name = "barButtonItemCalc3DMacro";
            this.barButtonItemCalc3DMacro.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(286, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 431);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(286, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 411);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(286, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 411);
            // 
            // XctrlMakro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "XctrlMakro";
            this.Size = new System.Drawing.Size(286, 431);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMakros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public DevExpress.XtraTreeList.TreeList treeListMakros;
        private garvotorPropertyGridControl propertyGridControl;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateMacro;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteMacro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateDeckenMacro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteDeckenMacro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateLayer;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateBauteilMakro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCalc3DMacro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoadMacrov5;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoadMakro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveMakro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteLayer;
    }
}
