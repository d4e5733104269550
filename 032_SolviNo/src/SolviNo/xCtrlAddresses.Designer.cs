namespace solvino
{
    partial class xCtrlAddresses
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xCtrlAddresses));
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl2 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.butSave = new DevExpress.XtraBars.BarButtonItem();
            this.butClose = new DevExpress.XtraBars.BarButtonItem();
            this.butNewOrg = new DevExpress.XtraBars.BarButtonItem();
            this.butDelOrg = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuDelOrg = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonDelAllOrg = new DevExpress.XtraBars.BarButtonItem();
            this.butFBS = new DevExpress.XtraBars.BarButtonItem();
            this.butNewPerson = new DevExpress.XtraBars.BarButtonItem();
            this.butDelPerson = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuDelPerson = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonDelAllPerson = new DevExpress.XtraBars.BarButtonItem();
            this.butExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemConfirmDel = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.butSelect = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupOption = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupOrganisation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPerson = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupImport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBehaviorSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControlOrganization = new DevExpress.XtraGrid.GridControl();
            this.gridViewOrg = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlPerson = new DevExpress.XtraGrid.GridControl();
            this.gridViewPerson = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDelOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDelPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ribbonControl2);
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-812, 788, 812, 500);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1033, 564);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ribbonControl2
            // 
            this.ribbonControl2.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl2.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl2.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(26, 24, 26, 24);
            this.ribbonControl2.ExpandCollapseItem.Id = 0;
            this.ribbonControl2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl2.ExpandCollapseItem,
            this.butSave,
            this.butClose,
            this.butNewOrg,
            this.butDelOrg,
            this.butFBS,
            this.butNewPerson,
            this.butDelPerson,
            this.butExcel,
            this.barEditItemConfirmDel,
            this.barButtonDelAllOrg,
            this.barButtonDelAllPerson,
            this.butSelect});
            this.ribbonControl2.Location = new System.Drawing.Point(12, 12);
            this.ribbonControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonControl2.MaxItemId = 16;
            this.ribbonControl2.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbonControl2.Name = "ribbonControl2";
            this.ribbonControl2.OptionsMenuMinWidth = 283;
            this.ribbonControl2.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage2});
            this.ribbonControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.ribbonControl2.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowToolbarCustomizeItem = false;
            this.ribbonControl2.Size = new System.Drawing.Size(1009, 150);
            this.ribbonControl2.Toolbar.ShowCustomizeItem = false;
            // 
            // butSave
            // 
            this.butSave.Caption = "Speichern";
            this.butSave.Id = 1;
            this.butSave.Name = "butSave";
            this.butSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem1.Text = "Speichert alle Adressen";
            superToolTip1.Items.Add(toolTipItem1);
            this.butSave.SuperTip = superToolTip1;
            this.butSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butSave_ItemClick);
            // 
            // butClose
            // 
            this.butClose.Caption = "Schließen";
            this.butClose.Id = 2;
            this.butClose.Name = "butClose";
            this.butClose.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem2.Text = "Schließt die Adressverwaltung";
            superToolTip2.Items.Add(toolTipItem2);
            this.butClose.SuperTip = superToolTip2;
            this.butClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butClose_ItemClick);
            // 
            // butNewOrg
            // 
            this.butNewOrg.Caption = "Neu";
            this.butNewOrg.Id = 3;
            this.butNewOrg.Name = "butNewOrg";
            this.butNewOrg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem3.Text = "Legt eine neue Organisation an";
            superToolTip3.Items.Add(toolTipItem3);
            this.butNewOrg.SuperTip = superToolTip3;
            this.butNewOrg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butNewOrg_ItemClick);
            // 
            // butDelOrg
            // 
            this.butDelOrg.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.butDelOrg.Caption = "Löschen";
            this.butDelOrg.DropDownControl = this.popupMenuDelOrg;
            this.butDelOrg.Id = 4;
            this.butDelOrg.Name = "butDelOrg";
            this.butDelOrg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem4.Text = "Löscht die ausgewählte Organisation mit allen Personen";
            superToolTip4.Items.Add(toolTipItem4);
            this.butDelOrg.SuperTip = superToolTip4;
            this.butDelOrg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDelOrg_ItemClick);
            // 
            // popupMenuDelOrg
            // 
            this.popupMenuDelOrg.ItemLinks.Add(this.barButtonDelAllOrg);
            this.popupMenuDelOrg.Name = "popupMenuDelOrg";
            this.popupMenuDelOrg.Ribbon = this.ribbonControl2;
            // 
            // barButtonDelAllOrg
            // 
            this.barButtonDelAllOrg.Caption = "Alle Organisationen löschen";
            this.barButtonDelAllOrg.Id = 13;
            this.barButtonDelAllOrg.Name = "barButtonDelAllOrg";
            this.barButtonDelAllOrg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDelAllOrg_ItemClick);
            // 
            // butFBS
            // 
            this.butFBS.Caption = "Immo-File";
            this.butFBS.Id = 5;
            this.butFBS.Name = "butFBS";
            this.butFBS.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem5.Text = "Ordnet dem ausgewählten Lieferanten eine Immoexport-Datei zu";
            superToolTip5.Items.Add(toolTipItem5);
            this.butFBS.SuperTip = superToolTip5;
            this.butFBS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butFBS_ItemClick);
            // 
            // butNewPerson
            // 
            this.butNewPerson.Caption = "Neu";
            this.butNewPerson.Id = 6;
            this.butNewPerson.Name = "butNewPerson";
            this.butNewPerson.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem6.Text = "Legt eine neue Person zur ausgewählten Organisation an";
            superToolTip6.Items.Add(toolTipItem6);
            this.butNewPerson.SuperTip = superToolTip6;
            this.butNewPerson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butNewPerson_ItemClick);
            // 
            // butDelPerson
            // 
            this.butDelPerson.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.butDelPerson.Caption = "Löschen";
            this.butDelPerson.DropDownControl = this.popupMenuDelPerson;
            this.butDelPerson.Id = 7;
            this.butDelPerson.Name = "butDelPerson";
            this.butDelPerson.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem7.Text = "Löscht die ausgewählte Person";
            superToolTip7.Items.Add(toolTipItem7);
            this.butDelPerson.SuperTip = superToolTip7;
            this.butDelPerson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButDelPerson_ItemClick);
            // 
            // popupMenuDelPerson
            // 
            this.popupMenuDelPerson.ItemLinks.Add(this.barButtonDelAllPerson);
            this.popupMenuDelPerson.Name = "popupMenuDelPerson";
            this.popupMenuDelPerson.Ribbon = this.ribbonControl2;
            // 
            // barButtonDelAllPerson
            // 
            this.barButtonDelAllPerson.Caption = "Alle Personen löschen";
            this.barButtonDelAllPerson.Id = 14;
            this.barButtonDelAllPerson.Name = "barButtonDelAllPerson";
            this.barButtonDelAllPerson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDelAllPerson_ItemClick);
            // 
            // butExcel
            // 
            this.butExcel.Caption = "Excel-Import";
            this.butExcel.Id = 8;
            this.butExcel.Name = "butExcel";
            this.butExcel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem8.Text = "Importiert Organisationen und Personen aus einer Excel-Datei";
            superToolTip8.Items.Add(toolTipItem8);
            this.butExcel.SuperTip = superToolTip8;
            this.butExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butExcel_ItemClick);
            // 
            // barEditItemConfirmDel
            // 
            this.barEditItemConfirmDel.Caption = "Löschen bestätigen";
            this.barEditItemConfirmDel.Edit = this.repositoryItemCheckEdit1;
            this.barEditItemConfirmDel.EditValue = true;
            this.barEditItemConfirmDel.Id = 12;
            this.barEditItemConfirmDel.Name = "barEditItemConfirmDel";
            toolTipTitleItem1.Text = "Löschen bestätigen";
            toolTipItem9.Text = "Vor dem Löschen wird eine Bestätigung abgefragt";
            superToolTip9.Items.Add(toolTipTitleItem1);
            superToolTip9.Items.Add(toolTipItem9);
            this.barEditItemConfirmDel.SuperTip = superToolTip9;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // butSelect
            // 
            this.butSelect.Caption = "Auswählen";
            this.butSelect.Id = 15;
            this.butSelect.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("butSelect.ImageOptions.Image")));
            this.butSelect.Name = "butSelect";
            this.butSelect.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem10.Text = "Übernimmt die ausgewählte Adresse";
            superToolTip10.Items.Add(toolTipItem10);
            this.butSelect.SuperTip = superToolTip10;
            this.butSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butSelect_ItemClick);
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupOption,
            this.ribbonPageGroupOrganisation,
            this.ribbonPageGroupPerson,
            this.ribbonPageGroupImport,
            this.ribbonPageGroupBehaviorSettings,
            this.ribbonPageGroup1});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Adressen";
            // 
            // ribbonPageGroupOption
            // 
            this.ribbonPageGroupOption.ItemLinks.Add(this.butSave);
            this.ribbonPageGroupOption.ItemLinks.Add(this.butClose);
            this.ribbonPageGroupOption.Name = "ribbonPageGroupOption";
            this.ribbonPageGroupOption.Text = "Optionen";
            // 
            // ribbonPageGroupOrganisation
            // 
            this.ribbonPageGroupOrganisation.ItemLinks.Add(this.butNewOrg);
            this.ribbonPageGroupOrganisation.ItemLinks.Add(this.butDelOrg);
            this.ribbonPageGroupOrganisation.ItemLinks.Add(this.butFBS);
            this.ribbonPageGroupOrganisation.Name = "ribbonPageGroupOrganisation";
            this.ribbonPageGroupOrganisation.Text = "Organisation";
            // 
            // ribbonPageGroupPerson
            // 
            this.ribbonPageGroupPerson.ItemLinks.Add(this.butNewPerson);
            this.ribbonPageGroupPerson.ItemLinks.Add(this.butDelPerson);
            this.ribbonPageGroupPerson.Name = "ribbonPageGroupPerson";
            this.ribbonPageGroupPerson.Text = "Person";
            // 
            // ribbonPageGroupImport
            // 
            this.ribbonPageGroupImport.ItemLinks.Add(this.butExcel);
            this.ribbonPageGroupImport.Name = "ribbonPageGroupImport";
            this.ribbonPageGroupImport.Text = "Import";
            // 
            // ribbonPageGroupBehaviorSettings
            // 
            this.ribbonPageGroupBehaviorSettings.ItemLinks.Add(this.barEditItemConfirmDel);
            this.ribbonPageGroupBehaviorSettings.Name = "ribbonPageGroupBehaviorSettings";
            this.ribbonPageGroupBehaviorSettings.Text = "Einstellungen";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.butSelect);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Auswahl";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(12, 180);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControlOrganization);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControlPerson);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1009, 372);
            this.splitContainerControl1.SplitterPosition = 169;
            this.splitContainerControl1.TabIndex = 5;
            // 
            // gridControlOrganization
            // 
            this.gridControlOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlOrganization.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlOrganization.Location = new System.Drawing.Point(0, 0);
            this.gridControlOrganization.MainView = this.gridViewOrg;
            this.gridControlOrganization.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlOrganization.Name = "gridControlOrganization";
            this.gridControlOrganization.Size = new System.Drawing.Size(1009, 169);
            this.gridControlOrganization.TabIndex = 0;
            this.gridControlOrganization.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOrg});
            this.gridControlOrganization.Click += new System.EventHandler(this.gridControlOrganisation_Click);
            // 
            // gridViewOrg
            // 
            this.gridViewOrg.GridControl = this.gridControlOrganization;
            this.gridViewOrg.Name = "gridViewOrg";
            this.gridViewOrg.OptionsCustomization.AllowColumnMoving = false;
            // 
            // gridControlPerson
            // 
            this.gridControlPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPerson.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            toolTipItem11.Text = "Doppelklick übernimmt die ausgewählte Person";
            superToolTip11.Items.Add(toolTipItem11);
            this.gridControlPerson.EmbeddedNavigator.SuperTip = superToolTip11;
            this.gridControlPerson.Location = new System.Drawing.Point(0, 0);
            this.gridControlPerson.MainView = this.gridViewPerson;
            this.gridControlPerson.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlPerson.Name = "gridControlPerson";
            this.gridControlPerson.Size = new System.Drawing.Size(1009, 193);
            this.gridControlPerson.TabIndex = 0;
            this.gridControlPerson.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPerson});
            this.gridControlPerson.Click += new System.EventHandler(this.gridControlPerson_Click);
            this.gridControlPerson.DoubleClick += new System.EventHandler(this.gridControlPerson_DoubleClick);
            // 
            // gridViewPerson
            // 
            this.gridViewPerson.GridControl = this.gridControlPerson;
            this.gridViewPerson.Name = "gridViewPerson";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1033, 564);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.splitContainerControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(4, 4);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1013, 376);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ribbonControl2;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 206);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(89, 166);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1013, 168);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // xCtrlAddresses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "xCtrlAddresses";
            this.Size = new System.Drawing.Size(1033, 564);
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDelOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDelPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOrganization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControlOrganization;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOrg;
        private DevExpress.XtraGrid.GridControl gridControlPerson;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPerson;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl2;
        private DevExpress.XtraBars.BarButtonItem butSave;
        private DevExpress.XtraBars.BarButtonItem butClose;
        private DevExpress.XtraBars.BarButtonItem butNewOrg;
        private DevExpress.XtraBars.BarButtonItem butDelOrg;
        private DevExpress.XtraBars.BarButtonItem butFBS;
        private DevExpress.XtraBars.BarButtonItem butNewPerson;
        private DevExpress.XtraBars.BarButtonItem butDelPerson;
        private DevExpress.XtraBars.BarButtonItem butExcel;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOption;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOrganisation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPerson;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.PopupMenu popupMenuDelOrg;
        private DevExpress.XtraBars.PopupMenu popupMenuDelPerson;
        private DevExpress.XtraBars.BarEditItem barEditItemConfirmDel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonDelAllOrg;
        private DevExpress.XtraBars.BarButtonItem barButtonDelAllPerson;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBehaviorSettings;
        private DevExpress.XtraBars.BarButtonItem butSelect;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
    }
}
