namespace pelveNo
{
    partial class xfrmAbrechnungszeitraeume
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        { 
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.but_AZAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.but_AZAlleLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.but_AZLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.but_FormSchliessen = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupAbrechnungszeitraum = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupFenster = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControlAZ = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlAbrechnungszeitraeume1 = new pelveNo.xctrlAbrechnungszeitraeume();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_xctrlAbrechnungszeitraeume1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAZ)).BeginInit();
            this.layoutControlAZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlAbrechnungszeitraeume1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.but_AZAnlegen,
            this.but_AZAlleLoeschen,
            this.but_AZLoeschen,
            this.but_FormSchliessen});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsMenuMinWidth = 385;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageStart});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1199, 232);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // but_AZAnlegen
            // 
            this.but_AZAnlegen.Caption = "Anlegen";
            this.but_AZAnlegen.Id = 1;
            this.but_AZAnlegen.Name = "but_AZAnlegen";
            this.but_AZAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_AZAnlegen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_AZAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_AZAnlegen_ItemClick);
            // 
            // but_AZAlleLoeschen
            // 
            this.but_AZAlleLoeschen.Caption = "Alle löschen";
            this.but_AZAlleLoeschen.Id = 2;
            this.but_AZAlleLoeschen.Name = "but_AZAlleLoeschen";
            this.but_AZAlleLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "Abrechnungszeiträume löschen";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Mit diesem Button werden alle Bauabrechnungszeiträume gelöscht!";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.but_AZAlleLoeschen.SuperTip = superToolTip1;
            this.but_AZAlleLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_AZAlleLoeschen_ItemClick);
            // 
            // but_AZLoeschen
            // 
            this.but_AZLoeschen.Caption = "Löschen";
            this.but_AZLoeschen.Id = 3;
            this.but_AZLoeschen.Name = "but_AZLoeschen";
            this.but_AZLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem2.Text = "letzten Abrechnungszeitraum löschen";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Löscht den zuletzt angelegten Abrechnungszeitraum.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.but_AZLoeschen.SuperTip = superToolTip2;
            this.but_AZLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_AZLoeschen_ItemClick);
            // 
            // but_FormSchliessen
            // 
            this.but_FormSchliessen.Caption = "Schließen";
            this.but_FormSchliessen.Id = 4;
            this.but_FormSchliessen.Name = "but_FormSchliessen";
            this.but_FormSchliessen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_FormSchliessen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_FormSchliessen_ItemClick);
            // 
            // ribbonPageStart
            // 
            this.ribbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupAbrechnungszeitraum,
            this.ribbonPageGroupFenster});
            this.ribbonPageStart.Name = "ribbonPageStart";
            this.ribbonPageStart.Text = "Start";
            // 
            // ribbonPageGroupAbrechnungszeitraum
            // 
            this.ribbonPageGroupAbrechnungszeitraum.AllowTextClipping = false;
            this.ribbonPageGroupAbrechnungszeitraum.ItemLinks.Add(this.but_AZAnlegen);
            this.ribbonPageGroupAbrechnungszeitraum.ItemLinks.Add(this.but_AZAlleLoeschen);
            this.ribbonPageGroupAbrechnungszeitraum.ItemLinks.Add(this.but_AZLoeschen);
            this.ribbonPageGroupAbrechnungszeitraum.Name = "ribbonPageGroupAbrechnungszeitraum";
            this.ribbonPageGroupAbrechnungszeitraum.Text = "Abrechnungszeiträume";
            // 
            // ribbonPageGroupFenster
            // 
            this.ribbonPageGroupFenster.ItemLinks.Add(this.but_FormSchliessen);
            this.ribbonPageGroupFenster.Name = "ribbonPageGroupFenster";
            this.ribbonPageGroupFenster.Text = "Fenster";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 639);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1199, 35);
            // 
            // layoutControlAZ
            // 
            this.layoutControlAZ.Controls.Add(this.xctrlAbrechnungszeitraeume1);
            this.layoutControlAZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlAZ.Location = new System.Drawing.Point(0, 232);
            this.layoutControlAZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlAZ.Name = "layoutControlAZ";
            this.layoutControlAZ.Root = this.layoutControlGroup1;
            this.layoutControlAZ.Size = new System.Drawing.Size(1199, 407);
            this.layoutControlAZ.TabIndex = 2;
            this.layoutControlAZ.Text = "layoutControl1";
            // 
            // xctrlAbrechnungszeitraeume1
            // 
            this.xctrlAbrechnungszeitraeume1.Location = new System.Drawing.Point(1, 1);
            this.xctrlAbrechnungszeitraeume1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.xctrlAbrechnungszeitraeume1.Name = "xctrlAbrechnungszeitraeume1";
            this.xctrlAbrechnungszeitraeume1.Size = new System.Drawing.Size(1197, 405);
            this.xctrlAbrechnungszeitraeume1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_xctrlAbrechnungszeitraeume1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1199, 407);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_xctrlAbrechnungszeitraeume1
            // 
            this.lc_xctrlAbrechnungszeitraeume1.Control = this.xctrlAbrechnungszeitraeume1;
            this.lc_xctrlAbrechnungszeitraeume1.CustomizationFormText = "lc_xctrlAbrechnungszeitraeume1";
            this.lc_xctrlAbrechnungszeitraeume1.Location = new System.Drawing.Point(0, 0);
            this.lc_xctrlAbrechnungszeitraeume1.Name = "lc_xctrlAbrechnungszeitraeume1";
            this.lc_xctrlAbrechnungszeitraeume1.Size = new System.Drawing.Size(1199, 407);
            this.lc_xctrlAbrechnungszeitraeume1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlAbrechnungszeitraeume1.TextVisible = false;
            // 
            // xfrmAbrechnungszeitraeume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1199, 674);
            this.Controls.Add(this.layoutControlAZ);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xfrmAbrechnungszeitraeume";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Main Menü";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmAbrechnungszeitraeume_FormClosing);
            this.Load += new System.EventHandler(this.xfrmAbrechnungszeitraeume_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAZ)).EndInit();
            this.layoutControlAZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlAbrechnungszeitraeume1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageStart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAbrechnungszeitraum;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

        private DevExpress.XtraBars.BarButtonItem but_AZAnlegen;
        private DevExpress.XtraBars.BarButtonItem but_AZAlleLoeschen;
        private DevExpress.XtraBars.BarButtonItem but_AZLoeschen;


        private DevExpress.XtraLayout.LayoutControl layoutControlAZ;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private xctrlAbrechnungszeitraeume xctrlAbrechnungszeitraeume1;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlAbrechnungszeitraeume1;
        private DevExpress.XtraBars.BarButtonItem but_FormSchliessen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFenster;
    }
}
