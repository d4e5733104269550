namespace talvaTor
{
    partial class xfrmCodeWithLVPosAllocation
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Close = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_AddLVPostion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DatenConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_AddCode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Refresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Delete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Speichern = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Makros = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage_Funktionen = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage_Fenster = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage_Start = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Funktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Makros = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Fenster = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.rightPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.leftPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizeRibbon = false;
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbon.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(26, 27, 26, 27);
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barButtonItem_Close,
            this.barButtonItem_AddLVPostion,
            this.barButtonItem_DatenConfig,
            this.barButtonItem_AddCode,
            this.barButtonItem_Refresh,
            this.barButtonItem_Delete,
            this.barButtonItem_Speichern});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 8;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsMenuMinWidth = 385;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Makros,
            this.ribbonPage_Funktionen,
            this.ribbonPage_Fenster,
            this.ribbonPage_Start});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowQatLocationSelector = false;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1205, 232);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItem_Close
            // 
            this.barButtonItem_Close.Caption = "Schließen";
            this.barButtonItem_Close.Id = 1;
            this.barButtonItem_Close.Name = "barButtonItem_Close";
            this.barButtonItem_Close.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_Close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Close_ItemClick);
            // 
            // barButtonItem_AddLVPostion
            // 
            this.barButtonItem_AddLVPostion.Caption = "LV-Position hinzufügen";
            this.barButtonItem_AddLVPostion.Id = 2;
            this.barButtonItem_AddLVPostion.Name = "barButtonItem_AddLVPostion";
            this.barButtonItem_AddLVPostion.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_AddLVPostion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddLVPostion_ItemClick);
            // 
            // barButtonItem_DatenConfig
            // 
            this.barButtonItem_DatenConfig.Caption = "Datenkonfiguration";
            this.barButtonItem_DatenConfig.Id = 3;
            this.barButtonItem_DatenConfig.Name = "barButtonItem_DatenConfig";
            this.barButtonItem_DatenConfig.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_DatenConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DatenConfig_ItemClick);
            // 
            // barButtonItem_AddCode
            // 
            this.barButtonItem_AddCode.Caption = "Code hinzufügen";
            this.barButtonItem_AddCode.Id = 4;
            this.barButtonItem_AddCode.Name = "barButtonItem_AddCode";
            this.barButtonItem_AddCode.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_AddCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddCode_ItemClick);
            // 
            // barButtonItem_Refresh
            // 
            this.barButtonItem_Refresh.Caption = "Aktualisieren";
            this.barButtonItem_Refresh.Id = 5;
            this.barButtonItem_Refresh.Name = "barButtonItem_Refresh";
            this.barButtonItem_Refresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_Refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Refresh_ItemClick);
            // 
            // barButtonItem_Delete
            // 
            this.barButtonItem_Delete.Caption = "Löschen";
            this.barButtonItem_Delete.Id = 6;
            this.barButtonItem_Delete.Name = "barButtonItem_Delete";
            this.barButtonItem_Delete.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Delete_ItemClick);
            // 
            // barButtonItem_Speichern
            // 
            this.barButtonItem_Speichern.Caption = "Zuordnung von Positionen mit Punktecode";
            this.barButtonItem_Speichern.Id = 7;
            this.barButtonItem_Speichern.Name = "barButtonItem_Speichern";
            this.barButtonItem_Speichern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_Speichern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Speichern_ItemClick);
            // 
            // ribbonPage_Makros
            // 
            this.ribbonPage_Makros.Name = "ribbonPage_Makros";
            this.ribbonPage_Makros.Text = "Makros";
            this.ribbonPage_Makros.Visible = false;
            // 
            // ribbonPage_Funktionen
            // 
            this.ribbonPage_Funktionen.Name = "ribbonPage_Funktionen";
            this.ribbonPage_Funktionen.Text = "Funktionen";
            this.ribbonPage_Funktionen.Visible = false;
            // 
            // ribbonPage_Fenster
            // 
            this.ribbonPage_Fenster.Name = "ribbonPage_Fenster";
            this.ribbonPage_Fenster.Text = "Fenster";
            this.ribbonPage_Fenster.Visible = false;
            // 
            // ribbonPage_Start
            // 
            this.ribbonPage_Start.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Funktionen,
            this.ribbonPageGroup_Makros,
            this.ribbonPageGroup_Fenster});
            this.ribbonPage_Start.Name = "ribbonPage_Start";
            this.ribbonPage_Start.Text = "Start";
            // 
            // ribbonPageGroup_Funktionen
            // 
            this.ribbonPageGroup_Funktionen.ItemLinks.Add(this.barButtonItem_AddCode);
            this.ribbonPageGroup_Funktionen.ItemLinks.Add(this.barButtonItem_AddLVPostion);
            this.ribbonPageGroup_Funktionen.ItemLinks.Add(this.barButtonItem_Delete);
            this.ribbonPageGroup_Funktionen.ItemLinks.Add(this.barButtonItem_Refresh);
            this.ribbonPageGroup_Funktionen.Name = "ribbonPageGroup_Funktionen";
            this.ribbonPageGroup_Funktionen.Text = "Funktionen";
            // 
            // ribbonPageGroup_Makros
            // 
            this.ribbonPageGroup_Makros.ItemLinks.Add(this.barButtonItem_DatenConfig);
            this.ribbonPageGroup_Makros.ItemLinks.Add(this.barButtonItem_Speichern);
            this.ribbonPageGroup_Makros.Name = "ribbonPageGroup_Makros";
            this.ribbonPageGroup_Makros.Text = "Makros";
            // 
            // ribbonPageGroup_Fenster
            // 
            this.ribbonPageGroup_Fenster.ItemLinks.Add(this.barButtonItem_Close);
            this.ribbonPageGroup_Fenster.Name = "ribbonPageGroup_Fenster";
            this.ribbonPageGroup_Fenster.Text = "Fenster";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 638);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1205, 35);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.rightPanelControl);
            this.layoutControl1.Controls.Add(this.leftPanelControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 232);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(918, 290, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1205, 406);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // rightPanelControl
            // 
            this.rightPanelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rightPanelControl.Location = new System.Drawing.Point(599, 5);
            this.rightPanelControl.Name = "rightPanelControl";
            this.rightPanelControl.Size = new System.Drawing.Size(601, 396);
            this.rightPanelControl.TabIndex = 5;
            // 
            // leftPanelControl
            // 
            this.leftPanelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.leftPanelControl.Location = new System.Drawing.Point(5, 5);
            this.leftPanelControl.Name = "leftPanelControl";
            this.leftPanelControl.Size = new System.Drawing.Size(590, 396);
            this.leftPanelControl.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1205, 406);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.leftPanelControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(5, 6);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(594, 400);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.rightPanelControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(594, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 6);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(605, 400);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xfrmCodeWithLVPosAllocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1205, 673);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "xfrmCodeWithLVPosAllocation";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Zuordnung LV-Positionen zu Punktecodes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmCodeWithLVPosAllocation_FormClosing);
            this.Load += new System.EventHandler(this.xfrmCodeWithLVPosAllocation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Makros;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Makros;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Funktionen;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Close;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AddLVPostion;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_DatenConfig;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Funktionen;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Fenster;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fenster;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AddCode;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl rightPanelControl;
        private DevExpress.XtraEditors.PanelControl leftPanelControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Refresh;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Start;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Delete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Speichern;
    }
}
