namespace WeldeLin {
	partial class frmProfileDevEx {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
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
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDGM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSoilHor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemsoilHorizons = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditProfile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOptions = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOwnRows = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCAD = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemZoomAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDraw = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDrain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelPipe = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlGraphicView2D1 = new lorlaZa.xctrlGraphicView2D();
            this.listBoxPipes = new DevExpress.XtraEditors.ListBoxControl();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGrid1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPipes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ColorScheme = (DevExpress.XtraBars.Ribbon.RibbonControlColorScheme)3;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItemClose,
            this.barButtonItemDGM,
            this.barButtonItemSoilHor,
            this.barButtonItemsoilHorizons,
            this.barButtonItemEditProfile,
            this.barButtonItemOptions,
            this.barButtonItemOwnRows,
            this.barButtonItemCAD,
            this.barButtonItemSave,
            this.barButtonItemZoomAll,
            this.barButtonItemDraw,
            this.barButtonItemDrain,
            this.barButtonItemSelPipe});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 17;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1441, 150);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "&Schließen";
            this.barButtonItemClose.Id = 1;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barButtonItemDGM
            // 
            this.barButtonItemDGM.Caption = "Horizontlagen\r\nfestlegen/ändern";
            this.barButtonItemDGM.Id = 2;
            this.barButtonItemDGM.Name = "barButtonItemDGM";
            this.barButtonItemDGM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem1.Text = "Nach dem Wählen einer Leitung\r\nlassen sich die darunter\r\nliegenden Horizontlagen einstellen";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemDGM.SuperTip = superToolTip1;
            this.barButtonItemDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDGM_ItemClick);
            // 
            // barButtonItemSoilHor
            // 
            this.barButtonItemSoilHor.Caption = "Standard:\r\nHorizon mit Rohre\r\nverändern";
            this.barButtonItemSoilHor.Id = 3;
            this.barButtonItemSoilHor.Name = "barButtonItemSoilHor";
            this.barButtonItemSoilHor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem2.Text = "Nach dem Wählen einer Leitung\r\nkann diese angehoben oder\r\ntiefer gelegt werden";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemSoilHor.SuperTip = superToolTip2;
            this.barButtonItemSoilHor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSoilHor_ItemClick);
            // 
            // barButtonItemsoilHorizons
            // 
            this.barButtonItemsoilHorizons.Caption = "Bodenschichten\r\nfestlegen/ändern";
            this.barButtonItemsoilHorizons.Id = 4;
            this.barButtonItemsoilHorizons.Name = "barButtonItemsoilHorizons";
            this.barButtonItemsoilHorizons.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem3.Text = "Nach dem Wählen einer Leitung\r\nlassen sich die darunter\r\nliegenden Lagen anzeigen";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemsoilHorizons.SuperTip = superToolTip3;
            this.barButtonItemsoilHorizons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemsoilHorizons_ItemClick);
            // 
            // barButtonItemEditProfile
            // 
            this.barButtonItemEditProfile.Caption = "Höhenplan\r\nbearbeiten";
            this.barButtonItemEditProfile.Id = 5;
            this.barButtonItemEditProfile.Name = "barButtonItemEditProfile";
            this.barButtonItemEditProfile.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem4.Text = "Nach dem Wählen von zwei Schächten\r\nwerden die Sohlhöhen der dazwischen liegenden Schächten angepasst";
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemEditProfile.SuperTip = superToolTip4;
            this.barButtonItemEditProfile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditProfile_ItemClick);
            // 
            // barButtonItemOptions
            // 
            this.barButtonItemOptions.Caption = "Textzeilen bearbeiten\r\nund positionieren";
            this.barButtonItemOptions.Id = 6;
            this.barButtonItemOptions.Name = "barButtonItemOptions";
            this.barButtonItemOptions.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem5.Text = "Parameterauswahl für die Textanzeige ändern";
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemOptions.SuperTip = superToolTip5;
            this.barButtonItemOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOptions_ItemClick);
            // 
            // barButtonItemOwnRows
            // 
            this.barButtonItemOwnRows.Caption = "Benutzertextzeilen\r\nbearbeiten";
            this.barButtonItemOwnRows.Id = 7;
            this.barButtonItemOwnRows.Name = "barButtonItemOwnRows";
            this.barButtonItemOwnRows.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem6.Text = "Textzeilen bearbeiten\r\n";
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonItemOwnRows.SuperTip = superToolTip6;
            this.barButtonItemOwnRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOwnRows_ItemClick);
            // 
            // barButtonItemCAD
            // 
            this.barButtonItemCAD.Caption = "Export nach CAD";
            this.barButtonItemCAD.Id = 8;
            this.barButtonItemCAD.Name = "barButtonItemCAD";
            this.barButtonItemCAD.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem7.Text = "Exportiert das Profil nach CAD";
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonItemCAD.SuperTip = superToolTip7;
            this.barButtonItemCAD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCAD_ItemClick);
            // 
            // barButtonItemSave
            // 
            this.barButtonItemSave.Caption = "Speichern";
            this.barButtonItemSave.Id = 10;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            // 
            // barButtonItemZoomAll
            // 
            this.barButtonItemZoomAll.Caption = "Zoom All";
            this.barButtonItemZoomAll.Id = 11;
            this.barButtonItemZoomAll.Name = "barButtonItemZoomAll";
            this.barButtonItemZoomAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem8.Text = "Stellt die volle Inhalt O im sichtbaren Bereich dar";
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonItemZoomAll.SuperTip = superToolTip8;
            this.barButtonItemZoomAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZoomAll_ItemClick);
            // 
            // barButtonItemDraw
            // 
            this.barButtonItemDraw.Caption = "Neu\r\nzeichnen";
            this.barButtonItemDraw.Id = 12;
            this.barButtonItemDraw.Name = "barButtonItemDraw";
            this.barButtonItemDraw.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem9.Text = "Zeichnet die Inhalte daneu\r\n";
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItemDraw.SuperTip = superToolTip9;
            this.barButtonItemDraw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDraw_ItemClick);
            // 
            // barButtonItemDrain
            // 
            this.barButtonItemDrain.Caption = "Abwasserschacht\r\nbearbeiten";
            this.barButtonItemDrain.Id = 13;
            this.barButtonItemDrain.Name = "barButtonItemDrain";
            this.barButtonItemDrain.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDrain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDrain_ItemClick);
            // 
            // barButtonItemSelPipe
            // 
            this.barButtonItemSelPipe.Caption = "Abwasserrohr\r\nbearbeiten";
            this.barButtonItemSelPipe.Id = 14;
            this.barButtonItemSelPipe.Name = "barButtonItemSelPipe";
            this.barButtonItemSelPipe.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSelPipe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelPipe_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemDraw);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemZoomAll);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Contents";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemDrain);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemSelPipe);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemDGM);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemSoilHor);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemsoilHorizons);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemEditProfile);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Aktionen";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemOptions);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemOwnRows);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemCAD);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemSave);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemClose);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Einstellung und Export";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xctrlGraphicView2D1);
            this.layoutControl1.Controls.Add(this.listBoxPipes);
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add(this.propertyGrid1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 150);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1441, 580);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xctrlGraphicView2D1
            // 
            this.xctrlGraphicView2D1.Location = new System.Drawing.Point(285, 12);
            this.xctrlGraphicView2D1.Name = "xctrlGraphicView2D1";
            this.xctrlGraphicView2D1.Size = new System.Drawing.Size(1144, 556);
            this.xctrlGraphicView2D1.TabIndex = 8;
            // 
            // listBoxPipes
            // 
            this.listBoxPipes.Location = new System.Drawing.Point(12, 327);
            this.listBoxPipes.Name = "listBoxPipes";
            this.listBoxPipes.Size = new System.Drawing.Size(269, 241);
            this.listBoxPipes.StyleController = this.layoutControl1;
            this.listBoxPipes.TabIndex = 7;
            this.listBoxPipes.SelectedIndexChanged += new System.EventHandler(this.listBoxPipes_SelectedIndexChanged);
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(12, 267);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGrid1;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(269, 56);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 6;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGrid1.Location = new System.Drawing.Point(12, 12);
            this.propertyGrid1.MenuManager = this.ribbonControl1;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGrid1.Size = new System.Drawing.Size(269, 251);
            this.propertyGrid1.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1441, 580);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.listBoxPipes;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 315);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(273, 245);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.propertyGrid1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(273, 255);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.propertyDescriptionControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 255);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(273, 60);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xctrlGraphicView2D1;
            this.layoutControlItem5.Location = new System.Drawing.Point(273, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1148, 560);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // frmProfileDevEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1441, 730);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmProfileDevEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Profile Darstellung and Bearbeitung";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProfile_FormClosed);
            this.Load += new System.EventHandler(this.frmProfile_Load);
            this.Shown += new System.EventHandler(this.frmProfile_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPipes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
		private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid1;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDGM;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSoilHor;
		private DevExpress.XtraBars.BarButtonItem barButtonItemsoilHorizons;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEditProfile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemOptions;
		private DevExpress.XtraBars.BarButtonItem barButtonItemOwnRows;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCAD;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
		private DevExpress.XtraBars.BarButtonItem barButtonItemZoomAll;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDraw;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDrain;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSelPipe;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraEditors.ListBoxControl listBoxPipes;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private lorlaZa.xctrlGraphicView2D xctrlGraphicView2D1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
	}
}
