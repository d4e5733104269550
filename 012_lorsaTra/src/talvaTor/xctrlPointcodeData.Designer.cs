namespace talvaTor {
    partial class xctrlPointcodeData {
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlPointcodeData));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem_PunktcodeHinzufuegen1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_AddCodeByPointSource = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_AddCodeByLineSource = new DevExpress.XtraBars.BarButtonItem();
            this.but_AddRangePointCode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LVPosaendern = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LayerEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MacroEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SupplyPipeTypeEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ObjektLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.treeList);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(427, 554);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // treeList
            // 
            this.treeList.Location = new System.Drawing.Point(5, 5);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeList.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.treeList.Size = new System.Drawing.Size(417, 544);
            this.treeList.TabIndex = 4;
            this.treeList.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeList_GetSelectImage);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(427, 554);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(421, 548);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.svgImageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_ObjektLoeschen,
            this.barButtonItem_LVPosaendern,
            this.barButtonItem_PunktcodeHinzufuegen1,
            this.but_AddRangePointCode,
            this.barButtonItem_MacroEdit,
            this.barButtonItem_LayerEdit,
            this.barButtonItem_SupplyPipeTypeEdit,
            this.barButtonItem_AddCodeByPointSource,
            this.barButtonItem_AddCodeByLineSource});
            this.barManager1.MaxItemId = 11;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PunktcodeHinzufuegen1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_LVPosaendern),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_LayerEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MacroEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SupplyPipeTypeEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ObjektLoeschen)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Tools";
            // 
            // barButtonItem_PunktcodeHinzufuegen1
            // 
            this.barButtonItem_PunktcodeHinzufuegen1.Id = 3;
            this.barButtonItem_PunktcodeHinzufuegen1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_AddCodeByPointSource),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_AddCodeByLineSource),
            new DevExpress.XtraBars.LinkPersistInfo(this.but_AddRangePointCode)});
            this.barButtonItem_PunktcodeHinzufuegen1.Name = "barButtonItem_PunktcodeHinzufuegen1";
            this.barButtonItem_PunktcodeHinzufuegen1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem1.Text = "Kann manuell oder als Datei hinzugefügt werden.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.barButtonItem_PunktcodeHinzufuegen1.SuperTip = superToolTip1;
            this.barButtonItem_PunktcodeHinzufuegen1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PunktcodeHinzufuegen_ItemClick);
            // 
            // barButtonItem_AddCodeByPointSource
            // 
            this.barButtonItem_AddCodeByPointSource.Caption = "Manuell (Gemessene Elemente)";
            this.barButtonItem_AddCodeByPointSource.Id = 8;
            this.barButtonItem_AddCodeByPointSource.Name = "barButtonItem_AddCodeByPointSource";
            this.barButtonItem_AddCodeByPointSource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddCodeByPointSource_ItemClick);
            // 
            // barButtonItem_AddCodeByLineSource
            // 
            this.barButtonItem_AddCodeByLineSource.Caption = "Manuell (Leitungen)";
            this.barButtonItem_AddCodeByLineSource.Id = 9;
            this.barButtonItem_AddCodeByLineSource.Name = "barButtonItem_AddCodeByLineSource";
            this.barButtonItem_AddCodeByLineSource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddCodeByLineSource_ItemClick);
            // 
            // but_AddRangePointCode
            // 
            this.but_AddRangePointCode.Caption = "Als Datei hinzufügen...";
            this.but_AddRangePointCode.Id = 4;
            this.but_AddRangePointCode.Name = "but_AddRangePointCode";
            this.but_AddRangePointCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem_AddRangePointCode_ItemClick);
            // 
            // barButtonItem_LVPosaendern
            // 
            this.barButtonItem_LVPosaendern.Caption = "Punktcode/LV-Position ändern";
            this.barButtonItem_LVPosaendern.Id = 2;
            this.barButtonItem_LVPosaendern.Name = "barButtonItem_LVPosaendern";
            toolTipTitleItem2.Text = "Punktcode/LV-Position ändern";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.barButtonItem_LVPosaendern.SuperTip = superToolTip2;
            this.barButtonItem_LVPosaendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LVPosaendern_ItemClick);
            // 
            // barButtonItem_LayerEdit
            // 
            this.barButtonItem_LayerEdit.Caption = "Layerdefinition";
            this.barButtonItem_LayerEdit.Id = 6;
            this.barButtonItem_LayerEdit.Name = "barButtonItem_LayerEdit";
            this.barButtonItem_LayerEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LayerEdit_ItemClick);
            // 
            // barButtonItem_MacroEdit
            // 
            this.barButtonItem_MacroEdit.Caption = "Makroeinstellungen";
            this.barButtonItem_MacroEdit.Id = 5;
            this.barButtonItem_MacroEdit.Name = "barButtonItem_MacroEdit";
            this.barButtonItem_MacroEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MacroEdit_ItemClick);
            // 
            // barButtonItem_SupplyPipeTypeEdit
            // 
            this.barButtonItem_SupplyPipeTypeEdit.Caption = "Medium/Rechenweg";
            this.barButtonItem_SupplyPipeTypeEdit.Id = 7;
            this.barButtonItem_SupplyPipeTypeEdit.Name = "barButtonItem_SupplyPipeTypeEdit";
            this.barButtonItem_SupplyPipeTypeEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SupplyPipeTypeEdit_ItemClick);
            // 
            // barButtonItem_ObjektLoeschen
            // 
            this.barButtonItem_ObjektLoeschen.Caption = "Ausgewähltes Element löschen";
            this.barButtonItem_ObjektLoeschen.Id = 1;
            this.barButtonItem_ObjektLoeschen.Name = "barButtonItem_ObjektLoeschen";
            toolTipTitleItem3.Text = "Ausgewähltes Element löschen";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Ausgewähltes Element (Karte, Profil- oder LV-Pos) löschen";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem1);
            this.barButtonItem_ObjektLoeschen.SuperTip = superToolTip3;
            this.barButtonItem_ObjektLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ObjektLoeschen_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(427, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(427, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 554);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(427, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 554);
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("iconSize24/Actions_Delete.svg", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.Images"))));
            this.svgImageCollection1.Add("images/vector/magnifier_1.svg", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.Images1"))));
            this.svgImageCollection1.Add("Zip_16x16.svg", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.Images2"))));
            // 
            // xctrlPointcodeData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlPointcodeData";
            this.Size = new System.Drawing.Size(427, 574);
            this.Load += new System.EventHandler(this.xctrlCodes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ObjektLoeschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LVPosaendern;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private DevExpress.XtraBars.BarSubItem barButtonItem_PunktcodeHinzufuegen1;
        private DevExpress.XtraBars.BarButtonItem but_AddRangePointCode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MacroEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LayerEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SupplyPipeTypeEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AddCodeByPointSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AddCodeByLineSource;
    }
}
