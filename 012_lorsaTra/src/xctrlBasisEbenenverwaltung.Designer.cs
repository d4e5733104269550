using veltaNia.garvotor_commonUI;

namespace lorsaTra
{
    partial class xctrlBasisEbenenverwaltung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.cb_Layerkategorie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cb_Modul = new DevExpress.XtraEditors.ComboBoxEdit();
            this.listControl_UnsichtbareLayer = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton_DISPLAYLAYER_MOVE = new DevExpress.XtraEditors.SimpleButton();
            this.xctrlPropertyGrid = new xctrlPropertyGrid();
            this.xctrlTreeListLayer = new xctrlTreeList();
            this.listControl_SichtbareLayer = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton_DISPLAYLAYER_RESET = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.Layerverwaltung = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupLayerverwaltung = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_cb_Modul = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_cb_Layerkategorie = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_ListControl_UnsichtbareLayer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_ListControl_SichtbareLayer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Layerkategorie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Modul.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listControl_UnsichtbareLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listControl_SichtbareLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Layerverwaltung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLayerverwaltung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_Modul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_Layerkategorie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_ListControl_UnsichtbareLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_ListControl_SichtbareLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.cb_Layerkategorie);
            this.layoutControlMain.Controls.Add(this.cb_Modul);
            this.layoutControlMain.Controls.Add(this.listControl_UnsichtbareLayer);
            this.layoutControlMain.Controls.Add(this.simpleButton_DISPLAYLAYER_MOVE);
            this.layoutControlMain.Controls.Add(this.xctrlPropertyGrid);
            this.layoutControlMain.Controls.Add(this.xctrlTreeListLayer);
            this.layoutControlMain.Controls.Add(this.listControl_SichtbareLayer);
            this.layoutControlMain.Controls.Add(this.simpleButton_DISPLAYLAYER_RESET);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(939, 0, 770, 534);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(336, 448);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControlMain";
            // 
            // cb_Layerkategorie
            // 
            this.cb_Layerkategorie.Location = new System.Drawing.Point(109, 56);
            this.cb_Layerkategorie.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_Layerkategorie.Name = "cb_Layerkategorie";
            this.cb_Layerkategorie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Layerkategorie.Size = new System.Drawing.Size(220, 20);
            this.cb_Layerkategorie.StyleController = this.layoutControlMain;
            this.cb_Layerkategorie.TabIndex = 19;
            // 
            // cb_Modul
            // 
            this.cb_Modul.Location = new System.Drawing.Point(109, 32);
            this.cb_Modul.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_Modul.Name = "cb_Modul";
            this.cb_Modul.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Modul.Size = new System.Drawing.Size(220, 20);
            this.cb_Modul.StyleController = this.layoutControlMain;
            this.cb_Modul.TabIndex = 18;
            // 
            // listControl_UnsichtbareLayer
            // 
            this.listControl_UnsichtbareLayer.HorizontalScrollbar = true;
            this.listControl_UnsichtbareLayer.HotTrackItems = true;
            this.listControl_UnsichtbareLayer.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.listControl_UnsichtbareLayer.ItemAutoHeight = true;
            this.listControl_UnsichtbareLayer.Location = new System.Drawing.Point(172, 122);
            this.listControl_UnsichtbareLayer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listControl_UnsichtbareLayer.Name = "listControl_UnsichtbareLayer";
            this.listControl_UnsichtbareLayer.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listControl_UnsichtbareLayer.Size = new System.Drawing.Size(157, 113);
            this.listControl_UnsichtbareLayer.StyleController = this.layoutControlMain;
            this.listControl_UnsichtbareLayer.TabIndex = 17;
            this.listControl_UnsichtbareLayer.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listControl_UnsichtbareLayer_MeasureItem);
            // 
            // simpleButton_DISPLAYLAYER_MOVE
            // 
            this.simpleButton_DISPLAYLAYER_MOVE.Location = new System.Drawing.Point(281, 80);
            this.simpleButton_DISPLAYLAYER_MOVE.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_DISPLAYLAYER_MOVE.Name = "simpleButton_DISPLAYLAYER_MOVE";
            this.simpleButton_DISPLAYLAYER_MOVE.Size = new System.Drawing.Size(22, 22);
            this.simpleButton_DISPLAYLAYER_MOVE.StyleController = this.layoutControlMain;
            this.simpleButton_DISPLAYLAYER_MOVE.TabIndex = 15;
            this.simpleButton_DISPLAYLAYER_MOVE.Click += new System.EventHandler(this.simpleButton_DISPLAYLAYER_MOVE_Click);
            // 
            // xctrlPropertyGrid
            // 
            this.xctrlPropertyGrid.Location = new System.Drawing.Point(3, 254);
            this.xctrlPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xctrlPropertyGrid.Name = "xctrlPropertyGrid";
            this.xctrlPropertyGrid.PerformModuleNotification = false;
            this.xctrlPropertyGrid.Size = new System.Drawing.Size(330, 190);
            this.xctrlPropertyGrid.TabIndex = 12;
            this.xctrlPropertyGrid.Visible = false;
            // 
            // xctrlTreeListLayer
            // 
            this.xctrlTreeListLayer.AllowNodeFocus = true;
            this.xctrlTreeListLayer.FindFilterText = "";
            this.xctrlTreeListLayer.Location = new System.Drawing.Point(7, 32);
            this.xctrlTreeListLayer.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.xctrlTreeListLayer.Name = "xctrlTreeListLayer";
            this.xctrlTreeListLayer.ShowVisibilitySettings = true;
            this.xctrlTreeListLayer.Size = new System.Drawing.Size(322, 203);
            this.xctrlTreeListLayer.TabIndex = 13;
            this.xctrlTreeListLayer.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.xctrlTreeListLayer_PopupMenuShowing);
            // 
            // listControl_SichtbareLayer
            // 
            this.listControl_SichtbareLayer.HorizontalScrollbar = true;
            this.listControl_SichtbareLayer.HotTrackItems = true;
            this.listControl_SichtbareLayer.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.listControl_SichtbareLayer.ItemAutoHeight = true;
            this.listControl_SichtbareLayer.Location = new System.Drawing.Point(7, 122);
            this.listControl_SichtbareLayer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listControl_SichtbareLayer.Name = "listControl_SichtbareLayer";
            this.listControl_SichtbareLayer.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listControl_SichtbareLayer.Size = new System.Drawing.Size(161, 113);
            this.listControl_SichtbareLayer.StyleController = this.layoutControlMain;
            this.listControl_SichtbareLayer.TabIndex = 16;
            this.listControl_SichtbareLayer.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listControl_SichtbareLayer_MeasureItem);
            // 
            // simpleButton_DISPLAYLAYER_RESET
            // 
            this.simpleButton_DISPLAYLAYER_RESET.Location = new System.Drawing.Point(307, 80);
            this.simpleButton_DISPLAYLAYER_RESET.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_DISPLAYLAYER_RESET.Name = "simpleButton_DISPLAYLAYER_RESET";
            this.simpleButton_DISPLAYLAYER_RESET.Padding = new System.Windows.Forms.Padding(3);
            this.simpleButton_DISPLAYLAYER_RESET.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.simpleButton_DISPLAYLAYER_RESET.Size = new System.Drawing.Size(22, 22);
            this.simpleButton_DISPLAYLAYER_RESET.StyleController = this.layoutControlMain;
            this.simpleButton_DISPLAYLAYER_RESET.TabIndex = 14;
            this.simpleButton_DISPLAYLAYER_RESET.Click += new System.EventHandler(this.simpleButton_DISPLAYLAYER_RESET_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.Layerverwaltung,
            this.layoutControlItem3,
            this.splitterItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(336, 448);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // Layerverwaltung
            // 
            this.Layerverwaltung.AllowCustomizeChildren = false;
            this.Layerverwaltung.CustomizationFormText = "Layerverwaltung";
            this.Layerverwaltung.Location = new System.Drawing.Point(0, 0);
            this.Layerverwaltung.Name = "Layerverwaltung";
            this.Layerverwaltung.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
            this.Layerverwaltung.SelectedTabPage = this.layoutControlGroupLayerverwaltung;
            this.Layerverwaltung.Size = new System.Drawing.Size(334, 240);
            this.Layerverwaltung.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupLayerverwaltung,
            this.layoutControlGroup2});
            this.Layerverwaltung.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.Layerverwaltung_SelectedPageChanged);
            // 
            // layoutControlGroupLayerverwaltung
            // 
            this.layoutControlGroupLayerverwaltung.CustomizationFormText = "Ebenenverwaltung";
            this.layoutControlGroupLayerverwaltung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroupLayerverwaltung.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupLayerverwaltung.Name = "layoutControlGroupLayerverwaltung";
            this.layoutControlGroupLayerverwaltung.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
            this.layoutControlGroupLayerverwaltung.Size = new System.Drawing.Size(326, 207);
            this.layoutControlGroupLayerverwaltung.Text = "Ebenenverwaltung";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xctrlTreeListLayer;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(326, 207);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_cb_Modul,
            this.lc_cb_Layerkategorie,
            this.emptySpaceItem3,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.lc_ListControl_UnsichtbareLayer,
            this.lc_ListControl_SichtbareLayer});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(326, 207);
            this.layoutControlGroup2.Text = "Ebenensichtbarkeit";
            // 
            // lc_cb_Modul
            // 
            this.lc_cb_Modul.Control = this.cb_Modul;
            this.lc_cb_Modul.Location = new System.Drawing.Point(0, 0);
            this.lc_cb_Modul.Name = "lc_cb_Modul";
            this.lc_cb_Modul.Size = new System.Drawing.Size(326, 24);
            this.lc_cb_Modul.Text = "Modul:";
            this.lc_cb_Modul.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lc_cb_Layerkategorie
            // 
            this.lc_cb_Layerkategorie.Control = this.cb_Layerkategorie;
            this.lc_cb_Layerkategorie.Location = new System.Drawing.Point(0, 24);
            this.lc_cb_Layerkategorie.Name = "lc_cb_Layerkategorie";
            this.lc_cb_Layerkategorie.Size = new System.Drawing.Size(326, 24);
            this.lc_cb_Layerkategorie.Text = "Ebenenkategorie:";
            this.lc_cb_Layerkategorie.TextSize = new System.Drawing.Size(90, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(274, 26);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_DISPLAYLAYER_MOVE;
            this.layoutControlItem6.Location = new System.Drawing.Point(274, 48);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton_DISPLAYLAYER_RESET;
            this.layoutControlItem5.Location = new System.Drawing.Point(300, 48);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // lc_ListControl_UnsichtbareLayer
            // 
            this.lc_ListControl_UnsichtbareLayer.Control = this.listControl_SichtbareLayer;
            this.lc_ListControl_UnsichtbareLayer.Location = new System.Drawing.Point(0, 74);
            this.lc_ListControl_UnsichtbareLayer.Name = "lc_ListControl_UnsichtbareLayer";
            this.lc_ListControl_UnsichtbareLayer.Size = new System.Drawing.Size(165, 133);
            this.lc_ListControl_UnsichtbareLayer.Text = "Verfügbare Ebenen";
            this.lc_ListControl_UnsichtbareLayer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_ListControl_UnsichtbareLayer.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lc_ListControl_SichtbareLayer
            // 
            this.lc_ListControl_SichtbareLayer.Control = this.listControl_UnsichtbareLayer;
            this.lc_ListControl_SichtbareLayer.Location = new System.Drawing.Point(165, 74);
            this.lc_ListControl_SichtbareLayer.Name = "lc_ListControl_SichtbareLayer";
            this.lc_ListControl_SichtbareLayer.Size = new System.Drawing.Size(161, 133);
            this.lc_ListControl_SichtbareLayer.Text = "Ausgewählte Ebenen";
            this.lc_ListControl_SichtbareLayer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_ListControl_SichtbareLayer.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xctrlPropertyGrid;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 250);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(334, 194);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 240);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(334, 10);
            // 
            // xctrlBasisEbenenverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.layoutControlMain);
            this.Name = "xctrlBasisEbenenverwaltung";
            this.Size = new System.Drawing.Size(336, 448);
            this.Load += new System.EventHandler(this.xctrlBasisEbenenverwaltung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_Layerkategorie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Modul.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listControl_UnsichtbareLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listControl_SichtbareLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Layerverwaltung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLayerverwaltung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_Modul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_Layerkategorie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_ListControl_UnsichtbareLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_ListControl_SichtbareLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup Layerverwaltung;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLayerverwaltung;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private xctrlPropertyGrid xctrlPropertyGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private xctrlTreeList xctrlTreeListLayer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Layerkategorie;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Modul;
        private DevExpress.XtraEditors.ListBoxControl listControl_UnsichtbareLayer;
        private DevExpress.XtraEditors.SimpleButton simpleButton_DISPLAYLAYER_MOVE;
        private DevExpress.XtraEditors.ListBoxControl listControl_SichtbareLayer;
        private DevExpress.XtraEditors.SimpleButton simpleButton_DISPLAYLAYER_RESET;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_Modul;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_Layerkategorie;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem lc_ListControl_UnsichtbareLayer;
        private DevExpress.XtraLayout.LayoutControlItem lc_ListControl_SichtbareLayer;
    }
}
